/*
 * Prepares the contract copy wizard from a contract that is already loaded. It proposes dates for
 * the new contract, binds the wizard's controls to the contract's fields, and shows only the user
 * and custom fields that have captions. Each new date is the old end date moved on by one day, and
 * the old end dates are then blanked so the user enters new ones. Captions for the first ten user
 * fields, dates, values and flags come from Setting.Global; captions for the custom controls
 * numbered 11 to 40 come from contractCustomName. Once binding is done, the finish page is filled
 * by SetExistingContractDates, the overlap warnings and page titles are set, and isInitialized is
 * raised so that NextClick starts checking pages.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Net.Http;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using Newtonsoft.Json;
using Cello.StandardControls;

namespace Cello
{
    public partial class ContractCopyWizard : FormControl
    {
        /// <summary>
        /// Relies on contract and contractCustomName being set before it runs, because both are
        /// read without a null check. Every proposed date is written into the contract before its
        /// control is bound, so the controls open on the proposed values rather than the copied
        /// ones. ContractStartDate is set on both branches below, which matters because
        /// SetExistingContractDates casts it to DateTime whenever an end date is blank.
        /// </summary>
        private void Initialize()
        {
            // The name parts are trimmed so that stray spaces do not reach the title.
            string forenames = contract.GetFieldAsString("ContractorForenames").Trim();
            // Both parts are trimmed before they are joined, e.g. forenames " X " and surname "Y"
            // give the title "X Y - Contract Copy Wizard".
            string surname = contract.GetFieldAsString("ContractorSurname").Trim();
            // The separating space is added only when there is a forename. A surname-only
            // contractor therefore gets no leading space in the title.
            if (!string.IsNullOrWhiteSpace(forenames))
            {
                // The whitespace test runs on the trimmed value, so a forename made only of spaces
                // is already empty at this point and adds nothing.
                forenames = forenames + " ";
            }
            // A surname-only contractor with surname "Y" gets the title "Y - Contract Copy
            // Wizard". If both parts are blank, the title starts with the separator, giving " -
            // Contract Copy Wizard".
            Text = forenames + surname + " - Contract Copy Wizard";

            // The end client label follows the configured singular name, with a trailing colon
            // added.
            EndClientTextControl.Label = Setting.Global.EndClientNameSingular + ":";

            // The NI admin currency label shows the default currency text rather than the
            // contract's selected currency.
            NIAdminCurrencyLabel.Text = Helper.GetDefaultCurrency();


            // The title and labels above are set outside the try. A failure there never reaches
            // the finally block, so the busy state is not switched on and isInitialized stays
            // unset.
            try
            {
                // The busy state is always switched off again in the finally block, so an
                // exception during binding cannot leave it on.
                UI.ShowBusy(true);

                // ShowAgencyName reads AgencyID from the copied contract and shows "None
                // specified." for -1. The currency lock and the admin fee defaults from EditAgency
                // are not applied here; they run only when the agency button is used.
                ShowAgencyName();
                // ShowClientName only sets the text of EndClientTextControl. It runs after that
                // control's label was renamed above, and EditClient is the only shown path that
                // writes a new ClientID.
                ShowClientName();

                // Both old dates are read here, before the lines below overwrite ContractStartDate
                // and null ContractEndDate and EndDate. If this read is moved after those writes,
                // the new dates are proposed from the blanked values and always fall back to
                // today.
                existingContractEndDate = contract.GetFieldAsDateTime("ContractEndDate");
                // This holds the old contract's latest payroll date. It must be read before
                // EndDate is nulled further down, because the proposed earliest payroll date is
                // taken from it.
                existingLatestPayrollDate = contract.GetFieldAsDateTime("EndDate");

                // Start Date
                if (existingContractEndDate.IsNull)
                {
                    // With no old end date there is nothing to continue from, so the start is
                    // proposed as today with the time part cleared.
                    contract.SetFieldValue("ContractStartDate", DateTime.Today);
                }
                else
                {
                    // The new contract starts the day after the old one ends, so the two do not
                    // share a day. For example, an old end on the 31st of a month proposes the 1st
                    // of the next month. The SqlDateTime null check above guards the .Value
                    // access.
                    contract.SetFieldValue("ContractStartDate", existingContractEndDate.Value.AddDays(1));
                }
                // The binding follows the SetFieldValue call so the start control opens on the
                // proposed date. NextClick later checks this control against EndDateControl, and
                // CheckContractOverlapOnLeave copies its text to the finish page.
                UI.BindObjectToControl(contract, "ContractStartDate", StartDateControl);

                // End Date
                contract.SetFieldValueToNull("ContractEndDate");
                // EndDateControl opens empty. While it stays empty, NextClick skips the
                // start-before-end check, so the first page can be left with an open-ended
                // contract.
                UI.BindObjectToControl(contract, "ContractEndDate", EndDateControl);

                // Currency
                UI.BindObjectToControl(contract.ListOfCurrencies, "Symbol", "ID", contract, "CurrencyID",
                    CurrencyComboControl);
                // Contract Payroll Structure
                UI.BindObjectToControl(contract.ListOfPaymentSchemes, "Name", "ID", contract, "PaySchemeID",
                    StructureComboControl);

                // Pay Frequency 
                UI.BindObjectToControl(contract.ListOfPayFrequencies, "Description", "ID", contract, "PayFrequencyID",
                    PayFrequencyComboControl);

                // Contract From Date
                if (existingLatestPayrollDate.IsNull)
                {
                    // With no old payroll end, the earliest payroll date falls back to the first
                    // day of the current month. For example, any day in a month gives the 1st of
                    // that same month.
                    contract.SetFieldValue("StartDate", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
                }
                else
                {
                    // Like the contract start, the earliest payroll date is moved on by a day
                    // from the old latest payroll date, and the null SqlDateTime case is
                    // handled separately above.
                    contract.SetFieldValue("StartDate", existingLatestPayrollDate.Value.AddDays(1));
                }
                // For example, an old latest payroll date of 30 June proposes 1 July. With no old
                // date and today falling on 17 June, it proposes 1 June.
                // CheckPayrollOverlapOnLeave copies this control's text onto the finish page.
                UI.BindObjectToControl(contract, "StartDate", EarliestPayrollDateControl);

                // Contract To Date
                contract.SetFieldValueToNull("EndDate");
                // LatestPayrollDateControl opens empty, so NextClick skips the
                // earliest-before-latest payroll check until the user enters a date.
                UI.BindObjectToControl(contract, "EndDate", LatestPayrollDateControl);

                // Year Start
                UI.BindObjectToControl(contract, "FirstPayDate", YearStartDateControl);
                // Only the day and month are displayed for the year start, since the year part is
                // not meaningful here.
                YearStartDateControl.DateFormat = "dd MMMM";

                // Position
                UI.BindObjectToControl(contract, "Role", RoleTextControl);

                // Contract Type
                UI.BindObjectToControl(contract.ListOfTypes, "Description", "ID", contract, "ContractTypeID",
                    ContractTypeComboControl);

                // Admin Fee
                UI.BindObjectToControl(contract, "AdminFee", AdminFeeNumberControl);
                // The fixed-value flag is bound after AdminFee. Its CheckStateChanged handler
                // calls ToggleAdminFeeControls, which shows the currency text as the fee unit when
                // the box is ticked and "%" when it is not.
                UI.BindObjectToControl(contract, "IsAdminFeeFixedValue", AdminFeeFixedValueCheckBox);

                // Student
                UI.BindObjectToControl(contract, "IsStudent", IsStudentCheckBox);

                // The student box is only ever made visible here, for the MaltaSS scheme. For any
                // other scheme it keeps whatever visibility it already had, and it is still bound
                // to IsStudent either way.
                if (ContractorPaymentScheme.GetSchemeTypeFromSchemeID(contract.GetFieldAsInt("PaySchemeID")) ==
                    ContractorPaymentScheme.SchemeTypes.MaltaSS)
                {
                    // ToggleNIControls, called near the end of this method, sets this box's
                    // visibility again from the structure combo's text. The combo's selection
                    // therefore decides the final state, whatever this test found.
                    IsStudentCheckBox.Visible = true;
                }

                // The payroll list is refreshed after PaySchemeID and the dates are bound and set,
                // so that it reflects the proposed values.
                RefreshListOfPayroll();

                // Benefits
                UI.BindObjectToControl(contract, "Benefits", NotesTextControl);

                // NI
                if (contract.GetFieldAsDecimal("NIAdmin") == -1)
                {
                    // Only the control text is set here and the field is not bound. The contract's
                    // NIAdmin keeps -1 unless other code writes it back.
                    NIAdminNumberControl.Text = Setting.Global.GetFieldAsDecimal("NIAdmin").ToString();
                }
                else
                {
                    // A stored NIAdmin other than -1 is shown as the contract's own value. On
                    // leaving the control, NIAdmin_Leave copies its value into the form's NIAdmin
                    // field and puts the global text back when that value is -1.
                    NIAdminNumberControl.Text = contract.GetFieldAsDecimal("NIAdmin").ToString();
                }
                UI.BindObjectToControl(contract.ListOfCurrencies, "Symbol", "ID", contract, "CurrencyID",
                    CurrencyComboControl);

                //Entitlement
                UI.BindObjectToControl(contract, "HolidayAccrual", HolidayAccrualNumberControl);
                // HolidayFlightDaysTextBox_TextChanged reads this control's text and writes double
                // its value to ScheduleFlightValueLabel, e.g. 2.25 gives "4.50". An entry with
                // more than two decimals is replaced by its rounded value.
                UI.BindObjectToControl(contract, "HolidayFlightDays", HolidayFlightsNumberControl);
                // ShoreLeaveAccrual is bound before the UseShoreLeave test below. Save also writes
                // "1.0000" whenever ShoreLeaveCheckBox is unticked, so any accrual entered while
                // shore leave is off is replaced when the wizard finishes.
                UI.BindObjectToControl(contract, "ShoreLeaveAccrual", ShoreLeaveNumberControl);

                // The entitlement totals start at zero for the new period rather than being copied
                // from the old contract.
                AccruedLabelControl.Text = "0.00";
                // The three total labels only get text here, with no binding in this method, so
                // nothing they show is written back to the contract.
                TakenLabelControl.Text = "0.00";
                TotalLabelControl.Text = "0.00";

                // When shore leave is off, the accrual is reset to a fixed 1.0000. This happens
                // after the control was bound to ShoreLeaveAccrual above.
                if (!contract.GetFieldAsBool("UseShoreLeave"))
                {
                    // The value is passed as a string rather than a number.
                    contract.SetFieldValue("ShoreLeaveAccrual", "1.0000");
                }

                // Additional Information
                UI.BindObjectToControl(contract, "Repatriation", UserField1Text);
                // The first three user fields are bound to contract fields with different names:
                // Repatriation, Notes and Comments. Their captions still come from the UserField1
                // to UserField3 settings. From UserField4 onwards, the contract field and the
                // caption setting share a name.
                UserField1Text.Label = Setting.Global.GetFieldAsString("UserField1");
                // Each user field is shown only when its label setting is non-empty. A null or
                // empty label hides the field, but the field is still bound, so its copied value
                // is kept.
                UserField1Text.Visible = !string.IsNullOrEmpty(UserField1Text.Label);
                // UserField2Text holds the contract's Notes field. This is a different field from
                // Benefits, which is bound to NotesTextControl above, so the two controls do not
                // edit the same value.
                UI.BindObjectToControl(contract, "Notes", UserField2Text);
                UserField2Text.Label = Setting.Global.GetFieldAsString("UserField2");
                UserField2Text.Visible = !string.IsNullOrEmpty(UserField2Text.Label);
                UI.BindObjectToControl(contract, "Comments", UserField3Text);
                UserField3Text.Label = Setting.Global.GetFieldAsString("UserField3");
                UserField3Text.Visible = !string.IsNullOrEmpty(UserField3Text.Label);
                UI.BindObjectToControl(contract, "UserField4", UserField4Text);
                UserField4Text.Label = Setting.Global.GetFieldAsString("UserField4");
                UserField4Text.Visible = !string.IsNullOrEmpty(UserField4Text.Label);
                UI.BindObjectToControl(contract, "UserField5", UserField5Text);
                UserField5Text.Label = Setting.Global.GetFieldAsString("UserField5");
                UserField5Text.Visible = !string.IsNullOrEmpty(UserField5Text.Label);
                UI.BindObjectToControl(contract, "UserField6", UserField6Text);
                UserField6Text.Label = Setting.Global.GetFieldAsString("UserField6");
                UserField6Text.Visible = !string.IsNullOrEmpty(UserField6Text.Label);
                UI.BindObjectToControl(contract, "UserField7", UserField7Text);
                UserField7Text.Label = Setting.Global.GetFieldAsString("UserField7");
                UserField7Text.Visible = !string.IsNullOrEmpty(UserField7Text.Label);
                UI.BindObjectToControl(contract, "UserField8", UserField8Text);
                UserField8Text.Label = Setting.Global.GetFieldAsString("UserField8");
                UserField8Text.Visible = !string.IsNullOrEmpty(UserField8Text.Label);
                UI.BindObjectToControl(contract, "UserField9", UserField9Text);
                UserField9Text.Label = Setting.Global.GetFieldAsString("UserField9");
                UserField9Text.Visible = !string.IsNullOrEmpty(UserField9Text.Label);
                UI.BindObjectToControl(contract, "UserField10", UserField10Text);
                UserField10Text.Label = Setting.Global.GetFieldAsString("UserField10");
                UserField10Text.Visible = !string.IsNullOrEmpty(UserField10Text.Label);
                // The date controls follow the same pattern as the text fields: each is always
                // bound, takes its caption from the UserDate01 to UserDate10 settings, and is
                // hidden when that caption is null or empty. A caption of only spaces counts as
                // present, because IsNullOrEmpty is used here rather than IsNullOrWhiteSpace.
                UI.BindObjectToControl(contract, "UserDate01", UserDate1Date);
                UserDate1Date.Label = Setting.Global.GetFieldAsString("UserDate01");
                UserDate1Date.Visible = !string.IsNullOrEmpty(UserDate1Date.Label);
                UI.BindObjectToControl(contract, "UserDate02", UserDate2Date);
                UserDate2Date.Label = Setting.Global.GetFieldAsString("UserDate02");
                UserDate2Date.Visible = !string.IsNullOrEmpty(UserDate2Date.Label);
                UI.BindObjectToControl(contract, "UserDate03", UserDate3Date);
                UserDate3Date.Label = Setting.Global.GetFieldAsString("UserDate03");
                UserDate3Date.Visible = !string.IsNullOrEmpty(UserDate3Date.Label);
                UI.BindObjectToControl(contract, "UserDate04", UserDate4Date);
                UserDate4Date.Label = Setting.Global.GetFieldAsString("UserDate04");
                UserDate4Date.Visible = !string.IsNullOrEmpty(UserDate4Date.Label);
                UI.BindObjectToControl(contract, "UserDate05", UserDate5Date);
                UserDate5Date.Label = Setting.Global.GetFieldAsString("UserDate05");
                UserDate5Date.Visible = !string.IsNullOrEmpty(UserDate5Date.Label);
                UI.BindObjectToControl(contract, "UserDate06", UserDate6Date);
                UserDate6Date.Label = Setting.Global.GetFieldAsString("UserDate06");
                UserDate6Date.Visible = !string.IsNullOrEmpty(UserDate6Date.Label);
                UI.BindObjectToControl(contract, "UserDate07", UserDate7Date);
                UserDate7Date.Label = Setting.Global.GetFieldAsString("UserDate07");
                UserDate7Date.Visible = !string.IsNullOrEmpty(UserDate7Date.Label);
                UI.BindObjectToControl(contract, "UserDate08", UserDate8Date);
                UserDate8Date.Label = Setting.Global.GetFieldAsString("UserDate08");
                UserDate8Date.Visible = !string.IsNullOrEmpty(UserDate8Date.Label);
                UI.BindObjectToControl(contract, "UserDate09", UserDate9Date);
                UserDate9Date.Label = Setting.Global.GetFieldAsString("UserDate09");
                UserDate9Date.Visible = !string.IsNullOrEmpty(UserDate9Date.Label);
                UI.BindObjectToControl(contract, "UserDate10", UserDate10Date);
                UserDate10Date.Label = Setting.Global.GetFieldAsString("UserDate10");
                UserDate10Date.Visible = !string.IsNullOrEmpty(UserDate10Date.Label);
                // UserValue01 to UserValue10 follow the same rule, and each uses one name for both
                // the contract field and the caption setting. Renaming a key therefore means
                // changing both string arguments in the pair.
                UI.BindObjectToControl(contract, "UserValue01", UserValue1Number);
                UserValue1Number.Label = Setting.Global.GetFieldAsString("UserValue01");
                UserValue1Number.Visible = !string.IsNullOrEmpty(UserValue1Number.Label);
                UI.BindObjectToControl(contract, "UserValue02", UserValue2Number);
                UserValue2Number.Label = Setting.Global.GetFieldAsString("UserValue02");
                UserValue2Number.Visible = !string.IsNullOrEmpty(UserValue2Number.Label);
                UI.BindObjectToControl(contract, "UserValue03", UserValue3Number);
                UserValue3Number.Label = Setting.Global.GetFieldAsString("UserValue03");
                UserValue3Number.Visible = !string.IsNullOrEmpty(UserValue3Number.Label);
                UI.BindObjectToControl(contract, "UserValue04", UserValue4Number);
                UserValue4Number.Label = Setting.Global.GetFieldAsString("UserValue04");
                UserValue4Number.Visible = !string.IsNullOrEmpty(UserValue4Number.Label);
                UI.BindObjectToControl(contract, "UserValue05", UserValue5Number);
                UserValue5Number.Label = Setting.Global.GetFieldAsString("UserValue05");
                UserValue5Number.Visible = !string.IsNullOrEmpty(UserValue5Number.Label);
                UI.BindObjectToControl(contract, "UserValue06", UserValue6Number);
                UserValue6Number.Label = Setting.Global.GetFieldAsString("UserValue06");
                UserValue6Number.Visible = !string.IsNullOrEmpty(UserValue6Number.Label);
                UI.BindObjectToControl(contract, "UserValue07", UserValue7Number);
                UserValue7Number.Label = Setting.Global.GetFieldAsString("UserValue07");
                UserValue7Number.Visible = !string.IsNullOrEmpty(UserValue7Number.Label);
                UI.BindObjectToControl(contract, "UserValue08", UserValue8Number);
                UserValue8Number.Label = Setting.Global.GetFieldAsString("UserValue08");
                UserValue8Number.Visible = !string.IsNullOrEmpty(UserValue8Number.Label);
                UI.BindObjectToControl(contract, "UserValue09", UserValue9Number);
                UserValue9Number.Label = Setting.Global.GetFieldAsString("UserValue09");
                UserValue9Number.Visible = !string.IsNullOrEmpty(UserValue9Number.Label);
                UI.BindObjectToControl(contract, "UserValue10", UserValue10Number);
                UserValue10Number.Label = Setting.Global.GetFieldAsString("UserValue10");
                UserValue10Number.Visible = !string.IsNullOrEmpty(UserValue10Number.Label);

                // Flags
                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag01")))
                {
                    // The global flags differ from the other user fields: a checkbox is bound and
                    // shown only when its setting is non-empty. When the setting is empty, the box
                    // is neither bound nor touched, so its visibility stays as it was and the
                    // contract's flag value is not shown.
                    userFlag1CheckBox.Visible = true; 
                    // The binding comes after Visible is set, and the caption is written last,
                    // which reads the same setting a second time.
                    UI.BindObjectToControl(contract, "UserFlag01", userFlag1CheckBox);
                    userFlag1CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag01");
                }

                // UserFlag02 to UserFlag10 repeat the same test, binding and caption steps, each
                // with its own setting key and checkbox.
                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag02")))
                {
                    userFlag2CheckBox.Visible = true; 
                    UI.BindObjectToControl(contract, "UserFlag02", userFlag2CheckBox);
                    userFlag2CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag02");
                }

                // Each flag is tested on its own, so a gap in the settings is allowed. For
                // example, if UserFlag02 is empty and UserFlag03 is set, flag 3 is shown while
                // flag 2's box is left as it was.
                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag03")))
                {
                    userFlag3CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag03", userFlag3CheckBox);
                    userFlag3CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag03");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag04")))
                {
                    userFlag4CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag04", userFlag4CheckBox);
                    userFlag4CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag04");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag05")))
                {
                    userFlag5CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag05", userFlag5CheckBox);
                    userFlag5CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag05");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag06")))
                {
                    userFlag6CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag06", userFlag6CheckBox);
                    userFlag6CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag06");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag07")))
                {
                    userFlag7CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag07", userFlag7CheckBox);
                    userFlag7CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag07");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag08")))
                {
                    userFlag8CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag08", userFlag8CheckBox);
                    userFlag8CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag08");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag09")))
                {
                    userFlag9CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag09", userFlag9CheckBox);
                    userFlag9CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag09");
                }

                if (!string.IsNullOrEmpty(Setting.Global.GetFieldAsString("UserFlag10")))
                {
                    userFlag10CheckBox.Visible = true;
                    UI.BindObjectToControl(contract, "UserFlag10", userFlag10CheckBox);
                    userFlag10CheckBox.Text = Setting.Global.GetFieldAsString("UserFlag10");
                }

                //Additional Custom Info
                UI.BindObjectToControl(contract, "UserCustFlag01", userFlag11CheckBox);
                // A checkbox carries its caption in Text rather than Label, so visibility is
                // tested on Text.
                userFlag11CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag01");
                // Custom controls 11 to 40 take their captions from contractCustomName instead of
                // Setting.Global, and the caption key drops the Cust part: contract field
                // UserCustFlag01 takes its caption from UserFlag01. Unlike the global flags, these
                // boxes are always bound, whether or not they are shown.
                userFlag11CheckBox.Visible = !string.IsNullOrEmpty(userFlag11CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag02", userFlag12CheckBox);
                // A custom flag with a blank caption is hidden, but it stays bound to its
                // UserCustFlag field, so the copied value is kept.
                userFlag12CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag02");
                userFlag12CheckBox.Visible = !string.IsNullOrEmpty(userFlag12CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag03", userFlag13CheckBox);
                userFlag13CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag03");
                userFlag13CheckBox.Visible = !string.IsNullOrEmpty(userFlag13CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag04", userFlag14CheckBox);
                userFlag14CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag04");
                userFlag14CheckBox.Visible = !string.IsNullOrEmpty(userFlag14CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag05", userFlag15CheckBox);
                userFlag15CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag05");
                userFlag15CheckBox.Visible = !string.IsNullOrEmpty(userFlag15CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag06", userFlag16CheckBox);
                userFlag16CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag06");
                userFlag16CheckBox.Visible = !string.IsNullOrEmpty(userFlag16CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag07", userFlag17CheckBox);
                userFlag17CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag07");
                userFlag17CheckBox.Visible = !string.IsNullOrEmpty(userFlag17CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag08", userFlag18CheckBox);
                userFlag18CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag08");
                userFlag18CheckBox.Visible = !string.IsNullOrEmpty(userFlag18CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag09", userFlag19CheckBox);
                userFlag19CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag09");
                userFlag19CheckBox.Visible = !string.IsNullOrEmpty(userFlag19CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag10", userFlag20CheckBox);
                userFlag20CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag10");
                userFlag20CheckBox.Visible = !string.IsNullOrEmpty(userFlag20CheckBox.Text);

                // Value controls 11 to 20 map to UserCustValue01 to UserCustValue10, so each
                // control number is ten above its field number. For example, UserValue15Number
                // holds UserCustValue05 under the UserValue05 caption.
                UI.BindObjectToControl(contract, "UserCustValue01", UserValue11Number);
                UserValue11Number.Label = contractCustomName.GetFieldAsString("UserValue01");
                UserValue11Number.Visible = !string.IsNullOrEmpty(UserValue11Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue02", UserValue12Number);
                UserValue12Number.Label = contractCustomName.GetFieldAsString("UserValue02");
                UserValue12Number.Visible = !string.IsNullOrEmpty(UserValue12Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue03", UserValue13Number);
                UserValue13Number.Label = contractCustomName.GetFieldAsString("UserValue03");
                UserValue13Number.Visible = !string.IsNullOrEmpty(UserValue13Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue04", UserValue14Number);
                UserValue14Number.Label = contractCustomName.GetFieldAsString("UserValue04");
                UserValue14Number.Visible = !string.IsNullOrEmpty(UserValue14Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue05", UserValue15Number);
                UserValue15Number.Label = contractCustomName.GetFieldAsString("UserValue05");
                UserValue15Number.Visible = !string.IsNullOrEmpty(UserValue15Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue06", UserValue16Number);
                UserValue16Number.Label = contractCustomName.GetFieldAsString("UserValue06");
                UserValue16Number.Visible = !string.IsNullOrEmpty(UserValue16Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue07", UserValue17Number);
                UserValue17Number.Label = contractCustomName.GetFieldAsString("UserValue07");
                UserValue17Number.Visible = !string.IsNullOrEmpty(UserValue17Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue08", UserValue18Number);
                UserValue18Number.Label = contractCustomName.GetFieldAsString("UserValue08");
                UserValue18Number.Visible = !string.IsNullOrEmpty(UserValue18Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue09", UserValue19Number);
                UserValue19Number.Label = contractCustomName.GetFieldAsString("UserValue09");
                UserValue19Number.Visible = !string.IsNullOrEmpty(UserValue19Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue10", UserValue20Number);
                UserValue20Number.Label = contractCustomName.GetFieldAsString("UserValue10");
                UserValue20Number.Visible = !string.IsNullOrEmpty(UserValue20Number.Label);

                // Date controls 11 to 20 hold UserCustDate01 to UserCustDate10, with the same
                // offset of ten and the same rule of hiding a control whose caption is empty.
                UI.BindObjectToControl(contract, "UserCustDate01", UserDate11Date);
                UserDate11Date.Label = contractCustomName.GetFieldAsString("UserDate01");
                UserDate11Date.Visible = !string.IsNullOrEmpty(UserDate11Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate02", UserDate12Date);
                UserDate12Date.Label = contractCustomName.GetFieldAsString("UserDate02");
                UserDate12Date.Visible = !string.IsNullOrEmpty(UserDate12Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate03", UserDate13Date);
                UserDate13Date.Label = contractCustomName.GetFieldAsString("UserDate03");
                UserDate13Date.Visible = !string.IsNullOrEmpty(UserDate13Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate04", UserDate14Date);
                UserDate14Date.Label = contractCustomName.GetFieldAsString("UserDate04");
                UserDate14Date.Visible = !string.IsNullOrEmpty(UserDate14Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate05", UserDate15Date);
                UserDate15Date.Label = contractCustomName.GetFieldAsString("UserDate05");
                UserDate15Date.Visible = !string.IsNullOrEmpty(UserDate15Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate06", UserDate16Date);
                UserDate16Date.Label = contractCustomName.GetFieldAsString("UserDate06");
                UserDate16Date.Visible = !string.IsNullOrEmpty(UserDate16Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate07", UserDate17Date);
                UserDate17Date.Label = contractCustomName.GetFieldAsString("UserDate07");
                UserDate17Date.Visible = !string.IsNullOrEmpty(UserDate17Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate08", UserDate18Date);
                UserDate18Date.Label = contractCustomName.GetFieldAsString("UserDate08");
                UserDate18Date.Visible = !string.IsNullOrEmpty(UserDate18Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate09", UserDate19Date);
                UserDate19Date.Label = contractCustomName.GetFieldAsString("UserDate09");
                UserDate19Date.Visible = !string.IsNullOrEmpty(UserDate19Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate10", UserDate20Date);
                UserDate20Date.Label = contractCustomName.GetFieldAsString("UserDate10");
                UserDate20Date.Visible = !string.IsNullOrEmpty(UserDate20Date.Label);

                // Text controls 11 to 20 hold UserCustField01 to UserCustField10, with captions
                // from the UserField01 to UserField10 keys of contractCustomName.
                UI.BindObjectToControl(contract, "UserCustField01", UserField11Text);
                UserField11Text.Label = contractCustomName.GetFieldAsString("UserField01");
                UserField11Text.Visible = !string.IsNullOrEmpty(UserField11Text.Label);
                UI.BindObjectToControl(contract, "UserCustField02", UserField12Text);
                UserField12Text.Label = contractCustomName.GetFieldAsString("UserField02");
                UserField12Text.Visible = !string.IsNullOrEmpty(UserField12Text.Label);
                UI.BindObjectToControl(contract, "UserCustField03", UserField13Text);
                UserField13Text.Label = contractCustomName.GetFieldAsString("UserField03");
                UserField13Text.Visible = !string.IsNullOrEmpty(UserField13Text.Label);
                UI.BindObjectToControl(contract, "UserCustField04", UserField14Text);
                UserField14Text.Label = contractCustomName.GetFieldAsString("UserField04");
                UserField14Text.Visible = !string.IsNullOrEmpty(UserField14Text.Label);
                UI.BindObjectToControl(contract, "UserCustField05", UserField15Text);
                UserField15Text.Label = contractCustomName.GetFieldAsString("UserField05");
                UserField15Text.Visible = !string.IsNullOrEmpty(UserField15Text.Label);
                UI.BindObjectToControl(contract, "UserCustField06", UserField16Text);
                UserField16Text.Label = contractCustomName.GetFieldAsString("UserField06");
                UserField16Text.Visible = !string.IsNullOrEmpty(UserField16Text.Label);
                UI.BindObjectToControl(contract, "UserCustField07", UserField17Text);
                UserField17Text.Label = contractCustomName.GetFieldAsString("UserField07");
                UserField17Text.Visible = !string.IsNullOrEmpty(UserField17Text.Label);
                UI.BindObjectToControl(contract, "UserCustField08", UserField18Text);
                UserField18Text.Label = contractCustomName.GetFieldAsString("UserField08");
                UserField18Text.Visible = !string.IsNullOrEmpty(UserField18Text.Label);
                UI.BindObjectToControl(contract, "UserCustField09", UserField19Text);
                UserField19Text.Label = contractCustomName.GetFieldAsString("UserField09");
                UserField19Text.Visible = !string.IsNullOrEmpty(UserField19Text.Label);
                UI.BindObjectToControl(contract, "UserCustField10", UserField20Text);
                UserField20Text.Label = contractCustomName.GetFieldAsString("UserField10");
                UserField20Text.Visible = !string.IsNullOrEmpty(UserField20Text.Label);


                // In this second custom block, flag controls 21 to 30 map to UserCustFlag11 to
                // UserCustFlag20.
                UI.BindObjectToControl(contract, "UserCustFlag11", userFlag21CheckBox);
                // The caption key matches the contract field number, not the control number. For
                // example, userFlag21CheckBox takes the UserFlag11 caption.
                userFlag21CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag11");
                userFlag21CheckBox.Visible = !string.IsNullOrEmpty(userFlag21CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag12", userFlag22CheckBox);
                userFlag22CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag12");
                userFlag22CheckBox.Visible = !string.IsNullOrEmpty(userFlag22CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag13", userFlag23CheckBox);
                userFlag23CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag13");
                userFlag23CheckBox.Visible = !string.IsNullOrEmpty(userFlag23CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag14", userFlag24CheckBox);
                userFlag24CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag14");
                userFlag24CheckBox.Visible = !string.IsNullOrEmpty(userFlag24CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag15", userFlag25CheckBox);
                userFlag25CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag15");
                userFlag25CheckBox.Visible = !string.IsNullOrEmpty(userFlag25CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag16", userFlag26CheckBox);
                userFlag26CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag16");
                userFlag26CheckBox.Visible = !string.IsNullOrEmpty(userFlag26CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag17", userFlag27CheckBox);
                userFlag27CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag17");
                userFlag27CheckBox.Visible = !string.IsNullOrEmpty(userFlag27CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag18", userFlag28CheckBox);
                userFlag28CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag18");
                userFlag28CheckBox.Visible = !string.IsNullOrEmpty(userFlag28CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag19", userFlag29CheckBox);
                userFlag29CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag19");
                userFlag29CheckBox.Visible = !string.IsNullOrEmpty(userFlag29CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag20", userFlag30CheckBox);
                userFlag30CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag20");
                userFlag30CheckBox.Visible = !string.IsNullOrEmpty(userFlag30CheckBox.Text);

                // Value controls 21 to 30 hold UserCustValue11 to UserCustValue20, still ten above
                // the field number. For example, UserValue27Number shows UserCustValue17 under the
                // UserValue17 caption.
                UI.BindObjectToControl(contract, "UserCustValue11", UserValue21Number);
                UserValue21Number.Label = contractCustomName.GetFieldAsString("UserValue11");
                UserValue21Number.Visible = !string.IsNullOrEmpty(UserValue21Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue12", UserValue22Number);
                UserValue22Number.Label = contractCustomName.GetFieldAsString("UserValue12");
                UserValue22Number.Visible = !string.IsNullOrEmpty(UserValue22Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue13", UserValue23Number);
                UserValue23Number.Label = contractCustomName.GetFieldAsString("UserValue13");
                UserValue23Number.Visible = !string.IsNullOrEmpty(UserValue23Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue14", UserValue24Number);
                UserValue24Number.Label = contractCustomName.GetFieldAsString("UserValue14");
                UserValue24Number.Visible = !string.IsNullOrEmpty(UserValue24Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue15", UserValue25Number);
                UserValue25Number.Label = contractCustomName.GetFieldAsString("UserValue15");
                UserValue25Number.Visible = !string.IsNullOrEmpty(UserValue25Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue16", UserValue26Number);
                UserValue26Number.Label = contractCustomName.GetFieldAsString("UserValue16");
                UserValue26Number.Visible = !string.IsNullOrEmpty(UserValue26Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue17", UserValue27Number);
                UserValue27Number.Label = contractCustomName.GetFieldAsString("UserValue17");
                UserValue27Number.Visible = !string.IsNullOrEmpty(UserValue27Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue18", UserValue28Number);
                UserValue28Number.Label = contractCustomName.GetFieldAsString("UserValue18");
                UserValue28Number.Visible = !string.IsNullOrEmpty(UserValue28Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue19", UserValue29Number);
                UserValue29Number.Label = contractCustomName.GetFieldAsString("UserValue19");
                UserValue29Number.Visible = !string.IsNullOrEmpty(UserValue29Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue20", UserValue30Number);
                UserValue30Number.Label = contractCustomName.GetFieldAsString("UserValue20");
                UserValue30Number.Visible = !string.IsNullOrEmpty(UserValue30Number.Label);

                // Date controls 21 to 30 hold UserCustDate11 to UserCustDate20, with the same
                // offset and the same rule for empty captions.
                UI.BindObjectToControl(contract, "UserCustDate11", UserDate21Date);
                UserDate21Date.Label = contractCustomName.GetFieldAsString("UserDate11");
                UserDate21Date.Visible = !string.IsNullOrEmpty(UserDate21Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate12", UserDate22Date);
                UserDate22Date.Label = contractCustomName.GetFieldAsString("UserDate12");
                UserDate22Date.Visible = !string.IsNullOrEmpty(UserDate22Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate13", UserDate23Date);
                UserDate23Date.Label = contractCustomName.GetFieldAsString("UserDate13");
                UserDate23Date.Visible = !string.IsNullOrEmpty(UserDate23Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate14", UserDate24Date);
                UserDate24Date.Label = contractCustomName.GetFieldAsString("UserDate14");
                UserDate24Date.Visible = !string.IsNullOrEmpty(UserDate24Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate15", UserDate25Date);
                UserDate25Date.Label = contractCustomName.GetFieldAsString("UserDate15");
                UserDate25Date.Visible = !string.IsNullOrEmpty(UserDate25Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate16", UserDate26Date);
                UserDate26Date.Label = contractCustomName.GetFieldAsString("UserDate16");
                UserDate26Date.Visible = !string.IsNullOrEmpty(UserDate26Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate17", UserDate27Date);
                UserDate27Date.Label = contractCustomName.GetFieldAsString("UserDate17");
                UserDate27Date.Visible = !string.IsNullOrEmpty(UserDate27Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate18", UserDate28Date);
                UserDate28Date.Label = contractCustomName.GetFieldAsString("UserDate18");
                UserDate28Date.Visible = !string.IsNullOrEmpty(UserDate28Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate19", UserDate29Date);
                UserDate29Date.Label = contractCustomName.GetFieldAsString("UserDate19");
                UserDate29Date.Visible = !string.IsNullOrEmpty(UserDate29Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate20", UserDate30Date);
                UserDate30Date.Label = contractCustomName.GetFieldAsString("UserDate20");
                UserDate30Date.Visible = !string.IsNullOrEmpty(UserDate30Date.Label);

                // Text controls 21 to 30 hold UserCustField11 to UserCustField20, with captions
                // from the matching UserField11 to UserField20 keys.
                UI.BindObjectToControl(contract, "UserCustField11", UserField21Text);
                UserField21Text.Label = contractCustomName.GetFieldAsString("UserField11");
                UserField21Text.Visible = !string.IsNullOrEmpty(UserField21Text.Label);
                UI.BindObjectToControl(contract, "UserCustField12", UserField22Text);
                UserField22Text.Label = contractCustomName.GetFieldAsString("UserField12");
                UserField22Text.Visible = !string.IsNullOrEmpty(UserField22Text.Label);
                UI.BindObjectToControl(contract, "UserCustField13", UserField23Text);
                UserField23Text.Label = contractCustomName.GetFieldAsString("UserField13");
                UserField23Text.Visible = !string.IsNullOrEmpty(UserField23Text.Label);
                UI.BindObjectToControl(contract, "UserCustField14", UserField24Text);
                UserField24Text.Label = contractCustomName.GetFieldAsString("UserField14");
                UserField24Text.Visible = !string.IsNullOrEmpty(UserField24Text.Label);
                UI.BindObjectToControl(contract, "UserCustField15", UserField25Text);
                UserField25Text.Label = contractCustomName.GetFieldAsString("UserField15");
                UserField25Text.Visible = !string.IsNullOrEmpty(UserField25Text.Label);
                UI.BindObjectToControl(contract, "UserCustField16", UserField26Text);
                UserField26Text.Label = contractCustomName.GetFieldAsString("UserField16");
                UserField26Text.Visible = !string.IsNullOrEmpty(UserField26Text.Label);
                UI.BindObjectToControl(contract, "UserCustField17", UserField27Text);
                UserField27Text.Label = contractCustomName.GetFieldAsString("UserField17");
                UserField27Text.Visible = !string.IsNullOrEmpty(UserField27Text.Label);
                UI.BindObjectToControl(contract, "UserCustField18", UserField28Text);
                UserField28Text.Label = contractCustomName.GetFieldAsString("UserField18");
                UserField28Text.Visible = !string.IsNullOrEmpty(UserField28Text.Label);
                UI.BindObjectToControl(contract, "UserCustField19", UserField29Text);
                UserField29Text.Label = contractCustomName.GetFieldAsString("UserField19");
                UserField29Text.Visible = !string.IsNullOrEmpty(UserField29Text.Label);
                UI.BindObjectToControl(contract, "UserCustField20", UserField30Text);
                UserField30Text.Label = contractCustomName.GetFieldAsString("UserField20");
                UserField30Text.Visible = !string.IsNullOrEmpty(UserField30Text.Label);


                // In this third custom block, flag controls 31 to 40 map to UserCustFlag21 to
                // UserCustFlag30.
                UI.BindObjectToControl(contract, "UserCustFlag21", UserFlag31CheckBox);
                // The flag controls in this block are named with a capital U, unlike the
                // lower-case userFlag boxes above. For example, UserFlag35CheckBox holds
                // UserCustFlag25 under the UserFlag25 caption.
                UserFlag31CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag21");
                UserFlag31CheckBox.Visible = !string.IsNullOrEmpty(UserFlag31CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag22", UserFlag32CheckBox);
                UserFlag32CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag22");
                UserFlag32CheckBox.Visible = !string.IsNullOrEmpty(UserFlag32CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag23", UserFlag33CheckBox);
                UserFlag33CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag23");
                UserFlag33CheckBox.Visible = !string.IsNullOrEmpty(UserFlag33CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag24", UserFlag34CheckBox);
                UserFlag34CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag24");
                UserFlag34CheckBox.Visible = !string.IsNullOrEmpty(UserFlag34CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag25", UserFlag35CheckBox);
                UserFlag35CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag25");
                UserFlag35CheckBox.Visible = !string.IsNullOrEmpty(UserFlag35CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag26", UserFlag36CheckBox);
                UserFlag36CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag26");
                UserFlag36CheckBox.Visible = !string.IsNullOrEmpty(UserFlag36CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag27", UserFlag37CheckBox);
                UserFlag37CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag27");
                UserFlag37CheckBox.Visible = !string.IsNullOrEmpty(UserFlag37CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag28", UserFlag38CheckBox);
                UserFlag38CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag28");
                UserFlag38CheckBox.Visible = !string.IsNullOrEmpty(UserFlag38CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag29", UserFlag39CheckBox);
                UserFlag39CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag29");
                UserFlag39CheckBox.Visible = !string.IsNullOrEmpty(UserFlag39CheckBox.Text);
                UI.BindObjectToControl(contract, "UserCustFlag30", UserFlag40CheckBox);
                UserFlag40CheckBox.Text = contractCustomName.GetFieldAsString("UserFlag30");
                UserFlag40CheckBox.Visible = !string.IsNullOrEmpty(UserFlag40CheckBox.Text);

                // Value controls 31 to 40 hold UserCustValue21 to UserCustValue30, ten above the
                // field number as in the blocks before.
                UI.BindObjectToControl(contract, "UserCustValue21", UserValue31Number);
                UserValue31Number.Label = contractCustomName.GetFieldAsString("UserValue21");
                UserValue31Number.Visible = !string.IsNullOrEmpty(UserValue31Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue22", UserValue32Number);
                UserValue32Number.Label = contractCustomName.GetFieldAsString("UserValue22");
                UserValue32Number.Visible = !string.IsNullOrEmpty(UserValue32Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue23", UserValue33Number);
                UserValue33Number.Label = contractCustomName.GetFieldAsString("UserValue23");
                UserValue33Number.Visible = !string.IsNullOrEmpty(UserValue33Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue24", UserValue34Number);
                UserValue34Number.Label = contractCustomName.GetFieldAsString("UserValue24");
                UserValue34Number.Visible = !string.IsNullOrEmpty(UserValue34Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue25", UserValue35Number);
                UserValue35Number.Label = contractCustomName.GetFieldAsString("UserValue25");
                UserValue35Number.Visible = !string.IsNullOrEmpty(UserValue35Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue26", UserValue36Number);
                UserValue36Number.Label = contractCustomName.GetFieldAsString("UserValue26");
                UserValue36Number.Visible = !string.IsNullOrEmpty(UserValue36Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue27", UserValue37Number);
                UserValue37Number.Label = contractCustomName.GetFieldAsString("UserValue27");
                UserValue37Number.Visible = !string.IsNullOrEmpty(UserValue37Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue28", UserValue38Number);
                UserValue38Number.Label = contractCustomName.GetFieldAsString("UserValue28");
                UserValue38Number.Visible = !string.IsNullOrEmpty(UserValue38Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue29", UserValue39Number);
                UserValue39Number.Label = contractCustomName.GetFieldAsString("UserValue29");
                UserValue39Number.Visible = !string.IsNullOrEmpty(UserValue39Number.Label);
                UI.BindObjectToControl(contract, "UserCustValue30", UserValue40Number);
                UserValue40Number.Label = contractCustomName.GetFieldAsString("UserValue30");
                UserValue40Number.Visible = !string.IsNullOrEmpty(UserValue40Number.Label);

                // Date controls 31 to 40 hold UserCustDate21 to UserCustDate30, captioned by
                // UserDate21 to UserDate30.
                UI.BindObjectToControl(contract, "UserCustDate21", UserDate31Date);
                UserDate31Date.Label = contractCustomName.GetFieldAsString("UserDate21");
                UserDate31Date.Visible = !string.IsNullOrEmpty(UserDate31Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate22", UserDate32Date);
                UserDate32Date.Label = contractCustomName.GetFieldAsString("UserDate22");
                UserDate32Date.Visible = !string.IsNullOrEmpty(UserDate32Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate23", UserDate33Date);
                UserDate33Date.Label = contractCustomName.GetFieldAsString("UserDate23");
                UserDate33Date.Visible = !string.IsNullOrEmpty(UserDate33Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate24", UserDate34Date);
                UserDate34Date.Label = contractCustomName.GetFieldAsString("UserDate24");
                UserDate34Date.Visible = !string.IsNullOrEmpty(UserDate34Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate25", UserDate35Date);
                UserDate35Date.Label = contractCustomName.GetFieldAsString("UserDate25");
                UserDate35Date.Visible = !string.IsNullOrEmpty(UserDate35Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate26", UserDate36Date);
                UserDate36Date.Label = contractCustomName.GetFieldAsString("UserDate26");
                UserDate36Date.Visible = !string.IsNullOrEmpty(UserDate36Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate27", UserDate37Date);
                UserDate37Date.Label = contractCustomName.GetFieldAsString("UserDate27");
                UserDate37Date.Visible = !string.IsNullOrEmpty(UserDate37Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate28", UserDate38Date);
                UserDate38Date.Label = contractCustomName.GetFieldAsString("UserDate28");
                UserDate38Date.Visible = !string.IsNullOrEmpty(UserDate38Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate29", UserDate39Date);
                UserDate39Date.Label = contractCustomName.GetFieldAsString("UserDate29");
                UserDate39Date.Visible = !string.IsNullOrEmpty(UserDate39Date.Label);
                UI.BindObjectToControl(contract, "UserCustDate30", UserDate40Date);
                UserDate40Date.Label = contractCustomName.GetFieldAsString("UserDate30");
                UserDate40Date.Visible = !string.IsNullOrEmpty(UserDate40Date.Label);

                // The text controls of the third block are named UserField31TextControl to
                // UserField40TextControl and hold UserCustField21 to UserCustField30.
                UI.BindObjectToControl(contract, "UserCustField21", UserField31TextControl);
                UserField31TextControl.Label = contractCustomName.GetFieldAsString("UserField21");
                UserField31TextControl.Visible = !string.IsNullOrEmpty(UserField31TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField22", UserField32TextControl);
                UserField32TextControl.Label = contractCustomName.GetFieldAsString("UserField22");
                UserField32TextControl.Visible = !string.IsNullOrEmpty(UserField32TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField23", UserField33TextControl);
                UserField33TextControl.Label = contractCustomName.GetFieldAsString("UserField23");
                UserField33TextControl.Visible = !string.IsNullOrEmpty(UserField33TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField24", UserField34TextControl);
                UserField34TextControl.Label = contractCustomName.GetFieldAsString("UserField24");
                UserField34TextControl.Visible = !string.IsNullOrEmpty(UserField34TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField25", UserField35TextControl);
                UserField35TextControl.Label = contractCustomName.GetFieldAsString("UserField25");
                UserField35TextControl.Visible = !string.IsNullOrEmpty(UserField35TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField26", UserField36TextControl);
                UserField36TextControl.Label = contractCustomName.GetFieldAsString("UserField26");
                UserField36TextControl.Visible = !string.IsNullOrEmpty(UserField36TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField27", UserField37TextControl);
                UserField37TextControl.Label = contractCustomName.GetFieldAsString("UserField27");
                UserField37TextControl.Visible = !string.IsNullOrEmpty(UserField37TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField28", UserField38TextControl);
                UserField38TextControl.Label = contractCustomName.GetFieldAsString("UserField28");
                UserField38TextControl.Visible = !string.IsNullOrEmpty(UserField38TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField29", UserField39TextControl);
                UserField39TextControl.Label = contractCustomName.GetFieldAsString("UserField29");
                UserField39TextControl.Visible = !string.IsNullOrEmpty(UserField39TextControl.Label);
                UI.BindObjectToControl(contract, "UserCustField30", UserField40TextControl);
                UserField40TextControl.Label = contractCustomName.GetFieldAsString("UserField30");
                UserField40TextControl.Visible = !string.IsNullOrEmpty(UserField40TextControl.Label);

                // The overlap checks run only after both proposed date pairs have been written to
                // the contract and bound. Running them earlier would compare the old dates
                // instead.
                SetExistingContractDates();
                // The finish page shows the proposed dates until the first page's dates change.
                FinishNewStartDateControl.Value = contract.GetFieldAsDateTime("ContractStartDate").Value;
                // The Value reads cannot meet a null, because ContractStartDate and StartDate were
                // set above on both branches. Worked case: an old end of 31 March gives a new
                // start of 1 April. SetExistingContractDates then finds ContractEndDate blank and
                // shows the day before the start, 31 March, as the existing end, so the dates are
                // in order and the warning starts hidden. After that call the two existing-date
                // fields hold the blanked values, and Save replaces them only when the
                // end-contract box is ticked.
                FinishNewEarliestPayrollDateControl.Value = contract.GetFieldAsDateTime("StartDate").Value;
                // This is checked against the new proposed contract dates set above.
                CheckContractOverlap();
                // This is checked against the new proposed payroll dates, so it must stay after
                // the StartDate and EndDate writes.
                CheckPayrollOverlap();


                // The shore leave checkbox is bound only when leave is allowed and shore leave is
                // enabled globally. Otherwise UseShoreLeave is not editable here, but it still
                // drives the accrual reset above.
                if (Helper.AllowLeave() && Setting.Global.GetFieldAsBool("EnableShoreLeave"))
                {
                    // ShoreLeaveCheckBox_CheckedChanged shows or hides the shore leave label and
                    // number control to match the box. Save reads Checked even when this block is
                    // skipped, so a hidden, unbound box that is unticked makes Save write "1.0000"
                    // to ShoreLeaveAccrual.
                    ShoreLeaveCheckBox.Visible = true; 
                    UI.BindObjectToControl(contract, "UseShoreLeave", ShoreLeaveCheckBox);
                }

                // Without permission to view agencies, the agency lookup button is hidden. The
                // agency name shown earlier is left in place.
                if (!Security.CanViewAgencies)
                {
                    // The button's click is the only shown route to EditAgency. EditAgency is also
                    // where the currency combo is locked or unlocked by the agency's MultiCurr
                    // flag, so without the button that rule is not applied in this wizard.
                    AgencyTextControl.ShowButton = false;
                }

                // The NI controls are toggled after NIAdmin has been filled in and the currency
                // has been bound.
                ToggleNIControls();
                // SetPageTextLabel removes each of pages 4 to 6 whose name in contractCustomName
                // is blank, then numbers the pages that remain. For example, with only Custom02Tab
                // named, the wizard has five pages, that custom page reads "(4/5)" and the finish
                // page reads "(5/5)".
                SetPageTextLabel();

                // The colours are applied last, after all the visibility changes above.
                Setting.Global.ChangeColours(this);
            }
            finally
            {
                // In the finally block the form is marked initialized and the busy indicator is
                // cleared even if loading throws part way. Handlers that test isInitialized can
                // therefore run against a partly bound form.
                isInitialized = true;
                // This pairs with the ShowBusy(true) at the top of the try. With no catch block,
                // any exception still passes on to the caller once these two lines have run.
                UI.ShowBusy(false);
            }
        }
    }
}
