/*
 * Shows a stack of crew-day rows, one per contractor, all for the same month. AddCrewControl
 * builds each row, places it by its index below a hidden template row from the designer, and
 * stores the month so that the parameterless UpdateSchedules can redraw every row later. Reading
 * ContractorIDs or HasConflict rebuilds the shared ConflictList from the rows.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Cello
{
    public class ScheduleListControl : System.Windows.Forms.UserControl
    {
        public ScheduleListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A reused buffer: each read of ContractorIDs clears and refills it, so a list a caller
        /// got earlier changes too.
        /// </summary>
        List<int> contractorIDs = new List<int>();
        public List<int> ContractorIDs
        {
            get
            {
                // This also rebuilds ConflictList with an entry for every row, even rows with no
                // conflicted dates; two rows with the same _ContractorID make Dictionary.Add
                // throw.
                contractorIDs.Clear();
                ConflictList.Clear();
                foreach (CrewDayListControl item in CrewDayListItems)
                {
                    contractorIDs.Add(item._ContractorID);
                    ConflictList.Add(item._ContractorID, item.ConflictedDates);
                }
                return contractorIDs;
            }
        }

        public bool HasConflict
        {
            get
            {
                bool conflict = false;
                // Unlike ContractorIDs, this leaves only rows with at least one conflicted date in
                // ConflictList.
                ConflictList.Clear();
                foreach (CrewDayListControl item in CrewDayListItems)
                {
                    if (item.ConflictedDates.Count > 0)
                    {
                        ConflictList.Add(item._ContractorID, item.ConflictedDates);
                        conflict = true;
                    }
                }
                return conflict;
            }
        }
        
        public void AddCrewControl(int ContractorID, int Count, DateTime MonthYear,bool Cabin)
        {
            HorizontalScroll.Enabled = true;
            HorizontalScroll.Visible = true;

            _MonthYear = MonthYear;
            CrewDayListControl cc = new CrewDayListControl(ContractorID, 0,Cabin);

            int x = cc.Location.X + this.AutoScrollPosition.X;
            // AutoScrollPosition is negative once scrolled, so adding it turns the unscrolled
            // position into current client coordinates; for example, template Y -1, Count 2 and no
            // scroll give y = 99.
            int y = (crewDayListControl1.Location.Y) + (Count * 50) + this.AutoScrollPosition.Y;
            cc.Location = new System.Drawing.Point(x, y);
            cc.Name = "newcrewDayListCon";
            cc.Size = crewDayListControl1.Size;
            cc.Width = 1716;
            cc.UpdateSchedule(MonthYear);
            CrewDayListItems.Add(cc);
            this.Controls.Add(cc);

            // Only the second through fourth rows make the control taller, by one 50-pixel row
            // each.
            if (Count > 1 && Count < 5)
            {
                this.Height += 50;
            }
        }

        public List<CrewDayListControl> CrewDayListItems = new List<CrewDayListControl>();

        DateTime _MonthYear;
        /// <summary>
        /// Before any call that sets _MonthYear, this redraws with default(DateTime).
        /// </summary>
        public void UpdateSchedules()
        {   
            UpdateSchedules(_MonthYear);
        }
        public void UpdateSchedules(DateTime MonthYear)
        {
            _MonthYear = MonthYear;
            foreach (CrewDayListControl cc in CrewDayListItems)
            {
                cc.UpdateSchedule(_MonthYear);
            }
        }

        /// <summary>
        /// Keyed by contractor ID; its contents depend on whether ContractorIDs or HasConflict was
        /// read last.
        /// </summary>
        public Dictionary<int, List<DateTime>> ConflictList = new Dictionary<int, List<DateTime>>();

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CrewDayListControl crewDayListControl1;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crewDayListControl1 = new Cello.CrewDayListControl();
            this.SuspendLayout();
            // 
            // crewDayListControl1
            // 
            this.crewDayListControl1.AutoSize = true;
            this.crewDayListControl1.Location = new System.Drawing.Point(3, -1);
            this.crewDayListControl1.Name = "crewDayListControl1";
            this.crewDayListControl1.Size = new System.Drawing.Size(1716, 35);
            this.crewDayListControl1.TabIndex = 0;
            this.crewDayListControl1.Visible = false;
            // 
            // ScheduleListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.crewDayListControl1);
            this.Name = "ScheduleListControl";
            this.Size = new System.Drawing.Size(1722, 37);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
