/*
 * Holds one contractor tax rate row. When no ID is given, the row is created in the database
 * first, so every instance opens by a real ID. Save validates Year and TaxCode, runs the update
 * procedure and then clears NewlyCreated. A new row that is never saved stays in the database
 * until Remove deletes it.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A contractor's tax code and NI table for one tax year.
	/// </summary>
	public class ContractorTaxRate : DataObject
	{
		private int IDOfContractorTaxRate = -1;

		public int ID
		{
			get { return IDOfContractorTaxRate; }
		}

		public ContractorTaxRate(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfContractorTaxRate = NewlyCreated ? New() : ID;
			Open();
		}

		/// <summary>
		/// A new tax rate of a contractor.
		/// </summary>
		public ContractorTaxRate(int ID, int contractorID)
		{
			NewlyCreated = true;
			IDOfContractorTaxRate = New();
			Open();
			SetFieldValue("ContractorID", contractorID);
		}

		public override bool Open()
		{
			// This is reached when New returned -1 because the add procedure failed.
			if (IDOfContractorTaxRate == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfContractorTaxRate", nameOfQuery);
			AddParameter("@ID", IDOfContractorTaxRate);
			return Open("ContractorTaxRate_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The output parameter carries the new row's ID back. A failed call gives -1.
				return data.Open("ContractorTaxRate_Add", ref id) ? id : -1;
			}
		}

		public override bool Validate(ref StringList errorList)
		{
			// Clears messages left from earlier calls, so the list holds only this validation's
			// errors.
			errorList.Clear();
			if (GetFieldAsString("Year").Trim() == string.Empty)
				errorList.Add("Year: Field cannot be blank.");
			if (GetFieldAsString("TaxCode").Trim() == string.Empty)
				errorList.Add("TaxCode: Field cannot be blank.");
			isValidated = errorList.Count == 0;
			return isValidated;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfContractorTaxRate);
				data.AddParameter("@ContractorID", GetField("ContractorID"));
				data.AddParameter("@Year", GetField("Year"));
				data.AddParameter("@TaxCode", GetField("TaxCode"));
				data.AddParameter("@NITable", GetField("NITable"));
				// If the update fails, NewlyCreated stays true.
				if (!data.Execute("ContractorTaxRate_UpdateByID"))
					return false;
			}
			NewlyCreated = false;
			return true;
		}

		public override bool Remove()
		{
			return Remove(IDOfContractorTaxRate);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("ContractorTaxRate_RemoveByID");
			}
		}
	}
}
