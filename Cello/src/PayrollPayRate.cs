/*
 * Loads, creates, saves and removes one payroll pay rate row through stored procedures. Given an
 * existing ID, the constructor opens that row. Given -1, it first adds a row through New, opens
 * that row, and sets NewlyCreated so a caller can delete it if the edit is cancelled. Save runs
 * Validate first and then writes only the Name field.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A payroll pay rate used for the payroll export entries.
	/// </summary>
	public class PayrollPayRate : DataObject
	{
		private int IDOfPayrollPayRate = -1;

		public int ID
		{
			get { return IDOfPayrollPayRate; }
		}

		public PayrollPayRate(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfPayrollPayRate = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// This is reached when New returned -1 because the add failed; the method throws here
			// instead of querying with an invalid ID.
			if (IDOfPayrollPayRate == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfPayrollPayRate", nameOfQuery);
			AddParameter("@ID", IDOfPayrollPayRate);
			return Open("PayrollPayRate_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// Returns the output @ID when the add succeeds, otherwise -1.
				return data.Open("PayrollPayRate_Add", ref id) ? id : -1;
			}
		}

		public bool Remove(ref StringList errorList)
		{
			// Any failure to remove is reported to the user as the row still being used by other
			// entries.
			if (Remove())
				return true;
			errorList.Add("This item cannot be removed because it is associated with entries in your database.");
			return false;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList)) return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfPayrollPayRate);
				data.AddParameter("@Name", GetFieldAsString("Name"));
				return data.Execute("PayrollPayRate_UpdateByID");
			}
		}

		public override bool Remove()
		{
			return Remove(IDOfPayrollPayRate);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("PayrollPayRate_RemoveByID");
			}
		}
	}
}
