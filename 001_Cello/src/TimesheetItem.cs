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
			NewlyCreated = false;
			IDOfTimesheetItem = ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfTimesheetItem == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfTimesheetItem", nameOfQuery);
			AddParameter("@ID", IDOfTimesheetItem);
			return Open("TimesheetItem_GetByID");
		}

		/// <summary>
		/// Deductions count against the contractor, so their value is always negative.
		/// </summary>
		public static decimal GetPayRateValue(bool isDeduction, decimal payRateValue)
		{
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
