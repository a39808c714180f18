/*
 * Loads one invoice item row by ID and asks the database for figures about it. Cost, VAT and units
 * each run the totals query through GetTotal and take one field from it, so reading all three runs
 * three queries. SetContractorPayment and GetTimesheetID each use a short-lived DataObject instead
 * of this object's loaded data.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// The part of an agency invoice that bills one contractor's timesheets.
	/// </summary>
	public class AgencyInvoiceItem : DataObject
	{
		private int IDOfAgencyInvoiceItem;
		public int ID { get { return IDOfAgencyInvoiceItem; } }

		public AgencyInvoiceItem(int ID)
		{
			NewlyCreated = false;
			IDOfAgencyInvoiceItem = ID;
			Open();
		}

		public override bool Open()
		{
			// -1 marks an item with no stored row, so opening it throws instead of querying.
			if (IDOfAgencyInvoiceItem == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAgencyInvoiceItem", nameOfQuery);
			AddParameter("@ID", IDOfAgencyInvoiceItem);
			return Open("AgencyInvoiceItem_GetByID");
		}

		/// <summary>
		/// Totals of the item's timesheets: Cost, VAT and Units.
		/// </summary>
		private decimal GetTotal(string field)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfAgencyInvoiceItem);
				// A failed query and an empty result both give 0.00 rather than throwing.
				return data.Open("AgencyInvoiceItem_GetTotalsByID") && data.Count > 0 ? data.GetFieldAsDecimal(field) : 0.00M;
			}
		}

		public decimal CalculateCost()
		{
			return GetTotal("Cost");
		}

		public decimal CalculateVAT()
		{
			return GetTotal("VAT");
		}

		public decimal CalculateSumOfUnits()
		{
			return GetTotal("Units");
		}

		public bool SetContractorPayment(int contractorPaymentID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfAgencyInvoiceItem);
				data.AddParameter("@ContractorPaymentID", contractorPaymentID);
				return data.Execute("AgencyInvoiceItem_SetContractorPayment");
			}
		}

		/// <summary>
		/// The timesheet billed by an invoice item, or -1.
		/// </summary>
		public int GetTimesheetID(int agencyInvoiceItemID)
		{
			// Uses the agencyInvoiceItemID argument rather than this item's ID; the output
			// parameter comes back through ref, and -1 means the query failed.
			using (DataObject data = new DataObject())
			{
				int result = -1;
				data.AddParameter("@AgencyInvoiceItemID", agencyInvoiceItemID);
				data.AddParameter("@Result", -1, ParameterDirection.Output);
				return data.Open("Timesheet_GetIDByAgencyInvoiceItemID", ref result) ? result : -1;
			}
		}
	}
}
