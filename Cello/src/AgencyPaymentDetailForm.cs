/*
 * Shows one agency payment in a modal dialog and edits it there. The constructor's ID decides
 * whether an existing payment is loaded or a new one is created. Initialize binds the reference,
 * date, amount and currency controls to that business object. OK asks for confirmation, then
 * validates and saves. Choosing an agency goes through a separate list dialog, which updates the
 * agency button text and CurrencyID. Cancel, or answering No at the confirmation, removes a
 * payment this form created. The allocation grid and its buttons follow the allocation count and
 * are then disabled for users without edit rights.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;
using static Cello.Setting;

namespace Cello
{
    /// <summary>
    /// Dialog for one agency payment; the OK and Cancel buttons close it through their designer
    /// DialogResult values unless code resets DialogResult.
    /// </summary>
    public class AgencyPaymentDetailForm : FormControl
    {
        // Represents this payment.
        private AgencyPayment agencyPayment;

        //Represents list of currencies
        private CurrencyList listOfCurrency;
        private int CurrencyID;
        /// <summary>
        /// Holds the grid row ID picked for removal; RemovePaymentAllocation sets it before asking
        /// the user.
        /// </summary>
        private int IDOfSelectedPaymentRow;

        private System.ComponentModel.IContainer components;
        private ButtonControl OKButton;
        private ButtonControl ExitButton;
        private TabPage DetailsTabPage;
        private Label UnallocatedAmountLabel;
        private Label AllocatedLabel;
        private Label AgencyLabel;
        private Label HeaderLabel;
        private TabControl AgencyPaymentTabControl;
        private TabPage AllocationsTabPage;
        private ButtonControl EditAllocationButton;
        private ButtonControl RemoveAllocationButton;
        private ButtonControl AgencyButton;
        private DateControl PaymentDate;
        private NumberControl PaidNumber;
        private TextControl ReferenceText;
        private ComboControl CurrencyCombo;
        private GridControl AllocationsListGrid;

        /// <summary>
        /// Default wording only; Initialize rebuilds it with the configured agency name before
        /// anything can show it.
        /// </summary>
        private string ERROR_NOAGENCYBANKACCOUNT = "This agency has no bank account please add a bank account for the agency before processing a payment.";
        /// <summary>
        /// Empty until Initialize fills it with the agency prompt used by ShowAgencyName.
        /// </summary>
        private string MESSAGE_SELECTAGENCY = "";

        /// <summary>
        /// -1 means a new payment is wanted; after Initialize it holds the ID of the loaded or
        /// created record.
        /// </summary>
        public int ID { get; set; } = -1;

        /// <summary>
        /// ID stays -1 here, so Initialize creates a new payment.
        /// </summary>
        public AgencyPaymentDetailForm()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// ID must be set before Initialize, which reads it to choose between loading and creating.
        /// InitializeComponent runs first in both constructors because Initialize uses the
        /// controls.
        /// </summary>
        public AgencyPaymentDetailForm(int ID)
        {
            InitializeComponent();

            this.ID = ID;

            Initialize();
        }

        private void Initialize()
        {
            // Remove the Allocations tab at the moment
            AgencyPaymentTabControl.Controls.Remove(AllocationsTabPage);


            // These texts replace the designer defaults. They must be set before ShowAgencyName,
            // which uses MESSAGE_SELECTAGENCY and ERROR_NOAGENCYBANKACCOUNT.
            MESSAGE_SELECTAGENCY = "Select " + Global.AgencyNameSingular;
            Text = Global.AgencyNameSingular + " Payment";
            ERROR_NOAGENCYBANKACCOUNT = "This " + Global.AgencyNameSingular + " has no bank account please add a bank account for the " + Global.AgencyNameSingular + " before processing a payment.";

            try
            {
                // Paired with the finally block, so the busy indicator is cleared even if loading
                // or binding throws.
                UI.ShowBusy(true);

                if (ID != -1)
                {
                    agencyPayment = new AgencyPayment(ID);
                }
                else
                {
                    // Passing -1 creates a new payment. ID is then read back so the form's ID
                    // points at the created record instead of -1.
                    agencyPayment = new AgencyPayment(-1);
                    ID = agencyPayment.ID;
                }

                // Besides the button text, this sets CurrencyID from the chosen agency.
                ShowAgencyName();
                ShowUnallocatedAmount();

                // Formats the grid's Amount column with the application's decimal format string.
                AllocationsListGrid.FormatColumn("Amount", Helper.GetDecimalFormatString());

                AgencyLabel.Text = Global.AgencyNameSingular + ":";

                HeaderLabel.Text = string.Format("View the details and status of this {0} payment.", Global.AgencyNameSingular);

                // Bind all of the controls to the underlying business objects
                listOfCurrency = new CurrencyList();

                UI.BindObjectToControl(agencyPayment, "Reference", ReferenceText);
                UI.BindObjectToControl(agencyPayment, "ReceivedDate", PaymentDate);
                UI.BindObjectToControl(agencyPayment, "Amount", PaidNumber);
                // The combo lists currency symbols and writes the chosen currency's ID into the
                // payment's CurrencyID field.
                UI.BindObjectToControl(listOfCurrency, "Symbol", "ID", agencyPayment, "CurrencyID", CurrencyCombo);

                // The designer starts the date as null. A new payment gets today's date, written
                // to both the control and the business object so the two agree without relying on
                // the binding to push the value.
                if (PaymentDate.IsNullDate)
                {
                    PaymentDate.Value = DateTime.Today;
                    agencyPayment.SetFieldValue("ReceivedDate", new System.Data.SqlTypes.SqlDateTime(DateTime.Today));
                }

                // The allocation list bound here is the same list whose Count drives
                // TogglePaymentAllocationControls and the edit and remove guards.
                AllocationsListGrid.DataSource = agencyPayment.ListOfAgencyPaymentAllocations;
                TogglePaymentAllocationControls();

                // This runs after TogglePaymentAllocationControls so the toggle cannot re-enable
                // controls for a user without edit rights.
                if (!Security.CanEditAgencyPayments)
                {
                    OKButton.Enabled = false;
                    AllocationsListGrid.Enabled = false;
                    EditAllocationButton.Enabled = false;
                    RemoveAllocationButton.Enabled = false;
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Save()
        {
            StringList message = new StringList();

            // Validate collects every error into message, and they are shown together.
            if(!agencyPayment.Validate(ref message))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + message.Text);
                // Resetting DialogResult to None keeps the dialog open; otherwise the OK button's
                // designer DialogResult would close it with the invalid payment unsaved.
                this.DialogResult = DialogResult.None;
                return;
            }
            // A failed save keeps the dialog open the same way a failed validation does, and shows
            // the messages returned by Save.
            if (!agencyPayment.Save(ref message))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + message.Text);
                this.DialogResult = DialogResult.None;
                return;
            }
            // Reached only when both validation and save succeed; setting OK closes the modal
            // dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves DialogResult alone; when called from the Cancel button, that button's designer
        /// DialogResult closes the form.
        /// </summary>
        private void Cancel()
        {
            StringList message = new StringList();

            // Only a payment created by this form is removed. A payment loaded by ID is left as
            // stored.
            if (agencyPayment.NewlyCreated)
            {
                agencyPayment.Remove(ref message, true);
            }
        }

        private void EditListOfAgencies()
        {
            // The agency is fixed once any allocation exists, because allocations belong to the
            // current agency.
            if (agencyPayment.ListOfAgencyPaymentAllocations.Count > 0)
            {
                UI.ShowErrorDialog(AgencyPayment.ERROR_CANTCHANGEAGENCY);
                return;
            }

            // The payment's current AgencyID is passed to the list dialog.
            using (AgencyListForm agencyListForm = new AgencyListForm(agencyPayment.GetFieldAsInt("AgencyID")))
            {
                // Any result other than OK leaves the agency unchanged.
                if (agencyListForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // -1 means no row was chosen, so the current agency is kept.
                if (agencyListForm.SelectedRowID != -1)
                {
                    agencyPayment.SetFieldValue("AgencyID", agencyListForm.SelectedRowID);
                    // Refreshes the button text and CurrencyID for the newly chosen agency.
                    ShowAgencyName();
                }
            }
        }

        private void ShowAgencyName()
        {
            try
            {
                int agencyID = agencyPayment.GetFieldAsInt("AgencyID");
                // -1 means no agency has been chosen yet. The button shows the prompt and
                // CurrencyID keeps its previous value.
                if (agencyID == -1)
                {
                    AgencyButton.Text = MESSAGE_SELECTAGENCY;
                    return;
                }
                // The agency object is disposed as soon as its name and currency ID have been
                // read.
                using (Agency agency = new Agency(agencyID))
                {
                    AgencyButton.Text = agency.GetName();
                    CurrencyID = agency.GetAgencyCurrencyID();
                }
            }
            catch (Exception ex)
            {
                // Any exception while loading the agency is logged with its stack trace and then
                // reported with the bank account warning. In that case AgencyButton.Text and
                // CurrencyID keep their earlier values.
                Log.AddMessage(ex.Message + "\r\n" + ex.StackTrace);
                UI.ShowWarningDialog(ERROR_NOAGENCYBANKACCOUNT);
            }
        }

        private void ShowUnallocatedAmount()
        {
            // The remaining amount comes from the payment object and is formatted as currency for
            // the label. With no allocations, it is whatever CalculateRemainingAmount returns for
            // the full payment.
            decimal unAllocated = agencyPayment.CalculateRemainingAmount();
            UnallocatedAmountLabel.Text = Helper.GetDecimalAsFormattedCurrencyString(unAllocated);
        }

        /// <summary>
        /// The list is refreshed first so the toggle and the remaining amount both reflect the
        /// current allocations.
        /// </summary>
        private void RefreshListOfAllocations()
        {
            agencyPayment.ListOfAgencyPaymentAllocations.Refresh();
            TogglePaymentAllocationControls();
            ShowUnallocatedAmount();
        }

        private void TogglePaymentAllocationControls()
        {
            // The grid and both buttons are enabled only when at least one allocation exists.
            AllocationsListGrid.Enabled = agencyPayment.ListOfAgencyPaymentAllocations.Count>0;
            RemoveAllocationButton.Enabled = agencyPayment.ListOfAgencyPaymentAllocations.Count>0;
            EditAllocationButton.Enabled = agencyPayment.ListOfAgencyPaymentAllocations.Count>0;
        }

        private void EditPaymentAllocation()
        {
            // Nothing happens with an empty list or with no row selected (SelectedID -1).
            if (agencyPayment.ListOfAgencyPaymentAllocations.Count < 1)
                return;

            if (AllocationsListGrid.SelectedID == -1)
                return;

            if (!Currency.ExchangeRatesSetup)
            {
                UI.ShowErrorDialog("Please setup the exchange rates before processing this allocation");
            }

            using (new AgencyPaymentAllocationDetailForm(AllocationsListGrid.SelectedID))
            {
                RefreshListOfAllocations();
            }
        }

        /// <summary>
        /// Traced cases: with zero allocations, no selected row, or a No answer, it returns without
        /// changes. With a Yes answer it removes the row and then refreshes the list, the toggles
        /// and the unallocated amount.
        /// </summary>
        private void RemovePaymentAllocation()
        {
            if (agencyPayment.ListOfAgencyPaymentAllocations.Count < 1)
                return;

            IDOfSelectedPaymentRow = AllocationsListGrid.SelectedID;
            if (IDOfSelectedPaymentRow == -1)
            {
                return;
            }
            StringList message = new StringList();
            // Any answer other than Yes falls through, and nothing is removed.
            if(UI.ShowQueryDialog("Would you like to remove this payment?") == DialogResult.Yes)
            {
                // A false result means the allocation is tied to an invoice. The list is then left
                // unrefreshed.
                if (!agencyPayment.ListOfAgencyPaymentAllocations.Remove(IDOfSelectedPaymentRow, ref message))
                {
                    UI.ShowErrorDialog("This item cannot be removed because it has been allocated against an invoice.");
                    return;
                }
                RefreshListOfAllocations();
                return;
            }
        }

        private void agencyButton_Click(object sender, System.EventArgs e)
        {
            EditListOfAgencies();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // The question is built from the current agency button text, the paid amount text and
            // the currency symbol. A Yes answer runs Save, which may reset DialogResult to None to
            // keep the form open.
            if (UI.ShowQueryDialog("Are You sure you want to post payment to " + AgencyButton.Text + " agency for " + PaidNumber.Text + " " + CurrencyCombo.Text) == DialogResult.Yes)
            {
                Save();
            }
            else
            {
                // Answering No ends in Cancel, so a newly created payment is removed, and
                // the form closes reporting Cancel.
                Cancel();
                // Set explicitly because the OK button's designer DialogResult would otherwise
                // report OK.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void RemoveAllocationButton_Click(object sender, EventArgs e)
        {
            RemovePaymentAllocation();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            EditPaymentAllocation();
        }

        /// <summary>
        /// Double-click, the grid's edit menu and the Edit button all reach EditPaymentAllocation,
        /// so its guards apply to each.
        /// </summary>
        private void AllocationsListGrid_RowDoubleClick(object sender, EventArgs e)
        {
            EditPaymentAllocation();
        }

        /// <summary>
        /// The grid's delete menu and the Remove button both use RemovePaymentAllocation and its
        /// confirmation.
        /// </summary>
        private void AllocationsListGrid_DeleteClick(object sender, EventArgs e)
        {
            RemovePaymentAllocation();
        }

        private void AllocationsListGrid_EditClick(object sender, EventArgs e)
        {
            EditPaymentAllocation();
        }

        #region Dispose
        /// <summary>
        /// Clean the resources.
        /// </summary>
        /// <param name="disposing">Clean unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true. Clearing bindings
            // and disposing the payment happen whatever the flag.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Bindings are cleared before agencyPayment is disposed, so no control reads from a
            // disposed object.
            UI.ClearDataBindings(this);

            if (agencyPayment != null)
            {
                agencyPayment.Dispose();
            }

            // The base form is disposed last, after the bindings and the payment.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls and wires their events. The OK and Cancel buttons carry DialogResult
        /// OK and Cancel, which close the modal dialog. The Allocations tab added here is removed
        /// again by Initialize. The title, header, label and agency button texts set here are
        /// replaced by Initialize and ShowAgencyName.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyPaymentDetailForm));
            this.OKButton = new ButtonControl();
            this.ExitButton = new ButtonControl();
            this.DetailsTabPage = new TabPage();
            this.CurrencyCombo = new ComboControl();
            this.PaymentDate = new DateControl();
            this.PaidNumber = new NumberControl();
            this.ReferenceText = new TextControl();
            this.AgencyButton = new ButtonControl();
            this.UnallocatedAmountLabel = new Label();
            this.AllocatedLabel = new Label();
            this.HeaderLabel = new Label();
            this.AgencyLabel = new Label();
            this.AgencyPaymentTabControl = new TabControl();
            this.AllocationsTabPage = new TabPage();
            this.AllocationsListGrid = new GridControl();
            this.EditAllocationButton = new ButtonControl();
            this.RemoveAllocationButton = new ButtonControl();
            this.DetailsTabPage.SuspendLayout();
            this.AgencyPaymentTabControl.SuspendLayout();
            this.AllocationsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.FlatStyle = FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(156, 397);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ExitButton.DialogResult = DialogResult.Cancel;
            this.ExitButton.FlatStyle = FlatStyle.System;
            this.ExitButton.Location = new System.Drawing.Point(239, 397);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 25);
            this.ExitButton.TabIndex = 6;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // DetailsTabPage
            // 
            this.DetailsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.DetailsTabPage.Controls.Add(this.CurrencyCombo);
            this.DetailsTabPage.Controls.Add(this.PaymentDate);
            this.DetailsTabPage.Controls.Add(this.PaidNumber);
            this.DetailsTabPage.Controls.Add(this.ReferenceText);
            this.DetailsTabPage.Controls.Add(this.AgencyButton);
            this.DetailsTabPage.Controls.Add(this.UnallocatedAmountLabel);
            this.DetailsTabPage.Controls.Add(this.AllocatedLabel);
            this.DetailsTabPage.Controls.Add(this.HeaderLabel);
            this.DetailsTabPage.Controls.Add(this.AgencyLabel);
            this.DetailsTabPage.Location = new System.Drawing.Point(4, 26);
            this.DetailsTabPage.Name = "DetailsTabPage";
            this.DetailsTabPage.Padding = new Padding(3);
            this.DetailsTabPage.Size = new System.Drawing.Size(298, 343);
            this.DetailsTabPage.TabIndex = 0;
            this.DetailsTabPage.Text = "Details";
            // 
            // CurrencyCombo
            // 
            this.CurrencyCombo.BackColor = System.Drawing.Color.Transparent;
            this.CurrencyCombo.Binding = "";
            this.CurrencyCombo.Label = "Currency:";
            this.CurrencyCombo.Location = new System.Drawing.Point(22, 280);
            this.CurrencyCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.CurrencyCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.CurrencyCombo.Name = "CurrencyCombo";
            this.CurrencyCombo.SelectedValue = null;
            this.CurrencyCombo.Size = new System.Drawing.Size(256, 45);
            this.CurrencyCombo.TabIndex = 57;
            // 
            // PaymentDate
            // 
            this.PaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.PaymentDate.Binding = resources.GetObject("PaymentDate.Binding");
            this.PaymentDate.DateFormat = "dd MMMM yyyy";
            this.PaymentDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.PaymentDate.HasTime = false;
            this.PaymentDate.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.PaymentDate.IsNullDate = true;
            this.PaymentDate.Label = "Date:";
            this.PaymentDate.Location = new System.Drawing.Point(22, 178);
            this.PaymentDate.MaximumSize = new System.Drawing.Size(0, 0);
            this.PaymentDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.PaymentDate.Name = "PaymentDate";
            this.PaymentDate.Size = new System.Drawing.Size(256, 45);
            this.PaymentDate.TabIndex = 56;
            this.PaymentDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.PaymentDate.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // PaidNumber
            // 
            this.PaidNumber.BackColor = System.Drawing.Color.Transparent;
            this.PaidNumber.Binding = 0.00m;
            this.PaidNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.PaidNumber.Label = "Paid:";
            this.PaidNumber.Location = new System.Drawing.Point(22, 229);
            this.PaidNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.PaidNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.PaidNumber.Name = "PaidNumber";
            this.PaidNumber.Size = new System.Drawing.Size(128, 45);
            this.PaidNumber.TabIndex = 55;
            // 
            // ReferenceText
            // 
            this.ReferenceText.BackColor = System.Drawing.Color.Transparent;
            this.ReferenceText.Binding = "";
            this.ReferenceText.ErrorMessage = "Label Text Field cannot be blank.";
            this.ReferenceText.Label = "Reference:";
            this.ReferenceText.Location = new System.Drawing.Point(22, 127);
            this.ReferenceText.MaximumSize = new System.Drawing.Size(0, 0);
            this.ReferenceText.MinimumSize = new System.Drawing.Size(110, 31);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.Size = new System.Drawing.Size(256, 45);
            this.ReferenceText.TabIndex = 54;
            // 
            // AgencyButton
            // 
            this.AgencyButton.FlatStyle = FlatStyle.System;
            this.AgencyButton.Location = new System.Drawing.Point(22, 95);
            this.AgencyButton.Name = "AgencyButton";
            this.AgencyButton.Size = new System.Drawing.Size(256, 25);
            this.AgencyButton.TabIndex = 0;
            this.AgencyButton.Text = "Select Agency";
            this.AgencyButton.Click += new EventHandler(this.agencyButton_Click);
            // 
            // UnallocatedAmountLabel
            // 
            this.UnallocatedAmountLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.UnallocatedAmountLabel.Location = new System.Drawing.Point(156, 251);
            this.UnallocatedAmountLabel.Name = "UnallocatedAmountLabel";
            this.UnallocatedAmountLabel.Size = new System.Drawing.Size(122, 24);
            this.UnallocatedAmountLabel.TabIndex = 10;
            this.UnallocatedAmountLabel.Text = "0.00";
            this.UnallocatedAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllocatedLabel
            // 
            this.AllocatedLabel.AutoSize = true;
            this.AllocatedLabel.Location = new System.Drawing.Point(163, 230);
            this.AllocatedLabel.Name = "AllocatedLabel";
            this.AllocatedLabel.Size = new System.Drawing.Size(80, 17);
            this.AllocatedLabel.TabIndex = 9;
            this.AllocatedLabel.Text = "Unallocated:";
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Location = new System.Drawing.Point(22, 17);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(247, 50);
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "View the details and status of this Yacht payment.";
            // 
            // AgencyLabel
            // 
            this.AgencyLabel.AutoSize = true;
            this.AgencyLabel.Location = new System.Drawing.Point(26, 77);
            this.AgencyLabel.Name = "AgencyLabel";
            this.AgencyLabel.Size = new System.Drawing.Size(41, 17);
            this.AgencyLabel.TabIndex = 1;
            this.AgencyLabel.Text = "Yacht:";
            // 
            // AgencyPaymentTabControl
            // 
            this.AgencyPaymentTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.AgencyPaymentTabControl.Controls.Add(this.DetailsTabPage);
            this.AgencyPaymentTabControl.Controls.Add(this.AllocationsTabPage);
            this.AgencyPaymentTabControl.Location = new System.Drawing.Point(16, 16);
            this.AgencyPaymentTabControl.Name = "AgencyPaymentTabControl";
            this.AgencyPaymentTabControl.SelectedIndex = 0;
            this.AgencyPaymentTabControl.Size = new System.Drawing.Size(306, 373);
            this.AgencyPaymentTabControl.TabIndex = 48;
            // 
            // AllocationsTabPage
            // 
            this.AllocationsTabPage.Controls.Add(this.AllocationsListGrid);
            this.AllocationsTabPage.Controls.Add(this.EditAllocationButton);
            this.AllocationsTabPage.Controls.Add(this.RemoveAllocationButton);
            this.AllocationsTabPage.Location = new System.Drawing.Point(4, 26);
            this.AllocationsTabPage.Name = "AllocationsTabPage";
            this.AllocationsTabPage.Padding = new Padding(3);
            this.AllocationsTabPage.Size = new System.Drawing.Size(298, 330);
            this.AllocationsTabPage.TabIndex = 1;
            this.AllocationsTabPage.Text = "Allocations";
            this.AllocationsTabPage.UseVisualStyleBackColor = true;
            // 
            // AllocationsListGrid
            // 
            this.AllocationsListGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.AllocationsListGrid.DataMember = "";
            this.AllocationsListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllocationsListGrid.Location = new System.Drawing.Point(16, 16);
            this.AllocationsListGrid.Margin = new Padding(3, 4, 3, 4);
            this.AllocationsListGrid.Name = "AllocationsListGrid";
            this.AllocationsListGrid.SelectedID = -1;
            this.AllocationsListGrid.ShowMenuClick1ItemContext = false;
            this.AllocationsListGrid.ShowMenuClick4ItemContext = false;
            this.AllocationsListGrid.ShowMenuClick5ItemContext = false;
            this.AllocationsListGrid.Size = new System.Drawing.Size(257, 262);
            this.AllocationsListGrid.TabIndex = 4;
            this.AllocationsListGrid.RowDoubleClick += new EventHandler(this.AllocationsListGrid_RowDoubleClick);
            this.AllocationsListGrid.EditClick += new EventHandler(this.AllocationsListGrid_EditClick);
            this.AllocationsListGrid.DeleteClick += new EventHandler(this.AllocationsListGrid_DeleteClick);
            // 
            // EditAllocationButton
            // 
            this.EditAllocationButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.EditAllocationButton.Location = new System.Drawing.Point(117, 286);
            this.EditAllocationButton.Name = "EditAllocationButton";
            this.EditAllocationButton.Size = new System.Drawing.Size(75, 25);
            this.EditAllocationButton.TabIndex = 2;
            this.EditAllocationButton.Text = "Edit";
            this.EditAllocationButton.Click += new EventHandler(this.EditButton_Click);
            // 
            // RemoveAllocationButton
            // 
            this.RemoveAllocationButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.RemoveAllocationButton.Location = new System.Drawing.Point(198, 286);
            this.RemoveAllocationButton.Name = "RemoveAllocationButton";
            this.RemoveAllocationButton.Size = new System.Drawing.Size(75, 25);
            this.RemoveAllocationButton.TabIndex = 3;
            this.RemoveAllocationButton.Text = "Remove";
            this.RemoveAllocationButton.Click += new EventHandler(this.RemoveAllocationButton_Click);
            // 
            // AgencyPaymentDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(338, 428);
            this.Controls.Add(this.AgencyPaymentTabControl);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ExitButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgencyPaymentDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AgencyPaymentDetailForm";
            this.DetailsTabPage.ResumeLayout(false);
            this.DetailsTabPage.PerformLayout();
            this.AgencyPaymentTabControl.ResumeLayout(false);
            this.AllocationsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
