/*
 * Holds the shown month as the first day of that month. The buttons step it back or forward one
 * month through the CurrentMonth setter, which updates the label and raises MonthChanged.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Month picker for the agency calendar: previous and next buttons around the month name.
    /// </summary>
    public class MonthControl : UserControl
    {
        private Button previousButton;
        private Button nextButton;
        private Label monthLabel;
        /// <summary>
        /// Starts at the first day of today's month.
        /// </summary>
        private DateTime currentMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public event EventHandler MonthChanged;

        public MonthControl()
        {
            previousButton = new Button { Text = "<", Dock = DockStyle.Left, Width = 30, Name = "previousButton" };
            nextButton = new Button { Text = ">", Dock = DockStyle.Right, Width = 30, Name = "nextButton" };
            monthLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Name = "monthLabel" };
            previousButton.Click += (s, e) => CurrentMonth = currentMonth.AddMonths(-1);
            nextButton.Click += (s, e) => CurrentMonth = currentMonth.AddMonths(1);
            // The Fill label is added before the docked buttons so that it is laid out last and
            // takes the space between them.
            Controls.Add(monthLabel);
            Controls.Add(previousButton);
            Controls.Add(nextButton);
            Height = 28;
            ShowMonth();
        }

        public DateTime CurrentMonth
        {
            get { return currentMonth; }
            set
            {
                // The day and time of value are dropped, so any two values in the same month give
                // the same stored date.
                currentMonth = new DateTime(value.Year, value.Month, 1);
                ShowMonth();
                // Fires on every set, even when the month is unchanged, but not for the month the
                // constructor first shows.
                MonthChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowMonth()
        {
            // Shows the current culture's full month name followed by the four-digit year.
            monthLabel.Text = currentMonth.ToString("MMMM yyyy");
        }
    }
}
