/*
 * Loads, validates, saves and removes one row of the system's bank accounts through stored
 * procedures. With ID -1 the constructor first inserts a row through New, so Open and Save work
 * against a real ID. Save only updates that row, after Validate passes.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A bank account of the system (company) itself, used for the payment files.
	/// </summary>
	public class BankAccountSystem : DataObject
	{
		private int IDOfBankAccountSystem = -1;

		public int ID
		{
			get { return IDOfBankAccountSystem; }
		}

		public BankAccountSystem(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfBankAccountSystem = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// Reached when New returned -1 because the insert failed.
			if (IDOfBankAccountSystem == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfBankAccountSystem", nameOfQuery);
			AddParameter("@ID", IDOfBankAccountSystem);
			return Open("BankAccountSystem_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The new ID comes back through the output parameter; a failed insert gives -1.
				return data.Open("BankAccountSystem_Add", ref id) ? id : -1;
			}
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			// Blank or whitespace-only values fail; both checks run, so an empty Name and Number
			// give two entries.
			if (GetFieldAsString("Name").Trim() == string.Empty)
				errorList.Add("Name: Field cannot be blank.");
			if (GetFieldAsString("Number").Trim() == string.Empty)
				errorList.Add("Number: Field cannot be blank.");
			isValidated = errorList.Count == 0;
			return isValidated;
		}

		public override bool Save(ref StringList errorList)
		{
			// Validate clears errorList first, so only this call's errors are returned.
			if (!Validate(ref errorList))
				return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfBankAccountSystem);
				data.AddParameter("@Name", GetField("Name"));
				data.AddParameter("@Number", GetField("Number"));
				data.AddParameter("@Reference", GetField("Reference"));
				data.AddParameter("@IBAN", GetField("IBAN"));
				data.AddParameter("@SWIFT", GetField("SWIFT"));
				data.AddParameter("@SalesAnalysis", GetField("SalesAnalysis"));
				data.AddParameter("@PurchaseAnalysis", GetField("PurchaseAnalysis"));
				data.AddParameter("@BankID", GetField("BankID"));
				data.AddParameter("@CurrencyID", GetField("CurrencyID"));
				if (!data.Execute("BankAccountSystem_UpdateByID"))
					return false;
			}
			// Cleared only after the update succeeds, so a failed new row still shows as newly
			// created.
			NewlyCreated = false;
			return true;
		}

		public override bool Remove()
		{
			return Remove(IDOfBankAccountSystem);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("BankAccountSystem_RemoveByID");
			}
		}
	}
}
