/*
 * Gathers thirteen counts about agencies, contractors, timesheets, payments and invoices for a
 * summary, with one database query per count. Open runs the private loaders one after another, and
 * Refresh just repeats Open. Each loader opens its own DataObject, reads an integer output
 * parameter and copies it into one private field, which a read-only property exposes. The loaders
 * share no state apart from their own fields, so their order does not matter. A count whose query
 * fails keeps the value it held before, which is 0 until the first successful load.
 */
namespace Cello{
	
	internal class AppStats{	
		/// <summary>
		/// All counts start at 0 and change only when their query reports success, so a count that
		/// has never loaded reads as 0, not -1.
		/// </summary>
		private int countOfAgencies = 0;
		private int countOfAgenciesWithWarning = 0;
		private int countOfAgenciesWithExpired = 0;
		private int countOfContractorsWithWarning = 0;
		private int countOfContractorsWithExpired = 0;
		private int countOfActiveContractors = 0;
		private int countOfInactiveContractors = 0;
		private int countOfUnprocessedTimesheets = 0;
		private int countOfUnallocatedWeeklyAgencyPayments = 0;
		private int countOfUnallocatedMonthlyAgencyPayments = 0;
		private int countOfUnallocatedAgencyPayments = 0;
		private int countOfUnallocatedAgencyInvoices = 0;
		private int countOfUnprocessedAgencyInvoices = 0;				

		public int CountOfAgencies{
			get{
				return countOfAgencies;
			}
		}
		
		public int CountOfAgenciesWithWarning{
			get{
				return countOfAgenciesWithWarning;
			}
		}
		
		public int CountOfAgenciesWithExpired{
			get{
				return countOfAgenciesWithExpired;
			}
		}
		
		public int CountOfContractorsWithWarning{
			get{
				return countOfContractorsWithWarning;
			}
		}
		
		public int CountOfContractorsWithExpired{
			get{
				return countOfContractorsWithExpired;
			}
		}
		
		public int CountOfActiveContractors{
			get{
				return countOfActiveContractors;
			}
		}
		
		public int CountOfInactiveContractors{
			get{
				return countOfInactiveContractors;
			}
		}
		
		public int CountOfUnprocessedTimesheets{
			get{
				return countOfUnprocessedTimesheets;
			}
		}
		
		public int CountOfUnallocatedWeeklyAgencyPayments{
			get{
				return countOfUnallocatedWeeklyAgencyPayments;
			}
		}
		
		public int CountOfUnallocatedMonthlyAgencyPayments{
			get{
				return countOfUnallocatedMonthlyAgencyPayments;
			}
		}
		
		public int CountOfUnallocatedAgencyPayments{
			get{
				return countOfUnallocatedAgencyPayments;
			}
		}
		
		public int CountOfUnallocatedAgencyInvoices{
			get{
				return countOfUnallocatedAgencyInvoices;
			}
		}		

		public int CountOfUnprocessedAgencyInvoices{
			get{
				return countOfUnprocessedAgencyInvoices;
			}
		}		

		
		//Constructors
		public AppStats(){

		}

		//Methods
		public bool Open(){
			// The calls are independent and none of their failures is reported: Open returns true
			// even when every query fails, so its result cannot tell a caller whether the counts
			// were refreshed.
			GetCountOfAgencies();
			GetCountOfAgenciesWithWarning();
			GetCountOfAgenciesWithExpired();
			GetCountOfContractorsWithWarning();
			GetCountOfContractorsWithExpired();
			GetCountOfActiveContractors();
			GetCountOfInactiveContractors();
			GetCountOfUnprocessedTimesheets();
			GetCountOfUnallocatedWeeklyAgencyPayments();
			GetCountOfUnallocatedMonthlyAgencyPayments();
			GetCountOfUnallocatedAgencyPayments();
			GetCountOfUnallocatedAgencyInvoices();
			GetCountOfUnprocessedAgencyInvoices();
			

			return true;
		}

		/// <summary>
		/// No extra logic: every count is reloaded through Open, with the same rule that a failed
		/// query keeps the old value.
		/// </summary>
		public bool Refresh(){
			return Open();
		}

		private void GetCountOfAgencies(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Agency_GetCount", ref result)){
					countOfAgencies = result;
				}
			}
		}
		
		private void GetCountOfAgenciesWithWarning(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Agency_GetWarningCount", ref result)){
					countOfAgenciesWithWarning = result;
				}
			}
		}
		
		private void GetCountOfAgenciesWithExpired(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Agency_GetExpiredCount", ref result)){
					countOfAgenciesWithExpired = result;
				}
			}
		}
		
		private void GetCountOfContractorsWithWarning(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Contractor_GetWarningCount", ref result)){
					countOfContractorsWithWarning = result;
				}
			}
		}
		
		private void GetCountOfContractorsWithExpired(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Contractor_GetExpiredCount", ref result)){
					countOfContractorsWithExpired = result;
				}
			}
		}
		
		private void GetCountOfActiveContractors(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Contractor_GetCountOfActive", ref result)){
					countOfActiveContractors = result;
				}
			}
		}
		
		private void GetCountOfInactiveContractors(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Contractor_GetCountOfInactive", ref result)){
					countOfInactiveContractors = result;
				}
			}
		}
		
		private void GetCountOfUnprocessedTimesheets(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("Timesheet_GetCountOfUnprocessed", ref result)){
					countOfUnprocessedTimesheets = result;
				}
			}
		}
		
		private void GetCountOfUnallocatedWeeklyAgencyPayments(){
			using(DataObject db = new DataObject()){
				int result = -1;
				
				// The only input is a span of 7 days; otherwise this loader follows the shared
				// pattern.
				db.AddParameter("@CountOfDays", 7);
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("ContractorPayment_UnprocessedByDays", ref result)){
					countOfUnallocatedWeeklyAgencyPayments = result;
				}
			}
		}
		
		private void GetCountOfUnallocatedMonthlyAgencyPayments(){
			using(DataObject db = new DataObject()){
				int result = -1;
				
				// A span of 1 month is the monthly counterpart of the 7-day span above; changing
				// either number changes what its query counts.
				db.AddParameter("@CountOfMonths", 1);
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("ContractorPayment_UnprocessedByMonths", ref result)){
					countOfUnallocatedMonthlyAgencyPayments = result;
				}
			}
		}
		
		private void GetCountOfUnallocatedAgencyPayments(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				// From here to the end, the loaders send no input besides the output parameter, as
				// the agency and contractor loaders above do.
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("AgencyPayment_GetCountOfUnallocated", ref result)){
					countOfUnallocatedAgencyPayments = result;
				}
			}
		}
		
		private void GetCountOfUnallocatedAgencyInvoices(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("AgencyInvoice_Unallocated", ref result)){
					countOfUnallocatedAgencyInvoices = result;
				}
			}
		}

		private void GetCountOfUnprocessedAgencyInvoices(){
			using(DataObject db = new DataObject()){
				int result = -1;
			
				db.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
				if(db.Open("AgencyInvoice_Unprocessed", ref result)){
					countOfUnprocessedAgencyInvoices = result;
				}
			}
		}
	}
}
