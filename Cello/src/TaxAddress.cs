/*
 * Loads, adds and deletes one tax office address row through stored procedures, keeping the row ID
 * in a private field that Open and Remove both read.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A tax office address.
	/// </summary>
	public class TaxAddress : DataObject
	{
		private int IDOfTaxAddress = -1;

		public int ID
		{
			get { return IDOfTaxAddress; }
		}

		public TaxAddress(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfTaxAddress = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// -1 here means New got no ID back, so loading is refused with an exception.
			if (IDOfTaxAddress == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfTaxAddress", nameOfQuery);
			AddParameter("@ID", IDOfTaxAddress);
			return Open("TaxAddress_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The new row's ID comes back through the output parameter @ID into id, or -1 when
				// the call fails.
				return data.Open("TaxAddress_Add", ref id) ? id : -1;
			}
		}

		public bool Remove(ref StringList errorList)
		{
			if (Remove())
				return true;
			// Every failed delete gets this same in-use message.
			errorList.Add("This item cannot be removed because it is associated with entries in your database.");
			return false;
		}

		public override bool Remove()
		{
			return Remove(IDOfTaxAddress);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("TaxAddress_RemoveByID");
			}
		}
	}
}
