/*
 * Shows a contractor's or agency's bookings as a month calendar beside a list of the bookings that
 * cover the selected day. Initialize stores the IDs, sets the start date and builds the
 * ScheduleList. LoadAppointments then re-reads it and sets TodaysSchedule and Colour from today's
 * booking. It also refills the day list and raises ControlUpdated. Changing the calendar date only
 * refilters rows already loaded; double-clicking the list opens a booking form when editable, then
 * reloads everything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// A contractor's (or agency's) schedule: a calendar with the bookings of the chosen day.
    /// </summary>
    public class ContractorCalenderControl : UserControl
    {
        public delegate void Updated(object sender);
        public event Updated ControlUpdated;

        private int contractorID;
        private int agencyID;
        private bool editable;
        private ScheduleList schedule;
        private MonthCalendar calendar;
        private ListBox bookingsListBox;

        public ContractorCalenderControl()
        {
            calendar = new MonthCalendar { Dock = DockStyle.Left, MaxSelectionCount = 1, Name = "calendar" };
            bookingsListBox = new ListBox { Dock = DockStyle.Fill, Name = "bookingsListBox" };
            calendar.DateChanged += (s, e) => ShowDay();
            bookingsListBox.DoubleClick += bookingsListBox_DoubleClick;
            Controls.Add(bookingsListBox);
            Controls.Add(calendar);
        }

        public string TodaysSchedule { get; private set; } = "";

        public Color Colour { get; private set; } = SystemColors.Control;

        public void Initialize(int contractorID, int agencyID, DateTime startDate, bool editable, bool showCrew)
        {
            this.contractorID = contractorID;
            this.agencyID = agencyID;
            this.editable = editable;
            calendar.SetDate(startDate);
            // An ID of 0 is passed on as -1, and the last argument is true only when an agency is
            // given: contractorID 12 with agencyID 0 gives ScheduleList(-1, 12, showCrew, false).
            schedule = new ScheduleList(agencyID == 0 ? -1 : agencyID, contractorID == 0 ? -1 : contractorID, showCrew, agencyID != 0);
            LoadAppointments();
        }

        public void LoadAppointments()
        {
            // Called before Initialize, this does nothing.
            if (schedule == null) return;
            schedule.Refresh();
            TodaysSchedule = "";
            Colour = SystemColors.Control;
            // When several bookings cover today, the last such row wins for both the text and the
            // colour; the Colour column is read as a packed ARGB int.
            for (int row = 0; row < schedule.Count; row++)
            {
                if (IsOn(row, DateTime.Today))
                {
                    TodaysSchedule = schedule.GetFieldAsString(row, "Details");
                    Colour = Color.FromArgb(schedule.GetFieldAsInt(row, "Colour"));
                }
            }
            ShowDay();
            ControlUpdated?.Invoke(this);
        }

        /// <summary>
        /// Each booking is saved by its own form, so there is nothing left to write here.
        /// </summary>
        public void Save()
        {
        }

        private bool IsOn(int row, DateTime day)
        {
            // Both ends are compared as dates, so a booking from the 3rd to the 5th covers each of
            // the 3rd, 4th and 5th; it expects both dates to be present, since .Value is read.
            return schedule.GetFieldAsDateTime(row, "StartDate").Value.Date <= day && schedule.GetFieldAsDateTime(row, "EndDate").Value.Date >= day;
        }

        private void ShowDay()
        {
            // Clearing first means a day with no bookings, or a call before Initialize, leaves an
            // empty list.
            bookingsListBox.Items.Clear();
            if (schedule == null) return;
            for (int row = 0; row < schedule.Count; row++)
            {
                if (IsOn(row, calendar.SelectionStart.Date))
                {
                    bookingsListBox.Items.Add(new ComboboxItem { Text = schedule.GetFieldAsString(row, "Details"), Value = schedule.GetFieldAsInt(row, "ID") });
                }
            }
        }

        private void bookingsListBox_DoubleClick(object sender, EventArgs e)
        {
            if (!editable) return;
            // With no booking selected, the double-click opens a new booking on the chosen day
            // instead of an existing one.
            int scheduleID = bookingsListBox.SelectedItem == null ? -1 : Convert.ToInt32(((ComboboxItem)bookingsListBox.SelectedItem).Value);
            DateTime day = calendar.SelectionStart.Date;
            using (AppointmentEditForm form = scheduleID == -1 ? new AppointmentEditForm(-1, contractorID, agencyID, day, day, false) : new AppointmentEditForm(scheduleID, false))
            {
                form.ShowDialog();
            }
            // Reloads whatever the form returned, which also refreshes TodaysSchedule and Colour
            // and raises ControlUpdated.
            LoadAppointments();
        }
    }
}
