/*
 * Shows an agency's contractor calendar, with a coloured banner above it naming contractors whose
 * schedules conflict. Initialize records the agency, builds a hidden day-list control for
 * MonthYear and sets up the calendar. It enables the View button only when the control is not
 * opened from the scheduler, then fills the banner. CheckForConflicts reads the conflict rows from
 * a stored procedure and lists each contractor once, together with the first overlapping day that
 * GetFirstConflict finds. MonthYear always holds the first day of a month and is rebuilt when the
 * hidden month and year controls change size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cello;
using Cello.StandardControls;

namespace Cello
{
	public class AgencyCalendarControl : UserControl
	{
        /// <summary>
        /// ToString returns Text, so a list control that holds these items displays their Text.
        /// </summary>
        public class ComboboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }
            public object Rank { get; set; }
            public override string ToString()
            {
                return Text;
            }
        }
        /// <summary>
        /// Set by Initialize and later passed to the schedule form that the View button opens.
        /// </summary>
        private int _AgencyID = 0;
        /// <summary>
        /// Created in Initialize rather than in the designer, so HasAgencyConflict and
        /// ToggleCalendars need Initialize to have run first.
        /// </summary>
        private CrewDayListControl AgencyDayListControl1;
        private System.ComponentModel.IContainer components;
        private YearControl yearControl1;
        private MonthControl monthControl1;
        private ContractorCalenderControl contractorCalenderControl1;
        private Cello.StandardControls.ButtonControl ViewButton;
        private System.Windows.Forms.RichTextBox ScheduleConflictTextBox;
        public bool HasAgencyConflict
        {
            get { return AgencyDayListControl1.ConflictedDates.Count > 0; }
        }
        public bool HasContractorConflict
        {
            get { return false; }
        }

        /// <summary>
        /// Holds the first day of the current month, taken when the control is constructed. For
        /// example, any day in March gives 1 March of that year.
        /// </summary>
        public DateTime MonthYear = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        public AgencyCalendarControl()
        {
            InitializeComponent();
        }
        public void Initialize(int AgencyID, bool OpenedFromScheduler)
        {
            _AgencyID = AgencyID;
            // Starts hidden and loaded for MonthYear. It is added to Controls below, so the base
            // Dispose disposes it along with the other child controls.
            AgencyDayListControl1 = new CrewDayListControl(0, AgencyID,false);
            AgencyDayListControl1.Name = "newcrewDayListCon";
            this.AgencyDayListControl1.AutoScroll = true;
            this.AgencyDayListControl1.AutoSize = false;
            this.AgencyDayListControl1.MaximumSize = new System.Drawing.Size(975, 315);
            this.AgencyDayListControl1.UpdateSchedule(MonthYear);
            this.AgencyDayListControl1.Visible = false;

            contractorCalenderControl1.Initialize(0, AgencyID, DateTime.Now,false,false);


            ViewButton.Enabled = !OpenedFromScheduler;


            this.Controls.Add(this.AgencyDayListControl1);
            this.VerticalScroll.Enabled = true;
            this.VerticalScroll.Visible = true;

            CheckForConflicts();
        }
        private void CheckForConflicts()
        {
            using (DataObject DataObject = new DataObject())
            {
                // Records each contractor already written to the banner. When a contractor has
                // several conflicting rows, only the first row produces a line.
                List<int> ContractorConflictList = new List<int>();
                string ListOfIDs = "";
                // The heading uses the plural contractor name from the global settings, in lower
                // case.
                ScheduleConflictTextBox.Text = string.Format("The following {0} have a schedule conflict in the next 6 months:", Setting.Global.ContractorNamePlural.ToLower());
                DataObject.AddParameter("@ListofIDs", ListOfIDs);
                DataObject.Open("ContractorCalendar_GetConflicts");
                // With no rows returned, the banner is hidden.
                if (DataObject.Count > 0)
                {
                    ScheduleConflictTextBox.Visible = true;
                    for (int i = 0; i < DataObject.Count; i++)
                    {
                        if (!ContractorConflictList.Contains(DataObject.GetFieldAsInt(i, "ContractorID")))
                        {
                            // Each date column is cast directly, so a database null in any of the
                            // four columns throws an InvalidCastException.
                            DateTime FirstStart = (DateTime)DataObject.GetField(i, "FirstStartDate");
                            DateTime SecondStart = (DateTime)DataObject.GetField(i, "SecondStartDate");
                            DateTime FirstEnd = (DateTime)DataObject.GetField(i, "FirstEndDate");
                            DateTime SecondEnd = (DateTime)DataObject.GetField(i, "SecondEndDate");

                            using (Contractor contractor = new Contractor(DataObject.GetFieldAsInt(i, "ContractorID")))
                            {
                                // Each contractor adds one line of the form "Forenames Surname -
                                // dd/MM/yyyy".
                                ScheduleConflictTextBox.Text = ScheduleConflictTextBox.Text+"\r\n" + contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname") + " - ";
                                DateTime FirstConflict = GetFirstConflict(FirstStart, FirstEnd, SecondStart, SecondEnd);
                               ScheduleConflictTextBox.Text = ScheduleConflictTextBox.Text+FirstConflict.ToString("dd/MM/yyyy");
                               ContractorConflictList.Add(contractor.ID);
                            }


                        }
                    }
                }
                else
                {
                    ScheduleConflictTextBox.Visible = false;
                }

            }



        }

        /// <summary>
        /// Steps one day at a time from the start of the earlier-starting range, stopping before
        /// that range's end, and returns the day whose date equals the later range's start.
        /// Example: ranges 1–10 March and 5–8 March start the loop on 1 March and return 5 March.
        /// Equal starts take the else branch and return the second start at once. If the later
        /// range starts on or after the earlier range's end, the loop finishes and DateTime.Now is
        /// returned.
        /// </summary>
        private DateTime GetFirstConflict(DateTime firststart,DateTime firstend, DateTime secondstart, DateTime secondend)
        {
            if (firststart < secondstart)
            {
                for (DateTime firstd = firststart; firstd < firstend; firstd=firstd.AddDays(1))
                {
                    if (secondstart.Date==firstd.Date)
                    {
                        return firstd;
                    }
                }
                return System.DateTime.Now;
            }
            else
            {
                for (DateTime secondd = secondstart; secondd < secondend; secondd=secondd.AddDays(1))
                {
                    if (firststart.Date == secondd.Date)
                    {
                        return secondd;
                    }
                }
                return System.DateTime.Now;
            }
        }

        public void UpdateSchedules(bool Calendar)
        {
        }

        public void ShowDetails(string AllDetails)
        {
        }

        public void HideDetails()
        {
        }


        private void AgencyCalendarControl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            ContractorScheduleDisplayForm AgencyForm = new ContractorScheduleDisplayForm(_AgencyID);
            AgencyForm.ShowDialog();
        }

        /// <summary>
        /// The button's text is the only record of which view is showing. The designer sets it to
        /// "View Crew", so the first call takes the else branch.
        /// </summary>
        private void ToggleCalendars()
        {
            if (ViewButton.Text == "Expand")
            {
                UpdateSchedules(true);
                contractorCalenderControl1.Visible = true;
                contractorCalenderControl1.LoadAppointments();
                contractorCalenderControl1.BringToFront();
                AgencyDayListControl1.Visible = false;
                ViewButton.Text = "Collapse";
            }
            else
            {
                contractorCalenderControl1.Visible = false;
                contractorCalenderControl1.SendToBack();
                AgencyDayListControl1.Visible = true;
                AgencyDayListControl1.UpdateSchedule(MonthYear);
                ViewButton.Text = "Expand";
                this.Validate();
            }
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateSchedules(true);
                // Rebuilds the banner text from scratch, because CheckForConflicts resets its
                // heading.
                CheckForConflicts();
            }
            catch { }
        }
        private void monthControl1_SizeChanged(object sender, EventArgs e)
        {
            // The designer width is 157, so MonthYear changes only when the control grows beyond
            // that. The month is replaced and the year is kept; for example, 1 March combined with
            // a current month of July gives 1 July.
            if (monthControl1.Width > 157)
            {
                MonthYear = new DateTime(MonthYear.Year, monthControl1.CurrentMonth.Month, 1);
                UpdateSchedules(false);
            }
        }
        private void yearControl1_SizeChanged(object sender, EventArgs e)
        {
            if (yearControl1.Width > 157)
            {
                // Replaces the year and keeps the month, the mirror image of the month handler.
                MonthYear = new DateTime(yearControl1.CurrentYear.Year, MonthYear.Month, 1);
                UpdateSchedules(false);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ContractorScheduleDisplayForm AgencyForm = new ContractorScheduleDisplayForm(_AgencyID);
            AgencyForm.ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ViewButton = new Cello.StandardControls.ButtonControl();
            this.ScheduleConflictTextBox = new System.Windows.Forms.RichTextBox();
            this.monthControl1 = new MonthControl();
            this.yearControl1 = new YearControl();
            this.contractorCalenderControl1 = new ContractorCalenderControl();
            this.SuspendLayout();
            // 
            // ViewButton
            // 
            this.ViewButton.Location = new System.Drawing.Point(566, 429);
            this.ViewButton.Name = "ViewButton";
            this.ViewButton.Size = new System.Drawing.Size(81, 23);
            this.ViewButton.TabIndex = 32;
            this.ViewButton.Text = "View Crew";
            this.ViewButton.UseVisualStyleBackColor = true;
            this.ViewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // ScheduleConflictTextBox
            // 
            this.ScheduleConflictTextBox.BackColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.ScheduleConflictTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ScheduleConflictTextBox.Location = new System.Drawing.Point(218, 3);
            this.ScheduleConflictTextBox.Name = "ScheduleConflictTextBox";
            this.ScheduleConflictTextBox.Size = new System.Drawing.Size(752, 74);
            this.ScheduleConflictTextBox.TabIndex = 33;
            this.ScheduleConflictTextBox.Text = "";
            // 
            // monthControl1
            // 
            this.monthControl1.CurrentMonth = new System.DateTime(2016, 9, 13, 16, 32, 46, 278);
            this.monthControl1.Location = new System.Drawing.Point(7, 52);
            this.monthControl1.Name = "monthControl1";
            this.monthControl1.Size = new System.Drawing.Size(157, 25);
            this.monthControl1.TabIndex = 1;
            this.monthControl1.Visible = false;
            this.monthControl1.SizeChanged += new System.EventHandler(this.monthControl1_SizeChanged);
            // 
            // yearControl1
            // 
            this.yearControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.yearControl1.AutoSize = true;
            this.yearControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.yearControl1.CurrentYear = new System.DateTime(2016, 9, 13, 0, 0, 0, 0);
            this.yearControl1.Location = new System.Drawing.Point(7, 21);
            this.yearControl1.Name = "yearControl1";
            this.yearControl1.Size = new System.Drawing.Size(157, 27);
            this.yearControl1.TabIndex = 0;
            this.yearControl1.Visible = false;
            this.yearControl1.SizeChanged += new System.EventHandler(this.yearControl1_SizeChanged);
            // 
            // contractorCalenderControl1
            // 
            this.contractorCalenderControl1.Location = new System.Drawing.Point(3, 3);
            this.contractorCalenderControl1.Name = "contractorCalenderControl1";
            this.contractorCalenderControl1.Size = new System.Drawing.Size(978, 452);
            this.contractorCalenderControl1.TabIndex = 31;
            // 
            // AgencyCalendarControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.ScheduleConflictTextBox);
            this.Controls.Add(this.ViewButton);
            this.Controls.Add(this.monthControl1);
            this.Controls.Add(this.yearControl1);
            this.Controls.Add(this.contractorCalenderControl1);
            this.MinimumSize = new System.Drawing.Size(0, 330);
            this.Name = "AgencyCalendarControl";
            this.Size = new System.Drawing.Size(987, 480);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
