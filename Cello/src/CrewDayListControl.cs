/*
 * Creates 31 day labels once and recolours them each time UpdateSchedule is called for a month.
 * Each schedule row's date range is clipped to that month and every day in it is counted. A day's
 * first booking takes the row's colour, and a second or later booking turns it red. A day is added
 * to ConflictedDates when its count reaches two. An agency ID or contractor ID of 0 is passed to
 * ScheduleList as -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// One row of day cells for a month, coloured by the crew member's (or agency's) schedule;
    /// days booked twice are listed in ConflictedDates.
    /// </summary>
    public class CrewDayListControl : UserControl
    {
        private int agencyID;
        private bool cabin;
        /// <summary>
        /// There is one label for each possible day. Labels past the month's last day are hidden.
        /// </summary>
        private Label[] dayLabels = new Label[31];

        public CrewDayListControl() : this(0, 0, false)
        {
        }

        public CrewDayListControl(int contractorID, int agencyID, bool cabin)
        {
            _ContractorID = contractorID;
            this.agencyID = agencyID;
            this.cabin = cabin;
            for (int i = 0; i < dayLabels.Length; i++)
            {
                dayLabels[i] = new Label { BorderStyle = BorderStyle.FixedSingle, Size = new Size(50, 24), Location = new Point(i * 52, 0), TextAlign = ContentAlignment.MiddleCenter };
                Controls.Add(dayLabels[i]);
            }
            Height = 26;
        }

        public int _ContractorID { get; private set; }

        public List<DateTime> ConflictedDates { get; private set; } = new List<DateTime>();

        public void UpdateSchedule(DateTime monthYear)
        {
            DateTime first = new DateTime(monthYear.Year, monthYear.Month, 1);
            int days = DateTime.DaysInMonth(first.Year, first.Month);
            int[] bookings = new int[31];
            // The list is replaced rather than cleared, so a list a caller took earlier is left
            // unchanged.
            ConflictedDates = new List<DateTime>();
            for (int i = 0; i < dayLabels.Length; i++)
            {
                dayLabels[i].Visible = i < days;
                dayLabels[i].Text = (i + 1).ToString();
                dayLabels[i].BackColor = SystemColors.Window;
            }
            using (ScheduleList schedule = new ScheduleList(agencyID == 0 ? -1 : agencyID, _ContractorID == 0 ? -1 : _ContractorID, cabin, agencyID != 0))
            {
                for (int row = 0; row < schedule.Count; row++)
                {
                    DateTime start = schedule.GetFieldAsDateTime(row, "StartDate").Value.Date;
                    DateTime end = schedule.GetFieldAsDateTime(row, "EndDate").Value.Date;
                    // For example, a booking from 28 March to 5 April, shown for April, starts at
                    // 1 April and stops after 5 April. A booking that ends before the month never
                    // enters the loop.
                    for (DateTime day = start < first ? first : start; day <= end && day.Month == first.Month && day.Year == first.Year; day = day.AddDays(1))
                    {
                        // The date is added only when the count rises to exactly two, so a triple
                        // booking is listed once.
                        if (++bookings[day.Day - 1] == 2) ConflictedDates.Add(day);
                        dayLabels[day.Day - 1].BackColor = bookings[day.Day - 1] > 1 ? Color.Red : Color.FromArgb(schedule.GetFieldAsInt(row, "Colour"));
                    }
                }
            }
        }
    }
}
