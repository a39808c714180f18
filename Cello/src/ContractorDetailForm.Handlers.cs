/*
 * Builds and runs the contractor detail window. The constructors load the contractor, its agency
 * when it has one, the CIS lookup lists and a CIS message. Initialize then binds the contractor's
 * fields to the controls and starts each child list at the contractor's ID. CIS message events
 * write the contractor's CISMessageStatusID and switch the report button, and those handlers are
 * removed when the form closes. The remaining handlers pass button, key and command actions on to
 * form methods such as Save, Cancel and the list editors.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;

namespace Cello
{
    public partial class ContractorDetailForm
    {
        /// <summary>
        /// Holds the form's height as set by InitializeComponent, read before any other setup runs.
        /// </summary>
        private int formHeight;

        /// <summary>
        /// Opens the contractor with its message of the CIS list, so that the main window knows while it is pending.
        /// </summary>
        public ContractorDetailForm(int ID, CISMessageList cisMessages, bool locked) : this(ID, locked, DateTime.Now)
        {
            // Runs after the chained constructor, so contractor is already loaded when its message
            // is looked up.
            TakeMessageFrom(cisMessages);
        }

        /// <summary>
        /// The list drops a message once it is answered, so the next one this form sends (the return after the
        /// verification) is taken from the list again.
        /// </summary>
        private void TakeMessageFrom(CISMessageList cisMessages)
        {
            // Replaces the blank message set by the main constructor; that message's handlers stay
            // attached until the form closes.
            _CISMessage = cisMessages.GetMessageByContractor(contractor);
            ShowStatusOf(_CISMessage);
            // Checking IsDisposed stops the chain once the form is gone. While it is open, each
            // finished message leads to the next one being taken and hooked, and each gets its own
            // unhooking on close through ShowStatusOf.
            _CISMessage.MessageFinished += message => { if (!IsDisposed) TakeMessageFrom(cisMessages); };
        }

        /// <summary>
        /// Opens the contractor; the scheduler passes the day its calendar should start on.
        /// </summary>
        public ContractorDetailForm(int ID, bool locked, DateTime startDate)
        {
            InitializeComponent();
            formHeight = Height;
            _Locked = locked;
            // Loaded before the agency and Initialize, which both read its fields.
            contractor = new Contractor(ID);
            // Only a real agency is opened: an Agency made with no ID is a new row.
            if (contractor.GetFieldAsInt("AgencyID") > 0)
                agency = new Agency(contractor.GetFieldAsInt("AgencyID"));
            // The CIS status and tax status lists are bound to combo boxes in Initialize, so they
            // must exist before it runs.
            StatusType = new CISStatusTypeList();
            TaxStatus = new TaxStatusList();
            _CISMessage = new CISMessage();
            // Hooks a fresh message so _CISMessage is set even when no CIS list is passed; the
            // CIS-list constructor then swaps in the listed one.
            ShowStatusOf(_CISMessage);
            Initialize(startDate);
        }

        /// <summary>
        /// Shows each CIS status of the message as it comes back, while the form is open.
        /// </summary>
        private void ShowStatusOf(CISMessage message)
        {
            // Each call adds its own FormClosed handler, so every message hooked here is unhooked
            // when the form closes, not when it is replaced.
            message.MessageSent += UpdateCISMessageStatus;
            message.MessageRecived += UpdateCISMessageStatus;
            message.MessageValidated += UpdateCISMessageStatus;
            FormClosed += (sender, e) =>
            {
                message.MessageSent -= UpdateCISMessageStatus;
                message.MessageRecived -= UpdateCISMessageStatus;
                message.MessageValidated -= UpdateCISMessageStatus;
            };
        }

        public int IDOfContractor
        {
            get { return contractor.ID; }
        }

        private void Initialize(DateTime startDate)
        {
            try
            {
                // The finally block turns the busy state off even if a binding or a child
                // Initialize throws.
                UI.ShowBusy(true);
                Text = contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname");
                UI.BindObjectToControl(contractor, "Surname", SurnameText);
                UI.BindObjectToControl(contractor, "Forenames", ForenameText);
                UI.BindObjectToControl(contractor, "MiddleNames", MiddleNameText);
                UI.BindObjectToControl(contractor, "Reference", ReferenceReadOnly);
                UI.BindObjectToControl(contractor, "DateOfBirth", DateOfBirthDate);
                UI.BindObjectToControl(contractor, "Telephone", TelephoneText);
                UI.BindObjectToControl(contractor, "Telephone2", Telephone2Text);
                UI.BindObjectToControl(contractor, "Mobile", MobileText);
                UI.BindObjectToControl(contractor, "Fax", FaxText);
                UI.BindObjectToControl(contractor, "Email", EmailText);
                UI.BindObjectToControl(contractor, "WorkEmail", WorkEmailText);
                UI.BindObjectToControl(contractor, "Password", PasswordText);
                UI.BindObjectToControl(contractor, "PayslipPassword", PayslipPasswordText);
                UI.BindObjectToControl(contractor, "Address", StreetText);
                UI.BindObjectToControl(contractor, "Town", TownText);
                UI.BindObjectToControl(contractor, "County", CountyText);
                UI.BindObjectToControl(contractor, "Postcode", PostCodeText);
                UI.BindObjectToControl(contractor, "Notes", notesTextBox);
                UI.BindObjectToControl(contractor, "NINumber", NiNumberTextBox);
                UI.BindObjectToControl(contractor, "DateOfP45", p45FastDate);
                UI.BindObjectToControl(contractor, "CISDateMached", dateMatchedFastDate);
                UI.BindObjectToControl(contractor, "CISSupplierCode", supplierCodeTextBox);
                UI.BindObjectToControl(contractor, "CISUTR", UTRTextBox);
                UI.BindObjectToControl(contractor, "CISCompanyRegNo", companyRegNoTextBox);
                UI.BindObjectToControl(contractor, "CIS300Name", CIS300NameTextBox);
                UI.BindObjectToControl(contractor, "CISVerificationCode", verificationCodeTextBox);
                UI.BindObjectToControl(contractor, "CISContractAgreed", contractAgreedCheckBox);
                UI.BindObjectToControl(contractor, "CIS333Checked", CIS333CheckBox);
                UI.BindObjectToControl(contractor, "CISPartnerName", partnerNameTextBox);
                UI.BindObjectToControl(contractor, "CISPartnerAddress", partnersAddressTextBox);
                UI.BindObjectToControl(contractor, "CISPartnerPostCode", partnersPostCodeTextBox);
                UI.BindObjectToControl(contractor, "CISPartnerUTR", partnersUTRTextBox);
                // List bindings take the display column and the value column, then the contractor
                // field that stores the chosen value.
                UI.BindObjectToControl(contractor.ListOfTitles, "Description", "ID", contractor, "TitleID", TitleCodeSelect);
                UI.BindObjectToControl(contractor.ListOfStatus, "Description", "ID", contractor, "StatusID", StatusCodeSelect);
                UI.BindObjectToControl(contractor.ListOfIndustries, "Description", "ID", contractor, "IndustryID", industryComboBox);
                UI.BindObjectToControl(StatusType, "Type", "ID", contractor, "CISStatusTypeID", statusTypeComboBox);
                UI.BindObjectToControl(TaxStatus, "Type", "ID", contractor, "CISTaxStatusID", taxStatusComboBox);
                // The chained assignment stores TaxAddressID on contractor.IDOfTaxAddres and puts
                // the same int on the button's Tag.
                taxOfficeButton.Tag = contractor.IDOfTaxAddres = contractor.GetFieldAsInt("TaxAddressID");
                BindListOfLinkedAccountsDatabases();
                RefreshAgencyName();
                ShowBankName();

                // Payments and timesheets each start at the tax year shown in their own up-down
                // control.
                int taxYear = Convert.ToInt32(paymentsTaxYearUpDown.Value);
                // contractor is passed by ref, so the contract list control can replace the object
                // this form holds.
                contractorContractListControl.Initialize(contractor.ID, ref contractor);
                contractorTaxRateListControl.Initialize(contractor.ID);
                contractorTimesheetsListControl.Initialize(contractor.ID, Convert.ToInt32(timesheetsTaxYearUpDown.Value));
                contractorsPaymentsListControl.Initialize(contractor.ID, taxYear);
                qualificationListControl.Initialize(contractor.ID, true, false);
                contractorReports.Initialize(contractor);
                // Agency 0 makes the calendar show only this contractor, because ScheduleList gets
                // -1 for the agency; it is editable unless the form was opened from the scheduler.
                contractorCalenderControl1.Initialize(contractor.ID, 0, startDate, !OpenedFromScheduler, false);
                UpdateScheduleLabel();
                UpdateTimesheetsTotals();
                UpdatePaymentsTotals();
                RefreshDocumentsListBox();
                RefreshAudit();
                ToggleControls();

                // A locked contractor can still be viewed, but OK and Apply are disabled, so
                // neither button can start Save.
                OKButton.Enabled = !_Locked;
                applyButton.Enabled = !_Locked;
                Setting.Global.ChangeColours(this);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void RefreshAudit()
        {
            AuditList audit = new AuditList();
            // Fetches audit rows for the Contractor table and this ID, with every other filter
            // left null.
            audit.Search("Contractor", contractor.ID, null, null, null, null, null, null);
            auditGrid.SetDataBinding(audit.DataSet, "");
        }

        private void UpdateCISMessageStatus(Contractor.CISMessageStatus status)
        {
            // The enum value is written as an int into the contractor's in-memory row.
            contractor.SetFieldValue("CISMessageStatusID", (int)status);
            // A return is submitted once the contractor's verification has come back validated.
            reportButton.Enabled = status == Contractor.CISMessageStatus.Validated;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            Save();
            // Setting DialogResult back to None after Save keeps the modal form open, so Apply
            // saves without closing.
            DialogResult = DialogResult.None;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void bankButton_Click(object sender, EventArgs e)
        {
            EditBankAccounts();
        }

        private void emailButton_Click(object sender, EventArgs e)
        {
            // Builds the mailto link from the address as typed in the box, even if it is not yet
            // saved.
            Helper.SentEmail("mailto:" + EmailText.Text);
        }

        private void SMSButton_Click(object sender, EventArgs e)
        {
            SendSMS();
        }

        private void nationalityButton_Click(object sender, EventArgs e)
        {
            EditListOfNationalities();
        }

        private void industryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UI.UpdateDataBoundControl(industryComboBox);
        }

        private void industryComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            // F2 in the industry box opens the industry list for editing; the combo box is rebound
            // by that method, not here.
            if (e.KeyCode == Keys.F2)
            {
                EditListOfIndustries();
            }
        }

        private void accountsDatabaseLinkComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveAccountsDatabaseLink();
            }
        }

        private void editAccounsDatabaseLinksButton_Click(object sender, EventArgs e)
        {
            EditListOfLinkedAccountsDatabases();
        }

        private void ChangeDatabase_Click(object sender, CommandEventArgs e)
        {
            // Asks for confirmation first; any answer but Yes leaves the links unchanged.
            if (UI.ShowQueryDialog(QUERY_CHANGECOMPANY) == DialogResult.Yes)
            {
                EditListOfLinkedAccountsDatabases();
            }
        }

        private void OpenAccounts_Click(object sender, CommandEventArgs e)
        {
            OpenAccountsApp();
        }

        private void OpenPayroll_Click(object sender, CommandEventArgs e)
        {
            OpenPayrollApp();
        }

        private void contractorsPaymentsListControl_OnRefreshEvent()
        {
            UpdatePaymentsTotals();
        }

        private void refreshPaymentsButton_Click(object sender, EventArgs e)
        {
            RereshListOfPayments();
        }

        private void timesheetsRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshListOfTimesheets();
        }

        private void infoDetailsLabel_Click(object sender, EventArgs e)
        {
            fieldsTabControl.SelectedTab = paymentsTabPage;
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps the title in step with the name boxes as they are typed, in the same
            // forenames-then-surname order Initialize uses.
            Text = ForenameText.Text + " " + SurnameText.Text;
        }

        private void passwordTextBox_Enter(object sender, EventArgs e)
        {
            // The password shows in plain text only while its box has focus, and is masked again
            // on leave.
            PasswordText.IsPassword = false;
        }

        private void passwordTextBox_Leave(object sender, EventArgs e)
        {
            PasswordText.IsPassword = true;
        }

        private void shareclassButton_Click(object sender, EventArgs e)
        {
            ShareClassList list = new ShareClassList();
            string letters = "";
            // Joins every Description with a trailing space, so rows A and B give "A B "; an empty
            // list leaves the message ending in a line break.
            for (int i = 0; i < list.Count; i++)
            {
                letters += list.GetFieldAsString(i, "Description") + " ";
            }
            UI.ShowMessageDialog(ShareClassList.MESSAGE_AVAILABLELETTERS + "\r\n" + letters);
        }
    }
}
