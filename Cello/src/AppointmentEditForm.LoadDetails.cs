/*
 * Loads one schedule record by the form's _ID and copies its fields into the appointment edit
 * controls, then locks controls for the _Restricted and _Summary modes. The record is read as a
 * dynamic item, so its members are bound at run time. Contractor and agency are set and the combo
 * lists refreshed before the description combo is chosen, and the balance is recalculated last.
 */
using Cello.StandardControls;
using Janus.Windows.GridEX;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BrimeTro;

namespace Cello
{
    public partial class AppointmentEditForm : FormControl
    {
        private void GetAppointmentDetails()
        {
            // The Schedule is disposed when the using block ends, so every field is read inside
            // it.
            using (Schedule myItem = new Schedule(_ID))
            {
                // Zero or several matches leave the form untouched, and because this returns from
                // the whole method, UpdateBalance is skipped as well.
                if (myItem.Items.Count != 1) return;
                dynamic o = myItem.Items[0];

                _ContractorID = o.ContractorID;
                // A contractor object is built only for a positive ID; otherwise contractor keeps
                // whatever it held before.
                if (_ContractorID > 0)
                {
                    contractor = new Contractor(_ContractorID);
                }
                // A null AgencyID keeps the agency already on the form instead of clearing it.
                this._AgencyID = o.AgencyID == null ? _AgencyID : o.AgencyID;
                // Runs after contractor and agency are set and before DescriptionCombo is assigned
                // from TypeList on the next line.
                RefreshComboBox();
                // A ScheduleItemID missing from TypeList selects 0 instead; for example, a stored
                // ID of 7 with no matching entry ends up as 0.
                DescriptionCombo.SelectedValue = TypeList.Exists(i => i.ID == o.ScheduleItemID) ? o.ScheduleItemID : 0;
                // The loaded dates are kept in these fields as well as shown in the pickers below.
                initialStartDate = o.StartDate;
                initialEndDate = o.EndDate;
                StartDate.Value = initialStartDate;
                EndDate.Value = initialEndDate;
                DetailsText.Text = o.Details;
                FromText.Text = o.FlightFrom;
                ToText.Text = o.FlightTo;
                LocText.Text = o.Location == null ? "" : o.Location.ToString();
                DaysText.Text = o.NumberOfDays.ToString();
                // The contract combo is shown only when the record has a contract; when hidden,
                // its selection is left as it was.
                ContractCombo.Visible = o.ContractID != null;
                if (o.ContractID != null) ContractCombo.SelectedValue = o.ContractID;
                OperatorDetailsText.Text = o.OperatorDetails == null ? "" : o.OperatorDetails.ToString();
                BookingLocatorText.Text = o.BookingLocator == null ? "" : o.BookingLocator.ToString();
                CrewMemberNotesText.Text = o.CrewMemberNotes == null ? "" : o.CrewMemberNotes.ToString();
                // -1 stands for no qualification when the record has none.
                QualificationID = o.QualificationID == null ? -1 : o.QualificationID;
                LeaveAdjustmentNumber.Text = o.HolidayAdjustment == null ? "" : o.HolidayAdjustment.ToString();
                ShoreAdjustmentNumber.Text = o.ShoreLeaveAdjustment == null ? "" : o.ShoreLeaveAdjustment.ToString();
                UserField01Text.Text = o.UserField01;
                UserField02Text.Text = o.UserField02;
                UserField03Text.Text = o.UserField03;
                UserField04Text.Text = o.UserField04;
                UserField05Text.Text = o.UserField05;
                UserField06Text.Text = o.UserField06;
                UserField07Text.Text = o.UserField07;
                UserField08Text.Text = o.UserField08;
                UserField09Text.Text = o.UserField09;
                UserField10Text.Text = o.UserField10;
                // Each date picker is assigned only when the record holds a date; a null date
                // leaves the picker's current value in place.
                if (o.UserDate01 != null) UserDate01Date.Value = o.UserDate01;
                if (o.UserDate02 != null) UserDate02Date.Value = o.UserDate02;
                if (o.UserDate03 != null) UserDate03Date.Value = o.UserDate03;
                if (o.UserDate04 != null) UserDate04Date.Value = o.UserDate04;
                if (o.UserDate05 != null) UserDate05Date.Value = o.UserDate05;
                if (o.UserDate06 != null) UserDate06Date.Value = o.UserDate06;
                if (o.UserDate07 != null) UserDate07Date.Value = o.UserDate07;
                if (o.UserDate08 != null) UserDate08Date.Value = o.UserDate08;
                if (o.UserDate09 != null) UserDate09Date.Value = o.UserDate09;
                if (o.UserDate10 != null) UserDate10Date.Value = o.UserDate10;
                UserValue01Text.Text = o.UserValue01;
                UserValue02Text.Text = o.UserValue02;
                UserValue03Text.Text = o.UserValue03;
                UserValue04Text.Text = o.UserValue04;
                UserValue05Text.Text = o.UserValue05;
                UserValue06Text.Text = o.UserValue06;
                UserValue07Text.Text = o.UserValue07;
                UserValue08Text.Text = o.UserValue08;
                UserValue09Text.Text = o.UserValue09;
                UserValue10Text.Text = o.UserValue10;
                CUserFlag01CheckBox.Checked = o.UserFlag01;
                CUserFlag02CheckBox.Checked = o.UserFlag02;
                CUserFlag03CheckBox.Checked = o.UserFlag03;
                CUserFlag04CheckBox.Checked = o.UserFlag04;
                CUserFlag05CheckBox.Checked = o.UserFlag05;
                CUserFlag06CheckBox.Checked = o.UserFlag06;
                CUserFlag07CheckBox.Checked = o.UserFlag07;
                CUserFlag08CheckBox.Checked = o.UserFlag08;
                CUserFlag09CheckBox.Checked = o.UserFlag09;
                CUserFlag10CheckBox.Checked = o.UserFlag10;
                Document1Text.Text = o.DocumentName;
                // In restricted mode, an appointment whose end date is before the current local
                // time cannot have its dates changed or be saved.
                if (_Restricted && o.EndDate < DateTime.Now)
                {
                    StartDate.Enabled = false;
                    EndDate.Enabled = false;
                    SaveButton.Enabled = false;
                }
                // Summary mode is checked independently of the restricted check above, so both may
                // disable the date pickers; it also freezes description, adding and day count, and
                // shows SchedulerButton.
                if (_Summary)
                {
                    StartDate.Enabled = false;
                    EndDate.Enabled = false;
                    DescriptionCombo.Enabled = false;
                    AddButton.Enabled = false;
                    DaysNumericUpDown.Enabled = false;
                    SchedulerButton.Visible = true;

                }
            }
            // Reached only when exactly one item was found, after the Schedule has been disposed.
            UpdateBalance();
        }
    }
}
