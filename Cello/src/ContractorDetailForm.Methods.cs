/*
 * Backs a contractor detail form by moving values between its controls and a shared `contractor`
 * record, and by opening child dialogs for lookup lists, bank accounts, tax offices, photos and
 * SMS messages. `Save` validates the record and copies the unbound country combo texts into it. It
 * then saves the child lists and the record, and afterwards refreshes the invoice cache, control
 * states, audit and qualifications. After the save attempt it calls `UpdateBoundControlsValues`,
 * which `Cancel` also calls before deciding whether to discard a new record. Each `EditListOf...`
 * method opens a dialog, then re-queries the matching list and rebinds its combo, so the edited
 * items appear without reopening the form. Event handlers mostly write control state into
 * `contractor` fields, or copy address blocks between sections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using Cello.StandardControls;

using DevExpress.XtraScheduler;

using Janus.Windows.GridEX;

namespace Cello
{
    public partial class ContractorDetailForm : FormControl
    {
        #region Private Methods

        /// <summary>
        /// Sets `AccountsDatabaseLinkID` and then passes each bound control through
        /// `UI.UpdateDataBoundControl`. PAYE fields are included only when `Helper.AllowPAYE()` is
        /// true, and CIS fields only when `Helper.AllowCIS()` is true.
        /// </summary>
        private void UpdateBoundControlsValues()
        {
            // With no accounts link at all, the link ID is forced to -1. When a link exists and
            // the combo has items, the first item's value is written whatever the current
            // selection is. An empty combo leaves the field untouched.
            if (!AccountsDatabaseLinkListFactory.HasAccountsLink)
            {
                contractor.SetFieldValue("AccountsDatabaseLinkID", -1);
            }
            else if (AccountsLinkCombo.ItemList.Count > 0)
            {
                int accountsDatabaseLinkId = AccountsLinkCombo.ItemList.First().Value;
                contractor.SetFieldValue("AccountsDatabaseLinkID", accountsDatabaseLinkId);
            }

            UI.UpdateDataBoundControl(SurnameText);
            UI.UpdateDataBoundControl(ForenameText);
            UI.UpdateDataBoundControl(ReferenceReadOnly);
            UI.UpdateDataBoundControl(AccountsLinkCombo);
            UI.UpdateDataBoundControl(StatusCodeSelect);
            UI.UpdateDataBoundControl(TitleCodeSelect);
            UI.UpdateDataBoundControl(DateOfBirthDate);
            UI.UpdateDataBoundControl(GenderCodeSelect);
            UI.UpdateDataBoundControl(MaritalStatusCodeSelect);

            UI.UpdateDataBoundControl(industryComboBox);
            UI.UpdateDataBoundControl(NationalityCombo);


            if (Helper.AllowPAYE())
            {
                UI.UpdateDataBoundControl(taxRefTextBox);
                UI.UpdateDataBoundControl(NITextBox);
                UI.UpdateDataBoundControl(p45FastDate);
                UI.UpdateDataBoundControl(LeavingDate);
                UI.UpdateDataBoundControl(taxOfficeButton);
            }
            UI.UpdateDataBoundControl(UKWorkerCheckBox);

            UI.UpdateDataBoundControl(PasswordText);

            // A numeric sort value is left-padded to six characters by prefixing six zeros and
            // keeping the last six. For example, "42" becomes "00000042", then "000042". A
            // seven-digit value such as "1234567" keeps only "234567".
            if (Helper.IsValidInt(UserSort1Text.Text))
            {
                string sort1 = "000000" + UserSort1Text.Text;
                UserSort1Text.Text = sort1.Substring(sort1.Length - 6);
            }

            UI.UpdateDataBoundControl(UserSort1Text);
            UI.UpdateDataBoundControl(UserSort2Text);
            UI.UpdateDataBoundControl(UserSort3Text);
            UI.UpdateDataBoundControl(UserSort4Text);
            UI.UpdateDataBoundControl(UserSort5Text);
            UI.UpdateDataBoundControl(UserSort6Text);
            UI.UpdateDataBoundControl(UserSort7Text);
            UI.UpdateDataBoundControl(UserSort8Text);
            UI.UpdateDataBoundControl(UserSort9Text);
            UI.UpdateDataBoundControl(UserSort10Text);

            if (Helper.AllowCIS())
            {
                UI.UpdateDataBoundControl(NiNumberTextBox);
                UI.UpdateDataBoundControl(supplierCodeTextBox);
                UI.UpdateDataBoundControl(UTRTextBox);
                UI.UpdateDataBoundControl(companyRegNoTextBox);
                UI.UpdateDataBoundControl(CIS300NameTextBox);

                UI.UpdateDataBoundControl(verificationCodeTextBox);
                UI.UpdateDataBoundControl(dateMatchedFastDate);
                UI.UpdateDataBoundControl(contractAgreedCheckBox);
                UI.UpdateDataBoundControl(CIS333CheckBox);
                UI.UpdateDataBoundControl(partnersAddressTextBox);
                UI.UpdateDataBoundControl(partnersPostCodeTextBox);
                UI.UpdateDataBoundControl(partnersUTRTextBox);
            }


            UI.UpdateDataBoundControl(TelephoneText);
            UI.UpdateDataBoundControl(Telephone2Text);
            UI.UpdateDataBoundControl(MobileText);
            UI.UpdateDataBoundControl(FaxText);
            UI.UpdateDataBoundControl(EmailText);

            UI.UpdateDataBoundControl(WorkEmailText);

            UI.UpdateDataBoundControl(PayslipPasswordText);

            UI.UpdateDataBoundControl(StreetText);
            UI.UpdateDataBoundControl(TownText);
            UI.UpdateDataBoundControl(CountyText);
            UI.UpdateDataBoundControl(PostCodeText);


            // Country is pushed from the record into the combo's text rather than through the
            // binding helper. The combo text is then written back into the record by `Save`.
            CountryCombo.Text = contractor.GetFieldAsString("Country");


            UI.UpdateDataBoundControl(shareClassComboBox);

            UI.UpdateDataBoundControl(notesTextBox);
            
        }
        
        /// <summary>
        /// Enables the contract, tax rate, timesheet and payment lists only when the contractor is
        /// linked to an accounts database, or when the system has no accounts link at all. A
        /// contractor who is unlinked while links exist gets all four lists disabled.
        /// </summary>
        private void ToggleControls()
        {
            if (contractor.IsLinkedWithACsDatabase())
            {
                contractorContractListControl.Enabled = true;
                contractorTaxRateListControl.Enabled = true;
                contractorTimesheetsListControl.Enabled = true;
                contractorsPaymentsListControl.Enabled = true;

                // For a newly created, linked contractor, the info panel is hidden and the tab
                // control is invalidated so it repaints into the freed space.
                if (contractor.NewlyCreated)
                {
                    infoPanel.Visible = false;
                    fieldsTabControl.Invalidate();
                }
            }
            else
            {
                if (!AccountsDatabaseLinkListFactory.HasAccountsLink)
                {
                    contractorContractListControl.Enabled = true;
                    contractorTaxRateListControl.Enabled = true;
                    contractorTimesheetsListControl.Enabled = true;
                    contractorsPaymentsListControl.Enabled = true;
                }
                else
                {
                    contractorContractListControl.Enabled = false;
                    contractorTaxRateListControl.Enabled = false;
                    contractorTimesheetsListControl.Enabled = false;
                    contractorsPaymentsListControl.Enabled = false;
                }
            }
        }
        
        /// <summary>
        /// Validation runs before anything is written. On failure the error list is shown and
        /// `DialogResult` is reset to None, which keeps the dialog open. The busy cursor is still
        /// cleared by the finally block.
        /// </summary>
        private void Save()
        {
            try
            {
                UI.ShowBusy(true);

                StringList errors = new StringList();
                if (!contractor.Validate(ref errors))
                {
                    UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                //Save combos known text
                contractor.SetFieldValue("Country", CountryCombo.Text);
                // These country combos are not updated through `UpdateBoundControlsValues`, so
                // their typed text is copied into the record explicitly before the save.
                contractor.SetFieldValue("NOKCountry", NOKCountryCombo.Text);
                contractor.SetFieldValue("EMCountry", EMCountryCombo.Text);
                contractor.SetFieldValue("CountryOfWork", CountryOfWorkCombo.Text);


                // Qualifications, calendar and grid layout are saved before the contractor record
                // itself, so they are written even if `contractor.Save` then reports errors.
                qualificationListControl.Save();
                contractorCalenderControl1.Save();
                contractorContractListControl.SaveGridLayout();

                if (!contractor.Save(ref errors))
                {
                    UI.ShowErrorDialog(errors.Text);
                }
                else
                {
                    // After a successful save, the stored procedure is run with the contractor ID
                    // to update agency invoice cache data for this contractor.
                    using (DataObject data = new DataObject())
                    {
                        data.AddParameter("@ContractorID", contractor.ID);
                        data.Execute("AgencyInvoice_UpdateCacheByContractorID");
                    }

                    // The control states, audit and qualification list are reloaded only after a
                    // successful save, because link status and audit rows may have changed.
                    ToggleControls();
                    RefreshAudit();
                    qualificationListControl.Initialize(IDOfContractor, true, false);
                }
                // Runs whether the record save succeeded or failed, but not after a validation
                // failure, because that path returns earlier.
                UpdateBoundControlsValues();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
        
        /// <summary>
        /// `UpdateBoundControlsValues` runs first, so the record reflects the controls. The two
        /// branches behave the same way: a newly created contractor is removed and the dialog
        /// closes with Cancel whether or not it was modified. An existing contractor is left as it
        /// is.
        /// </summary>
        private void Cancel()
        {
            UpdateBoundControlsValues();
            if (contractor.IsModified)
            {
                if (contractor.NewlyCreated)
                {
                    StringList errors = new StringList();
                    contractor.Remove(ref errors);

                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                if (contractor.NewlyCreated)
                {
                    StringList errors = new StringList();
                    contractor.Remove(ref errors);

                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Binds the linked accounts databases to the link combo using Description as the text and
        /// ID as the value, with `AccountsDatabaseLinkID` as the bound field. Without any accounts
        /// link, the field is set to -1 instead.
        /// </summary>
        private void BindListOfLinkedAccountsDatabases()
        {
            if (AccountsDatabaseLinkListFactory.HasAccountsLink)
            {
                UI.BindObjectToControl(contractor.ListOfLinkedAccountsDatabases, "Description", "ID", contractor, "AccountsDatabaseLinkID", AccountsLinkCombo);
            }
            else
            {
                contractor.SetFieldValue("AccountsDatabaseLinkID", -1);
            }

            // The combo and the open-app button are hidden when there is nothing to choose from:
            // no link configured, or exactly one linked database.
            if (!AccountsDatabaseLinkListFactory.HasAccountsLink || contractor.ListOfLinkedAccountsDatabases.Count == 1)
            {
                AccountsLinkCombo.Visible = false;
                OpenLinkedAppButton.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the linked databases and sets whether the open-app button is enabled from the
        /// current link status, then rebinds. The visibility rules in the bind step may still hide
        /// the button afterwards.
        /// </summary>
        private void RefreshListOfLinkedAccountsDatabases()
        {
            try
            {
                UI.ShowBusy(true);

                contractor.ListOfLinkedAccountsDatabases.Refresh();

                if (contractor.IsLinkedWithACsDatabase())
                {
                    OpenLinkedAppButton.Enabled = true;
                }
                else
                {
                    OpenLinkedAppButton.Enabled = false;
                }

                BindListOfLinkedAccountsDatabases();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Clears the combo selection only after the user answers Yes to the confirmation.
        /// </summary>
        private void RemoveAccountsDatabaseLink()
        {
            DialogResult result = UI.ShowQueryDialog("Are you sure you want to remove the link with this external accounts database?");
            if (result == DialogResult.Yes)
            {
                UI.ClearSelectionForBoundComboControl(AccountsLinkCombo);
            }
        }

        /// <summary>
        /// Opens the link list with the current combo value preselected. Only when that dialog
        /// returns OK is the list refreshed and the row chosen in the dialog selected. Any other
        /// result leaves the combo unchanged.
        /// </summary>
        private void EditListOfLinkedAccountsDatabases()
        {
            using (AccountsDatabaseLinkListForm list = new AccountsDatabaseLinkListForm(AccountsLinkCombo.SelectedItem.Value))
            {
                if (list.ShowDialog() == DialogResult.OK)
                {
                    RefreshListOfLinkedAccountsDatabases();
                    AccountsLinkCombo.SetValue(list.SelectedRowID);
                }
            }
        }

        /// <summary>
        /// Runs the accounts application from the user setting path only when
        /// `Helper.DoesFileExist` reports that the file exists. Otherwise nothing happens apart
        /// from the busy cursor toggling.
        /// </summary>
        private void OpenAccountsApp()
        {
            try
            {
                UI.ShowBusy(true);

                string filePath = Setting.User.AccessAccountsApp;

                if (Helper.DoesFileExist(filePath))
                {
                    Helper.RunApp(filePath);
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Sets this contractor as the default for the payroll link before launching the payroll
        /// application, so the order of these two calls matters.
        /// </summary>
        private void OpenPayrollApp()
        {
            try
            {
                UI.ShowBusy(true);


                PayrollDatabaseLink payrollDatabaseLink = PayrollDatabaseLinkFactory.GetClass(null);
                payrollDatabaseLink.SetDefaultPayrollDatabase(IDOfContractor);
                payrollDatabaseLink.RunPayrollApplication();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// The agency combo is shown only when the contractor has no agency name and there are
        /// agencies to pick from.
        /// </summary>
        private void RefreshAgencyName()
        {
            agencyNameLabel.Text = contractor.AgencyName;
            AgencyCombo.Visible = string.IsNullOrWhiteSpace(contractor.AgencyName) && AgencyCombo.ItemList.Count > 0;
        }

        /// <summary>
        /// The selected category ID seeds the list dialog. After the dialog closes, whatever its
        /// result, the categories are re-queried and rebound and the dialog's `SelectedRowID`
        /// becomes the selection.
        /// </summary>
        private void EditListOfCategories()
        {
            int selectedCategoryID = CategoryCodeSelect.SelectedItem.Value;

            using (CodeListForm list = new CodeListForm(Code.CodeTypes.ContractorCategory, selectedCategoryID))
            {
                list.ShowDialog();

                RefreshListOfCategories();
                CategoryCodeSelect.SetValue(list.SelectedRowID);
            }
        }

        /// <summary>
        /// Reloads the contractor-category codes and rebinds them to the category combo, bound to
        /// the `contractorCategoryID` field.
        /// </summary>
        private void RefreshListOfCategories()
        {
            contractor.ListOfCategories.Refresh(Code.CodeTypes.ContractorCategory);
            UI.BindObjectToControl(contractor.ListOfCategories, "Description", "ID", contractor, "contractorCategoryID", CategoryCodeSelect);


        }

        /// <summary>
        /// The industry combo uses `SelectedValue`, converted to int, rather than `SelectedItem`.
        /// After the refresh, the new selection is applied through `UI.SetIDColumnForBoundList`
        /// using the row chosen in the dialog.
        /// </summary>
        private void EditListOfIndustries()
        {
            int selectedIndustryID = Convert.ToInt32(industryComboBox.SelectedValue);

            using (CodeListForm list = new CodeListForm( Code.CodeTypes.Industry, selectedIndustryID))
            {
                list.ShowDialog();

               RefreshListOfIndustries();
                 UI.SetIDColumnForBoundList(contractor.ListOfIndustries,list.SelectedRowID ,industryComboBox);
 
            }
            
        }

        private void RefreshListOfIndustries()
        {
            contractor.ListOfIndustries.Refresh(Code.CodeTypes.Industry);
            UI.BindObjectToControl(contractor.ListOfIndustries, "Description", "ID", contractor, "IndustryID", industryComboBox);
        }

        /// <summary>
        /// Unlike the other list editors, this one refreshes the nationalities but does not change
        /// the combo selection afterwards.
        /// </summary>
        private void EditListOfNationalities()
        {
            int nationalityID = NationalityCombo.SelectedItem.Value;
            Nationality nationality = new Nationality(nationalityID);

            using (NationalityListForm list = new NationalityListForm(nationalityID))
            {
                
                list.ShowDialog();

                RefreshListOfNationalities();
            }

        }

        /// <summary>
        /// Nationalities are displayed by `DisplayName` instead of `Description`.
        /// </summary>
        private void RefreshListOfNationalities()
        {
            contractor.ListOfNationalities.Refresh();
            UI.BindObjectToControl(contractor.ListOfNationalities, "DisplayName", "ID", contractor, "NationalityID", NationalityCombo);
        }

        private void EditListOfLicenses()
        {
            int selectedLicenseID = LicenseCodeSelect.SelectedItem.Value;

            using (CodeListForm list = new CodeListForm(Code.CodeTypes.License, selectedLicenseID))
            {
                list.ShowDialog();

                RefreshListOfLicenses();
                LicenseCodeSelect.SetValue(list.SelectedRowID);
            }
        }

        private void RefreshListOfLicenses()
        {
            contractor.ListOfLicenses.Refresh(Code.CodeTypes.License);
            UI.BindObjectToControl(contractor.ListOfLicenses, "Description", "ID", contractor, "QualificationID", LicenseCodeSelect);
        }

        /// <summary>
        /// When agency ranks are enabled, ranks are scoped to the contractor's agency, so editing
        /// is refused while no agency is linked. Otherwise an agency ID of -1 is passed.
        /// </summary>
        private void EditListOfRanks()
        {
            int selectedRankID = RankCombo.SelectedItem.Value;
            int agencyID = -1;

            if (Setting.Global.EnableAgencyRank)
            {
                Agency agency           = contractor.GetAgency();
                if (agency == null)
                {
                    UI.ShowWarningDialog("This crew member must be linked to a " + Setting.Global.AgencyNameSingular + " before editing the rank.");
                    return;
                }
                agencyID = agency.ID;
            }
            
            using (RankListForm list = new RankListForm(selectedRankID, agencyID))
            {
                list.ShowDialog();

                RefreshListOfRanks();
                RankCombo.SetValue(list.SelectedRowID);
            }
        }

        /// <summary>
        /// `rankList` is a form-level list, unlike the other lookups, which are held on
        /// `contractor`. It is refreshed and then bound to the `RankID` field.
        /// </summary>
        private void RefreshListOfRanks()
        {
            rankList.Refresh();
            UI.BindObjectToControl(rankList, "Name", "ID", contractor, "RankID", RankCombo);
        }

        /// <summary>
        /// `taxOfficeButton.Tag` is expected to hold an int address ID. The values 0 and -1 both
        /// mean that no address is chosen.
        /// </summary>
        private void EditListOfTaxOffices()
        {
            int selectedAddressID = (int)taxOfficeButton.Tag;
            if (selectedAddressID == 0)
            {
                selectedAddressID = -1;
            }

            // With no address chosen, the address list opens as a picker that closes on
            // double-click. Its selected row becomes the tax address and is stored in the button's
            // Tag.
            if (selectedAddressID == -1)
            {
                using (AddressListForm list = new AddressListForm())
                {
                    list.CloseOnDoubleClick = true;
                    list.ShowDialog();

                    contractor.IDOfTaxAddres = list.SelectedRowID;
                    taxOfficeButton.Tag = list.SelectedRowID;
                }
            }
            else
            {
                using (AddressDetailForm addressDetail = new AddressDetailForm(selectedAddressID))
                {
                    // The detail dialog returning Yes leads to a fresh pick from the address list.
                    // Any other result keeps the detail form's own ID as the tax address. In that
                    // case the Tag is not updated.
                    if (addressDetail.ShowDialog() == DialogResult.Yes)
                    {
                        using (AddressListForm list = new AddressListForm())
                        {
                            list.CloseOnDoubleClick = true;
                            list.ShowDialog();

                            contractor.IDOfTaxAddres = list.SelectedRowID;
                            taxOfficeButton.Tag = list.SelectedRowID;
                        }
                    }
                    else
                    {
                        contractor.IDOfTaxAddres = addressDetail.ID;
                    }
                }
            }

        }

        private void EditListOfDocuments()
        {
            using (DocumentsStatusDetailForm form = new DocumentsStatusDetailForm(IDOfContractor))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// After the bank account list closes, the displayed default account is reloaded and the
        /// record is marked modified, even if nothing changed in the dialog.
        /// </summary>
        private void EditBankAccounts()
        {
            using (BankAccountListForm list = new BankAccountListForm(IDOfContractor, -1))
            {
                list.ShowDialog();

                ShowBankName();
                contractor.IsModified = true;
            }
        }

        /// <summary>
        /// Every field is reset to the "None specified." placeholder first, so the early returns
        /// below leave a consistent empty display rather than stale values from another account.
        /// </summary>
        private void ShowBankName()
        {
            CHAPSReadOnly.BackColor = Color.Transparent;
            BankReadOnly.Text = "None specified.";
            AccountNameReadOnly.Text = "None specified.";
            AccountNumberReadOnly.Text = "None specified.";
            BankAddressReadOnly.Text = "None specified.";
            SortCodeReadOnly.Text = "None specified.";
            IBANReadOnly.Text = "None specified.";
            SWIFTReadOnly.Text = "None specified.";
            CHAPSReadOnly.Text = "None specified.";

            // get default bank account
            using (BankAccount bankAccount = BankAccountList.GetDefaultBankAccountForContractor(IDOfContractor))
            {
                if (bankAccount == null)
                {
                    return;
                }
                if (bankAccount.Count == 0)
                {
                    return;
                }

                BankReadOnly.Text = bankAccount.GetFullBankName();
                AccountNameReadOnly.Text = bankAccount.GetFieldAsString("Name").StringOrDefault("None specified.");
                AccountNumberReadOnly.Text = bankAccount.GetFieldAsString("Number").StringOrDefault("None specified."); ;
                IBANReadOnly.Text = bankAccount.GetFieldAsString("IBAN").StringOrDefault("None specified.");
                // The CHAPS payment flag is shown only by the label's background colour: green
                // when the flag is set, transparent otherwise.
                CHAPSReadOnly.BackColor = bankAccount.GetFieldAsBool("CHAPSPayment") ? Color.LawnGreen : Color.Transparent;

                // Address, sort code and SWIFT come from the bank linked to the account, not from
                // the account itself.
                using (Bank bank = bankAccount.GetBank())
                {
                    BankAddressReadOnly.Text = bank.GetFieldAsString("Address").StringOrDefault("None specified.");
                    SortCodeReadOnly.Text = bank.GetFieldAsString("SortCode").StringOrDefault("None specified.");
                    SWIFTReadOnly.Text = bank.GetFieldAsString("SWIFT").StringOrDefault("None specified.");
                }
            }
        }

        /// <summary>
        /// The message text comes from an editable summary dialog limited to 160 characters. An
        /// empty result cancels the send before the confirmation question is asked.
        /// </summary>
        private void SendSMS()
        {
            string mobileNo = MobileText.Text;
            string text = string.Empty;

            using (TextSummaryForm form = new TextSummaryForm(string.Empty))
            {
                form.AllowEditing = true;
                form.MaximumLength = 160;
                form.ShowDialog();

                text = form.WindowText;
            }

            if (text == string.Empty)
            {
                return;
            }

            if (UI.ShowQueryDialog(QUERY_SENDSMS) == DialogResult.No)
            {
                return;
            }

            // Pending UI messages are processed so the closed dialogs repaint before the busy
            // state is shown.
            Application.DoEvents();
            UI.ShowBusy(true);

            try
            {
                StringList errors = new StringList();

                // The send uses the mobile number as typed in `MobileText`, while the audit row
                // below records the contractor's stored Mobile field. These can differ if the
                // field has been edited but not yet saved.
                bool success = SMSMessageFactory.GetClass().SendMessage(IDOfContractor, mobileNo, text, ref errors);

                // Busy is cleared before the result dialogs appear. The finally block clears it
                // again for the exception path.
                UI.ShowBusy(false);

                if (success)
                {
                    UI.ShowMessageDialog("The task has completed.");

                    // save audit
                    using (DataObject data = new DataObject())
                    {
                        // The event time is stored as a long date and long time string built from
                        // `DateTime.Now`, which is read twice.
                        string eventTime = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                        string fields = "SMS Message";
                        string from = text;
                        string to = contractor.GetFieldAsString("Mobile");

                        // Writes an audit row in which From holds the message text and `[SMS]` is
                        // set true. `RefreshAudit` then reloads the audit view so the new row
                        // appears.
                        data.OpenTable("ContractorAudit", 0);
                        data.AddParameter("ContractorID", IDOfContractor);
                        data.AddParameter("UserID", Security.User.ID);
                        data.AddParameter("EventTime", eventTime);
                        data.AddParameter("Fields", fields);
                        data.AddParameter("[From]", from.Replace("'", "''"));
                        data.AddParameter("[To]", to.Replace("'", "''"));
                        data.AddParameter("[SMS]", true);
                        data.Save();
                    }

                    RefreshAudit();
                }
                else
                {
                    UI.ShowErrorDialog("The task failed because of the following reason:\r\n" + errors.Text);
                }

            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// The timesheet list is filtered by the tax year in the up-down control, and the summary
        /// label is updated after the refresh.
        /// </summary>
        private void RefreshListOfTimesheets()
        {
            contractorTimesheetsListControl.TaxYear = Convert.ToInt32(timesheetsTaxYearUpDown.Value);
            contractorTimesheetsListControl.Refresh();

            UpdateTimesheetsTotals();
        }

        /// <summary>
        /// The label shows the count followed by `TEXT_NOOFTIMESHEETS`. It is left blank when there
        /// are no timesheets.
        /// </summary>
        private void UpdateTimesheetsTotals()
        {
            if (contractorTimesheetsListControl.NoOfTimesheets > 0)
            {
                timesheetsSummaryLabel.Text = contractorTimesheetsListControl.NoOfTimesheets + " " + TEXT_NOOFTIMESHEETS;
            }
            else
            {
                timesheetsSummaryLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies the payments tax year filter, refreshes the grid and then recomputes the info
        /// panel and the summary.
        /// </summary>
        private void RereshListOfPayments()
        {
            contractorsPaymentsListControl.TaxYear = Convert.ToInt32(paymentsTaxYearUpDown.Value);
            contractorsPaymentsListControl.Refresh();

            UpdatePaymentsTotals();
        }

        private void UpdatePaymentsTotals()
        {
            // show the information label
            bool showLabel = false;

            // process change outstanding
            if (contractorsPaymentsListControl.NoOfUnprocessedPayments > 0)
            {
                // `TEXT_PAYMENTS` is formatted with the number of unprocessed payments.
                infoDetailsLabel.Text = string.Format(TEXT_PAYMENTS, contractorsPaymentsListControl.NoOfUnprocessedPayments);
                showLabel = true;
            }

            // first save
            if (contractor.NewlyCreated)
            {
                // Set after the unprocessed-payments message, so a newly created contractor always
                // sees the first-save text, even when payments are outstanding.
                infoDetailsLabel.Text = string.Format(TEXT_FIRSTSAVE);
                showLabel = true;
            }

            // hide control if not required
            if (!showLabel)
            {
                // When neither message applies, the info panel is hidden and the form shrinks 23
                // pixels below the stored `formHeight`.
                infoPanel.Visible = false;
                this.Height = formHeight - 23;
            }

            // grid summary
            if (contractorsPaymentsListControl.NoOfPayments > 0)
            {
                // The summary is the payment count followed by the total cost, formatted as
                // currency by `Helper.GetDecimalAsFormattedCurrencyString`.
                paymentsSummaryLabel.Text = contractorsPaymentsListControl.NoOfPayments + " Payments for " + Helper.GetDecimalAsFormattedCurrencyString(contractorsPaymentsListControl.TotalCost);
            }
            else
            {
                paymentsSummaryLabel.Text = string.Empty;
            }
            
        }

        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// A bound combo can report its row object's type name as its text before the display
        /// member applies, so that value is ignored rather than treated as a non-active status.
        /// </summary>
        private void statusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StatusCodeSelect.Text == "System.Data.DataRowView")
            {
                return;
            }

            // The timesheets list is enabled only when the status text equals the `Active` enum
            // name.
            bool isActive = StatusCodeSelect.Text == Contractor.StatusViewTypes.Active.ToString();

            contractorTimesheetsListControl.Enabled = isActive;
        }

        /// <summary>
        /// The button's bound value is pushed first, so `EditListOfTaxOffices` reads an up-to-date
        /// Tag.
        /// </summary>
        private void taxOfficeButton_Click(object sender, EventArgs e)
        {
            UI.UpdateDataBoundControl(taxOfficeButton);
            EditListOfTaxOffices();
        }

        private void docStatusButton_Click(object sender, EventArgs e)
        {
            EditListOfDocuments();
        }

        private void workEmailButton_Click(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + WorkEmailText.Text);
        }

        /// <summary>
        /// Post codes are stored in upper case once focus leaves the box.
        /// </summary>
        private void partnersPostCodeTextBox_Leave(object sender, EventArgs e)
        {
            partnersPostCodeTextBox.Text = partnersPostCodeTextBox.Text.ToUpper();
        }

        private void statusTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void statusTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each P46 radio button maps to a fixed `P46InfoID`: NoP46 is 1, StatementA is 2,
        /// StatementB is 3, StatementC is 4, NoStatement is 5 and NotSigned is 6. Any other sender
        /// leaves the field unchanged.
        /// </summary>
        private void P46Info_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == NoP46RadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 1);
            }
            else if (sender == StatementARadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 2);
            }
            else if (sender == StatementBRadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 3);
            }
            else if (sender == StatementCRadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 4);
            }
            else if (sender == NoStatementRadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 5);
            }
            else if (sender == NotSignedRadioButton)
            {
                contractor.SetFieldValue("P46InfoID", 6);
            }
        }

        /// <summary>
        /// After the return is sent, the status is set to `NotSent` and the report button is
        /// disabled.
        /// </summary>
        private void reportButton_Click(object sender, EventArgs e)
        {
            _CISMessage.SendReturn(contractor);
            UpdateCISMessageStatus(Contractor.CISMessageStatus.NotSent);
            reportButton.Enabled = false;
        }

        private void validateButton_Click(object sender, EventArgs e)
        {
            _CISMessage.SendValidation(contractor);
        }

        /// <summary>
        /// Converts the `MoneyRetained` value using the selected currency's day rate from
        /// `DayRates`. If several rows match, the last one wins, and a missing or null rate gives
        /// 0. For example, 100 retained at a rate of 1.2 shows "Retained Value 100.00" followed by
        /// the default currency, then "120.00" and the code.
        /// </summary>
        private void currencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal dayRate = contractor.GetFieldAsDecimal("MoneyRetained");
            decimal currencyExchangeDayRateValue = 0;
            decimal retainedInCurrency;
            
            string retainedLabelFormat = "Retained Value {0}{1} {2}{3}";
            string retainedLabelCurrency = currencyComboBox.Text;
            
            // Only a three-character currency text is treated as a currency code. Otherwise the
            // label uses the two-placeholder format, and the extra format arguments are ignored.
            if (retainedLabelCurrency.Length != 3)
            {
                // No currency symbol in form, show the retained value only
                retainedLabelFormat = "Retained Value {0}{1}";
            }

            foreach (DataRow row in ((DataSet)DayRates.DataSet).Tables[0].Rows)
            {
                if (row["CurrencyID"].ToString() == currencyComboBox.SelectedValue.ToString())
                {
                    if (row["CurrencyDayRateValue"] is DBNull)
                    {
                        currencyExchangeDayRateValue = 0;
                    }
                    else
                    {
                        currencyExchangeDayRateValue = decimal.Parse(row["CurrencyDayRateValue"].ToString());
                    }
                }
            }

            retainedInCurrency = dayRate * currencyExchangeDayRateValue;

            retainedLabel.Text = string.Format(retainedLabelFormat, dayRate.ToString("0.00"), Helper.GetDefaultCurrency(), retainedInCurrency.ToString("0.00"), retainedLabelCurrency);
        }

        /// <summary>
        /// The image is rejected when its pixel count, height times width, exceeds the fixed limit.
        /// For example, 4000 by 3000 is 12,000,000 pixels and is accepted, while 5000 by 3000 is
        /// 15,000,000 pixels and is rejected.
        /// </summary>
        private void EditPhotoImage()
        {
            Image image = Helper.Uploadimage();
            if (image != null)
            {
                if (image.Size.Height * image.Size.Width > 13802360)
                {
                    UI.ShowMessageDialog("The selected image is too big to upload to this section.\nIf you need to attach a more detailed photo please use the " + Setting.Global.QualificationNamePlural.ToString() + " section.");
                    return;
                }
                // The accepted image is shown in the picture box and stored in the Photo field.
                photoPictureBox.BackgroundImage = image;
                contractor.SetFieldValue("Photo", image);
            }
        }

        private void qualificationButton_Click(object sender, EventArgs e)
        {
            EditListOfLicenses();
        }

        /// <summary>
        /// Qualifications are reinitialised after the rank edit.
        /// </summary>
        private void rankButton_Click(object sender, EventArgs e)
        {
            EditListOfRanks();
            qualificationListControl.Initialize(IDOfContractor, true, false);
        }

        private void qualificationAddButton_Click(object sender, EventArgs e)
        {
            qualificationListControl.Add();
        }

        private void emailPayslipCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void workEmailPayslipCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two payslip email checkboxes are kept mutually exclusive: clicking one unchecks the
        /// other. This is done in Click handlers, so setting `Checked` in code does not trigger the
        /// swap.
        /// </summary>
        private void emailPayslipCheckBox_Click(object sender, EventArgs e)
        {
            if (workEmailPayslipCheckBox.Checked)
            {
                workEmailPayslipCheckBox.Checked = false;
            }
        }

        private void workEmailPayslipCheckBox_Click(object sender, EventArgs e)
        {
            if (emailPayslipCheckBox.Checked)
            {
                emailPayslipCheckBox.Checked = false;
            }
        }

        private void postcodeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
        }

        private void photoPictureBox_Click(object sender, EventArgs e)
        {
            EditPhotoImage();
        }

        private void topPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Both filter choices export with the Excel export type. The chosen file name is passed
        /// through unchanged.
        /// </summary>
        private void exportToExcelButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();

            // The errors from the export are passed by reference, and the "Saved" message appears
            // only when the export reported none.
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel File(*.xlsx)|*.xlsx|Excel Pre 2003 File(*.xls)|*.xls";
            save.RestoreDirectory = true;
            if (save.ShowDialog() == DialogResult.OK)
            {
                contractorsPaymentsListControl.ExportToFile(save.FileName.ToString(), Report.ReportExportTypes.Excel, ref errors);
                if (errors != null && !string.IsNullOrEmpty(errors.Text))
                {
                    UI.ShowErrorDialog(errors.Text);
                }
                else
                {
                    MessageBox.Show(save.FileName.ToString() + " Saved");
                }
            }
        }

        private void CCEmailButton_Click(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + CCEmailText.Text);
        }

        /// <summary>
        /// Choosing cheque or other payment disables all the bank detail displays, and clearing
        /// both re-enables them.
        /// </summary>
        private void PayByCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool bChequeOrOther = false;

            if (PayByChequeCheckBox.Checked || PayByOtherCheckBox.Checked)
            {
                bChequeOrOther = true;
            }

            AccountNameReadOnly.Enabled = !bChequeOrOther;
            BankAddressReadOnly.Enabled = !bChequeOrOther;
            AccountNumberReadOnly.Enabled = !bChequeOrOther;
            SortCodeReadOnly.Enabled = !bChequeOrOther;
            IBANReadOnly.Enabled = !bChequeOrOther;
            SWIFTReadOnly.Enabled = !bChequeOrOther;
            CHAPSReadOnly.Enabled = !bChequeOrOther;
            BankReadOnly.Enabled = !bChequeOrOther;
            AccountNameReadOnly.Enabled = !bChequeOrOther;
            BankAddressReadOnly.Enabled = !bChequeOrOther;
            AccountNumberReadOnly.Enabled = !bChequeOrOther;
            SortCodeReadOnly.Enabled = !bChequeOrOther;
            IBANReadOnly.Enabled = !bChequeOrOther;
            CHAPSReadOnly.Enabled = !bChequeOrOther;
        }

        /// <summary>
        /// Copies the postal address and contact fields into the next-of-kin fields. The country is
        /// copied as combo text, which `Save` later writes to NOKCountry.
        /// </summary>
        private void CopyPostToNextOfKinButton_Click(object sender, EventArgs e)
        {
            contractor.SetFieldValue("NOKAddress", StreetText.Text);
            contractor.SetFieldValue("NOKTown", TownText.Text);
            contractor.SetFieldValue("NOKCounty", CountyText.Text);
            contractor.SetFieldValue("NOKPostcode", PostCodeText.Text);
            NOKCountryCombo.Text = CountryCombo.Text;
            contractor.SetFieldValue("NOKAddressTel", AddressTelText.Text);
            contractor.SetFieldValue("NOKAddressMobile", AddressMobileText.Text);
            contractor.SetFieldValue("NOKAddressEmail", AddressEmailText.Text);
        }

        private void CopyPostToEmergencyButton_Click(object sender, EventArgs e)
        {
            contractor.SetFieldValue("EMAddress", StreetText.Text);
            contractor.SetFieldValue("EMTown", TownText.Text);
            contractor.SetFieldValue("EMCounty", CountyText.Text);
            contractor.SetFieldValue("EMPostcode", PostCodeText.Text);
            EMCountryCombo.Text = CountryCombo.Text;
            contractor.SetFieldValue("EMAddressTel", AddressTelText.Text);
            contractor.SetFieldValue("EMAddressMobile", AddressMobileText.Text);
            contractor.SetFieldValue("EMAddressEmail", AddressEmailText.Text);
        }

        /// <summary>
        /// Name and relation are copied only into blank emergency fields, while the address and
        /// contact fields are always overwritten with the next-of-kin values.
        /// </summary>
        private void CopyNextToEmergencyButton_Click(object sender, EventArgs e)
        {
            // Only add next of kin name and relation if they are blank
            if (string.IsNullOrWhiteSpace(EMNameText.Text.Trim()))
            {
                contractor.SetFieldValue("EMName", NOKNameText.Text);
            }
            if (string.IsNullOrWhiteSpace(EMRelationText.Text.Trim()))
            {
                contractor.SetFieldValue("EMRelation", NOKRelationText.Text);
            }
            contractor.SetFieldValue("EMAddress", NOKStreetText.Text);
            contractor.SetFieldValue("EMTown", NOKTownText.Text);
            contractor.SetFieldValue("EMCounty", NOKCountyText.Text);
            contractor.SetFieldValue("EMPostcode", NOKPostCodeText.Text);
            EMCountryCombo.Text = NOKCountryCombo.Text;
            contractor.SetFieldValue("EMAddressTel", NOKTelephoneText.Text);
            contractor.SetFieldValue("EMAddressMobile", NOKMobileText.Text);
            contractor.SetFieldValue("EMAddressEmail", NOKEmailText.Text);
        }

        /// <summary>
        /// Does nothing without a linked agency. Otherwise the agency address is placed in the
        /// postal controls and each control is then passed through `UI.UpdateDataBoundControl`.
        /// </summary>
        private void CopyFromAgencyButton_Click(object sender, EventArgs e)
        {
            Agency agency = contractor.GetAgency();
            if (agency != null)
            {
                StreetText.Text = agency.GetFieldAsString("Address");
                CountyText.Text = agency.GetFieldAsString("County");
                TownText.Text = agency.GetFieldAsString("Town");
                PostCodeText.Text = agency.GetFieldAsString("Postcode");
                CountryCombo.Text = agency.GetFieldAsString("Country");

                UI.UpdateDataBoundControl(StreetText);
                UI.UpdateDataBoundControl(CountyText);
                UI.UpdateDataBoundControl(TownText);
                UI.UpdateDataBoundControl(PostCodeText);
                UI.UpdateDataBoundControl(CountryCombo);
            }
        }

        /// <summary>
        /// Shows a message only when the check fails. A valid post code gives no feedback.
        /// </summary>
        private void checkPostCodeButton_Click(object sender, EventArgs e)
        {
            if (!Helper.IsValidPostCode(PostCodeText.Text, true))
            {
                UI.ShowMessageDialog("Not Valid");
            }
        }

        private void postcodeTextBox_Leave(object sender, EventArgs e)
        {
            PostCodeText.Text = PostCodeText.Text.ToUpper();
        }

        private void checkNOKPostCodeButton_Click(object sender, EventArgs e)
        {
            if (!Helper.IsValidPostCode(NOKPostCodeText.Text, true))
            {
                UI.ShowMessageDialog("Not Valid");
            }
        }

        private void checkEmergPostCodeButton_Click(object sender, EventArgs e)
        {
            if (!Helper.IsValidPostCode(EMPostCodeText.Text, true))
            {
                UI.ShowMessageDialog("Not Valid");
            }
        }

        /// <summary>
        /// Stores where the search text first occurs in the notepad, or -1 when it is not found. An
        /// empty search gives 0, which the Enter handler ignores because it also requires a
        /// non-empty search.
        /// </summary>
        private void NotpadFindTextBox_TextChanged(object sender, EventArgs e)
        {
            NotepadSelStart = NotePadTextBox.Text.IndexOf(NotepadFindTextBox.Text);
        }

        /// <summary>
        /// On entering the notepad, the stored match is highlighted, using the search text's length
        /// as the selection length.
        /// </summary>
        private void NotePadTextBox_Enter(object sender, EventArgs e)
        {
            if (NotepadSelStart >= 0 && NotepadFindTextBox.Text.Length > 0)
            {
                NotePadTextBox.Select(NotepadSelStart, NotepadFindTextBox.Text.Length);
            }
        }

        /// <summary>
        /// Exports the audit grid through the helper. Any errors it returns are not displayed.
        /// </summary>
        private void OutputAuditExcel_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            Helper.ExportListToExcel(auditGrid, ref errors);
        }

        /// <summary>
        /// Writes the Yes button's checked state straight into the OnBoard field, so unchecking it
        /// stores false.
        /// </summary>
        private void OnBoardYesButton_CheckedChanged(object sender, EventArgs e)
        {
            contractor.SetFieldValue("OnBoard", OnBoardYesButton.Checked);
        }


        #endregion

    }
}
