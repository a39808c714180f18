/*
 * Loads the agency invoices for a grid through the AgencyInvoice_List procedure and adds a string
 * column named Allocated to the result. The invoices are filtered by agency, agency payment,
 * status and a posted-only flag. Both constructors store the filters and call Open straight away,
 * so the list is filled as soon as it exists. StatusFilter can be changed later and is sent again
 * on the next Refresh. Remove and CreateCreditNote each open one AgencyInvoice by ID, pass the
 * work to it, and dispose it whatever the outcome.
 */
using System.Windows.Forms;

namespace Cello
{
	public class AgencyInvoiceList : DataObject
	{
		#region Private Fields
		private AgencyInvoice.StatusViewTypes statusFilter;

		private bool onlyShowUnallocatedInvoices;
		private bool onlyShowPostedInvoices;
		/// <summary>
		/// -1 stands for no agency; Open and Refresh send the value to the procedure as it is.
		/// </summary>
		private int IDOfAgency = -1;
		private int IDOfAgencyPayment = -1;

		#endregion

		#region Public Properties
		public AgencyInvoice.StatusViewTypes StatusFilter
		{
			get
			{
				return statusFilter;
			}
			set
			{
				statusFilter = value;
			}
		}
		#endregion

		#region Constructor
		public AgencyInvoiceList(bool hideAllocated, bool onlyShowPosted, AgencyInvoice.StatusViewTypes filterStatus, int agencyID, int agencyPaymentID)
		{
			this.onlyShowUnallocatedInvoices = hideAllocated;
			this.onlyShowPostedInvoices = onlyShowPosted;
			statusFilter = filterStatus;

			IDOfAgency = agencyID;
			IDOfAgencyPayment = agencyPaymentID;

			Open();
		}

		/// <summary>
		/// Shortcut that shows only unallocated, posted invoices, with the status filter set to
		/// All.
		/// </summary>
		public AgencyInvoiceList(int agencyID, int agencyPaymentID)
		{
			this.onlyShowUnallocatedInvoices = true;
			this.onlyShowPostedInvoices = true;
			statusFilter = AgencyInvoice.StatusViewTypes.All;

			IDOfAgency = agencyID;
			IDOfAgencyPayment = agencyPaymentID;

			Open();
		}
		#endregion

		public override bool Open()
		{
			AddParameter("@AgencyPaymentID", IDOfAgencyPayment);
			AddParameter("@AgencyID", IDOfAgency);
			// The status goes to the procedure as an ordinal, looked up by the enum value's name.
			int status = AgencyInvoice.GetStatusOrdinalFromString(statusFilter.ToString());
			AddParameter("@Status", status);
			AddParameter("@OnlyShowPosted", onlyShowPostedInvoices ? 1 : 0);

			// With a payment ID the data is opened with no key column; with -1 it is keyed on ID.
			if (IDOfAgencyPayment != -1)
			{
				base.Open("AgencyInvoice_List");
			}
			else
			{
				base.Open("AgencyInvoice_List", "ID");
			}

			// Added after loading; nothing in this class fills it.
			AddColumn("Allocated", typeof(string));

			return true;
		}

		public override bool Refresh()
		{
			// Open's parameters are cleared, so a refresh sends the agency and payment IDs, the
			// unallocated and posted flags and status again.
			Parameters.Clear();
			AddParameter("@AgencyPaymentID", IDOfAgencyPayment);
			AddParameter("@AgencyID", IDOfAgency);

			//parameters
			if (onlyShowUnallocatedInvoices)
			{
				AddParameter("@OnlyShowUnallocated", 1);
			}
			else
			{
				AddParameter("@OnlyShowUnallocated", 0);
			}

			int status = AgencyInvoice.GetStatusOrdinalFromString(statusFilter.ToString());
			AddParameter("@Status", status);
			AddParameter("@OnlyShowPosted", onlyShowPostedInvoices ? 1 : 0);

			return base.Refresh();
		}

		public bool Remove(int ID,ref StringList errorList)
		{
			AgencyInvoice agencyInvoice = null;
			try
			{
				// -1 is treated as no selection: it is reported in errorList and no invoice is
				// opened.
				if (ID == -1)
				{
					errorList.Add("An agency invoice was not selected.");
					return false;
				}
				agencyInvoice = new AgencyInvoice(ID);
				// Crediting is delegated to the invoice, and the ID is passed again to the
				// instance opened for it.
				return agencyInvoice.Credit(ID, ref errorList);
			}
			finally
			{
				if (agencyInvoice != null)
				{
					agencyInvoice.Dispose();
				}
			}
		}

		public bool CreateCreditNote(int ID, ref StringList errorList)
		{
			AgencyInvoice agencyInvoice = null;

			try
			{
				// Unlike Remove, there is no -1 check here, so the ID goes straight to
				// AgencyInvoice.
				agencyInvoice = new AgencyInvoice(ID);
				return agencyInvoice.CreditNote(ID, ref errorList);
			}
			finally
			{
				if (agencyInvoice != null)
				{
					agencyInvoice.Dispose();
				}
			}
		}
	}
}
