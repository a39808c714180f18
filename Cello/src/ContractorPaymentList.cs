/*
 * Loads one contractor's payments with one of two stored procedures, chosen by the constructor
 * that ran: by tax year, or between two pay dates. Refresh empties the rows and clears the
 * parameters before Open adds them again. Because of this, a value given to the TaxYear setter
 * takes effect on the next Refresh. The count and total properties read the rows that are
 * currently loaded.
 */
using System;

namespace Cello
{
	/// <summary>
	/// The payments of one contractor, for a tax year or for a range of pay dates.
	/// </summary>
	public class ContractorPaymentList : DataObject
	{
		private int IDOfContractor;
		private int taxYear;
		private DateTime startDate;
		private DateTime endDate;
		/// <summary>
		/// Only the date constructor sets this flag. Once it is true, Open ignores taxYear.
		/// </summary>
		private bool byDate;

		public int TaxYear
		{
			set { taxYear = value; }
		}

		public ContractorPaymentList(int contractorID, int taxYear)
		{
			IDOfContractor = contractorID;
			this.taxYear = taxYear;
			Open();
		}

		public ContractorPaymentList(int contractorID, DateTime startDate, DateTime endDate)
		{
			IDOfContractor = contractorID;
			this.startDate = startDate;
			this.endDate = endDate;
			byDate = true;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorID", IDOfContractor);
			if (byDate)
			{
				AddParameter("@StartDate", startDate);
				AddParameter("@EndDate", endDate);
				return Open("ContractorPayment_ListByContractorAndDates");
			}
			AddParameter("@TaxYear", taxYear);
			return Open("ContractorPayment_ListByContractor");
		}

		public override bool Refresh()
		{
			Empty();
			ClearParameters();
			return Open();
		}

		public int NoOfPayments
		{
			get { return Count; }
		}

		public int NoOfUnProcessedPayments
		{
			get
			{
				int count = 0;
				for (int i = 0; i < Count; i++)
				{
					// Compares each row's Status with the Unprocessed enum value taken as an int.
					if (GetFieldAsInt(i, "Status") == (int)ContractorPayment.StatusViewTypes.Unprocessed)
						count++;
				}
				return count;
			}
		}

		public decimal TotalCost
		{
			get
			{
				decimal total = 0;
				for (int i = 0; i < Count; i++)
					total += GetFieldAsDecimal(i, "InvoiceCost");
				return total;
			}
		}
	}
}
