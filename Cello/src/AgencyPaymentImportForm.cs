/*
 * Loads a CSV bank payment file into an import list, shows its rows in a grid, and lets the user
 * assign each row to an agency or an agency invoice through modal pick lists. All steps share one
 * import list and one busy form, both created in Initialize. The path is: browse and import, bind
 * the grid, allocate rows one at a time, then OK validates and runs the allocation. During
 * allocation, the import list raises progress events that UpdateUI copies onto the busy form.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class AgencyPaymentImportForm : Cello.StandardControls.FormControl
    {
        private AgencyPaymentImportList agencyPaymentImportList;
        private BusyForm busyForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label importFileLocationLabel;
        private Cello.StandardControls.ButtonControl browseimportFileLocationButton;
        private System.Windows.Forms.TextBox importFileLocationTextBox;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.Label dvi1Label;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;
        private System.Windows.Forms.GroupBox divBox;
        private Janus.Windows.GridEX.GridEX bankPaymentsListGrid;
        private System.Windows.Forms.LinkLabel listEmptyLabel;
        private Cello.StandardControls.ButtonControl allocatedAgencyButton;
        private Cello.StandardControls.ButtonControl allocateInvoiceButton;
        private System.Windows.Forms.ContextMenu bankPaymentsGridContextMenu;
        private System.Windows.Forms.MenuItem allocateAgencyMenuItem;
        private System.Windows.Forms.MenuItem div1MenuItem;
        private System.Windows.Forms.MenuItem allocateInvoiceMenuItem;
        private bool NotRunningInDesignMode = true;
        private string ERROR_NOAGENCYSELECTED = "All items must be allocated against an " + Setting.Global.AgencyNameSingular + ".";

        public AgencyPaymentImportForm()
        {
            InitializeComponent();

            // Sets the heading
            if (NotRunningInDesignMode) { this.Text = "Allocate against " + Setting.Global.AgencyNameSingular; }

            // Initialize sets the window title again, so the title set just above does not last.
            Initialize();
        }

        void importFileLocationTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Suppressing every key keeps the path box read-only to typing, so the path changes
            // only through the saved setting or the browse dialog.
            e.SuppressKeyPress = true;
        }

        void browseimportFileLocationButton_Click(object sender, System.EventArgs e)
        {
            BrowseFile();
        }

        /// <summary>
        /// A double-click on a row leads to the same invoice allocation as the button.
        /// </summary>
        void bankPaymentsListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditInvoice();
        }

        void allocateInvoiceButton_Click(object sender, System.EventArgs e)
        {
            EditInvoice();
        }

        void allocatedAgencyButton_Click(object sender, System.EventArgs e)
        {
            EditAgency();
        }

        void OKButton_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        private void Initialize()
        {
            this.Text = "Bank payment import";
            importFileLocationTextBox.Text = Setting.User.BankImportFilePath;
            busyForm = new BusyForm();
            // This must follow InitializeComponent, because the "Amount" column only exists once
            // the designer layout is applied.
            bankPaymentsListGrid.RootTable.Columns["Amount"].FormatString = Helper.GetDecimalFormatString();

            // Set up grid context menu
            this.bankPaymentsListGrid.ContextMenu = bankPaymentsGridContextMenu;

            // Set up bank payment import object
            agencyPaymentImportList = AgencyPaymentImportListFactory.GetClass();
            // Progress messages sent during AllocatePayments reach UpdateUI; Dispose removes this
            // handler.
            agencyPaymentImportList.OnAllocatingPaymentEvent += new AgencyPaymentImportList.OnAllocatingPaymentDelegate(this.UpdateUI);
        }

        private void BrowseFile()
        {
            StringList messages;

            // Set up default file info
            if (Helper.DoesFileExist(importFileLocationTextBox.Text))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(importFileLocationTextBox.Text);
                openFileDialog.InitialDirectory = fileInfo.DirectoryName;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // If the chosen file does not exist, the text box keeps its old path, and the
                // import below still runs on that old path.
                if (Helper.DoesFileExist(openFileDialog.FileName))
                {
                    importFileLocationTextBox.Text = openFileDialog.FileName;
                }
            }
            else
            {
                // Cancelling leaves the grid and the import list as they were.
                return;
            }

            // Import the csv file into the import object
            messages = new StringList();
            if (!agencyPaymentImportList.Import(importFileLocationTextBox.Text, ref messages))
            {
                this.listEmptyLabel.Visible = true;
                this.bankPaymentsListGrid.Enabled = false;
                // After a failed import, browsing stays enabled so another file can be tried.
                this.browseimportFileLocationButton.Enabled = true;
                UI.ShowErrorDialog(messages.Text);
            }
            else
            {
                this.bankPaymentsListGrid.SetDataBinding(agencyPaymentImportList.DataSet, "BankPayments");
                this.bankPaymentsListGrid.Enabled = true;
                this.listEmptyLabel.Visible = false;
                // After a successful import, browsing is disabled, so each session of this dialog
                // imports at most one file.
                this.browseimportFileLocationButton.Enabled = false;
            }
        }

        private void EditInvoice()
        {
            decimal total;

            // if the list is empty then do nothing
            if (agencyPaymentImportList.Count < 1)
            { return; }

            // A value of -1 means no usable row is selected.
            int rowID = UI.GetIDColumnForBoundList(bankPaymentsListGrid);
            if (rowID == -1)
            { return; }

            // The invoice list opens with -1 and is given the row's amount; on OK, both the agency
            // ID and the invoice ID it returns are stored against the row.
            using (AgencyInvoiceListForm agencyInvoiceForm = new AgencyInvoiceListForm(-1))
            {
                total = agencyPaymentImportList.GetFieldAsDecimal(rowID, "Amount");
                agencyInvoiceForm.AgencyInvoiceAmount = total;
                if (agencyInvoiceForm.ShowDialog() == DialogResult.OK)
                {
                    // The grid row is checked so the user can see it has been allocated.
                    bankPaymentsListGrid.GetRow().IsChecked = true;
                    agencyPaymentImportList.SetAgency(rowID, agencyInvoiceForm.SelectedAgencyID, agencyInvoiceForm.SelectedAgencyInvoiceID);
                }
            }
        }

        private void EditAgency()
        {
            // if the list is empty then do nothing
            if (agencyPaymentImportList.Count < 1)
            { return; }

            int rowID = UI.GetIDColumnForBoundList(bankPaymentsListGrid);
            if (rowID == -1)
            { return; }

            // The agency list opens with the row's current AgencyID, so a row that already has an
            // agency can start on that agency.
            using (AgencyListForm agencyForm = new AgencyListForm(Convert.ToInt32(UI.GetColumnValueForBoundList(bankPaymentsListGrid, "AgencyID"))))
            {
                if (agencyForm.ShowDialog() == DialogResult.OK)
                {
                    bankPaymentsListGrid.GetRow().IsChecked = true;
                    // Passing -1 as the invoice stores an agency with no invoice.
                    agencyPaymentImportList.SetAgency(rowID, agencyForm.SelectedRowID, -1);
                }
            }
        }

        private void Save()
        {
            // Ensure that all bank payments are allocated
            if (!agencyPaymentImportList.AreAgenciesValid())
            {
                UI.ShowErrorDialog(ERROR_NOAGENCYSELECTED);
                // OKButton closes the form through its DialogResult of OK; resetting it to None
                // keeps the form open until every row is allocated.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Allocate bank payments
            busyForm.Show();
            StringList messages = new StringList();
            // Messages from the import list are shown after the busy form is hidden, and the form
            // still closes with OK even when there are errors.
            agencyPaymentImportList.AllocatePayments(ref messages);
            busyForm.Hide();
            if (!string.IsNullOrEmpty(messages.Text))
            {
                UI.ShowErrorDialog(messages.Text);
            }

            // Remember the import file path
            if (Helper.DoesFileExist(importFileLocationTextBox.Text))
            {
                // Only a path to an existing file is remembered, and it is used to fill the path
                // box the next time the form opens.
                Setting.User.BankImportFilePath = importFileLocationTextBox.Text;
            }
        }

        private void UpdateUI(string status)
        {
            // This runs from the import list's allocation event while the busy form is showing.
            this.busyForm.Message = status;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The grid's bindings are cleared before the import list that owns the bound data set
            // is disposed.
            UI.ClearDataBindings(this);
            if (agencyPaymentImportList != null)
            {
                agencyPaymentImportList.Dispose();
            }
            if (busyForm != null)
            {
                busyForm.Dispose();
            }
            this.agencyPaymentImportList.OnAllocatingPaymentEvent -= new AgencyPaymentImportList.OnAllocatingPaymentDelegate(this.UpdateUI);

            base.Dispose(disposing);
        }
    }
}
