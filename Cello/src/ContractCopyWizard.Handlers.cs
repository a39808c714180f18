/*
 * Handles the steps of a wizard that copies a contract into a new one. Lookup dialogs for agency,
 * client and payroll codes write the chosen IDs back into fields of `contract` and refresh the
 * display text that depends on them. Leaving the first page with Next validates that page and
 * fills the finish page's existing-contract dates. Finish validates, asks for confirmation and
 * calls Save. Save passes `endExistingContract` and the two existing dates to
 * `contract.CopyWizard`. These three values are shared with the checkbox handler and
 * SetExistingContractDates, so the order of those calls decides which dates are saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Cello.StandardControls;
using DevExpress.XtraBars;
using Janus.Data;

namespace Cello
{
    public partial class ContractCopyWizard : FormControl
    {
        private void Save()
        {
            // An unchecked shore leave box resets the accrual to the string "1.0000" rather than
            // leaving whatever value was entered.
            if (false == this.ShoreLeaveCheckBox.Checked)
            {
                this.contract.SetFieldValue("ShoreLeaveAccrual", "1.0000");
            }
            // The existing dates are read from the finish-page controls only when ending the
            // existing contract; otherwise the fields keep whatever values they held before, such
            // as those set by SetExistingContractDates.
            if (this.ExistingContractEndDateCheckBox.Checked)
            {
                // `.Date` drops the time part before converting to SqlDateTime.
                existingContractEndDate = (SqlDateTime)this.FinishExistingEndDateControl.Value.Date;
                existingLatestPayrollDate = (SqlDateTime)this.FinishExistingLatestPayrollDateControl.Value.Date;
            }
            contract.CopyWizard(endExistingContract, existingContractEndDate, existingLatestPayrollDate);
        }

        private void RefreshListOfPayroll()
        {
            // Rebinds a newly built payroll code list, showing Description and storing ID in
            // PayrollID, so entries added through the code list dialog appear in the combo.
            UI.BindObjectToControl(new CodeList(Code.CodeTypes.Payroll), "Description", "ID", this.contract, "PayrollID", this.PayrollComboControl);
        }

        private void SyncCurrency()
        {
            // A blank Role is shown as agency text plus a space plus the currency text, e.g.
            // agency "X" and currency "GBP" give "X GBP"; only the control's text is set here.
            if (string.IsNullOrWhiteSpace(contract.GetFieldAsString("Role")))
                this.RoleTextControl.Text = this.AgencyTextControl.Text + " " + this.CurrencyComboControl.Text;
            else
                this.RoleTextControl.Text = contract.GetFieldAsString("Role");
        }

        private void ShowAgencyName()
        {
            int agencyID = contract.GetFieldAsInt("AgencyID");
            // An AgencyID of -1 means no agency is assigned.
            if (agencyID != -1)
            {
                Agency agency = new Agency(agencyID);
                this.AgencyTextControl.Text = agency.GetName();
                agency.Dispose();
            }
            else
            {
                this.AgencyTextControl.Text = "None specified.";
            }
        }

        private void EditAgency()
        {
            // The list dialog opens with the current agency preselected; a cancelled dialog or a
            // -1 selection leaves AgencyID unchanged.
            using (AgencyListForm agencyListForm = new AgencyListForm(contract.GetFieldAsInt("AgencyID")))
            {
                if (agencyListForm.ShowDialog() == DialogResult.OK)
                {
                    if (agencyListForm.SelectedRowID != -1)
                    {
                        contract.SetFieldValue("AgencyID", agencyListForm.SelectedRowID);
                        ShowAgencyName();
                        // An empty Role takes the agency's display name, and the bound control is
                        // refreshed so the new value shows.
                        if (contract.GetFieldAsString("Role") == string.Empty)
                        {
                            contract.SetFieldValue("Role", this.AgencyTextControl.Text);
                            UI.UpdateDataBoundControl(RoleTextControl);
                        }
                    }
                }
            }
            // Runs whether or not the dialog changed anything, so the currency and admin fee rules
            // are reapplied for whatever agency is now set.
            Agency agency = new Agency(contract.GetFieldAsInt("AgencyID"));
            // Currency is only selectable for multi-currency agencies; otherwise both the
            // CurrencyID field and the combo text are forced to the default currency.
            if (agency.GetFieldAsBool("MultiCurr"))
                this.CurrencyComboControl.Enabled = true;
            else
            {
                this.contract.SetFieldValue("CurrencyID", Helper.GetDefaultCurrencyID());
                this.CurrencyComboControl.Text = Helper.GetDefaultCurrency();
                this.CurrencyComboControl.Enabled = false;
            }
            // An AdminFee of -1 is treated as unset, so the fee and its fixed-value flag are
            // copied from the agency; a fee already set is kept.
            if (this.contract.GetFieldAsInt("AdminFee") == -1)
            {
                this.contract.SetFieldValue("AdminFee", agency.GetFieldAsDecimal("AdminFee"));
                this.contract.SetFieldValue("IsAdminFeeFixedValue", agency.GetFieldAsBool("IsAdminFeeFixedValue"));
            }
        }

        private void ShowClientName()
        {
            int endClientID = contract.GetFieldAsInt("ClientID");
            // When no client is set, the contract's default client is shown if it has one; if the
            // ID is still -1 the text box is left unchanged.
            if (endClientID == -1 && contract.HasDefaultClient)
            {
                endClientID = contract.DefaultClientID;
            }
            if (endClientID != -1)
            {
                Client endClient = new Client(endClientID);
                this.EndClientTextControl.Text = endClient.GetName();
                endClient.Dispose();
            }
        }

        private void EditClient()
        {
            // Same pattern as EditAgency: ClientID changes only on OK with a real selection.
            using (ClientListForm clientListForm = new ClientListForm(contract.GetFieldAsInt("ClientID")))
            {
                if (clientListForm.ShowDialog() == DialogResult.OK)
                {
                    if (clientListForm.SelectedRowID != -1)
                    {
                        contract.SetFieldValue("ClientID", clientListForm.SelectedRowID);
                        ShowClientName();
                    }
                }
            }
        }

        private void ToggleNIControls()
        {
            // The scheme type is looked up from the combo's display text. The student checkbox
            // shows only for MaltaSS, and the NI admin number and its currency label show only for
            // OffshoreNI, so any other scheme hides all three.
            ContractorPaymentScheme.SchemeTypes currentScheme = ContractorPaymentScheme.GetSchemeTypeFromName(this.StructureComboControl.Text);
            bool isMalta = (ContractorPaymentScheme.GetSchemeTypeFromName(this.StructureComboControl.Text) == ContractorPaymentScheme.SchemeTypes.MaltaSS);
            bool isOffore = (ContractorPaymentScheme.GetSchemeTypeFromName(this.StructureComboControl.Text) == ContractorPaymentScheme.SchemeTypes.OffshoreNI);
            this.IsStudentCheckBox.Visible = isMalta;
            this.NIAdminNumberControl.Visible = isOffore;
            this.NIAdminCurrencyLabel.Visible = isOffore;
        }

        private void RemovePayFrequency()
        {
            // The pay frequency is cleared only after the user confirms.
            if (UI.ShowQueryDialog("Are you sure you want to remove this value?") == DialogResult.Yes)
            {
                UI.ClearSelectionForBoundComboControl(this.PayFrequencyComboControl);
            }
        }

        private void EditListOfPayrates()
        {
            // The dialog opens on the payroll currently selected. Whatever the dialog result, the
            // list is rebuilt and the combo is set to the dialog's SelectedRowID.
            int id = Convert.ToInt32(this.PayrollComboControl.SelectedValue);
            using (CodeListForm codeListForm = new CodeListForm(Code.CodeTypes.Payroll, id))
            {
                codeListForm.ShowDialog();
                this.RefreshListOfPayroll();
                this.PayrollComboControl.SetValue(codeListForm.SelectedRowID);
            }
        }

        private void ToggleAdminFeeControls()
        {
            // A fixed-value admin fee shows the currency as its unit label; otherwise the fee is a
            // percentage.
            if (this.AdminFeeFixedValueCheckBox.Checked)
                this.adminFeePercentLabel.Text = this.CurrencyComboControl.Text;
            else
                this.adminFeePercentLabel.Text = "%";
        }

        private void SetExistingContractDates()
        {
            // The fields take the contract's raw values, which may be SQL null; the finish-page
            // controls below get a default instead.
            this.existingContractEndDate = this.contract.GetFieldAsDateTime("ContractEndDate");
            this.existingLatestPayrollDate = this.contract.GetFieldAsDateTime("EndDate");
            if (this.contract.GetFieldAsDateTime("ContractEndDate").IsNull)
            {
                // A null end date defaults to the day before ContractStartDate, e.g. start 10
                // March gives 9 March. The explicit cast throws if ContractStartDate is null.
                DateTime defaultEndDate = (DateTime)this.contract.GetFieldAsDateTime("ContractStartDate");
                defaultEndDate = defaultEndDate.AddDays(-1);
                this.FinishExistingEndDateControl.Value = defaultEndDate;
            }
            else
            {
                this.FinishExistingEndDateControl.Value = this.contract.GetFieldAsDateTime("ContractEndDate").Value;
            }
            // The latest payroll date gets the same day-before-start default when EndDate is null.
            if (this.contract.GetFieldAsDateTime("EndDate").IsNull)
            {
                DateTime defaultLatestPayrollDate = (DateTime)this.contract.GetFieldAsDateTime("ContractStartDate");
                defaultLatestPayrollDate = defaultLatestPayrollDate.AddDays(-1);
                this.FinishExistingLatestPayrollDateControl.Value = defaultLatestPayrollDate;
            }
            else
            {
                this.FinishExistingLatestPayrollDateControl.Value = this.contract.GetFieldAsDateTime("EndDate").Value;
            }
        }

        private void CheckContractOverlap()
        {
            // The warning shows when the existing contract ends after the new one starts. For
            // example, an existing end of 9 or 10 March with a new start of 10 March shows no
            // warning, but 11 March shows it.
            this.WarningContractOverlap.Visible = !CompareDates(FinishExistingEndDateControl.Value, FinishNewStartDateControl.Value);
        }

        private void CheckPayrollOverlap()
        {
            this.WarningPayrollLabel.Visible = !CompareDates(FinishExistingLatestPayrollDateControl.Value, FinishNewEarliestPayrollDateControl.Value);
        }

        /// <summary>
        /// Returns true when firstDate is on or before secondDate; equal values count as in order,
        /// and DateTime.Compare includes the time of day.
        /// </summary>
        private bool CompareDates(DateTime firstDate, DateTime secondDate)
        {
            int result = DateTime.Compare(firstDate, secondDate);
            if (result < 0 || result == 0)
            {
                return true;
            }
            return false;
        }

        private void SetPageTextLabel()
        {
            // Seven pages at most: three fixed pages, up to three custom pages and the finish
            // page. Each custom tab with a blank name has its page removed and the total reduced.
            int maxPages = 7;
            string customTabName = contractCustomName.GetFieldAsString("CustomTab");
            string custom01TabName = contractCustomName.GetFieldAsString("Custom01Tab");
            string custom02TabName = contractCustomName.GetFieldAsString("Custom02Tab");
            string custom03TabName = contractCustomName.GetFieldAsString("Custom03Tab");

            bool showCustom01Tab = !string.IsNullOrWhiteSpace(custom01TabName);
            bool showCustom02Tab = !string.IsNullOrWhiteSpace(custom02TabName);
            bool showCustom03Tab = !string.IsNullOrWhiteSpace(custom03TabName);
           
            // A blank name for page 3 falls back to "Custom".
            if (string.IsNullOrWhiteSpace(customTabName))
                customTabName = "Custom";
            if (!showCustom01Tab)
            {
                this.ContractCopyWizardControl.Pages.Remove(ContractCopyWizardPage4);
                maxPages--;
            }
            if (!showCustom02Tab)
            {
                this.ContractCopyWizardControl.Pages.Remove(ContractCopyWizardPage5);
                maxPages--;
            }
            if (!showCustom03Tab)
            {
                this.ContractCopyWizardControl.Pages.Remove(ContractCopyWizardPage6);
                maxPages--;
            }
            this.ContractCopyWizardPage1.Text = "Payroll Details (1/" + maxPages + ")";
            this.ContractCopyWizardPage2.Text = "Leave Details (2/" + maxPages + ")";
            this.ContractCopyWizardPage3.Text = customTabName + " (3/" + maxPages + ")";
            this.ContractCopyWizardPageFinish.Text = "Completing the Wizard (" + maxPages + "/" + maxPages + ")";
            // The remaining custom pages are numbered on from 4 with no gaps. For example, if only
            // Custom02 is named, maxPages is 5, page 5 reads "(4/5)" and the finish page "(5/5)".
            int pageNumber = 4;
            if (showCustom01Tab)
            {
                this.ContractCopyWizardPage4.Text = custom01TabName + " (" + pageNumber + "/" + maxPages + ")";
                pageNumber++;
            }
            if (showCustom02Tab)
            {
                this.ContractCopyWizardPage5.Text = custom02TabName + " (" + pageNumber + "/" + maxPages + ")";
                pageNumber++;
            }
            if (showCustom03Tab)
            {
                this.ContractCopyWizardPage6.Text = custom03TabName + " (" + pageNumber + "/" + maxPages + ")";
            }
        }

        #region Event Handling

        #region WizardControl Event Handling

        private void ContractCopyWizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // Validation errors cancel the finish so the wizard stays open; Save runs only after
            // errors are cleared and the user confirms.
            this.ShowValidateMessagesIfAny();
            if (this.HasErrors)
            {
                e.Cancel = true;
                return;
            }
            if (UI.ShowQueryDialog("Are you sure you want to create a new contract?") != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            Save();
        }

        #endregion
        #region Lookup Control Event Handling

        private void CurrencySelect_SelectedItemChanged(object sender, EventArgs e)
        {
            // The role text and the admin fee unit label both depend on the currency text, so both
            // are refreshed.
            this.SyncCurrency();
            ToggleAdminFeeControls();
        }

        private void AgencyTextControl_ButtonClicked(object sender, EventArgs e)
        {
            this.EditAgency();
        }

        private void ClientTextControl_ButtonClicked(object sender, EventArgs e)
        {
            this.EditClient();
        }

        private void StructureSelect_SelectedItemChanged(object sender, EventArgs e)
        {
            ToggleNIControls();
        }
        #endregion

        #region PayFrequency, PayrollSelect Event Handling

        private void PayFrequencySelect_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.RemovePayFrequency();
            }
        }

        private void PayFrequencySelect_SelectionChangedByTheUser(object sender, EventArgs e)
        {
            // The cast throws if the combo has no selected value. The frequency's default start
            // date is written both to the year start control and to FirstPayDate.
            int payFrequencyID = (int)this.PayFrequencyComboControl.SelectedValue;
            DateTime contractStartDate = contract.ListOfPayFrequencies.GetDafaultStartDate(payFrequencyID);
            this.YearStartDateControl.Value = contractStartDate;
            contract.SetFieldValue("FirstPayDate", (SqlDateTime)contractStartDate);
            this.PayFrequencyComboControl.SelectedValue = payFrequencyID;
        }

        private void PayrollSelect_ButtonClicked(object sender, EventArgs e)
        {
            this.EditListOfPayrates();
        }

        private void NIAdminNumber_Leave(object sender, EventArgs e)
        {
            // -1 marks an empty value; the control then shows the global NIAdmin setting, while
            // the field keeps -1.
            this.NIAdmin = this.NIAdminNumberControl.Value;
            if (this.NIAdmin == -1)
            {
                this.NIAdminNumberControl.Text = Setting.Global.GetFieldAsDecimal("NIAdmin").ToString();
            }
        }

        private void AdminFeeFixedValueCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            ToggleAdminFeeControls();
        }

        #endregion

        #region Numerical Control Validation
        private void HolidayFlightDaysTextBox_TextChanged(object sender, EventArgs e)
        {
            decimal value;
            value = 0;
            // The schedule label shows twice the entered value, e.g. 1.234 gives "2.47". Input
            // with more than two decimals is then rewritten rounded, e.g. to "1.23"; Math.Round
            // here rounds halves to even.
            if (Decimal.TryParse(this.HolidayFlightsNumberControl.Text, out value))
            {
                this.ScheduleFlightValueLabel.Text = (value * 2).ToString("#0.00");
                if (Math.Round(value, 2) != value)
                    this.HolidayFlightsNumberControl.Text = Convert.ToString(Math.Round(value, 2));
            }
        }
        #endregion

        private void ShoreLeaveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shore leave label and amount are visible only while the box is checked.
            bool state = this.ShoreLeaveCheckBox.Checked;
            ShoreLeaveLabel.Visible = state;
            this.ShoreLeaveNumberControl.Visible = state;
        }

        #region Finish Wizard Events
        private void ExistingContractEndDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This flag both enables the two finish-page date controls and tells Save and
            // CopyWizard whether to end the existing contract.
            this.endExistingContract = this.ExistingContractEndDateCheckBox.Checked ? true : false;
            this.FinishExistingEndDateControl.Enabled = this.endExistingContract;
            this.FinishExistingLatestPayrollDateControl.Enabled = this.endExistingContract;
        }

        private void ContractCopyWizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Clicks raised before initialization has finished are ignored.
            if (this.isInitialized == false)
                return; // ignore.
            // Only leaving the first page is validated here.
            if (this.ContractCopyWizardControl.SelectedPageIndex == 0)
            {
                this.ShowValidateMessagesIfAny();
                if (this.HasErrors)
                {
                    e.Handled = true;
                    return;
                }
                StringList message = new StringList();
                // A blank end date or latest payroll date skips its check; otherwise the end must
                // not be before the start.
                if (!string.IsNullOrEmpty(this.EndDateControl.Text) && 
                    !CompareDates(StartDateControl.Value, EndDateControl.Value))
                {
                    message.Add(MESSAGE_CONTRACTDATEERROR);
                }
                if (!string.IsNullOrEmpty(this.LatestPayrollDateControl.Text) &&
                    !CompareDates(EarliestPayrollDateControl.Value, LatestPayrollDateControl.Value))
                {
                    message.Add(MESSAGE_PAYROLLDATEERROR);
                }
                if (message.Count != 0)
                {
                    UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + message.Text);
                    // Setting Handled keeps the wizard on the first page after showing all
                    // collected errors in one dialog.
                    e.Handled = true;
                    return;
                }
                // The finish-page dates are refilled from the contract on every successful Next
                // from the first page, overwriting earlier edits in those controls.
                SetExistingContractDates();
            }
        }

        private void ContractCopyWizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // The wizard stays open unless the user answers Yes.
            if (UI.ShowQueryDialog("Are you sure you want to exit the Contract Wizard?") != DialogResult.Yes)
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        private void CheckContractOverlapOnLeave(object sender, EventArgs e)
        {
            // The start date entered on the first page is copied into the finish page's control
            // before comparing, so the warning reflects the latest entry.
            FinishNewStartDateControl.Text = StartDateControl.Text;
            CheckContractOverlap();
        }

        private void CheckPayrollOverlapOnLeave(object sender, EventArgs e)
        {
            // The earliest payroll date is copied the same way before the payroll overlap check.
            FinishNewEarliestPayrollDateControl.Text = EarliestPayrollDateControl.Text;
            CheckPayrollOverlap();
        }
        #endregion
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
