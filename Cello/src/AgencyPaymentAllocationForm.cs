/*
 * Lets a user match payments received from agencies against that agency's outstanding invoices.
 * The constructor builds the designer controls, then Initialize loads unallocated payments into
 * the left grid and wires the grid events. Clicking a payment row calls ListInvoicesForAgency,
 * which rebinds the right grid to invoices for that payment's agency, and double-clicking an
 * invoice opens an allocation dialog for the selected invoice and payment. The payment list is
 * created once and refreshed in place after each add, edit, remove, allocation or import, while
 * the invoice list is replaced on each call to ListInvoicesForAgency; both are disposed with the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public partial class AgencyPaymentAllocationForm : FormControl
	{
		/// <summary>
		/// Created on the first RefreshListOfPayments call with the Unallocated view and refreshed
		/// in place after that, so the grid bound to it in Initialize keeps showing the same
		/// object.
		/// </summary>
		AgencyPaymentList listOfAgencyPayments = null;
		/// <summary>
		/// Stays null until ListInvoicesForAgency runs for a selected payment, and AllocatePayment
		/// returns early while it is null.
		/// </summary>
		AgencyInvoiceList listOfAgencyInvoices = null;
        /// <summary>
        /// Set from the detail form's ID after an add or edit, and from the grid's selected ID
        /// after an allocation.
        /// </summary>
        int IDOfSelectedAgencyPaymentRow = 0;

        #region Constructors

        public AgencyPaymentAllocationForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because Initialize sets text on the
			// designer-created labels and binds the designer-created grids.
			Initialize();
		}

        #endregion

        #region Control events

        private void agencyPaymentListGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Insert adds a payment and Delete removes the selected one; every other key is
            // ignored.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Insert:
                    AddPayment();
                    break;
                case System.Windows.Forms.Keys.Delete:
                    RemovePayment();
                    break;
                default:
                    break;
            }
        }

        private void addPaymentButton_Click(object sender, EventArgs e)
		{
			AddPayment();
		}

        private void AgencyInvoiceListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
			EditPayment();
        }
		
		private void removePaymentButton_Click(object sender, EventArgs e)
		{
			RemovePayment();
		}
		
		private void AgencyInvoiceListGrid_Click(object sender, EventArgs e)
		{
			ListInvoicesForAgency();
		}
		
		private void paymentListContextMenuEditItem_Click(object sender, EventArgs e)
		{
			EditPayment();
		}

        private void AgencyInvociesListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            AllocatePayment();
        }

		private void paymentListContextMenuAllocateItem_Click(object sender, EventArgs e)
		{
			AllocatePayment();
		}

		private void allocateButton_Click(object sender, EventArgs e)
		{
			AllocatePayment();
		}
		
		private void importButton_Click(object sender, EventArgs e)
		{
			ImportPayments();
		}

        #endregion

        #region Utility methods

        void Initialize()
        {
            this.Text = Setting.Global.AgencyNameSingular + " Payment Allocation";

            headerLabel.Text = Setting.Global.AgencyNameSingular + " payment allocation";
            header2Label.Text = "Allocate payments received against " + Setting.Global.AgencyNameSingular + " invoices.";

            // Loads the payment list before it is bound below, so DataSource gets a non-null list.
            RefreshListOfPayments();

            agencyPaymentListGrid.FormatColumn("Amount", Helper.GetDecimalFormatString());
            agencyPaymentListGrid.FormatColumn("Allocated", Helper.GetDecimalFormatString());
            agencyPaymentListGrid.FormatColumn("Cost", Helper.GetDecimalFormatString());
            agencyPaymentListGrid.FormatColumn("Paid", Helper.GetDecimalFormatString());

            agencyPaymentListGrid.DataSource = listOfAgencyPayments;
            agencyPaymentListGrid.BuildLayoutFromList(new List<string>() { "Reference", "Agency", "Date", "Amount", "Currency", "Allocated" });
            agencyPaymentListGrid.AddClick += delegate { AddPayment(); };
            agencyPaymentListGrid.EditClick += delegate { EditPayment(); };
            agencyPaymentListGrid.RowDoubleClick += delegate { EditPayment(); };
            agencyPaymentListGrid.DeleteClick += delegate { RemovePayment(); };
            // Clicking a payment row is what fills the invoice grid; until then
            // listOfAgencyInvoices is null and AllocatePayment does nothing.
            agencyPaymentListGrid.RowClick += delegate { ListInvoicesForAgency(); };

            agencyPaymentListGrid.Refresh();
            TogglePaymentControls();

            agencyInvociesListGrid.RowDoubleClick += delegate { AllocatePayment(); };
        }
		
		void AddPayment()
		{
            using (AgencyPaymentDetailForm agencyPaymentDetailForm = new AgencyPaymentDetailForm())
            {
					if (agencyPaymentDetailForm.ShowDialog() == DialogResult.OK)
					{
                        // Keeps the new payment's ID, then reloads the list so the new row appears
                        // in the grid.
                        this.IDOfSelectedAgencyPaymentRow = agencyPaymentDetailForm.ID;
						RefreshListOfPayments();
						agencyPaymentListGrid.Focus();
					}
			}
		}
		
		void EditPayment()
		{
			// An empty payment list means there is no row to edit.
			if (listOfAgencyPayments.Count < 1)
				return;

			// On OK the payments are reloaded and the invoices are listed again, so the right-hand
			// grid follows the edited row.
			using (AgencyPaymentDetailForm agencyPaymentDetailForm = new AgencyPaymentDetailForm(agencyPaymentListGrid.SelectedID))
			{
					if (agencyPaymentDetailForm.ShowDialog() == DialogResult.OK)
					{
                        this.IDOfSelectedAgencyPaymentRow = agencyPaymentDetailForm.ID;
						RefreshListOfPayments();
						ListInvoicesForAgency();
					}
			}
		}
		
		void RemovePayment()
		{
			if (listOfAgencyPayments.Count < 1)
				return;

			// A SelectedID of -1 means no row is selected, which is also the grid's value from the
			// designer.
			if (agencyPaymentListGrid.SelectedID == -1)
				return;

			if (UI.ShowQueryDialog("Would you like to remove this payment?") != DialogResult.Yes)
				return;

            StringList messages = new StringList();

			// Remove returns false when the payment cannot be removed and the user sees the
			// allocation message; in both cases the lists are refreshed afterwards.
			if (listOfAgencyPayments.Remove(agencyPaymentListGrid.SelectedID, ref messages) == false)
				UI.ShowErrorDialog("This item cannot be removed because it has been allocated against an invoice.");

			RefreshListOfPayments();
			ListInvoicesForAgency();
		}
		
		void ListInvoicesForAgency()
		{
			if (listOfAgencyPayments.Count < 1)
				return;

			// Returns when no row is selected or the current row's AgencyID cell is DBNull, which
			// keeps Convert.ToInt32 below away from a DBNull value.
			if (agencyPaymentListGrid.GetCellValue("AgencyID") == DBNull.Value || agencyPaymentListGrid.SelectedID == -1)
				return;

			int agencyID = Convert.ToInt32(agencyPaymentListGrid.GetCellValue("AgencyID"));

			if (agencyID == -1)
				return;

            // Invoices are looked up by both the agency and the selected payment ID, and the grid
            // is rebound to the new list.
            listOfAgencyInvoices = new AgencyInvoiceList(agencyID, agencyPaymentListGrid.SelectedID);
			agencyInvociesListGrid.DataSource = listOfAgencyInvoices;
            agencyInvociesListGrid.BuildLayoutFromList(new List<string>() { "Date", "Invoice Ref.", "Cost", "Allocated" });

			// Allocate stays disabled when the lookup finds no invoices, for example a count of 0.
			allocateButton.Enabled = listOfAgencyInvoices.Count > 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

            // Data bindings are cleared first, then each list is disposed if it was ever created.
            UI.ClearDataBindings(this);

            if (listOfAgencyPayments != null)
                listOfAgencyPayments.Dispose();

            if (listOfAgencyInvoices != null)
                listOfAgencyInvoices.Dispose();

			base.Dispose(disposing);
		}
        void RefreshListOfPayments()
        {
            try
            {
                // The finally block turns the busy indicator off even if loading or refreshing
                // throws.
                UI.ShowBusy(true);

                if (this.listOfAgencyPayments == null)
                    this.listOfAgencyPayments = new AgencyPaymentList(AgencyPayment.StatusViewTypes.Unallocated);
                else
                    this.listOfAgencyPayments.Refresh();

                agencyPaymentListGrid.Refresh();

                TogglePaymentControls();
            }
            finally { UI.ShowBusy(false); }
        }

        void TogglePaymentControls()
        {
            int count = 0;

            if (listOfAgencyPayments != null)
                count = listOfAgencyPayments.Count;
            
            // Add is always enabled; Remove and the payments grid are enabled only when the count
            // is at least 1, so a count of 0 disables both.
            addPaymentButton.Enabled = true;
            removePaymentButton.Enabled = count > 0;
            agencyPaymentListGrid.Enabled = count > 0;
        }
		
		void AllocatePayment()
		{
			// Allocation needs at least one payment and at least one listed invoice for the
			// selected payment's agency.
			if (listOfAgencyPayments.Count < 1 || listOfAgencyInvoices == null || listOfAgencyInvoices.Count < 1)
				return;

            // Returns with an error when Currency reports that exchange rates are not set up.
            if (Currency.ExchangeRatesSetup == false)
            {
                UI.ShowErrorDialog("Please setup the exchange rates before processing this allocation");
                return;
            }

            // The invoice's selected ID is passed first and the payment's selected ID second.
            using (AgencyPaymentAllocationDetailForm agencyPaymentAllocationDetailForm = new AgencyPaymentAllocationDetailForm(agencyInvociesListGrid.SelectedID, agencyPaymentListGrid.SelectedID))
            {
                if (agencyPaymentAllocationDetailForm.ShowDialog() == DialogResult.OK)
                {
                    // After OK the payments reload and the invoices are listed again for the
                    // payment still selected in the grid.
                    RefreshListOfPayments();
                    this.IDOfSelectedAgencyPaymentRow = agencyPaymentListGrid.SelectedID;
                    ListInvoicesForAgency();
                }
            }
		}
		
		void ImportPayments()
		{
            using (AgencyPaymentImportForm agencyPaymentImportForm = new AgencyPaymentImportForm())
            {
					// The import result is ignored; the payment list is refreshed afterwards.
					agencyPaymentImportForm.ShowDialog();
					RefreshListOfPayments();
			}
		}

        #endregion
    }
}
