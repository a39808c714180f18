namespace Cello {
    using System;

    public enum ClickType {
        Nothing,
        AddUB,
        DeleteUB,
        Contractor
    }

    public class ContractorScheduleBar : System.Windows.Forms.UserControl {
        private class RectangleItem {
            public int Width { get; set; }
            public int Height { get; set; }
            public System.Drawing.Color Colour { get; set; }
            public System.Drawing.Point Location { get; set; }
        }

        private int clickLocation = 0;
        private int standardWidth = 0;

        private int days = 0;
        private ScheduleList _CalList;

        public int StandardWidth {
            get { return standardWidth; }
            set { standardWidth = value; }
        }

        public System.DateTime Date { get; set; } = System.DateTime.Now;
        public System.Collections.Generic.List<int> ContractorIDs { get; set; } = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<int> ContractIDs { get; set; } = new System.Collections.Generic.List<int>();

        private System.Collections.Generic.List<RectangleItem> rectangles = new System.Collections.Generic.List<RectangleItem>();

        public CISMessageList CISMessages = new CISMessageList();

        private int _AgencyID = -1;

        public ContractorScheduleBar() {
            InitializeComponent();
        }

        System.Collections.Generic.List<System.Windows.Forms.Panel> dayList = new System.Collections.Generic.List<System.Windows.Forms.Panel>();

        public void GetHolidays() {
            RefreshHolidays();
        }

        public void GetHolidays(System.Collections.Generic.List<int> IDs) {
            ContractorIDs = IDs;
            RefreshHolidays();
        }

        public void GetHolidays(int AgencyID, System.Collections.Generic.List<int> IDs, System.DateTime startOfMonth, ref ScheduleList CalList) {
            _AgencyID = AgencyID;
            _CalList = CalList;

            ContractorIDs = IDs;
            Date = startOfMonth;
            RefreshHolidays();
        }

        private void RefreshHolidays() {
            this.Height = (ContractorIDs.Count + 1) * 20;

            days = System.DateTime.DaysInMonth(Date.Year, Date.Month);
            System.DateTime endOfMonth = new System.DateTime(Date.Year, Date.Month, days);

            if(days == 28) {
                BackgroundImage = global::Cello.Properties.Resources._28;
            } else if(days == 29) {
                BackgroundImage = global::Cello.Properties.Resources._29;
            } else if(days == 30) {
                BackgroundImage = global::Cello.Properties.Resources._30;
            } else if(days == 31) {
                BackgroundImage = global::Cello.Properties.Resources._31;
            }

            foreach(System.Windows.Forms.Control control in this.Controls) {
                control.Dispose();
            }

            this.Controls.Clear();
            dayList.Clear();
            rectangles.Clear();
            Invalidate();

            RectangleItem rect;

            foreach(dynamic r in _CalList.Items) {
                if(r.StartDate < Date) { r.StartDate = Date; }
                if(r.EndDate > endOfMonth) { r.EndDate = endOfMonth; }

                rect = new RectangleItem() {
                    Height = 19,
                    Width = (int)((25 * ((1 + r.EndDate.Day) - r.StartDate.Day)) - 1),
                    Colour = System.Drawing.Color.FromArgb(r.Colour),
                    Location = new System.Drawing.Point(25 * (r.StartDate.Day - 1), 20 * ContractorIDs.IndexOf(r.ContractorID))
                };

                rectangles.Add(rect);
            }

            Refresh();
        }

        private void OpenTotals(int Y) {
            int ID = (int)(Y / 20);

            if(ID < 0) { return; }
            if(ID >= ContractorIDs.Count) { return; }
            int ContractorId = ContractorIDs[(int)(ID)];

            using(ContractorHolidaySummaryForm SF = new ContractorHolidaySummaryForm(ContractIDs[ContractorIDs.IndexOf(ContractorId)], Date)) {
                SF.ShowDialog();
            }
        }

        private void UpdateContractor() {
            this.Width += 1;
            this.Width -= 1;
        }

        private void OpenContractor(int Y) {
            int id = (int)(Y / 20);

            if(id < 0) { return; }

            if(id < ContractorIDs.Count) {
                int ContractorId = ContractorIDs[(int)(id)];

                if(!Security.CanViewContractors) {
                    return;
                }

                bool HasLock = Lock.DoesLockExistForItemWithMessage(Lock.LockTypes.Contractor, ContractorId);
                Lock CurrentContractorLock = null;

                try {
                    CurrentContractorLock = new Lock(Lock.LockTypes.Contractor, Security.User.GetFieldAsInt("ID"), ContractorId, System.DateTime.Now);

                    using(ContractorDetailForm CF = new ContractorDetailForm(ContractorId, HasLock, Date)) {
                        if(CF.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            GetHolidays(_AgencyID, ContractorIDs, Date, ref _CalList);

                            UpdateContractor();
                        }
                    }
                } catch(System.Exception ex) {
                    Log.AddException(ex);
                } finally {
                    if(CurrentContractorLock != null) {
                        CurrentContractorLock.Remove();
                        CurrentContractorLock.Dispose();
                    }
                }
            } else {
                int id2 = _AgencyID;

                if(!Security.CanViewAgencies) {
                    return;
                }

                bool haslock = Lock.DoesLockExistForItemWithMessage(Lock.LockTypes.Agency, id2);

                Lock agencylock = null;

                try {
                    agencylock = new Lock(Lock.LockTypes.Agency, Security.User.GetFieldAsInt("ID"), id2, System.DateTime.Now);

                    using(AgencyDetailForm AF = new AgencyDetailForm(id2, haslock, true)) {
                        if(AF.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            GetHolidays(_AgencyID, ContractorIDs, Date, ref _CalList);
                            UpdateContractor();
                        }
                    }
                } catch(System.Exception ex) {
                    Log.AddException(ex);
                } finally {
                    if(agencylock != null) {
                        agencylock.Remove();
                        agencylock.Dispose();
                    }
                }
            }
        }

        #region Events

        private void ContractorScheduleBar_Click(object sender, System.EventArgs e) {
            System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;

            switch(this.clickLocation) {
                case (int)ClickType.Nothing:
                    if(this.PointToClient(p).X < (25 * days)) {
                        OpenContractor(this.PointToClient(p).Y);
                    } else {
                        OpenTotals(this.PointToClient(p).Y);
                    }

                    break;

                default:
                    if(this.clickLocation < (25 * days)) {
                        OpenContractor(this.PointToClient(p).Y);
                    } else {
                        OpenTotals(this.PointToClient(p).Y);
                    }

                    break;
            }

            clickLocation = 0;
        }

        private void DrawSchedule(System.Windows.Forms.PaintEventArgs e) {
            System.Drawing.Pen borderPen = null;
            System.Drawing.Brush rectBrush = null;

            try {
                foreach(RectangleItem item in rectangles)
                {
                    borderPen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
                    borderPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    rectBrush = new System.Drawing.SolidBrush(item.Colour);

                    System.Drawing.Rectangle r = new System.Drawing.Rectangle(item.Location.X, item.Location.Y, item.Width, item.Height);

                    e.Graphics.FillRectangle(rectBrush, r);
                    e.Graphics.DrawLine(borderPen, item.Location.X, item.Location.Y + item.Height, item.Location.X + item.Width, item.Location.Y + item.Height);
                    e.Graphics.DrawLine(borderPen, item.Location.X, item.Location.Y, item.Location.X, item.Location.Y + item.Height);
                    e.Graphics.DrawLine(borderPen, item.Location.X + item.Width, item.Location.Y, item.Location.X + item.Width, item.Location.Y + item.Height);

                    borderPen.Dispose();
                    borderPen = null;
                    rectBrush.Dispose();
                    rectBrush = null;
                }
            } finally {
                if(borderPen != null) {
                    borderPen.Dispose();
                }

                if(rectBrush != null) {
                    rectBrush.Dispose();
                }
            }
        }

        private void ContractorScheduleBar_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e) {
            DrawSchedule(e);
        }

        private void ContractorScheduleBar_Enter(object sender, System.EventArgs e) {
            clickLocation = this.PointToClient(System.Windows.Forms.Control.MousePosition).X;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorScheduleBar));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ContractorScheduleBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Name = "ContractorScheduleBar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(775, 55);
            this.Click += new System.EventHandler(this.ContractorScheduleBar_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ContractorScheduleBar_Paint);
            this.Enter += new System.EventHandler(this.ContractorScheduleBar_Enter);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
