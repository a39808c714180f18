/*
 * Loads, creates, updates and removes one stored timesheet item by its ID. A new item is first
 * added as an empty row by New and then opened. Save always updates that row by ID with every
 * field. GetPayRateValue sets the sign of a cost before it is stored.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// One pay rate line of a timesheet.
	/// </summary>
	public class TimesheetItem : DataObject
	{
		private int IDOfTimesheetItem;
		public int ID { get { return IDOfTimesheetItem; } }

		public TimesheetItem(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfTimesheetItem = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// Reached when New returned -1, so a failed add ends in this exception rather than in
			// an empty item.
			if (IDOfTimesheetItem == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfTimesheetItem", nameOfQuery);
			AddParameter("@ID", IDOfTimesheetItem);
			return Open("TimesheetItem_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The new ID comes back through the @ID output parameter, or -1 when the add
				// fails.
				return data.Open("TimesheetItem_Add", ref id) ? id : -1;
			}
		}

		public override bool Save(ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfTimesheetItem);
				data.AddParameter("@TimesheetID", GetField("TimesheetID"));
				data.AddParameter("@ContractPayRateID", GetField("ContractPayRateID"));
				data.AddParameter("@Name", GetFieldAsString("Name"));
				data.AddParameter("@Units", GetField("Units"));
				data.AddParameter("@PayRateValue", GetField("PayRateValue"));
				data.AddParameter("@Cost", GetField("Cost"));
				data.AddParameter("@VAT", GetField("VAT"));
				// Save only updates, since the row already exists from New.
				if (data.Execute("TimesheetItem_UpdateByID"))
					return true;
			}
			errorList.Add("This item could not be saved.");
			return false;
		}

		/// <summary>
		/// Deductions count against the contractor, so their value is always negative.
		/// </summary>
		public static decimal GetPayRateValue(bool isDeduction, decimal payRateValue)
		{
			// Trace: a deduction of 1500 or of -1500 gives -1500; a non-deduction keeps its sign;
			// zero stays zero.
			return isDeduction ? -System.Math.Abs(payRateValue) : payRateValue;
		}

		public bool Remove(ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfTimesheetItem);
				if (data.Execute("TimesheetItem_RemoveByID"))
					return true;
			}
			errorList.Add("This item could not be removed.");
			return false;
		}
	}
}
