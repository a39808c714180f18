/*
 * Loads a contractor's timesheets for a tax year when constructed. Refresh empties the rows and
 * clears the parameters before Open adds them again, so a new TaxYear applies on the next Refresh.
 */
namespace Cello
{
	/// <summary>
	/// The timesheets of one contractor in a tax year.
	/// </summary>
	public class ContractorTimesheetList : DataObject
	{
		private int IDOfContractor;
		private int taxYear;

		public int TaxYear
		{
			set { taxYear = value; }
		}

		public int NoOfTimesheets
		{
			get { return Count; }
		}

		public ContractorTimesheetList(int contractorID, int taxYear)
		{
			IDOfContractor = contractorID;
			this.taxYear = taxYear;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorID", IDOfContractor);
			AddParameter("@TaxYear", taxYear);
			return Open("Timesheet_ListByContractor");
		}

		public override bool Refresh()
		{
			Empty();
			ClearParameters();
			return Open();
		}

		public bool Remove(int ID, ref StringList errorList)
		{
			// Removal goes through a Timesheet object, which is disposed once Remove returns.
			using (Timesheet timesheet = new Timesheet(ID))
				return timesheet.Remove(ref errorList);
		}
	}
}
