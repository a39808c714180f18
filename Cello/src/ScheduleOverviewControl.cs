/*
 * Draws a year of contractor calendar bookings as coloured bars, three pixels per day and one
 * 20-pixel row per contractor. Initialize loads bookings for a contractor list, clips each to the
 * shown year and stores it as a RectangleItem in unscrolled pixel coordinates. The Paint handler
 * then fills and outlines those bars and draws month dividers, shifting each x by the horizontal
 * scroll value. Prev and Next move the shown year and reload with the stored contractor list.
 */
namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class ScheduleOverviewControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Cello.StandardControls.ButtonControl prevButton;
        private Cello.StandardControls.ButtonControl nextButton;
        private System.Windows.Forms.Label YearLabel;

        /// <summary>
        /// One bar's pixel rectangle and fill colour, in unscrolled control coordinates with
        /// Location as the top-left corner.
        /// </summary>
        private class RectangleItem
        {
            public int Width { get; set; }
            public int Height { get; set; }
            public System.Drawing.Color Colour { get; set; }
            public System.Drawing.Point Location { get; set; }
            public RectangleItem() { }
        }


        private List<RectangleItem> rectangles = new List<RectangleItem>();

        /// <summary>
        /// Both bounds start in the current year and move together only through IncrementYear;
        /// endOfYear is 31 December at midnight.
        /// </summary>
        private System.DateTime startOfYear = new DateTime(DateTime.Now.Year, 1, 1);
        private System.DateTime endOfYear = new DateTime(DateTime.Now.Year, 12, 31);

        /// <summary>
        /// IDs sets the row order, is reused when the year changes, and sets the height of the
        /// month dividers.
        /// </summary>
        List<int> IDs = new List<int>();
        int agencyID = -1;

        public ScheduleOverviewControl()
        {
            InitializeComponent();
            CreateTopLabels();
        }
        /// <summary>
        /// Reloads with the stored contractor list after the year bounds have moved.
        /// </summary>
        private void Initialize()
        {

            Initialize(agencyID, IDs);
        }
        public void Initialize(int AgencyID, List<int> ContractorIDs)
        {
            // The caller's list is stored by reference, so later changes to it affect row order
            // and divider height.
            IDs = ContractorIDs;
            using (DataObject selectData = new DataObject())
            {
                rectangles.Clear();

                // Each ID is followed by a comma, so IDs 4 and 7 give "4,7," and an empty list
                // gives an empty string.
                string contractorIDlist = "";
                foreach (int ID in ContractorIDs)
                {
                    contractorIDlist += ID.ToString() + ",";
                }

                DateTime StartDate = DateTime.Now;
                DateTime FinishDate = DateTime.Now;

                selectData.AddParameter("ContractorIDs", contractorIDlist);
                selectData.Open("ContractorCalendar_GetByContractorIDList");

                for (int i = 0; i < selectData.Count; i++)
                {
                    StartDate = selectData.GetFieldAsDateTime(i, "StartDate").Value;
                    FinishDate = selectData.GetFieldAsDateTime(i, "EndDate").Value;

                    // Keeps any booking that overlaps the shown year; one ending before 1 January
                    // or starting after 31 December is skipped.
                    if (!(FinishDate < startOfYear || StartDate > endOfYear))
                    {

                        // Clipping to the year keeps bars from starting left of zero or running
                        // past December.
                        if (StartDate < startOfYear)
                        {
                            StartDate = startOfYear;
                        }
                        if (FinishDate > endOfYear)
                        {
                            FinishDate = endOfYear;
                        }

                        RectangleItem R = new RectangleItem();
                        R.Height = 19;
                        // Days are counted inclusively at three pixels each, less one pixel as a
                        // gap; 1 to 3 March gives Days 2 and width 3 * 3 - 1 = 8.
                        R.Width = 3 * (1 + (FinishDate - StartDate).Days) - 1;


                        // A ContractorID missing from the list makes IndexOf return -1, which puts
                        // the bar at y 0, inside the month header.
                        R.Colour = selectData.GetFieldAsColor(i, "Colour");
                        // Bars are stacked by the contractor's position in ContractorIDs, 20
                        // pixels per row below the 20-pixel month header. The x offset is the
                        // day count from 1 January, so a booking starting on 1 January begins at 0.
                        R.Location = new Point(3 * (StartDate - startOfYear).Days, 20 + 20 * ContractorIDs.IndexOf(selectData.GetFieldAsInt(i, "ContractorID")));

                        rectangles.Add(R);
                    }
                }
            }

            // Controls sit just below the last row; with three contractors y is (1 + 3) * 20 = 80,
            // and in a 365-day year Next sits at 364 * 3 = 1092.
            prevButton.Location = new Point(prevButton.Location.X, (1 + ContractorIDs.Count) * 20);
            nextButton.Location = new Point((endOfYear - startOfYear).Days * 3, (1 + ContractorIDs.Count) * 20);
            YearLabel.Location = new Point(YearLabel.Location.X, (1 + ContractorIDs.Count) * 20);
            YearLabel.Text = startOfYear.Year.ToString();
            // Refresh repaints at once so DrawSchedule uses the rebuilt rectangles.
            this.Refresh();
        }

        /// <summary>
        /// Month labels start at x 25 and are each daysInMonth * 3 wide; they are built only once,
        /// so February's width comes from the year current at construction.
        /// </summary>
        void CreateTopLabels()
        {
            int col = 25;
            int daysInMonth = 0;

            for (int i = 1; i < 13; i++)
            {
                daysInMonth = DateTime.DaysInMonth(startOfYear.Year, i);
                // Year 2000 only supplies the month for the "MMM" name; the width comes from
                // startOfYear's year.
                DateTime dt = new DateTime(2000, i, 1);
                Label l = new Label();
                l.Text = dt.ToString("MMM");
                l.Location = new Point(col, 0);
                l.Height = 20;
                l.Width = daysInMonth * 3;
                this.Controls.Add(l);

                col += daysInMonth * 3;



            }


        }
        /// <summary>
        /// Bars get bottom, left and right edges but no top edge, and scroll is subtracted because
        /// bars are stored unscrolled.
        /// </summary>
        private void DrawSchedule(PaintEventArgs e)
        {
            int col = 0;
            int horizontalScroll = this.HorizontalScroll.Value;

            e.Graphics.Clear(SystemColors.Control);
            {

                Pen pen = null;
                Brush brush = null;
                try
                {

                    pen = new Pen(Color.Gray, 1);
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    foreach (RectangleItem R in rectangles)
                    {
                        // A new brush is made for every bar and is disposed once the bar is filled.
                        brush = new SolidBrush(R.Colour);
                        Rectangle rect = new Rectangle(R.Location.X - horizontalScroll, R.Location.Y, R.Width, R.Height);
                        e.Graphics.FillRectangle(brush, rect);
                        brush.Dispose();
                        e.Graphics.DrawLine(pen, R.Location.X - horizontalScroll, R.Location.Y + R.Height, R.Location.X + R.Width - horizontalScroll, R.Location.Y + R.Height);
                        e.Graphics.DrawLine(pen, R.Location.X - horizontalScroll, R.Location.Y, R.Location.X - horizontalScroll, R.Location.Y + R.Height);
                        e.Graphics.DrawLine(pen, R.Location.X + R.Width - horizontalScroll, R.Location.Y, R.Location.X + R.Width - horizontalScroll, R.Location.Y + R.Height);

                    }


                    for (int i = 1; i < 13; i++)
                    {

                        // Each divider runs from the top through the header row and every
                        // contractor row.
                        e.Graphics.DrawLine(pen, col - horizontalScroll, 0, col - horizontalScroll, (1 + IDs.Count) * 20);
                        col += DateTime.DaysInMonth(startOfYear.Year, i) * 3;



                    }
                }
                finally
                {
                    // Only the pen is disposed here because each brush is disposed in the loop
                    // right after its bar is filled.
                    if (pen != null) pen.Dispose();

                }
            }
        }

        private void ScheduleOverviewControl_Paint(object sender, PaintEventArgs e)
        {
            DrawSchedule(e);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            IncrementYear(1);
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            IncrementYear(-1);
        }

        /// <summary>
        /// Both bounds move by the same number of years before the bookings are reloaded for the
        /// new range.
        /// </summary>
        private void IncrementYear(int increment)
        {
            startOfYear = startOfYear.AddYears(increment);
            endOfYear = endOfYear.AddYears(increment);

            Initialize();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here are overwritten by Initialize once the contractor count is known.
        /// </summary>
        private void InitializeComponent()
        {
            this.prevButton = new Cello.StandardControls.ButtonControl();
            this.nextButton = new Cello.StandardControls.ButtonControl();
            this.YearLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(3, 362);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 23);
            this.prevButton.TabIndex = 0;
            this.prevButton.Text = "Prev";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(890, 362);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // YearLabel
            // 
            this.YearLabel.AutoSize = true;
            this.YearLabel.Location = new System.Drawing.Point(470, 362);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(31, 13);
            this.YearLabel.TabIndex = 2;
            this.YearLabel.Text = "2018";
            // 
            // ScheduleOverviewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.YearLabel);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.prevButton);
            this.Name = "ScheduleOverviewControl";
            this.Size = new System.Drawing.Size(968, 388);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScheduleOverviewControl_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
