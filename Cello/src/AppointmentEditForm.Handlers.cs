/*
 * Handles the buttons, date validation and layout of the appointment edit form, and writes the
 * form's values into a Schedule record. The entry picked in DescriptionCombo is looked up in
 * TypeList. The flags on that ScheduleItem drive both AdjustForm, which shows or hides the
 * matching controls, and Save, which stores either the control's value or a blank or zero for each
 * optional field. Date validation refreshes the leave balance label and recomputes the day count.
 * The document buttons create or load a Qualification and keep its ID in QualificationID, which
 * Save later writes into the schedule record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlTypes;

namespace Cello
{
    public partial class AppointmentEditForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// The dialog closes with OK only when Save succeeds; on failure the form stays open so the
        /// user can correct the input.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (Save())
                DialogResult = DialogResult.OK;
        }

        private bool Save()
        {
            // Validation messages are shown first, then HasErrors is checked, so nothing is
            // written while any control is invalid.
            ShowValidateMessagesIfAny();

            if (HasErrors)
                return false;

            // get info from type list so it can be set in queue
            ScheduleItem ai = TypeList.Where(i => i.ID == DescriptionCombo.SelectedItem.Value).First();

            // The Schedule is loaded or created for _ID, filled field by field, and disposed by
            // the using block after Save.
            using (Schedule currentitem = new Schedule(_ID))
            {
                currentitem.SetFieldValue("ContractorID", _ContractorID);
                currentitem.SetFieldValue("AgencyID", _AgencyID);
                currentitem.SetFieldValue("StartDate", (SqlDateTime)this.StartDate.Value);

                // this is a temporary fix until I can alter the reports
                DateTime rndate = this.EndDate.Value;
                // Adding a day and taking off a minute stores the end as the last minute of the
                // chosen day, for example an end value of 10 Mar 00:00 is stored as 10 Mar 23:59.
                rndate = rndate.AddDays(1);
                DateTime endDate = rndate.AddMinutes(-1);
                currentitem.SetFieldValue("EndDate", (SqlDateTime)endDate);

                currentitem.SetFieldValue("ScheduleItemID", this.DescriptionCombo.SelectedItem.Value);
                currentitem.SetFieldValue("Details", this.DetailsText.Text);
                // Optional fields follow the type's flags: a flag that is off stores an empty
                // string or zero, whatever the hidden control still holds.
                currentitem.SetFieldValue("FlightFrom", ai.From ? this.FromText.Text : "");
                currentitem.SetFieldValue("FlightTo", ai.To ? this.ToText.Text : "");
                decimal days;
                // When the type has no editable day count, days are counted inclusively from the
                // dates, so 1 Mar to 3 Mar gives 4 Mar minus 1 Mar = 3. Any time-of-day difference
                // carries into the result as a fraction because TotalDays is used.
                if (!ai.Days)
                {
                    DateTime enddate = this.EndDate.Value;
                    days = (decimal)(enddate.AddDays(1).Subtract(this.StartDate.Value).TotalDays);
                }
                else
                {
                    days = this.DaysText.Value;
                }

                currentitem.SetFieldValue("NumberOfDays", days);
                currentitem.SetFieldValue("ContractID", ai.Contract ? this.ContractCombo.SelectedItem.Value : 0);
                currentitem.SetFieldValue("Location", ai.Location ? LocText.Text : "");
                currentitem.SetFieldValue("OperatorDetails", ai.OperatorDetails ? OperatorDetailsText.Text : "");
                currentitem.SetFieldValue("BookingLocator", ai.BookingLocator ? BookingLocatorText.Text : "");
                currentitem.SetFieldValue("CrewMemberNotes", ai.CrewMemberNotes ? CrewMemberNotesText.Text : "");

                // QualificationID is the ID that AddDoc1Button_Click sets when a document is
                // attached.
                currentitem.SetFieldValue("QualificationID", QualificationID);
                decimal holadj;
                if (ai.LeaveAdjustment)
                    holadj = this.LeaveAdjustmentNumber.Value;
                else
                    holadj = 0;
                currentitem.SetFieldValue("HolidayAdjustment", holadj);
                decimal shuadj;
                if (ai.ShoreAdjustment)
                    shuadj = this.ShoreAdjustmentNumber.Value;
                else
                    shuadj = 0;
                currentitem.SetFieldValue("ShoreLeaveAdjustment", shuadj);

                currentitem.SetFieldValue("UserField01", UserField01Text.Text);
                currentitem.SetFieldValue("UserField02", UserField02Text.Text);
                currentitem.SetFieldValue("UserField03", UserField03Text.Text);
                currentitem.SetFieldValue("UserField04", UserField04Text.Text);
                currentitem.SetFieldValue("UserField05", UserField05Text.Text);
                currentitem.SetFieldValue("UserField06", UserField06Text.Text);
                currentitem.SetFieldValue("UserField07", UserField07Text.Text);
                currentitem.SetFieldValue("UserField08", UserField08Text.Text);
                currentitem.SetFieldValue("UserField09", UserField09Text.Text);
                currentitem.SetFieldValue("UserField10", UserField10Text.Text);

                currentitem.SetFieldValue("UserDate01", (SqlDateTime)this.UserDate01Date.Value);
                currentitem.SetFieldValue("UserDate02", (SqlDateTime)this.UserDate02Date.Value);
                currentitem.SetFieldValue("UserDate03", (SqlDateTime)this.UserDate03Date.Value);
                currentitem.SetFieldValue("UserDate04", (SqlDateTime)this.UserDate04Date.Value);
                currentitem.SetFieldValue("UserDate05", (SqlDateTime)this.UserDate05Date.Value);
                currentitem.SetFieldValue("UserDate06", (SqlDateTime)this.UserDate06Date.Value);
                currentitem.SetFieldValue("UserDate07", (SqlDateTime)this.UserDate07Date.Value);
                currentitem.SetFieldValue("UserDate08", (SqlDateTime)this.UserDate08Date.Value);
                currentitem.SetFieldValue("UserDate09", (SqlDateTime)this.UserDate09Date.Value);
                currentitem.SetFieldValue("UserDate10", (SqlDateTime)this.UserDate10Date.Value);

                currentitem.SetFieldValue("UserValue01", this.UserValue01Text.Text);
                currentitem.SetFieldValue("UserValue02", this.UserValue02Text.Text);
                currentitem.SetFieldValue("UserValue03", this.UserValue03Text.Text);
                currentitem.SetFieldValue("UserValue04", this.UserValue04Text.Text);
                currentitem.SetFieldValue("UserValue05", this.UserValue05Text.Text);
                currentitem.SetFieldValue("UserValue06", this.UserValue06Text.Text);
                currentitem.SetFieldValue("UserValue07", this.UserValue07Text.Text);
                currentitem.SetFieldValue("UserValue08", this.UserValue08Text.Text);
                currentitem.SetFieldValue("UserValue09", this.UserValue09Text.Text);
                currentitem.SetFieldValue("UserValue10", this.UserValue10Text.Text);

                currentitem.SetFieldValue("UserFlag01", this.CUserFlag01CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag02", this.CUserFlag02CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag03", this.CUserFlag03CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag04", this.CUserFlag04CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag05", this.CUserFlag05CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag06", this.CUserFlag06CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag07", this.CUserFlag07CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag08", this.CUserFlag08CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag09", this.CUserFlag09CheckBox.Checked);
                currentitem.SetFieldValue("UserFlag10", this.CUserFlag10CheckBox.Checked);

                // The store fills this list through the ref parameter of Save.
                StringList errors = new StringList();
                // Any errors from the store are gathered here and shown, and Save returns false when
                // the store refuses the entry. A database error is shown by the log and leaves the
                // list empty.
                if (!currentitem.Save(ref errors))
                {
                    if (errors.Count > 0)
                        UI.ShowErrorDialog(errors.Text);
                    return false;
                }
            }

            return true;
        }

        #region *** Form Adjustment ***

        private void DescriptionCombo_SelectionChangedByTheUser(object sender, EventArgs e)
        {
            AdjustForm();
        }

        private void AdjustForm()
        {
            // An empty combo has no SelectedItem to read, so the layout is left unchanged.
            if (!DescriptionCombo.HasItems)
                return;

            int ID = DescriptionCombo.SelectedItem.Value;

            // no item selected, so nothing to do
            if (!TypeList.Exists(i => i.ID == ID))
                return;

            ScheduleItem ai = TypeList.Where(i => i.ID == ID).First();

            // Each visibility matches the flag that Save uses, so a hidden control's value is
            // never stored.
            LeaveAdjustmentNumber.Visible = ai.LeaveAdjustment;
            ShoreAdjustmentNumber.Visible = ai.ShoreAdjustment;
            FromText.Visible = ai.From;
            ToText.Visible = ai.To;
            OperatorDetailsText.Visible = ai.OperatorDetails;
            BookingLocatorText.Visible = ai.BookingLocator;
            CrewMemberNotesText.Visible = ai.CrewMemberNotes;
            LocText.Visible = ai.Location;
            DaysText.Visible = ai.Days;
            ContractPanel.Visible = ai.Contract;

            // After controls are shown or hidden, the details panel is stretched to fill the space
            // left below its own top edge in FlowLayoutPanel.
            DetailsPanel.Height = FlowLayoutPanel.Height - DetailsPanel.Location.Y;
        }
        #endregion

        private void AppointmentEditForm_Shown(object sender, EventArgs e)
        {

        }

        // on cancel, user may have added the current event
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // A new entry already has a row under _ID, so cancelling deletes that row instead of
            // leaving an empty appointment behind.
            if (New)
            {
                StringList Errors = new StringList();
                ScheduleList.Remove(_ID, ref Errors);
            }

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared by the start and end date controls; the sender says which control is being
        /// checked.
        /// </summary>
        private void StartAndEndDate_ValidateValue(Cello.StandardControls.BaseControl sender, ref bool isValid, ref string errorMessage)
        {

            Cello.StandardControls.DateControl datecontrol = (Cello.StandardControls.DateControl)sender;

            if (!datecontrol.HasDate)
                return;

            // For restricted users, any date earlier than the current moment is rejected before
            // any other check runs.
            if (_Restricted && datecontrol.Value < DateTime.Now)
            {
                isValid = false;
                errorMessage = "Changing items in the past required elevated privileges";
                return;
            }

            // using the startdate control validate rather than binding events as all is good, unless 1 or the other is empty.
            UpdateBalance();

            // The balance is refreshed before this check, so it updates even while the other date
            // is still empty.
            if (!StartDate.HasDate || !EndDate.HasDate)
                return;

            if (StartDate.Value > EndDate.Value)
            {
                isValid = false;
                errorMessage = "The end date must be after the start date";
                return;
            }

            // Whole days are counted inclusively, so a start of 1 Mar and an end of 5 Mar gives 5.
            // Days truncates any fraction.
            DaysText.Value = EndDate.Value.AddDays(1).Subtract(StartDate.Value).Days;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // The end date is set so the range covers the entered number of days inclusively, for
            // example a start of 1 Mar with 5 days gives an end of 5 Mar (1 Mar plus 4).
            // Decimal.ToInt32 drops any fraction.
            EndDate.Value = StartDate.Value.AddDays(Decimal.ToInt32(DaysNumericUpDown.Value) - 1);
        }

        private void UpdateBalance()
        {
            // as contractor might not have been added.
            if (contractor == null || !StartDate.HasDate)
                return;

            // the balance is taken at the beginning of the first day the cr appentarnce starts.
            // so remove a day to check this balance
            DateTime BalanceAt = StartDate.Value.AddDays(-1);
            // The balance is read for the contractor at BalanceAt. For a start of 1 Mar it is
            // taken at the end of the previous day.
            decimal Balance = Schedule.GetBalance(contractor.ID, BalanceAt).GetFieldAsDecimal("Balance");
            BalanceLabel.Text = $"Leave balance as of {BalanceAt.ToString(@"dd MMM yyyy")} = {Balance}";
            // A negative balance is shown in red as a warning, and the check does not block
            // saving.
            BalanceLabel.ForeColor = Balance < 0 ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
        }

        #region *** Document handling ***
        private void ViewDoc1Button_Click(object sender, EventArgs e)
        {
            // -1 means no qualification exists yet, so there is no document to open.
            if (QualificationID == -1)
                return;

            using (Qualification q = new Qualification(QualificationID))
            {
                q.GetDocument(1).ViewDocument();
            }
        }

        private void AddDoc1Button_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            string FileName = "";
            string contentType = "";
            System.IO.MemoryStream FileData;

            // A null stream means no file was uploaded, and nothing changes.
            FileData = Helper.UploadDocument(ref FileName, ref contentType);

            if (FileData == null)
                return;

            // With no qualification yet, a new one is created for this contractor and agency. Its
            // ID is kept right away so ViewDoc1Button_Click and the next Save use it.
            Qualification q = (QualificationID == -1) ? new Qualification(_ContractorID, _AgencyID, -1) : new Qualification(QualificationID);
            QualificationID = q.ID;
            q.AddDocument(1, contentType, FileData);
            // reference to document stored as DocumentName+1
            q.SetFieldValue("DocumentName1", FileName);
            q.Save(ref errors);
            // The label shows the uploaded file name whether or not the qualification save
            // reported errors.
            Document1Text.Text = FileName;
        }
        #endregion

        private void SchedulerButton_Click(object sender, EventArgs e)
        {
            // Saves the appointment but leaves the dialog open, unlike SaveButton_Click.
            Save();
        }

        // just a straight refresh and reselect of the new item
        private void DescriptionCombo_ButtonClicked(object sender, EventArgs e)
        {
            int ss = (int)DescriptionCombo.SelectedItem.Value;
            // A positive agency ID marks an agency logon for the list form.
            bool AgencyLogon = _AgencyID > 0;

            using (ScheduleListForm f = new ScheduleListForm(ss, AgencyLogon))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The combo is reloaded first, because the list form may have added or changed
                    // types, and the row chosen there is then selected.
                    RefreshComboBox();
                    DescriptionCombo.SelectedValue = f.SelectedRowID;
                }

            }

            // The layout is adjusted even when the list form is cancelled, since the selection or
            // the type flags may have changed.
            AdjustForm();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not when called from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
