/*
 * Fills an agency editing form from the `agency` object, saves it back, and discards a new record
 * on cancel. `Initialize` relabels the form with the configured agency and contractor terms and
 * binds agency fields to controls, calling `ToggleServicesTab` and `ToggleMarineControl` along the
 * way. It then removes tab pages the current user's tab rights or global settings exclude. `Save`
 * pushes control values into `agency`, validates and saves it, then saves the digital signature
 * roles and documents, which depend on the agency ID. `Cancel` deletes the record only if it was
 * created for this form. `Initialize` must run first, because `Save` relies on the bindings and on
 * `IDOfAgency` and `rolesList`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace Cello
{
    public partial class AgencyDetailForm : Cello.StandardControls.FormControl
    {
        #region Methods

        #region Private
        /// <summary>
        /// Builds the whole form from `agency`: labels first, then bindings and child controls,
        /// then tab removals and enablement by rights. The busy indicator is cleared in the finally
        /// block even when a step throws.
        /// </summary>
        private void Initialize()
        {
            // The title joins the configured singular term and the agency name; with the term
            // "Client" and the name "Blue" the title reads "Client Details Blue".
            Text = string.Format("{0} Details {1}", Setting.Global.AgencyNameSingular, agency.GetFieldAsString("Name"));

            batchNotesLabel.Text = string.Format("List of batches associated with this {0}.", Setting.Global.AgencyNameSingular);
            ContactHeaderLabel.Text = string.Format("List of contacts associated with this {0}.", Setting.Global.AgencyNameSingular);
            addressesLabel.Text = string.Format("List of addresses associated with this {0}.", Setting.Global.AgencyNameSingular);
            browseNewStarterButton.Text = "Add New " + Setting.Global.ContractorNameSingular;
            toolTip1.SetToolTip(SendFromTooltip, string.Format("This is the email account that will be used to send payslips and invoices for this {0}.", Setting.Global.AgencyNameSingular));

            try
            {
                UI.ShowBusy(true);

                //Hide the Batch tab
                agencyTabControl.TabPages.Remove(BatchTabPage);

                // These anonymous handlers cannot be detached, so calling `Initialize` twice would
                // attach them twice and run each action twice per click. Both Edit and a row
                // double-click go to `EditContract`.
                ContactGrid.AddClick += delegate { AddContact(); };
                ContactGrid.EditClick += delegate { EditContract(); };
                ContactGrid.RowDoubleClick += delegate { EditContract(); };
                ContactGrid.DeleteClick += delegate { RemoveContact(); };

                // The combo shows each status Description and writes the selected ID into the
                // agency's StatusID field.
                UI.BindObjectToControl(agency.ListOfStatus, "Description", "ID", agency, "StatusID", statusCustomComboBox);
                UI.BindObjectToControl(agency, "Reference", referenceControl);
                // Once ReferenceUsed is true the reference stays bound but can no longer be edited
                // here.
                if (agency.GetFieldAsBool("ReferenceUsed"))
                {
                    referenceControl.Enabled = false;
                }

                UI.BindObjectToControl(agency, "Name", nameControl);
                UI.BindObjectToControl(agency, "Address", addressControl);
                UI.BindObjectToControl(agency, "Town", townControl);
                UI.BindObjectToControl(agency, "County", countyControl);
                UI.BindObjectToControl(agency, "Postcode", postcodeControl);
                UI.BindObjectToControl(agency, "Email", emailAddressControl);
                UI.BindObjectToControl(agency, "InvoiceByEmail", byEmailCheckBox);
                UI.BindObjectToControl(agency, "Detailed", detailedCheckBox);
                UI.BindObjectToControl(agency, "SplitAdmin", SplitAdminCheckBox);
                UI.BindObjectToControl(agency, "IsFunded", isFundedCheckBox);
                UI.BindObjectToControl(agency, "SelfBilling", selfBillingCheckBox);
                UI.BindObjectToControl(agency, "DateOfReceipt", dateReceiptControl);
                UI.BindObjectToControl(agency, "DateOfAccept", dateAcceptanceControl);
                UI.BindObjectToControl(agency, "InvoiceFolder", emailedInvoiceControl);
                UI.BindObjectToControl(agency, "PayslipFolder", emailedPayslipControl);
                UI.BindObjectToControl(agency, "ContractFolder", contractFolderControl);
                UI.BindObjectToControl(agency, "SenderEmail", sendFromControl);
                UI.BindObjectToControl(agency, "AgencyInvoiceFolder", invoiceFolderControl);
                UI.BindObjectToControl(agency, "AgencyPayslipFolder", payslipFolderControl);
                UI.BindObjectToControl(agency, "Notes", NotesTextControl);
                UI.BindObjectToControl(agency, "PaymentNotes", paymentNotesControl);
                // `MultiCurr` is forced to true before it is bound, so the checkbox opens ticked
                // and the value is held in `agency` for the next save.
                if (Helper.OnlyMarine()) agency.SetFieldValue("MultiCurr", true);
                UI.BindObjectToControl(agency, "MultiCurr", useMultiCurrCheckbox);

                // The stored InvoiceTypeID is turned into the enum, and each radio button is
                // ticked only when it matches that type.
                Agency.InvoiceType invoiceType = Agency.IntToInvoiceType(agency.GetFieldAsInt("InvoiceTypeID"));
                consolidateRadioButton.Checked = (invoiceType == Agency.InvoiceType.Consolidate);
                individualRadioButton.Checked = (invoiceType == Agency.InvoiceType.Individual);
                batchRadioButton.Checked = (invoiceType == Agency.InvoiceType.BatchInvoice);
                //Needed to execute radio button checked logic in right order, is setting checked status in code then hooking up events.
                individualRadioButton.CheckedChanged += new EventHandler(InvoiceRadioButton_CheckedChanged);
                // All three buttons share one handler, so a single change of selection can raise
                // it for both the button losing the check and the one gaining it.
                batchRadioButton.CheckedChanged += new EventHandler(InvoiceRadioButton_CheckedChanged);
                consolidateRadioButton.CheckedChanged += new EventHandler(InvoiceRadioButton_CheckedChanged);

                // Each item is read through `dynamic`, so it must expose `CountryName` at run time
                // or the loop throws and is logged by the catch below.
                CountryList cl = new CountryList();
                List<string> countryList = new List<string>();
                foreach(dynamic Country in cl.Items)
                {
                    countryList.Add(Country.CountryName);
                }
                // The country combo is filled by hand rather than bound, which is why `Save`
                // copies its `Text` back into the Country field itself.
                countryCustomComboBox.ManualBind(countryList);
                countryCustomComboBox.Text = agency.GetFieldAsString("Country");

                // The link combo is always bound but only shown when an accounts link exists; when
                // hidden it still holds AccountsDatabaseLinkID.
                UI.BindObjectToControl(agency.ListOfLinkedAccountsDatabases, "Description", "ID", agency, "AccountsDatabaseLinkID", defaultACLinkCustomComboBox);
                defaultACLinkCustomComboBox.Visible = AccountsDatabaseLinkFactory.HasAccountsLink;

                UI.BindObjectToControl(agency, "ForceFullyAllocatedInvoice", forceFullyAllocatedCheckBox);

                //Hide Credit Tab just incase
                agencyTabControl.TabPages.Remove(creditTabPage);
                // Columns are set up first, then the grid is given `agency.ListOfContacts`, then
                // refreshed, so the refresh works on a grid that already has a data source.
                BindListOfAgencyContacts();
                ContactGrid.DataSource = agency.ListOfContacts;
                RefreshListOfAgencyContacts();

                //Agency Addresses
                BindListOfAgencyAddresses();

                RefreshListOfAgencyBatches();

                // Services Tab
                UI.BindObjectToControl(agency, "DashboardAdminEmail", adminEmailControl);
                UI.BindObjectToControl(agency, "DashboardCC1Email", CC1EmailControl);
                UI.BindObjectToControl(agency, "DashboardCC2Email", CC2EmailControl);
                UI.BindObjectToControl(agency, "DashboardBCCEmail", BCCEmailControl);
                // This runs before the "Yacht" replacement below, so a TP code label set inside
                // it, such as "Yacht ABC:", is also reworded.
                ToggleServicesTab();

                // Marine Tab
                ToggleMarineControl();

                // Aviation Tab
                ToggleAviationControl();

                // Replace the Yacht wording with the agency name
                yachtTabPage.Text = Setting.Global.AgencyNameSingular;
                // Each label swaps "Yacht" for the configured term; with "Vessel", "Yacht Phone"
                // becomes "Vessel Phone". The aircraft code label is not touched.
                yachtNameControl.Text = yachtNameControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                yachtTPCodeControl.Text = yachtTPCodeControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                yachtPhoneControl.Text = yachtPhoneControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                yachtFaxControl.Text = yachtFaxControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                yachtEmailControl.Text = yachtEmailControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                yachtMobileControl.Text = yachtMobileControl.Text.Replace("Yacht", Setting.Global.AgencyNameSingular);
                ReplacementLabel2.Text = ReplacementLabel2.Text.Replace("Agency", Setting.Global.AgencyNameSingular);

                // Remove Marine and Aviation Tabs by default.
                detailsTabControl.TabPages.Remove(yachtTabPage);
                // Both pages are removed after their controls were toggled and bound; the page
                // objects and their bindings stay alive, they are just not shown.
                detailsTabControl.TabPages.Remove(aviationTabPage);

                // Qualifications/Documentation
                qualificationListControl.Initialize(IDOfAgency, false, false);
                // For an agency not yet saved, `IDOfAgency` is -1 here, so the qualification list
                // is initialized without a saved record.
                qualificationsTabPage.Text = Setting.Global.YachtQualificationNamePlural;

                CreditTermsBindingSource.DataSource = agency.AgencyCreditInfo;
                // Totals are read after the binding source is given the credit info, so they
                // reflect this agency.
                GetCreditTotals();

                ToggleDirectBilling();
                ToggleQuickTimesheet();

                agencyReports.Initialize(agency);

                // Drawing is suspended while the calendar loads and resumed straight after; if
                // `Initialize` throws in between, the calendar stays suspended.
                Cello.Data.DrawingControl.SuspendDrawing(agencyCalendarControl2);
                agencyCalendarControl2.Initialize(IDOfAgency, openedFromSchedueler);
                Cello.Data.DrawingControl.ResumeDrawing(agencyCalendarControl2);
                // The tab is selected before the leave setting and rights checks below, which can
                // still remove `CalenderTabPage`.
                if (openedFromSchedueler)
                {
                    agencyTabControl.SelectedTab = CalenderTabPage;
                }

                //Email limit per day
                UI.BindObjectToControl(agency, "NotificationEmail", NotificationEmailTextBox);
                UI.BindObjectToControl(agency, "NotificationEmailLimit", NotificationEmailCheckBox);
                UI.BindObjectToControl(agency, "NotificationEmailLimitAmount", NotificationEmailEditBox);

                UI.BindObjectToControl(agency, "DigitalSignatureEmailSubject", docusignEmailSubjectControl);
                UI.BindObjectToControl(agency, "DigitalSignatureEmailMessage", docusignEmailMessageControl);
                // The combo holds one entry, the stored brand ID mapped to its name, so it shows
                // the current brand with Value as text and Key as the selected value.
                brandingCustomComboBox.DataSource = new BindingSource(new Dictionary<string, string> { { agency.GetFieldAsString("DigitalSignatureBrandID"), agency.GetFieldAsString("DigitalSignatureBrandName") } }, null);
                brandingCustomComboBox.DisplayMember = "Value";
                brandingCustomComboBox.ValueMember = "Key";

                // Roles are loaded here because `Save` later saves each item of `rolesList`.
                GetDigitalSignatureRoles();
                GetDigitalSignatureDocuments();

                //Rank
                rankListControl1.Initialize(-1, IDOfAgency);

                // Settings
                if (!Helper.AllowLeave())
                {
                    // `CalenderTabPage` may be removed here and again by the rights check below;
                    // removing a page that is no longer in the collection does nothing.
                    agencyTabControl.TabPages.Remove(CalenderTabPage);
                }

                // In read-only mode OK and Apply are disabled so `Save` cannot be reached from
                // them, and contact and address editing is disabled. Other bound fields stay
                // enabled.
                if (!Security.CanEditAgencies || Locked)
                {
                    OKButton.Enabled = false;
                    applyButton.Enabled = false;
                    ContactGrid.Enabled = false;
                    addContactButton.Enabled = false;
                    removeContactButton.Enabled = false;
                    agencyAddressListControl.Enabled = false;
                    emailAddressControl.Enabled = false;
                    byEmailCheckBox.Enabled = false;

                }
                // Each tab stays only if its key, such as "AgencyDetails", is in the user's tab
                // rights; each check is independent, so a user can end up with no tabs.
                if (!Security.TabLevelRights.Contains("AgencyDetails"))
                {
                    agencyTabControl.TabPages.Remove(detailsTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyMarine"))
                {
                    agencyTabControl.TabPages.Remove(marineTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyContact"))
                {
                    agencyTabControl.TabPages.Remove(contactTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyServices"))
                {
                    agencyTabControl.TabPages.Remove(ServicesTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyFinancial"))
                {
                    agencyTabControl.TabPages.Remove(financialTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyDashboard"))
                {
                    agencyTabControl.TabPages.Remove(DashboardTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyDocumentation"))
                {
                    agencyTabControl.TabPages.Remove(qualificationsTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyNotes"))
                {
                    agencyTabControl.TabPages.Remove(notesTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyDirectBilling"))
                {
                    agencyTabControl.TabPages.Remove(DirectBillingTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyQuickTimesheets"))
                {
                    agencyTabControl.TabPages.Remove(QuickTimesheetTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyCalender"))
                {
                    agencyTabControl.TabPages.Remove(CalenderTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyPayRateTemplate"))
                {
                    agencyTabControl.TabPages.Remove(PayRateTemplateTabPage);
                }
                if (!Security.TabLevelRights.Contains("AgencyReports"))
                {
                    agencyTabControl.TabPages.Remove(ReportsTabPage);
                }
                // The Rank tab depends on a global setting, not on user rights.
                if (!Setting.Global.EnableAgencyRank)
                {
                    agencyTabControl.TabPages.Remove(RankTabPage);
                }

                // Adding a new starter needs contractor edit rights, which are checked apart from
                // agency edit rights.
                if (!Security.CanEditContractors)
                {
                    browseNewStarterButton.Enabled = false;
                }

                // The three name and code controls get colours separately from the form call.
                Setting.Global.ChangeColours(this);
                Setting.Global.ChangeColours(yachtNameControl);
                Setting.Global.ChangeColours(aircraftNameControl);
                Setting.Global.ChangeColours(aircraftCodeControl);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees the failure;
                // the finally block still clears the busy indicator.
                Log.AddException(ex);
                throw ex;
            }
            finally
            {
                UI.ShowBusy(false);
            }

        }
        /// <summary>
        /// Pushes control values into `agency`, validates, saves, then saves signature data. Any
        /// failure message ends the method before anything else is saved.
        /// </summary>
        private void Save()
        {
            try
            {
                UI.ShowBusy(true);
                // Country must be copied before validation because its combo is filled by hand and
                // not bound.
                agency.SetFieldValue("Country", countryCustomComboBox.Text);
                // Bound control values are pushed into `agency` before `Validate`, so checks see
                // what the user typed and not the loaded values.
                UpdateBoundControlsValues();
                // One list gathers messages from both `Validate` and `Save`; each is shown only
                // for the step that failed.
                StringList errorMessages = new StringList();

                if (!agency.Validate(ref errorMessages))
                {
                    // The header and the collected messages are separated by two carriage returns.
                    UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errorMessages.Text);
                    return;
                }

                if (!agency.Save(ref errorMessages))
                {
                    UI.ShowErrorDialog(errorMessages.Text);
                    return;
                }
                // Save failures are reported and return early. The ID is copied back and the
                // signature roles and documents are saved only once agency.Save has succeeded.
                // An ID of -1 marks a record that has not been saved yet.
                if (IDOfAgency == -1)
                {
                    IDOfAgency = agency.ID;
                }

                //Docusign Roles
                foreach (var dsrolec in rolesList)
                {
                    // Roles and documents are saved after the agency. An exception here propagates
                    // with the agency row already saved, and the finally block still clears the
                    // busy state.
                    dsrolec.Save();
                }
                SaveDigitalSignatureDocuments();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
        /// <summary>
        /// Discards a record created for this form by removing it; any error messages from `Remove`
        /// are collected but not shown.
        /// </summary>
        private void Cancel()
        {
            if (agency.NewlyCreated)
            {
                StringList errorMessages = new StringList();
                agency.Remove(ref errorMessages);
            }
        }
        /// <summary>
        /// Sets up the twenty user sort fields from global settings and binds the Services tab
        /// fields, including the TP code labels and batch and VAT combos.
        /// </summary>
        private void ToggleServicesTab()
        {

            #region Toggles the name of the different user sort fields.

            // List position i-1 holds the control for setting number i, so the order of these adds
            // must match the numbering.
            ArrayList userSortZones = new ArrayList();
            userSortZones.Add(userSort1Control);
            userSortZones.Add(userSort2Control);
            userSortZones.Add(userSort3Control);
            userSortZones.Add(userSort4Control);
            userSortZones.Add(userSort5Control);
            userSortZones.Add(userSort6Control);
            userSortZones.Add(userSort7Control);
            userSortZones.Add(userSort8Control);
            userSortZones.Add(userSort9Control);
            userSortZones.Add(userSort10Control);
            userSortZones.Add(userSort11Control);
            userSortZones.Add(userSort12Control);
            userSortZones.Add(userSort13Control);
            userSortZones.Add(userSort14Control);
            userSortZones.Add(userSort15Control);
            userSortZones.Add(userSort16Control);
            userSortZones.Add(userSort17Control);
            userSortZones.Add(userSort18Control);
            userSortZones.Add(userSort19Control);
            userSortZones.Add(userSort20Control);

            // The loop runs i from 1 to 20, one pass for each control in the list.
            for (int i = 1; i < 21; i++)
            {
                var service = new StringBuilder();
                service.Append("ServicesUserSort");
                // The number is padded to two digits: i=7 gives "ServicesUserSort07", i=12 gives
                // "ServicesUserSort12". A non-empty global setting becomes the control's label; an
                // empty or missing one hides the control.
                string piece = i.ToString().PadLeft(2, '0');
                service.Append(piece);
                string userSort = Setting.Global.GetFieldAsString(service.ToString());
                if (!string.IsNullOrEmpty(userSort))
                {
                    ((Cello.StandardControls.BaseControl)userSortZones[i - 1]).Label = userSort;

                }
                else
                {
                    ((Cello.StandardControls.BaseControl)userSortZones[i - 1]).Visible = false;
                }

            }

            // All twenty fields are bound whatever their visibility, so hidden fields keep their
            // stored values through a save.
            UI.BindObjectToControl(agency, "ServicesUserSort01", userSort1Control);
            UI.BindObjectToControl(agency, "ServicesUserSort02", userSort2Control);
            UI.BindObjectToControl(agency, "ServicesUserSort03", userSort3Control);
            UI.BindObjectToControl(agency, "ServicesUserSort04", userSort4Control);
            UI.BindObjectToControl(agency, "ServicesUserSort05", userSort5Control);
            UI.BindObjectToControl(agency, "ServicesUserSort06", userSort6Control);
            UI.BindObjectToControl(agency, "ServicesUserSort07", userSort7Control);
            UI.BindObjectToControl(agency, "ServicesUserSort08", userSort8Control);
            UI.BindObjectToControl(agency, "ServicesUserSort09", userSort9Control);
            UI.BindObjectToControl(agency, "ServicesUserSort10", userSort10Control);
            UI.BindObjectToControl(agency, "ServicesUserSort11", userSort11Control);
            UI.BindObjectToControl(agency, "ServicesUserSort12", userSort12Control);
            UI.BindObjectToControl(agency, "ServicesUserSort13", userSort13Control);
            UI.BindObjectToControl(agency, "ServicesUserSort14", userSort14Control);
            UI.BindObjectToControl(agency, "ServicesUserSort15", userSort15Control);
            UI.BindObjectToControl(agency, "ServicesUserSort16", userSort16Control);
            UI.BindObjectToControl(agency, "ServicesUserSort17", userSort17Control);
            UI.BindObjectToControl(agency, "ServicesUserSort18", userSort18Control);
            UI.BindObjectToControl(agency, "ServicesUserSort19", userSort19Control);
            UI.BindObjectToControl(agency, "ServicesUserSort20", userSort20Control);

            // Adjust the account label text with the TP code.

            if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("TPCode").Trim()))
            {
                yachtTPCodeControl.Text = "Yacht " + Setting.Global.GetFieldAsString("TPCode").Trim() + ":";
                aircraftCodeControl.Text = "Aircraft " + Setting.Global.GetFieldAsString("AviationCode").Trim() + ":";
            }

            UI.BindObjectToControl(agency, "CezanneUserName", cezanneUserNameControl);
            UI.BindObjectToControl(agency, "CezannePassword", cezannePasswordControl);

            // Both batch code combos and the VAT rate combo show Description and store the
            // selected ID in the named agency field.
            UI.BindObjectToControl(agency.ListOfMaltaSSeeBatchCodes, "Description", "ID", agency, "MaltaSSeeBatchCodeID", SSeeBatchCustomComboBox);
            UI.BindObjectToControl(agency.ListOfMaltaSSerBatchCodes, "Description", "ID", agency, "MaltaSSerBatchCodeID", SSerBatchCustomComboBox);
            UI.BindObjectToControl(agency.ListOfVatRates, "Description", "ID", agency, "VatRateID", servicesVATRateCustomComboBox);
            UI.BindObjectToControl(agency, "EmployerSS100", EmployerSSCheckBox);
            UI.BindObjectToControl(agency, "IsAdminFeeFixedValue", adminFeeFixedValueCheckBox);
            UI.BindObjectToControl(agency, "AdminFee", servicesAdminFeeNumberControl);
            #endregion
        }
        /// <summary>
        /// Binds or hides the yacht fields depending on `Helper.AllowMarine`. VATNumber is bound to
        /// `vatNumberControl` when marine is off and to `flagVATNumberControl` when it is on, and
        /// the unused control is hidden.
        /// </summary>
        private void ToggleMarineControl()
        {
            if (!Helper.AllowMarine())
            {
                // Remove the Marine Tab
                agencyTabControl.TabPages.Remove(marineTabPage);
                yachtNameControl.Visible = false;
                yachtCaptainNameControl.Visible = false;
                yachtPhoneControl.Visible = false;
                yachtEmailControl.Visible = false;
                yachtMobileControl.Visible = false;
                // The email and mobile controls also lose their buttons, so nothing on them can be
                // clicked while hidden.
                yachtEmailControl.ShowButton = false;
                yachtMobileControl.ShowButton = false;
                marineTabCheckBox.Visible = false;
                yachtFaxControl.Visible = false;
                yachtOwnerControl.Visible = false;
                yachtTPCodeControl.Visible = false;
                // Rebind VATNumber from MarineTab to AgencyDetailsTab
                UI.BindObjectToControl(agency, "VATNumber", vatNumberControl);
            }
            else
            {
                UI.BindObjectToControl(agency, "MarineTab", marineTabCheckBox);
                UI.BindObjectToControl(agency, "YachtName", yachtNameControl);
                UI.BindObjectToControl(agency, "CaptainName", yachtCaptainNameControl);
                UI.BindObjectToControl(agency, "YachtPhone", yachtPhoneControl);
                UI.BindObjectToControl(agency, "YachtEmail", yachtEmailControl);
                UI.BindObjectToControl(agency, "yachtMobile", yachtMobileControl);
                UI.BindObjectToControl(agency, "GrossTonage", specGrossControl);
                UI.BindObjectToControl(agency, "CountryOfManufacture", manCountryControl);
                UI.BindObjectToControl(agency, "IMONumber", regIMONumber);
                UI.BindObjectToControl(agency, "IsMortgaged", isMortgagedCheckBox);
                UI.BindObjectToControl(agency, "MortgageLender", mortLenderControl);
                UI.BindObjectToControl(agency, "InsuranceProvider", insuranceProviderControl);
                
                UI.BindObjectToControl(agency, "Builder", manBuilderControl);
                UI.BindObjectToControl(agency, "YearOfBuild", manYearBuildControl);
                UI.BindObjectToControl(agency, "CountryOfMan", manCountryControl);
                UI.BindObjectToControl(agency, "YardOfManufacture", manYardControl);
                UI.BindObjectToControl(agency, "DateOfRegistration", regDateControl);
                UI.BindObjectToControl(agency, "PortOfManufacture", regPortControl);
                UI.BindObjectToControl(agency, "HomePort", regHomePortControl);
                UI.BindObjectToControl(agency, "RegNumber", regOfficialNumberControl);
                UI.BindObjectToControl(agency, "CallSign", commCallSignControl);
                UI.BindObjectToControl(agency, "MMSINumber", commMMSINumberControl);
                UI.BindObjectToControl(agency, "RedioLicence", commRadioLicenceControl);
                UI.BindObjectToControl(agency, "Length", specLengthControl);
                UI.BindObjectToControl(agency, "WaterLength", specWaterLengthControl);
                UI.BindObjectToControl(agency, "Breadth", specBreadthControl);
                UI.BindObjectToControl(agency, "Depth", specDepthControl);
                UI.BindObjectToControl(agency, "NetTonage", specNetControl);
                UI.BindObjectToControl(agency, "FlagName", regCountryControl);
                UI.BindObjectToControl(agency, "YachtType", specTypeControl);
                UI.BindObjectToControl(agency, "VATNumber", flagVATNumberControl);
                UI.BindObjectToControl(agency, "YachtFax", yachtFaxControl);
                UI.BindObjectToControl(agency, "Owner", yachtOwnerControl);
                UI.BindObjectToControl(agency, "AccountNo", yachtTPCodeControl);
                UI.BindObjectToControl(agency, "CharterRateCurrency", charterCurrencyControl);
                UI.BindObjectToControl(agency, "HighSeasonRate", charterHighSeasonControl);
                UI.BindObjectToControl(agency, "LowSeasonRate", charterLowSeasonControl);
                UI.BindObjectToControl(agency, "PandIInsured", PandIInsuredCheckBox);
                UI.BindObjectToControl(agency, "Power", specPowerControl);
                UI.BindObjectToControl(agency, "CrewCapacity", specCapacityControl);
                // Lender editing is enabled from the checkbox state at load time only; this method
                // attaches no handler that updates it later.
                mortLenderControl.Enabled = isMortgagedCheckBox.Checked;

                // Both VAT status combos are filled from `vatStatusList` and show the same
                // VATStatus field, so marine and aviation start with the same value.
                flagVATStatusCustomComboBox.ManualBind(vatStatusList);
                flagVATStatusCustomComboBox.Text = agency.GetFieldAsString("VATStatus");

                aviationVATStatusCustomComboBox.ManualBind(vatStatusList);
                aviationVATStatusCustomComboBox.Text = agency.GetFieldAsString("VATStatus");

                regClassCustomComboBox.ManualBind(registrationStatusList);
                regClassCustomComboBox.Text = agency.GetFieldAsString("RegistrationType");

                // Images are assigned only when a blob is present; otherwise the picture boxes
                // keep their designer image and label.
                if (agency.GetFieldAsImage("ImageBlob") != null)
                {
                    yachtPictureBox.BackgroundImage = agency.GetFieldAsImage("ImageBlob");
                    yachtPictureLabel.Visible = (yachtPictureBox.BackgroundImage == null);
                }
                if (agency.GetFieldAsImage("FlagBlob") != null)
                {
                    flagPictureBox.BackgroundImage = agency.GetFieldAsImage("FlagBlob");
                }

                // `feetRadioButton` is ticked only when MesurementUnitID is 2; any other value
                // leaves it unticked.
                feetRadioButton.Checked = agency.GetFieldAsInt("MesurementUnitID") == 2;

                // Hide VATNumber from Agency Details tab because it has been moved to the Yacht Details tab
                vatNumberControl.Visible = false;
            }
        }
        #endregion

        #endregion


    }
}
