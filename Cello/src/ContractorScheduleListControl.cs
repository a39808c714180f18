/*
 * Builds and maintains a scrolling schedule grid. It shows one row per contractor, or one combo
 * box per cabin in cabin mode, and one ContractorScheduleBar per month inside SchedulePanel. Above
 * the bars is a date header in DatePanel, and below them is a row of daily crew counts. Initialize
 * is the entry point: it removes what the previous call built through ClearOrMoveExistingControls,
 * then in contractor mode queries the people, builds the month bars, builds the header and fills
 * the counts, in that order. barList and MonthLabelsList hold one entry per month in date order,
 * so one index finds both a month's bar and its heading. The EnableMinimumSafeManning setting
 * picks the per-day MSM header or the one-label-per-month Old header, and with it how date clicks
 * behave, while scroll handlers and the filter panel keep the layout aligned and feed new filters
 * back into Initialize.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
namespace Cello
{
    /// <summary>
    /// Holds the state of one schedule view across rebuilds. Designer controls last as long as the
    /// control itself. Rows, bars, header labels and highlight lines are created by Initialize and
    /// its helpers and discarded by the next Initialize call.
    /// </summary>
    public class ContractorScheduleListControl : UserControl
    {
        /// <summary>
        /// The item type placed in every combo box this control fills, including the hidden
        /// ContractorComboBox that collects the rows before labels or cabin boxes are made from it.
        /// </summary>
        public class ComboboxRankedItem
        {
            public string Text { get; set; }
            /// <summary>
            /// Holds the contract ID in contractor mode, with -1 marking a row with no contract,
            /// and the cabin ID in cabin mode. Code elsewhere unboxes it with an int cast, so it
            /// must hold a boxed int.
            /// </summary>
            public object Value { get; set; }
            /// <summary>
            /// In contractor mode this is the rank text from the query; CreateContractors casts it
            /// to string, so it must be a string or null. In cabin mode it holds the "Maximum Crew:
            /// " text.
            /// </summary>
            public object Rank { get; set; }
            /// <summary>
            /// Returning Text lets a ComboBox show the item without a DisplayMember being set.
            /// </summary>
            public override string ToString() { return Text; }
        }

        //Global variables:
        public int count { get { return Count; } set { Count = value; } }

        //Private variables:
        private List<ComboBox> ComboBoxs = new List<ComboBox>();
        /// <summary>
        /// One label per contractor row, followed by the trailing "Total Crew" label.
        /// ClearOrMoveExistingControls walks this list to take the rows off the control before the
        /// list is emptied.
        /// </summary>
        private List<Label> ContractorLabels = new List<Label>();
        /// <summary>
        /// One month heading per bar, at the same index as barList. After the first month, each new
        /// heading is placed from the last heading already in this list, so headings must be added
        /// in date order.
        /// </summary>
        private List<Label> MonthLabelsList = new List<Label>();
        /// <summary>
        /// In the Old header this holds one label per month, and the next one is placed flush
        /// against the last. In the MSM header it holds one label per day across all months.
        /// </summary>
        private List<Label> DateLabelsList = new List<Label>();
        /// <summary>
        /// In the Old header this holds one count label per month, whose text is the whole month.
        /// In the MSM header it holds one label per day. RefreshMSMCountLabels creates labels when
        /// this list is empty and only updates text otherwise.
        /// </summary>
        private List<Label> CountLabelsList = new List<Label>();
        /// <summary>
        /// MSM header only: one panel per month, each holding that month's daily count labels in
        /// day order, so a label can be reached by its day index.
        /// </summary>
        private List<FlowLayoutPanel> CrewCountLayoutPanels = new List<FlowLayoutPanel>();
        /// <summary>
        /// MSM header only: one panel per month holding the day labels. The next month's panel is
        /// placed against the last entry in this list.
        /// </summary>
        private List<FlowLayoutPanel> DateLayoutPanels = new List<FlowLayoutPanel>();
        /// <summary>
        /// Month bars in date order. The first bar also gives the vertical position of every count
        /// row, and TodayButton_Click picks a bar by its month index.
        /// </summary>
        private List<ContractorScheduleBar> barList = new List<ContractorScheduleBar>();
        /// <summary>
        /// The MSM day label currently shown in the highlight colour, or null. Its colour is put
        /// back when another day is clicked.
        /// </summary>
        private Label selectedLabel = null;
        /// <summary>
        /// Maps a row label to the two bars drawn along its top and bottom edges. An entry here is
        /// what marks a row as highlighted for clean-up.
        /// </summary>
        private Dictionary<Label, List<GroupBox>> horizontalHighlightLines = new Dictionary<Label, List<GroupBox>>();
        /// <summary>
        /// Used by the Old header. It holds at most one entry: the date highlight label with its
        /// left and right vertical lines.
        /// </summary>
        private Dictionary<Label, List<GroupBox>> verticalOldHighlightLines = new Dictionary<Label, List<GroupBox>>();
        /// <summary>
        /// Used by the MSM header. It holds vertical lines in left and right pairs.
        /// </summary>
        private List<GroupBox> verticalMSMHighlightLines = new List<GroupBox>();
        /// <summary>
        /// The department rows bound to departmentComboBox. It stays open after construction
        /// because the combo box reads from its DataTable.
        /// </summary>
        private DataObject departments = new DataObject();
        /// <summary>
        /// The highlight colour for rows, days and lines. NewContractorLabel_Click compares a
        /// label's colour with it to tell whether the row is currently highlighted.
        /// </summary>
        private Color defaultColour = Setting.Global.GetFieldAsColor("DefaultColour");
        /// <summary>
        /// Months shown before _MonthYear. A negative setting is raised to 0 by Math.Max.
        /// </summary>
        private int Past = Math.Max(0, Setting.Global.GetFieldAsInt("CalendarPastMonths"));
        /// <summary>
        /// Future counts the current month as well, so it is always one more than the setting. With
        /// CalendarFutureMonths at 2, the range runs to the end of the month two ahead, giving
        /// Future = 3.
        /// </summary>
        private int Future = 1 + Math.Max(0, Setting.Global.GetFieldAsInt("CalendarFutureMonths"));
        /// <summary>
        /// Rows laid out so far. Each new row label, cabin box or total line gets its y position as
        /// 20 pixels times this value below the row origin. ClearOrMoveExistingControls resets it
        /// to 0.
        /// </summary>
        private int Count;
        /// <summary>
        /// Vertical scroll value saved by the control's Scroll handler. The date header is
        /// positioned from it, and it is put back when a bar takes focus.
        /// </summary>
        private int ScrollPos;
        /// <summary>
        /// The calendar year shown when the range is 36 months or more. FilterButton_Click sets it
        /// from the year picker.
        /// </summary>
        private int year = DateTime.Now.Year;
        /// <summary>
        /// Kept so the shorter Initialize overloads and the filter can rebuild with the same
        /// agency.
        /// </summary>
        private int _AgencyID;
        /// <summary>
        /// Sent to the contractor and crew count queries. FilterButton_Click replaces it from the
        /// department picker.
        /// </summary>
        private int _DepartmentID;
        /// <summary>
        /// Read again from the settings on every Initialize. It selects the MSM or Old header and
        /// how date clicks behave.
        /// </summary>
        bool minimumSafeManning = true;
       /// <summary>
       /// Midnight on the first day of the current month. Month loops step from or through this
       /// value with AddMonths, and the current month is found by comparing with ==, so it must
       /// stay on day 1 at midnight for that match to happen.
       /// </summary>
       private DateTime _MonthYear = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
        /// <summary>
        /// True for cabin mode, where each row is a cabin combo box rather than a contractor label.
        /// </summary>
        bool IsCabin;
        /// <summary>
        /// Person IDs already shown as rows. CreateContractors uses it to skip repeat rows, and it
        /// is passed to the bars, the overview and the panel height.
        /// </summary>
        List<int> ContractorIDs;
        List<int> ContractIDs;
        List<int> CabinIDs;
        /// <summary>
        /// The background a row label had before its first highlight, so toggling the highlight off
        /// can restore the grey used for rows with no contract.
        /// </summary>
        Dictionary<Label, Color> labelColour = new Dictionary<Label, Color>();

        //Designer controls:
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hidden template. Its Items collect the rows before labels or cabin boxes are made, its X
        /// gives the row column, and its Size is copied to cabin boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox ContractorComboBox;
        /// <summary>
        /// Hidden; only its Size is used, copied onto each row label and the total line.
        /// </summary>
        private System.Windows.Forms.Label RankLabel;
        /// <summary>
        /// Hidden; its Y is the origin that row positions count from, and its Height sets the
        /// height of the month headings.
        /// </summary>
        private System.Windows.Forms.Label ContractorLabel;
        /// <summary>
        /// The scrolling area that holds the month bars, count rows, vertical highlight lines and
        /// DatePanel.
        /// </summary>
        private System.Windows.Forms.Panel SchedulePanel;
        private Cello.StandardControls.ButtonControl TodayButton;
        private System.Windows.Forms.ComboBox departmentComboBox;
        /// <summary>
        /// The date header inside SchedulePanel. The header builders only run when it is empty, and
        /// RepositionDates moves it as the control scrolls.
        /// </summary>
        private System.Windows.Forms.Panel DatePanel;
        /// <summary>
        /// Holds the Today and Filters buttons. It is moved with the header and brought in front of
        /// highlight bars.
        /// </summary>
        private System.Windows.Forms.Panel coverSidePanel;
        private System.Windows.Forms.Panel FilterPanel;
        private System.Windows.Forms.TextBox ForenamesTextBox;
        private System.Windows.Forms.Label DepartmentLabel;
        private System.Windows.Forms.Label FutureLabel;
        private System.Windows.Forms.Label PastLabel;
        private System.Windows.Forms.Label SurnameLabel;
        private System.Windows.Forms.Label ForenamesLabel;
        private System.Windows.Forms.TextBox SurnameTextBox;
        private System.Windows.Forms.NumericUpDown PastUpDown;
        private System.Windows.Forms.NumericUpDown FutureUpDown;
        private Cello.StandardControls.ButtonControl ShowFiltersButton;
        private Cello.StandardControls.ButtonControl FilterButton;
        /// <summary>
        /// The year picker. It is shown, and read by FilterButton_Click, only when the range is 36
        /// months or more.
        /// </summary>
        private System.Windows.Forms.ComboBox RangeComboBox;
        private System.Windows.Forms.Label RangeLabel;
        private System.Windows.Forms.CheckBox unscheduledCheckBox;
        private Cello.FastDateControl endFastDate;
        private Cello.FastDateControl startFastDate;
        private Cello.StandardControls.ButtonControl CancelButton;
        /// <summary>
        /// A separate horizontal scroll strip. Its scroll range comes from where scrollmarker is
        /// placed, and scrolling it drives SchedulePanel.
        /// </summary>
        private System.Windows.Forms.Panel scrollPanel;
        private System.Windows.Forms.Label scrollmarker;
        /// <summary>
        /// The year overview. TogglePanels shows it in place of the schedule and scroll strip.
        /// </summary>
        private Cello.ScheduleOverviewControl scheduleOverviewControl1;
        private System.Windows.Forms.CheckBox yearOverviewCheckBox;
        private Cello.StandardControls.ButtonControl screenShotButton;

        //Main:
        public ContractorScheduleListControl()
        {
            // Must run first: it creates every designer control that the lines below use.
            InitializeComponent();
            departments = new DataObject();
            // The stored query's rows must have Name and ID columns, because the binding below
            // uses them.
            departments.Open("Department_ListWithActiveCrew");
            // Bound to the table itself: Mono's SelectedValue does not follow a "table.column" member of a data set.
            departmentComboBox.DataSource = departments.DataTable;
            departmentComboBox.DisplayMember = "Name";
            departmentComboBox.ValueMember = "ID";
            // Setting Value raises PastUpDown_ValueChanged when the value differs, which re-reads
            // Past and refreshes the year picker. The designer's Maximum is 72, and NumericUpDown
            // throws when a value above it is set, so the setting must stay within 0 to 72.
            this.PastUpDown.Value = Past;
            // The up-down shows the setting's own value; FutureUpDown_ValueChanged adds the 1
            // back.
            this.FutureUpDown.Value = Future - 1;
            // Both pickers start on today, so the unscheduled window spans 0 days until the user
            // changes it.
            this.startFastDate.Value = DateTime.Now;
            this.endFastDate.Value = DateTime.Now;
        }

        /// <summary>
        /// Rebuilds with the stored agency, month, mode and department. The filter button uses it
        /// after changing the department and range.
        /// </summary>
        public void Initialize()
        {
            Initialize(_AgencyID, _MonthYear, IsCabin, _DepartmentID);
        }

        /// <summary>
        /// Rebuilds with the stored agency, month and mode but a new department.
        /// </summary>
        public void Initialize(int DepartmentID)
        {
            Initialize(_AgencyID, _MonthYear, IsCabin, DepartmentID);
        }

        public void Initialize(int AgencyID, DateTime MonthYear, bool Cabin, int DepartmentID)
        {
            // Read on each call, so a changed setting takes effect at the next rebuild.
            minimumSafeManning = Setting.Global.GetFieldAsBool("EnableMinimumSafeManning");
            // The department handler is detached while the selection is set from code and attached
            // again at the end of the method, so filling the list here does not fire a selection
            // event partway through the rebuild.
            departmentComboBox.SelectedIndexChanged -= departmentComboBox_SelectedIndexChanged;
            // Every control built by an earlier Initialize is removed before the lists are
            // rebuilt. Without this, bars and labels from the last range would stay on screen and
            // remain in the lists.
            ClearOrMoveExistingControls();
            _AgencyID = AgencyID;
            _DepartmentID = DepartmentID;
            // SelectedValue is set only once the bound list has rows.
            if (departmentComboBox.Items.Count > 0)
            {
                // Setting SelectedValue here does not fire the department handler, because it was
                // detached above.
                departmentComboBox.SelectedValue = DepartmentID;
            }
            _MonthYear = MonthYear;
            IsCabin = Cabin;
            // In contractor mode the steps must run in this order: CreateContractors builds
            // barList, the date labels are placed from barList positions, and the counts are
            // placed under barList[0].
            if (!Cabin)
            {
                // The ID lists are recreated on every Initialize, so results from the last filter
                // do not carry over. CreateContractors uses ContractorIDs to skip duplicates.
                ContractorIDs = new List<int>();
                ContractIDs = new List<int>();
                CreateContractors();
                CreateDateLabels(minimumSafeManning);
                RefreshCountLabels(minimumSafeManning);
                RepositionDates(true);
                // The overview gets the same person IDs as the rows. Agency rows are not among
                // them, because CreateContractors records no IDs for them.
                scheduleOverviewControl1.Initialize(AgencyID, ContractorIDs);
                // Applies the year overview checkbox, so a rebuild keeps whichever view was
                // showing.
                TogglePanels();
            }
            else
            {
                CabinIDs = new List<int>();
                // Each cabin from the list is added to the template list and gets its own box.
                // Because a non-zero ID is passed, CreateCabin does not fill that box, which
                // leaves the copying to the loop below.
                foreach (ComboboxRankedItem cabin in Cello.Cabin.GetComboboxList(_AgencyID))
                {
                    ContractorComboBox.Items.Add(cabin);
                    CreateCabin((int)cabin.Value);
                    CabinIDs.Add((int)cabin.Value);
                }
                // Each cabin combo box starts on its own cabin, so box i selects item i. This
                // relies on the box list and the item list being in the same order.
                int i = 0;
                foreach (ComboBox combo in ComboBoxs)
                {
                    foreach (ComboboxRankedItem item in ContractorComboBox.Items)
                    {
                        combo.Items.Add(item);
                    }
                    // DropDownList lets the user pick only from the items, with no typed text.
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Each box was created in the same order as the items were added, so box i
                    // gets item i as its starting selection.
                    combo.SelectedIndex = i;
                    i++;
                }
            }
            // The control's own horizontal scroll bar is hidden; sideways movement goes through
            // scrollPanel instead.
            this.HorizontalScroll.Enabled = false;
            this.HorizontalScroll.Visible = false;
            // Attached again only after all selection changes made by code are done.
            departmentComboBox.SelectedIndexChanged += departmentComboBox_SelectedIndexChanged;
            // Users without the contractor permission cannot change department; the stored
            // _DepartmentID is still used for the queries.
            if (!Security.CanViewContractors)
            {
                departmentComboBox.Visible = false;
            }
        }

        /// <summary>
        /// Shows either the year overview or the schedule with its scroll strip, never both at
        /// once. It only switches visibility and does not rebuild anything.
        /// </summary>
        private void TogglePanels()
        {
            if (yearOverviewCheckBox.Checked)
            {
                scheduleOverviewControl1.Visible = true;
                SchedulePanel.Visible = false;
                scrollPanel.Visible = false;
            }
            else
            {
                scheduleOverviewControl1.Visible = false;
                SchedulePanel.Visible = true;
                scrollPanel.Visible = true;
            }
        }

        /// <summary>
        /// Takes down everything the builders made, so the next build starts from empty lists and a
        /// row count of 0.
        /// </summary>
        private void ClearOrMoveExistingControls()
        {
            // New rows start again at the row origin.
            Count = 0;
            foreach (var label in ContractorLabels)
            {
                if (horizontalHighlightLines.ContainsKey(label))
                {
                    // A highlighted row has its two bars removed and the label itself disposed.
                    // Rows without a highlight are only taken out of Controls.
                    ClearHorizontalLines(label, true);
                }
                Controls.Remove(label);
            }
            foreach (var bar in barList)
            {
                // Disposing a WinForms control also removes it from its parent's Controls, which
                // takes the bars out of SchedulePanel.
                bar.Dispose();
            }
            foreach (Control control in DatePanel.Controls)
            {
                control.Dispose();
            }
            foreach (var panel in CrewCountLayoutPanels)
            {
                panel.Dispose();
            }
            foreach (var label in CountLabelsList)
            {
                label.Dispose();
            }
            // Passes the single key so the Old date highlight label and its lines go as well.
            if (verticalOldHighlightLines.Count > 0)
            {
                ClearVerticalLines(verticalOldHighlightLines.First().Key);
            }
            if (verticalMSMHighlightLines.Count > 0)
            {
                ClearVerticalLines();
            }
            // The lists are emptied only after their controls have been disposed above, so the
            // builders start from index 0 again.
            DatePanel.Controls.Clear();
            barList.Clear();
            CrewCountLayoutPanels.Clear();
            CountLabelsList.Clear();
            DateLabelsList.Clear();
            MonthLabelsList.Clear();
            ContractorLabels.Clear();
            // Cabin boxes are taken off the control and disposed before their list is cleared.
            foreach (var combo in ComboBoxs)
            {
                Controls.Remove(combo);
                combo.Dispose();
            }
            ComboBoxs.Clear();

            // Emptying the template list keeps rows from the last build out of the next one.
            ContractorComboBox.Items.Clear();
        }

        /// <summary>
        /// Adds cabins created since the last Initialize. It queries the agency's cabins, adds any
        /// whose ID is not yet in CabinIDs to the template list, and then copies new items into
        /// each cabin box. CabinIDs must already exist, which means a cabin-mode Initialize has run
        /// first.
        /// </summary>
        public void UpdateComboBoxs()
        {
            using (var test = new DataObject())
            {
                test.AddParameter("AgencyID", _AgencyID);
                test.Open("Cabin_GetByAgencyID");
                for (int a = 0; a < test.Count; a++)
                {
                    var t = new ComboboxRankedItem();
                    // Cabins that already have an item are left alone, so repeated calls add
                    // nothing twice.
                    if (!CabinIDs.Contains((int)test.GetFieldAsInt(a, "ID")))
                    {
                        t.Text = test.GetFieldAsString(a, "Name"); ;
                        CabinIDs.Add(test.GetFieldAsInt(a, "ID"));
                        t.Value = test.GetFieldAsInt(a, "ID");
                        t.Rank = "Maximum Crew: " + test.GetFieldAsString(a, "MaxCrew");
                        ContractorComboBox.Items.Add(t);
                    }
                }
                foreach (ComboBox combo in ComboBoxs)
                {
                    foreach (ComboboxRankedItem item in ContractorComboBox.Items)
                    {
                        // ComboboxRankedItem does not override Equals, so Contains matches by
                        // reference. Items that were copied in earlier are found, and only the new
                        // ones are added.
                        if (!combo.Items.Contains(item))
                        {
                            combo.Items.Add(item);
                            // A box that gains items is switched to DropDown, which also allows
                            // typed text.
                            combo.DropDownStyle = ComboBoxStyle.DropDown;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the people for the agency, department, name filters and unscheduled window. It
        /// turns each row into an item in the template list, builds the month bars, then lays out
        /// one label per item and a total line beneath them. The ID lists must be new, empty lists
        /// when it starts, because Initialize relies on them for duplicate checks and for the
        /// overview.
        /// </summary>
        public void CreateContractors()
        {
            int x;
            int y;
            Label newContractorLabel;
            using (var newContractors = new DataObject())
            {
                newContractors.AddParameter("AgencyID", _AgencyID);
                newContractors.AddParameter("DepartmentID", _DepartmentID);
                // The name text boxes are sent exactly as typed; empty text is sent as an empty
                // string.
                newContractors.AddParameter("Forenames", ForenamesTextBox.Text);
                newContractors.AddParameter("Surname", SurnameTextBox.Text);
                if(unscheduledCheckBox.Checked)
                {
                    // When the unscheduled filter is on, the number of days from the start date to
                    // the end date is sent; otherwise 0 is sent. FastDate_Leave keeps this span to
                    // at most six months.
                    newContractors.AddParameter("Days", (endFastDate.Value - startFastDate.Value).TotalDays);
                }
                else { newContractors.AddParameter("Days", 0); }
                // The start date is sent whether or not the unscheduled filter is on.
                newContractors.AddParameter("StartDate", startFastDate.Value);
                newContractors.Open("ContractorCalendar_GetContractorsByAgencyID");
                for (int a = 0; a < newContractors.Count; a++)
                {
                    var t = new ComboboxRankedItem();
                    // A person already in the list is skipped unless the row is marked IsAgency.
                    // Agency rows are always added, and their IDs are never recorded, so more than
                    // one can appear.
                    if (!ContractorIDs.Contains(newContractors.GetFieldAsInt(a, "ContractorID")) || newContractors.GetFieldAsBool(a, "IsAgency"))
                    {
                        // The row text is forenames and surname; the rank is added later when the
                        // labels are built.
                        t.Text = newContractors.GetFieldAsString(a, "Forenames") + " " + newContractors.GetFieldAsString(a, "Surname");
                        if (!newContractors.GetFieldAsBool(a, "IsAgency"))
                        {
                            ContractorIDs.Add(newContractors.GetFieldAsInt(a, "ContractorID"));
                            ContractIDs.Add(newContractors.GetFieldAsInt(a, "ContractID"));
                        }
                        // The contract ID becomes the item's value and later the label's Tag,
                        // which the right-click summary reads.
                        t.Value = newContractors.GetFieldAsInt(a, "ContractID");
                        t.Rank = newContractors.GetFieldAsString(a, "Rank");
                        ContractorComboBox.Items.Add(t);
                    }
                }
            }
            // The bars are built while Count is still 0 from the clear, so they start level with
            // the first row.
            CreateCommonControls(_AgencyID, ContractorIDs, false);
            foreach (var contractor in ContractorComboBox.Items)
            {
                newContractorLabel = new Label();
                // AutoScrollPosition is zero or negative. Adding it places the new label correctly
                // in the control's scrolled coordinates, so rows built while the control is
                // scrolled line up with existing content.
                x = ContractorComboBox.Location.X + this.AutoScrollPosition.X;
                // Rows are 20 pixels apart. With ContractorLabel at y 57 and no scroll, the third
                // row (Count 2) sits at y 97.
                y = ContractorLabel.Location.Y + (Count * 20) + this.AutoScrollPosition.Y;
                newContractorLabel.Name = "newContractorLabel";
                newContractorLabel.Text = ((ComboboxRankedItem)contractor).Text;
                newContractorLabel.Size = RankLabel.Size;
                // The height matches the 20-pixel row step, so borders of neighbouring rows touch.
                newContractorLabel.Height = 20;
                newContractorLabel.Location = new Point(x, y);
                newContractorLabel.BorderStyle = BorderStyle.FixedSingle;
                newContractorLabel.Click += NewContractorLabel_Click;
                // A Value of -1 marks a row with no contract. It gets a dark background, no rank
                // suffix, and the right-click holiday summary is skipped for it.
                if ((int)((ComboboxRankedItem)contractor).Value != -1)
                {
                    if (!string.IsNullOrWhiteSpace((string)((ComboboxRankedItem)contractor).Rank))
                    {
                        newContractorLabel.Text += " - " + ((ComboboxRankedItem)contractor).Rank;
                    }
                }
                else
                {
                    newContractorLabel.BackColor = SystemColors.ControlDark;
                }
                // Sent back so the month bars and highlight bars can draw over it.
                newContractorLabel.SendToBack();
                newContractorLabel.Tag = (int)((ComboboxRankedItem)contractor).Value;
                ContractorLabels.Add(newContractorLabel);
                Controls.Add(newContractorLabel);
                // Counted after the label is placed, so the next row moves down 20 pixels.
                Count++;
            }
            Label crewLabel = new Label();
            crewLabel.Name = "totalCrewLabel";
            crewLabel.Text = "Total Crew";
            crewLabel.Size = RankLabel.Size;
            // The total line takes the next row slot. Count is not raised for it, so it is not
            // counted as a person.
            crewLabel.Location = new Point(ContractorComboBox.Location.X + this.AutoScrollPosition.X, ContractorLabel.Location.Y + (Count * 20) + this.AutoScrollPosition.Y);
            Label contractorAsLabel = crewLabel;
            contractorAsLabel.SendToBack();
            Controls.Add(contractorAsLabel);
            ContractorLabels.Add(contractorAsLabel);
            // The panel grows by 20 pixels for each person plus one row for the total line. The 91
            // pixels cover the header area. It counts ContractorIDs rather than the rows shown, so
            // agency rows do not add height.
            SchedulePanel.Height = 91 + ((ContractorIDs.Count + 1) * 20);
        }

        /// <summary>
        /// The EventArgs is cast to MouseEventArgs, so this handler expects Click to be raised by
        /// the mouse.
        /// </summary>
        private void NewContractorLabel_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            Label label = (Label)sender;
            if (me.Button == MouseButtons.Left)
            {
                // A left click toggles the row highlight. The colour the row had before is saved
                // in labelColour so the grey used for rows without a contract comes back when the
                // highlight is removed.
                if (label.BackColor == defaultColour)
                {
                    if (labelColour.ContainsKey(label))
                    {
                        label.BackColor = labelColour[label];
                    }
                    else
                    {
                        label.BackColor = SystemColors.Control;
                    }
                    // Passing false keeps the label and removes only its two bars.
                    ClearHorizontalLines(label, false);
                }
                else
                {
                    if (!labelColour.ContainsKey(label))
                    {
                        labelColour.Add(label, label.BackColor);
                    }
                    label.BackColor = defaultColour;
                    // A row 20 pixels tall with 3-pixel bars draws one bar at the row top and one
                    // 17 pixels lower.
                    CreateHorizontalLines(label, 20, 3);
                }
            }
            else if (me.Button == MouseButtons.Right)
            {
                // The Tag holds the contract ID set in CreateContractors; -1 means there is no
                // contract to summarise.
                int contractId = (int)label.Tag;
                if (contractId != -1)
                {
                    // The summary always covers the current calendar year, whatever range the
                    // schedule shows.
                    using (var summaryForm = new ContractorHolidaySummaryForm(contractId, DateTime.Now.Year))
                    {
                        summaryForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Draws two bars, one along the top and one along the bottom of the row, each full control
        /// width less 15 pixels. They are anchored right so they stretch when the control is
        /// resized. The side and filter panels are then brought back to the front so the bars never
        /// cover them.
        /// </summary>
        private void CreateHorizontalLines(Label highlightLabel, int height, int lineHeight)
        {
            // The row label lives in this control's Controls, so its location is already in the
            // same coordinates the bars use.
            int x = highlightLabel.Location.X;
            int y = highlightLabel.Location.Y;

            GroupBox highlightLine1 = new GroupBox();
            highlightLine1.Location = new Point(x, y);
            highlightLine1.Height = lineHeight;
            highlightLine1.Width = Width - 15;
            highlightLine1.BackColor = defaultColour;
            highlightLine1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(highlightLine1);
            highlightLine1.BringToFront();

            GroupBox highlightLine2 = new GroupBox();
            // The bottom bar is placed height minus lineHeight below the top, so it ends on the
            // row's lower edge.
            highlightLine2.Location = new Point(x, y + height - lineHeight);
            highlightLine2.Height = lineHeight;
            highlightLine2.Width = Width - 15;
            highlightLine2.BackColor = defaultColour;
            highlightLine2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(highlightLine2);
            highlightLine2.BringToFront();

            coverSidePanel.BringToFront();
            FilterPanel.BringToFront();

            // A label holds at most one pair of bars in the dictionary; any extra pair is added to
            // Controls but not tracked.
            if (!horizontalHighlightLines.ContainsKey(highlightLabel))
            {
                horizontalHighlightLines.Add(highlightLabel, new List<GroupBox> { highlightLine1, highlightLine2 });
            }
        }

        /// <summary>
        /// removeLabel disposes the row label itself too, for when the whole list is being torn
        /// down.
        /// </summary>
        private void ClearHorizontalLines(Label highlightLabel, bool removeLabel)
        {
            // A label without recorded bars is left as it is, even when removeLabel is true.
            if (horizontalHighlightLines.ContainsKey(highlightLabel))
            {
                foreach (var box in horizontalHighlightLines[highlightLabel])
                {
                    Controls.Remove(box);
                    box.Dispose();
                }
                horizontalHighlightLines.Remove(highlightLabel);
                if (removeLabel)
                    highlightLabel.Dispose();
            }
        }

        /// <summary>
        /// verticalOldHighlightLines holds at most one entry, so the loop runs at most once. It
        /// removes that entry's two lines and disposes highlightLabel, which callers pass as the
        /// dictionary's key, the date highlight label.
        /// </summary>
        private void ClearVerticalLines(Label highlightLabel)
        {
            foreach (var label in verticalOldHighlightLines)
            {
                foreach (var box in label.Value)
                {
                    Controls.Remove(box);
                    box.Dispose();
                }
                highlightLabel.Dispose();
            }
            verticalOldHighlightLines.Clear();
        }

        /// <summary>
        /// Removes and disposes every MSM vertical line, so the next date click creates a new pair.
        /// </summary>
        private void ClearVerticalLines()
        {
            foreach (var box in verticalMSMHighlightLines)
            {
                Controls.Remove(box);
                box.Dispose();
            }
            verticalMSMHighlightLines.Clear();
        }

        /// <summary>
        /// Adds one combo box for a cabin row at the next row position. Only ID 0 fills the box
        /// from the template list; Initialize fills the others afterwards.
        /// </summary>
        public void CreateCabin(int CabinID)
        {
            int x;
            int y;
            ComboBox newComboBox = new ComboBox();
            x = ContractorComboBox.Location.X + this.AutoScrollPosition.X;
            // Cabin rows count from the template combo box's Y rather than ContractorLabel's, with
            // the same 20-pixel step.
            y = ContractorComboBox.Location.Y + (Count * 20) + this.AutoScrollPosition.Y;
            newComboBox.Location = new Point(x, y);
            newComboBox.Name = "contractorCombo";
            newComboBox.Size = ContractorComboBox.Size;
            newComboBox.SelectedIndexChanged += new EventHandler(ContractorComboBox_SelectedIndexChanged);
            if (CabinID == 0)
            {
                foreach (ComboboxRankedItem item in ContractorComboBox.Items)
                {
                    newComboBox.Items.Add(item);
                    newComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
            // The control grows by 25 pixels only for the second to the fifth cabin boxes.
            if (0 < Count && Count < 5)
            {
                Height += 25;
            }
            ComboBoxs.Add(newComboBox);
            Controls.Add(newComboBox);
            // Counted after the box is placed, so the next box moves down one row and the height
            // rule above sees the right number.
            Count++;
        }

        /// <summary>
        /// Builds one ContractorScheduleBar per month in the shown range, side by side inside
        /// SchedulePanel, and loads each bar's holidays. It then stretches the scroll strip to
        /// cover all the months.
        /// </summary>
        private void CreateCommonControls(int AgencyID, List<int> ContractorIDs, bool Cabin)
        {
            // Bars kept from before get the new ID lists and reload their holidays before the new
            // month bars are added.
            if (barList.Count != 0)
            {
                foreach (var bar in barList)
                {
                    // Existing bars get the field ContractIDs, while the holiday reload uses the
                    // ContractorIDs parameter.
                    bar.ContractIDs = ContractIDs;
                    bar.GetHolidays(ContractorIDs);
                }
            }
            // One ScheduleList is created and passed by ref to every bar's GetHolidays, so all
            // months share it.
            ScheduleList schedule = new ScheduleList(AgencyID, true, true);
            // By default the range is the whole calendar year in "year", January to the next
            // January.
            DateTime StartDateTime = new DateTime(year, 1, 1);
            DateTime EndDateTime = StartDateTime.AddYears(1);
            // A range of under 36 months is centred on _MonthYear, running Past months back and
            // Future months ahead. A range of 36 months or more shows the single calendar year in
            // "year" instead. The same test appears in every routine that builds or refreshes
            // dates, so it must stay identical in all of them.
            if (Past + Future < 36)
            {
                StartDateTime = _MonthYear.AddMonths(-Past);
                EndDateTime = _MonthYear.AddMonths(Future);
            }
            int xValue = 0;
            for (DateTime m = StartDateTime; m < EndDateTime; m = m.AddMonths(1))
            {
                // Each month bar is 25 pixels per day plus one spare day slot. A 31-day month
                // gives 25 * 32 = 800 pixels.
                int width = 25 * (DateTime.DaysInMonth(m.Year, m.Month) + 1);
                // The first month starts at the panel's current scroll offset so it sits where
                // scrolling has left it. Each later month starts 10 pixels after the right edge of
                // the one before it.
                int x = m == StartDateTime ? SchedulePanel.AutoScrollPosition.X : xValue;
                // Bars live inside SchedulePanel, so its own Y is taken off. With ContractorLabel
                // at y 57, SchedulePanel at y 11, no scroll and Count 0, the first bar sits at y
                // 46.
                int y = ContractorLabel.Location.Y + (Count * 20) + this.AutoScrollPosition.Y - SchedulePanel.Location.Y;
                ContractorScheduleBar contractorBar = new ContractorScheduleBar();
                contractorBar.Name = "ContractorBar";
                contractorBar.ContractIDs = ContractIDs;
                contractorBar.Width = width;
                // StandardWidth keeps the width the bar was built with; bar_Resize compares
                // against it to tell whether the bar has grown.
                contractorBar.StandardWidth = width;
                contractorBar.Location = new Point(x, y);
                contractorBar.GetHolidays(AgencyID, ContractorIDs, m, ref schedule);
                contractorBar.Resize += bar_Resize;
                contractorBar.GotFocus += bar_GotFocus;
                barList.Add(contractorBar);
                SchedulePanel.Controls.Add(contractorBar);
                // A 31-day month at x 0 is 800 wide, so the next month starts at x 810.
                xValue = contractorBar.Location.X + contractorBar.Width + 10;
            }
            // AutoScroll is switched off while the marker is resized and moved to match the last
            // month bar, then switched back on. This makes the scroll strip's range follow the
            // full width of all the months.
            scrollPanel.AutoScroll = false;
            // Future is at least 1 and the year view has 12 months, so the loop makes at least one
            // bar and Last has something to return.
            scrollmarker.Width = barList.Last().Width;
            scrollmarker.Location = new Point(barList.Last().Location.X, scrollmarker.Location.Y);
            scrollPanel.AutoScroll = true;
        }

        /// <summary>
        /// When a bar gains focus, the saved vertical position is put back, so the control does not
        /// jump to bring the bar into view.
        /// </summary>
        private void bar_GotFocus(object sender, EventArgs e)
        {
            VerticalScroll.Value = ScrollPos;
        }

        /// <summary>
        /// The horizontal scroll value is saved first and restored afterwards, because reloading
        /// every bar changes the layout. Drawing is paused so the reload does not flicker.
        /// </summary>
        private void bar_Resize(object sender, EventArgs e)
        {
            // Read before the reload, because redrawing every bar can move the scroll position.
            int x = SchedulePanel.HorizontalScroll.Value;
            ContractorScheduleBar currentBar = sender as ContractorScheduleBar;
            Cello.Data.DrawingControl.SuspendDrawing(this);
            // All bars are reloaded only when this bar has grown wider than its standard width.
            if (currentBar.StandardWidth < currentBar.Width)
            {
                foreach (ContractorScheduleBar schBar in barList)
                {
                    // Each bar reloads with the parameterless GetHolidays.
                    schBar.GetHolidays();
                }
            }
            Cello.Data.DrawingControl.ResumeDrawing(this);
            SchedulePanel.HorizontalScroll.Value = x;
        }

        //Date labels:
        private void RefreshCountLabels(bool MinimumSafeManning)
        {
            // Chooses the count builder that matches the header style built by CreateDateLabels.
            // The two must agree, because each reads the lists the other made.
            if (MinimumSafeManning) { RefreshMSMCountLabels(); }
            else { RefreshOldCountLabels(); }
        }

        /// <summary>
        /// Chooses the header builder from the EnableMinimumSafeManning setting passed in by
        /// Initialize.
        /// </summary>
        private void CreateDateLabels(bool MinimumSafeManning)
        {
            if (MinimumSafeManning)
            {
                CreateMSMDateLabels();
            }
            else
            {
                CreateOldDateLabels();
            }
        }

        /// <summary>
        /// Fills each month's single count label with two-character day counts separated by two
        /// spaces, so each count sits under its day number in the Old header. It reads from one
        /// crew-count query and needs the count labels built by CreateOldDateLabels, one per month.
        /// </summary>
        private void RefreshOldCountLabels()
        {
            int count = 0;
            int index = 0;
            using (DataObject ContractorCount = new DataObject())
            {
                ContractorCount.AddParameter("@Past", Past);
                ContractorCount.AddParameter("@Future", Future);
                ContractorCount.AddParameter("@AgencyID", _AgencyID);
                ContractorCount.AddParameter("@DepartmentID", _DepartmentID);
                ContractorCount.AddParameter("@Year", -1);
                ContractorCount.Open("Schedule_GetCrewCount");
                if (Past + Future < 36)
                {
                    for (DateTime m = _MonthYear.AddMonths(-Past); m < _MonthYear.AddMonths(Future); m = m.AddMonths(1))
                    {
                        // Cleared first because the loop below appends, so a second refresh does
                        // not double the text.
                        CountLabelsList[index].Text = "";
                        // Each count row is moved to sit directly under the first bar, so it
                        // follows the bottom of the schedule.
                        CountLabelsList[index].Location = new Point(CountLabelsList[index].Location.X, barList[0].Location.Y + barList[0].Height);
                        for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                        {
                            // Reads the crew-count rows as one flat list across all months:
                            // "count" is the number of days in the months already shown, so day 1
                            // of the second month is row DaysInMonth(first month). For example, a
                            // March then April range reads March from rows 0 to 30 and April from
                            // rows 31 to 60.
                            int crewCount = ContractorCount.GetFieldAsInt(day + count, "CrewCount");
                            // The "0#" format pads to two digits, so 7 shows as "07".
                            string text = crewCount.ToString("0#");
                            // A count of three digits or more keeps only its last two, so the
                            // column stays aligned with the two-digit day numbers above it. For
                            // example, 123 shows as "23".
                            if (crewCount > 99)
                            {
                                CountLabelsList[index].Text += text.Substring(text.Length - 2, 2) + "  ";
                            }
                            else
                            {
                                CountLabelsList[index].Text += text + "  ";
                            }
                            if (crewCount == 0)
                            {
                                // Any day with zero crew hides the whole month's count row, not
                                // just that day.
                                CountLabelsList[index].Visible = false;
                            }
                        }
                        // Moves the row offset past this month, so the next month starts on its
                        // own first row.
                        count += DateTime.DaysInMonth(m.Year, m.Month);
                        index++;
                    }
                }
                else
                {
                    // The year view runs January to December of "year". Unlike the range branch,
                    // it does not hide a month when a day has zero crew.
                    DateTime StartDateTime = new DateTime(year, 1, 1);
                    for (DateTime m = StartDateTime; m < StartDateTime.AddYears(1); m = m.AddMonths(1))
                    {
                        CountLabelsList[index].Text = "";
                        CountLabelsList[index].Location = new Point(CountLabelsList[index].Location.X, barList[0].Location.Y + barList[0].Height);
                        for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                        {
                            int crewCount = ContractorCount.GetFieldAsInt(day + count, "CrewCount");
                            string text = crewCount.ToString("0#");
                            if (crewCount > 99)
                            {
                                CountLabelsList[index].Text += text.Substring(text.Length - 2, 2) + "  ";
                            }
                            else
                            {
                                CountLabelsList[index].Text += text + "  ";
                            }
                        }
                        count += DateTime.DaysInMonth(m.Year, m.Month);
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the Old header: for each month, a heading, a label listing the day numbers and an
        /// empty count label under the bars. In the current month it also adds a today marker and
        /// scrolls to that month. It reads barList positions, so CreateContractors must have run
        /// first.
        /// </summary>
        private void CreateOldDateLabels()
        {
            int index = 0;
            // Labels are built only when the date panel is empty. ClearOrMoveExistingControls
            // empties it before each rebuild.
            if (DatePanel.Controls.Count == 0)
            {
                using (DataObject ContractorCount = new DataObject())
                {
                    ContractorCount.AddParameter("@Past", Past);
                    ContractorCount.AddParameter("@Future", Future);
                    ContractorCount.AddParameter("@AgencyID", _AgencyID);
                    ContractorCount.AddParameter("@DepartmentID", _DepartmentID);
                    ContractorCount.AddParameter("@Year", -1);
                    ContractorCount.Open("Schedule_GetCrewCount");
                    if (Past + Future < 36)
                    {
                        for (DateTime m = _MonthYear.AddMonths(-Past); m < _MonthYear.AddMonths(Future); m = m.AddMonths(1))
                        {
                            Label newMonthLabel = new Label();
                            // This starting location is replaced below, once it is known whether
                            // this is the first month.
                            newMonthLabel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, 25);
                            // The heading is the full month name followed by the four-digit year.
                            newMonthLabel.Text = m.ToString("MMMM yyyy");
                            // The heading is as wide as its bar, so the month name centres over
                            // it.
                            newMonthLabel.Width = barList[index].Width;
                            newMonthLabel.Height = ContractorLabel.Height;
                            newMonthLabel.TextAlign = ContentAlignment.BottomCenter;
                            Label newMonthLabel2 = newMonthLabel;
                            Label newDateLabel = new Label();
                            newDateLabel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, 25 + newMonthLabel2.Height);
                            newDateLabel.AutoSize = false;
                            // The date label is 10 pixels wider than its bar to cover the 10-pixel
                            // gap between bars, so the next label starts where the next bar
                            // starts.
                            newDateLabel.Width = (25 * (DateTime.DaysInMonth(m.Year, m.Month) + 1)) + 10;
                            newDateLabel.TextAlign = ContentAlignment.MiddleLeft;
                            Label newDateLabel2 = newDateLabel;
                            newDateLabel2.Click += DateLabel_Click;
                            if (index == 0)
                            {
                                // The first month's heading and date label start at the left edge
                                // of DatePanel.
                                newMonthLabel2.Location = new Point(0, 25);
                                newDateLabel2.Location = new Point(0, 25 + newMonthLabel2.Height);
                            }
                            else
                            {
                                // Later headings are placed from the last heading's X plus this
                                // month's bar width and the 10-pixel gap.
                                newMonthLabel2.Location = new Point(MonthLabelsList.Last().Location.X + barList[index].Width + 10, 25);
                                // Each date label is placed at the right edge of the previous one.
                                // The previous label is 10 pixels wider than its bar, so the new
                                // label starts where the next bar starts.
                                newDateLabel2.Location = new Point(DateLabelsList.Last().Location.X + DateLabelsList.Last().Width, 25 + newMonthLabel2.Height);
                            }
                            DatePanel.Controls.Add(newMonthLabel2);
                            DatePanel.Controls.Add(newDateLabel2);
                            MonthLabelsList.Add(newMonthLabel2);
                            DateLabelsList.Add(newDateLabel2);
                            // The 9.35-point font together with two spaces after each day number
                            // is what spaces the numbers close to the 25-pixel day cells.
                            newDateLabel2.Font = new Font(newDateLabel2.Font.FontFamily, 9.35f);
                            for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                            {
                                // Builds "01  02  03  ..." for each day of the month.
                                newDateLabel2.Text += (day + 1).ToString("0#") + "  ";
                            }
                            Label newCountLabel = new Label();
                            // The count label uses the bar's own X in SchedulePanel coordinates,
                            // with no scroll offset, because both live in SchedulePanel.
                            newCountLabel.Location = new Point(barList[index].Location.X, barList[0].Location.Y + barList[0].Height);
                            newCountLabel.AutoSize = false;
                            newCountLabel.Width = newDateLabel2.Width;
                            newCountLabel.TextAlign = ContentAlignment.MiddleLeft;
                            Label rect = newCountLabel;
                            SchedulePanel.Controls.Add(rect);
                            CountLabelsList.Add(rect);
                            rect.Font = newDateLabel2.Font;
                            // Brought to the front so it draws over the bars.
                            rect.BringToFront();
                            index++;
                            // Only the month equal to _MonthYear gets the today marker and the
                            // scroll; the marker is placed at today's day number within that
                            // month.
                            if (m == _MonthYear)
                            {
                                Label todayHighlightLabel = new Label();
                                // The today marker covers the current day's cell: it starts 25
                                // pixels for each earlier day in the month, so day 5 is 100 pixels
                                // in.
                                todayHighlightLabel.Location = new Point(newDateLabel2.Location.X + (25 * (DateTime.Now.Day - 1)), newDateLabel2.Location.Y);
                                todayHighlightLabel.Font = newDateLabel2.Font;
                                todayHighlightLabel.ForeColor = Color.White;
                                // A fixed colour for the today marker, separate from the highlight
                                // colour.
                                todayHighlightLabel.BackColor = Color.FromArgb(64, 161, 218);
                                todayHighlightLabel.AutoSize = false;
                                todayHighlightLabel.Width = 25;
                                todayHighlightLabel.TextAlign = ContentAlignment.MiddleCenter;
                                todayHighlightLabel.Text = DateTime.Now.Day.ToString("0#");
                                Label todayHighlightLabel2 = todayHighlightLabel;
                                // Clicking the marker draws the MSM-style pair of vertical lines
                                // around it.
                                todayHighlightLabel2.Click += TodayLabel_Click;
                                DatePanel.Controls.Add(todayHighlightLabel2);
                                todayHighlightLabel2.BringToFront();
                                SchedulePanel.ScrollControlIntoView(newMonthLabel2);
                                // A short-lived label is placed at the month's position so
                                // ScrollControlIntoView scrolls the strip to the current month. It
                                // is then removed and disposed.
                                Label todayScrollLabel = new Label();
                                scrollPanel.Controls.Add(todayScrollLabel);
                                todayScrollLabel.Location = new Point(newMonthLabel2.Location.X, 0);
                                scrollPanel.ScrollControlIntoView(todayScrollLabel);
                                scrollPanel.Controls.Remove(todayScrollLabel);
                                todayScrollLabel.Dispose();
                            }
                        }
                    }
                    else
                    {
                        DateTime StartDateTime = new DateTime(year, 1, 1);
                        // The same layout as the range branch but for the twelve months of "year".
                        // In this branch the date labels get no click handler, so clicking a date
                        // in the year view draws no highlight.
                        for (DateTime m = StartDateTime; m < StartDateTime.AddYears(1); m = m.AddMonths(1))
                        {
                            Label newMonthLabel = new Label();
                            newMonthLabel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, 25);
                            newMonthLabel.Text = m.ToString("MMMM yyyy");
                            newMonthLabel.Width = barList[index].Width;
                            newMonthLabel.Height = ContractorLabel.Height;
                            newMonthLabel.TextAlign = ContentAlignment.BottomCenter;
                            Label newMonthLabel2 = newMonthLabel;
                            Label newDateLabel = new Label();
                            newDateLabel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, 25 + newMonthLabel2.Height);
                            newDateLabel.AutoSize = false;
                            newDateLabel.Width = (25 * (DateTime.DaysInMonth(m.Year, m.Month) + 1)) + 10;
                            newDateLabel.TextAlign = ContentAlignment.MiddleLeft;
                            Label newDateLabel2 = newDateLabel;
                            if (index == 0)
                            {
                                newMonthLabel2.Location = new Point(0, 25);
                                newDateLabel2.Location = new Point(0, 25 + newMonthLabel2.Height);
                            }
                            else
                            {
                                newMonthLabel2.Location = new Point(MonthLabelsList.Last().Location.X + barList[index].Width + 10, 25);
                                newDateLabel2.Location = new Point(DateLabelsList.Last().Location.X + DateLabelsList.Last().Width, 25 + newMonthLabel2.Height);
                            }
                            DatePanel.Controls.Add(newMonthLabel2);
                            DatePanel.Controls.Add(newDateLabel2);
                            MonthLabelsList.Add(newMonthLabel2);
                            DateLabelsList.Add(newDateLabel2);
                            newDateLabel2.Font = new Font(newDateLabel2.Font.FontFamily, 9.35f);
                            for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                            {
                                newDateLabel2.Text += (day + 1).ToString("0#") + "  ";
                            }
                            Label newCountLabel2 = new Label();
                            newCountLabel2.Location = new Point(barList[index].Location.X, barList[0].Location.Y + barList[0].Height);
                            newCountLabel2.AutoSize = false;
                            newCountLabel2.Width = newDateLabel2.Width;
                            newCountLabel2.TextAlign = ContentAlignment.MiddleLeft;
                            Label rect2 = newCountLabel2;
                            SchedulePanel.Controls.Add(rect2);
                            CountLabelsList.Add(rect2);
                            rect2.Font = newDateLabel2.Font;
                            rect2.BringToFront();
                            index++;
                            if (m == _MonthYear)
                            {
                                Label todayHighlightLabel = new Label();
                                todayHighlightLabel.Location = new Point(newDateLabel2.Location.X + (25 * (DateTime.Now.Day - 1)), newDateLabel2.Location.Y);
                                todayHighlightLabel.Font = newDateLabel2.Font;
                                todayHighlightLabel.ForeColor = Color.White;
                                todayHighlightLabel.BackColor = Color.FromArgb(64, 161, 218);
                                todayHighlightLabel.AutoSize = false;
                                todayHighlightLabel.Width = 25;
                                todayHighlightLabel.TextAlign = ContentAlignment.MiddleCenter;
                                todayHighlightLabel.Text = DateTime.Now.Day.ToString("0#");
                                Label todayHighlightLabel2 = todayHighlightLabel;
                                todayHighlightLabel2.Click += TodayLabel_Click;
                                DatePanel.Controls.Add(todayHighlightLabel2);
                                todayHighlightLabel2.BringToFront();
                                SchedulePanel.ScrollControlIntoView(newMonthLabel2);
                                Label todayScrollLabel = new Label();
                                scrollPanel.Controls.Add(todayScrollLabel);
                                todayScrollLabel.Location = new Point(newMonthLabel2.Location.X, 0);
                                scrollPanel.ScrollControlIntoView(todayScrollLabel);
                                scrollPanel.Controls.Remove(todayScrollLabel);
                                todayScrollLabel.Dispose();
                            }
                        }
                    }
                }
            }
            // Keeps the header above the bars and count rows that share SchedulePanel.
            DatePanel.BringToFront();
        }

        /// <summary>
        /// Fills the MSM count row: one 19-pixel label per day inside each month's count panel. The
        /// first call creates the labels; later calls only rewrite their text. It uses the same
        /// range rule as the header, so both read the query rows in the same order.
        /// </summary>
        private void RefreshMSMCountLabels()
        {
            // The manning counts need the count panels that CreateMSMDateLabels makes; without
            // them there is nothing to fill.
            if (CrewCountLayoutPanels.Count == 0) return;
            int count = 0;
            int index = 0;
            // By default the query is asked for the calendar year in "year".
            int refreshYear = year;
            DateTime StartDateTime = new DateTime(year, 1, 1);
            DateTime EndDateTime = StartDateTime.AddYears(1);
            if (Past + Future < 36)
            {
                StartDateTime = _MonthYear.AddMonths(-Past);
                EndDateTime = _MonthYear.AddMonths(Future);
                // The -1 year tells the query to work from Past and Future instead of a calendar
                // year, matching the choice of range made above.
                refreshYear = -1;
            }
            using (DataObject ContractorCount = new DataObject())
            {
                ContractorCount.AddParameter("@Past", Past);
                ContractorCount.AddParameter("@Future", Future);
                ContractorCount.AddParameter("@AgencyID", _AgencyID);
                ContractorCount.AddParameter("@DepartmentID", _DepartmentID);
                ContractorCount.AddParameter("@Year", refreshYear);
                ContractorCount.Open("Schedule_GetCrewCount");
                // On the first call, one 19-pixel label per day is created. Later calls change
                // those labels' text by day index, so each panel must hold exactly one label per
                // day in the same order.
                if (CountLabelsList.Count == 0)
                {
                    for (DateTime m = StartDateTime; m < EndDateTime; m = m.AddMonths(1))
                    {
                        // The count panels are moved under the first bar, so they follow the
                        // bottom of the schedule.
                        CrewCountLayoutPanels[index].Location = new Point(CrewCountLayoutPanels[index].Location.X, barList[0].Location.Y + barList[0].Height);
                        for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                        {
                            Label countLabel = new Label();
                            countLabel.AutoSize = false;
                            // 19 pixels plus the control's default 3-pixel margin on each side in
                            // a FlowLayoutPanel gives 25 pixels per day, the bar's day width.
                            countLabel.Width = 19;
                            CrewCountLayoutPanels[index].Controls.Add(countLabel);
                            CountLabelsList.Add(countLabel);
                            // The rows are read as one flat list across the months, with "count"
                            // being the days already passed, as in the Old refresh.
                            int crewCount = ContractorCount.GetFieldAsInt(day + count, "CrewCount");
                            string text = crewCount.ToString("0#");
                            if (crewCount > 99)
                            {
                                countLabel.Text = text.Substring(text.Length - 2, 2);
                            }
                            else
                            {
                                countLabel.Text = text;
                            }
                        }
                        count += DateTime.DaysInMonth(m.Year, m.Month);
                        index++;
                    }
                    // Returns so the text just set is not written a second time by the update loop
                    // below.
                    return;
                }
                for (DateTime m = StartDateTime; m < EndDateTime; m = m.AddMonths(1))
                {
                    CrewCountLayoutPanels[index].Location = new Point(CrewCountLayoutPanels[index].Location.X, barList[0].Location.Y + barList[0].Height);
                    for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                    {
                        int crewCount = ContractorCount.GetFieldAsInt(day + count, "CrewCount");
                        string text = crewCount.ToString("0#");
                        if (crewCount > 99)
                        {
                            // Controls[day] relies on the panel holding exactly the labels created
                            // above, in day order.
                            CrewCountLayoutPanels[index].Controls[day].Text = text.Substring(text.Length - 2, 2);
                        }
                        else
                        {
                            CrewCountLayoutPanels[index].Controls[day].Text = text;
                        }
                    }
                    count += DateTime.DaysInMonth(m.Year, m.Month);
                    index++;
                }
            }
        }

        /// <summary>
        /// Builds the MSM header: for each month, a heading, a flow panel of 19-pixel day labels
        /// and an empty count panel under the bars. It marks days whose required ranks are not all
        /// filled and scrolls to the current month. It needs barList from CreateContractors and
        /// runs only when DatePanel is empty.
        /// </summary>
        private void CreateMSMDateLabels()
        {
            int count = 0;
            int index = 0;
            int refreshYear = year;
            DateTime StartDateTime = new DateTime(year, 1, 1);
            DateTime EndDateTime = StartDateTime.AddYears(1);
            if (Past + Future < 36)
            {
                StartDateTime = _MonthYear.AddMonths(-Past);
                EndDateTime = _MonthYear.AddMonths(Future);
                // -1 asks the query for the Past and Future range rather than a calendar year, as
                // in RefreshMSMCountLabels.
                refreshYear = -1;
            }
            if (DatePanel.Controls.Count == 0)
            {
                using (DataObject ContractorCount = new DataObject())
                {
                    ContractorCount.AddParameter("@Past", Past);
                    ContractorCount.AddParameter("@Future", Future);
                    ContractorCount.AddParameter("@AgencyID", _AgencyID);
                    ContractorCount.AddParameter("@DepartmentID", _DepartmentID);
                    ContractorCount.AddParameter("@Year", refreshYear);
                    ContractorCount.Open("Schedule_GetCrewCount");
                    for (DateTime m = StartDateTime; m < EndDateTime; m = m.AddMonths(1))
                    {
                        FlowLayoutPanel newDateLayoutPanel = new FlowLayoutPanel();
                        // This starting location is replaced below, once it is known whether this
                        // is the first month.
                        newDateLayoutPanel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, barList[0].Location.Y + barList[0].Height);
                        newDateLayoutPanel.AutoSize = false;
                        // This also sets the control's own Width to the month panel width, because
                        // of the chained assignment.
                        newDateLayoutPanel.Width = Width = 25 * (DateTime.DaysInMonth(m.Year, m.Month) + 1) + 10;
                        // The day panel is one row high; its width leaves room for every day label
                        // in a single line.
                        newDateLayoutPanel.Height = 18;
                        // newMonthLabel2 is the day-label panel, not a heading.
                        FlowLayoutPanel newMonthLabel2 = newDateLayoutPanel;
                        Label newMonthLabel = new Label();
                        newMonthLabel.Location = new Point(barList[index].Location.X + SchedulePanel.AutoScrollPosition.X, 25);
                        newMonthLabel.Text = m.ToString("MMMM yyyy");
                        newMonthLabel.Width = barList[index].Width;
                        newMonthLabel.Height = ContractorLabel.Height;
                        newMonthLabel.TextAlign = ContentAlignment.BottomCenter;
                        Label newMonthLabel3 = newMonthLabel;
                        if (index == 0)
                        {
                            newMonthLabel3.Location = new Point(0, 25);
                            // The first day panel starts at the left edge, just below its heading.
                            newMonthLabel2.Location = new Point(0, 25 + newMonthLabel3.Height);
                        }
                        else
                        {
                            newMonthLabel3.Location = new Point(MonthLabelsList.Last().Location.X + barList[index].Width + 10, 25);
                            // Later day panels start at the right edge of the last panel, whose
                            // extra 10 pixels cover the gap between bars.
                            newMonthLabel2.Location = new Point(DateLayoutPanels.Last().Location.X + DateLayoutPanels.Last().Width, 25 + newMonthLabel3.Height);
                        }
                        DatePanel.Controls.Add(newMonthLabel3);
                        DatePanel.Controls.Add(newMonthLabel2);
                        MonthLabelsList.Add(newMonthLabel3);
                        DateLayoutPanels.Add(newMonthLabel2);
                        for (int day = 0; day < DateTime.DaysInMonth(m.Year, m.Month); day++)
                        {
                            Label newDateLabel = new Label();
                            newDateLabel.AutoSize = false;
                            newDateLabel.Width = 19;
                            // A 9-point font keeps two-digit day numbers within the 19-pixel
                            // label.
                            newDateLabel.Font = new Font(newDateLabel.Font.FontFamily, 9f);
                            newDateLabel.Text = (day + 1).ToString("0#") + "  ";
                            // The Tag holds the day's date for the unfilled-ranks dialog opened by
                            // a right click.
                            newDateLabel.Tag = new DateTime(m.Year, m.Month, day + 1);
                            // A day is shown in red when the crew-count row says not every
                            // required rank is filled for that date.
                            if (!ContractorCount.GetFieldAsBool(day + count, "AllRanksFilled"))
                            {
                                newDateLabel.ForeColor = Color.Red;
                            }
                            newMonthLabel2.Controls.Add(newDateLabel);
                            DateLabelsList.Add(newDateLabel);
                            // Each day label has its own click handler, and DateLabel_Click uses
                            // its Tag for the right-click dialog.
                            newDateLabel.Click += DateLabel_Click;
                        }
                        // The count panel is as wide as the day panel and stays empty here;
                        // RefreshMSMCountLabels fills it.
                        FlowLayoutPanel flow = new FlowLayoutPanel();
                        flow.Location = new Point(barList[index].Location.X, barList[0].Location.Y + barList[0].Height);
                        flow.AutoSize = false;
                        flow.Width = newMonthLabel2.Width;
                        flow.Height = 25;
                        FlowLayoutPanel newCrewCountLayoutPanel = flow;
                        SchedulePanel.Controls.Add(newCrewCountLayoutPanel);
                        CrewCountLayoutPanels.Add(newCrewCountLayoutPanel);
                        count += DateTime.DaysInMonth(m.Year, m.Month);
                        index++;
                        // The MSM header has no today marker; it only scrolls both the schedule
                        // and the strip to the current month.
                        if (m == _MonthYear)
                        {
                            SchedulePanel.ScrollControlIntoView(newMonthLabel3);
                            Label todayScrollLabel = new Label();
                            scrollPanel.Controls.Add(todayScrollLabel);
                            todayScrollLabel.Location = new Point(newMonthLabel3.Location.X, 0);
                            scrollPanel.ScrollControlIntoView(todayScrollLabel);
                            scrollPanel.Controls.Remove(todayScrollLabel);
                            todayScrollLabel.Dispose();
                        }
                    }
                }
            }
            DatePanel.BringToFront();
        }

        /// <summary>
        /// Reached only from the Old header's today marker. A left click draws the MSM pair of
        /// lines around it; the marker's position in DatePanel is turned into SchedulePanel
        /// coordinates.
        /// </summary>
        private void TodayLabel_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            Label dateLabel = (Label)sender;
            if (me.Button == MouseButtons.Left)
            {
                CreateMSMVerticalLines(dateLabel.Location.X + SchedulePanel.AutoScrollPosition.X, DatePanel.Location.Y + dateLabel.Location.Y, 3, dateLabel.Font, me.X);
            }
        }

        /// <summary>
        /// Handles clicks on header date labels. In MSM mode, a left click selects the day and
        /// frames it with lines, and a right click opens the unfilled-ranks dialog for that date.
        /// In Old mode, a left click places the moving date highlight.
        /// </summary>
        private void DateLabel_Click(object sender, EventArgs e)
        {
            if (minimumSafeManning)
            {
                MouseEventArgs me = (MouseEventArgs)e;
                if (me.Button == MouseButtons.Left)
                {
                    if (selectedLabel != null)
                    {
                        // Only one day is shown as selected: the last one goes back to the normal
                        // control colour.
                        selectedLabel.BackColor = SystemColors.Control;
                    }
                    selectedLabel = (Label)sender;
                    selectedLabel.BackColor = defaultColour;
                    // A day label sits inside its month's panel, so the panel's X is added to the
                    // label's X, along with the scroll offset, to reach SchedulePanel coordinates.
                    CreateMSMVerticalLines(selectedLabel.Location.X + selectedLabel.Parent.Location.X + SchedulePanel.AutoScrollPosition.X, selectedLabel.Parent.Location.Y + selectedLabel.Location.Y, 3, selectedLabel.Font, me.X);
                }
                else if (me.Button == MouseButtons.Right)
                {
                    Label label = (Label)sender;
                    using (RankUnfilledForm ruf = new RankUnfilledForm())
                    {
                        // The dialog is given the current department, the agency and the day's
                        // date from the Tag set in CreateMSMDateLabels.
                        ruf.Initialize(_DepartmentID, _AgencyID, (DateTime)label.Tag);
                        ruf.ShowDialog();
                    }
                }
            }
            else
            {
                MouseEventArgs me = (MouseEventArgs)e;

                Label dateLabel = (Label)sender;
                if (me.Button == MouseButtons.Left)
                {
                    // The date highlight is 23 pixels tall with 3-pixel lines, and it is placed
                    // from the label's position in DatePanel plus the scroll offset.
                    CreateOldVerticalLines(dateLabel.Location.X + SchedulePanel.AutoScrollPosition.X, DatePanel.Location.Y + dateLabel.Location.Y, 23, 3, dateLabel.Font, me.X);
                }
            }
        }

        /// <summary>
        /// Draws or moves the Old header's date highlight: a 25-pixel label showing the day number,
        /// with one vertical line at each edge of the day cell running down over the bars. When
        /// currentDate is given, it is shown instead of the computed day number.
        /// </summary>
        private void CreateOldVerticalLines(int x, int y, int height, int lineWidth, Font font, int mouseX, string currentDate = "")
        {
            // Snaps the click to the start of its 25-pixel day cell. The day number is that cell
            // index plus one: a click at x = 60 falls in cell 50, which is day 3.
            int x2 = x + (Helper.GetPreviousMultiple(mouseX, 25));
            // Only one date highlight exists at a time. Later clicks move the label and lines
            // already made instead of making new ones.
            if (verticalOldHighlightLines.Count == 0)
            {
                Label dateHighlightLabel = new Label();
                dateHighlightLabel.Location = new Point(x2, y);
                dateHighlightLabel.AutoSize = false;
                dateHighlightLabel.Height = height;
                dateHighlightLabel.Width = 25;
                dateHighlightLabel.BackColor = defaultColour;
                if (currentDate == "")
                {
                    // Shows the cell index plus one, padded to two digits, so it reads like the
                    // day number under it.
                    dateHighlightLabel.Text = (((Helper.GetPreviousMultiple(mouseX, 25) / 25) + 1).ToString("0#")) + "  ";
                }
                else
                {
                    dateHighlightLabel.Text = currentDate;
                }
                dateHighlightLabel.Font = font;
                dateHighlightLabel.TextAlign = ContentAlignment.MiddleCenter;
                dateHighlightLabel.Name = "DateHighlightLabel";
                dateHighlightLabel.Click += HighlightLabel_Click;
                // The highlight goes into SchedulePanel, not DatePanel, so it uses the same
                // coordinates as the lines.
                SchedulePanel.Controls.Add(dateHighlightLabel);
                dateHighlightLabel.BringToFront();
                GroupBox highlightLine1 = new GroupBox();
                highlightLine1.Location = new Point(x2, y);
                // The lines are as tall as the first control named "ContractorBar" plus 20 pixels.
                // At least one bar must exist before a date is clicked.
                highlightLine1.Height = SchedulePanel.Controls["ContractorBar"].Height + 20;
                highlightLine1.Width = lineWidth;
                highlightLine1.BackColor = defaultColour;
                highlightLine1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                SchedulePanel.Controls.Add(highlightLine1);
                highlightLine1.BringToFront();
                GroupBox highlightLine2 = new GroupBox();
                // The second line is 25 pixels to the right, one day cell from the first.
                highlightLine2.Location = new Point(x2 + 25, y);
                highlightLine2.Height = SchedulePanel.Controls["ContractorBar"].Height + 20;
                highlightLine2.Width = lineWidth;
                highlightLine2.BackColor = defaultColour;
                highlightLine2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                SchedulePanel.Controls.Add(highlightLine2);
                highlightLine2.BringToFront();
                // Brought forward so the filter panel stays above the new lines.
                FilterPanel.BringToFront();
                verticalOldHighlightLines.Add(dateHighlightLabel, new List<GroupBox> { highlightLine1, highlightLine2 });
            }
            else
            {
                // This finds the highlight by control name, so the name set when it was made must
                // stay "DateHighlightLabel".
                Label dateLabel = (Label)SchedulePanel.Controls["DateHighlightLabel"];
                dateLabel.Location = new Point(x2, y);
                if (currentDate == "")
                {
                    dateLabel.Text = (((Helper.GetPreviousMultiple(mouseX, 25) / 25) + 1).ToString("0#")) + "  ";
                }
                else
                {
                    dateLabel.Text = currentDate;
                }
                // The dictionary has only one entry, so this moves that entry's two lines to frame
                // the new cell.
                foreach (var L in verticalOldHighlightLines)
                {
                    L.Value[0].Location = new Point(x2, y);
                    L.Value[1].Location = new Point(x2 + 25, y);
                }
            }
        }

        /// <summary>
        /// Draws one pair of vertical lines around an MSM day label on the first click and moves
        /// the same pair on later clicks. font and mouseX are accepted but the position comes from
        /// x and y only.
        /// </summary>
        private void CreateMSMVerticalLines(int x, int y, int lineWidth, Font font, int mouseX)
        {
            // The lines are set 3 pixels to the left and 22 pixels apart so they frame a 19-pixel
            // day label.
            int x2 = x - 3;
            if (verticalMSMHighlightLines.Count == 0)
            {
                GroupBox highlightLine1 = new GroupBox();
                highlightLine1.Location = new Point(x2, y);
                // The lines are as tall as the first bar named "ContractorBar" plus 20 pixels, so
                // at least one bar must exist.
                highlightLine1.Height = SchedulePanel.Controls["ContractorBar"].Height + 20;
                highlightLine1.Width = lineWidth;
                highlightLine1.BackColor = defaultColour;
                highlightLine1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                SchedulePanel.Controls.Add(highlightLine1);
                highlightLine1.BringToFront();
                GroupBox highlightLine2 = new GroupBox();
                highlightLine2.Location = new Point(x2 + 22, y);
                highlightLine2.Height = SchedulePanel.Controls["ContractorBar"].Height + 20;
                highlightLine2.Width = lineWidth;
                highlightLine2.BackColor = defaultColour;
                highlightLine2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                SchedulePanel.Controls.Add(highlightLine2);
                highlightLine2.BringToFront();
                // Keeps the filter panel above the new lines.
                FilterPanel.BringToFront();
                verticalMSMHighlightLines.Add(highlightLine1);
                verticalMSMHighlightLines.Add(highlightLine2);
            }
            else
            {
                // The list holds lines in pairs, left then right, so it is stepped through two at
                // a time.
                for (int i = 0; i < verticalMSMHighlightLines.Count; i += 2)
                {
                    verticalMSMHighlightLines[i].Location = new Point(x2, y);
                    // Brought forward on every move so the lines stay above controls added since
                    // they were made.
                    verticalMSMHighlightLines[i].BringToFront();
                    verticalMSMHighlightLines[i + 1].Location = new Point(x2 + 22, y);
                    verticalMSMHighlightLines[i + 1].BringToFront();
                }
            }
        }

        /// <summary>
        /// Attached only to the Old date highlight label. A left click on it clears the MSM line
        /// list through the parameterless ClearVerticalLines.
        /// </summary>
        private void HighlightLabel_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Left)
            {
                ClearVerticalLines();
            }
        }

        private void ContractorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl((ComboBox)sender);
        }

        private void RefreshControl(ComboBox combo)
        {
            for (int i = 0; i < ComboBoxs.Count; i++)
            {
                ComboBox combobox = combo;
                ComboBox currentComboBox = ComboBoxs[i];
            }
        }

        /// <summary>
        /// Reloads the name and maximum crew of every item in every cabin box, with one
        /// Cabin_GetByID query per item per box. The boxes share the item objects from the template
        /// list, so an item's new text applies wherever it appears.
        /// </summary>
        public void RefreshControls()
        {
            try
            {
                foreach (ComboBox combo in ComboBoxs)
                {
                    foreach (ComboboxRankedItem cbItem in combo.Items)
                    {
                        using (DataObject cabin = new DataObject())
                        {
                            cabin.AddParameter("ID", cbItem.Value);
                            cabin.Open("Cabin_GetByID");
                            // The parameterless getters read the query's single result row.
                            cbItem.Text = cabin.GetFieldAsString("Name");
                            cbItem.Rank = "Maximum Crew: " + cabin.GetFieldAsString("MaxCrew");
                        }
                    }
                }
                foreach (ComboBox combo in ComboBoxs)
                {
                    RefreshControl(combo);
                }
            }
            catch (Exception e)
            {
                // The first failure is logged and ends the whole refresh, so boxes after it are
                // not updated.
                Log.AddException(e);
            }
        }
        
        private void TodayButton_Click(object sender, EventArgs e)
        {
            // Past is the index of the current month's bar, because the range starts Past months
            // before _MonthYear. The year view starts in January, so there the index is the month
            // of _MonthYear when it falls in the shown year, and January otherwise.
            int todayIndex = Past + Future < 36 ? Past : (year == _MonthYear.Year ? _MonthYear.Month - 1 : 0);
            // With Past at 2, the current month's bar is barList[2].
            SchedulePanel.ScrollControlIntoView(barList[todayIndex]);
        }

        private void departmentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The saved value is what RepositionDates and bar_GotFocus use, so it is stored before the
        /// header moves.
        /// </summary>
        private void ContractorScheduleListControl_Scroll(object sender, ScrollEventArgs e)
        {
            ScrollPos = VerticalScroll.Value;
            RepositionDates(false);
        }

        /// <summary>
        /// Places the date header, side panel, filter panel and scroll strip. Initialize calls it
        /// with reset true to put the header back at the top after a rebuild; the control's Scroll
        /// handler calls it with false to keep the header following the scroll.
        /// </summary>
        public void RepositionDates(bool reset)
        {
            if (!reset)
            {
                // While scrolling, the date header follows the vertical scroll so the day numbers
                // stay visible. The side panel and the filter panel follow the header.
                DatePanel.Location = new Point(SchedulePanel.AutoScrollPosition.X, ScrollPos - 15);
                // The side panel sits 10 pixels above the header's top edge.
                coverSidePanel.Location = new Point(coverSidePanel.Location.X, SchedulePanel.Location.Y + DatePanel.Location.Y - 10);
            }
            else
            {
                // With SchedulePanel at y 11, a reset places the header at y -13.
                DatePanel.Location = new Point(SchedulePanel.AutoScrollPosition.X, -24 + SchedulePanel.Location.Y);
                // A reset places the side panel from the control's scroll offset rather than from
                // the header.
                coverSidePanel.Location = new Point(coverSidePanel.Location.X, -13 + this.AutoScrollPosition.Y);
            }
            foreach (var line in horizontalHighlightLines)
            {
                // Highlight bars that reach up into the date header are sent behind it, unless
                // they are too thin to matter.
                if (line.Value[0].Location.Y < DatePanel.Location.Y + DatePanel.Height && line.Value[0].Width > 5)
                {
                    line.Value[0].SendToBack();
                    line.Value[1].SendToBack();
                }
                else
                {
                    line.Value[0].BringToFront();
                    line.Value[1].BringToFront();
                }
            }
            // The filter panel opens level with the Filters button, 20 pixels into the side panel
            // in the designer layout.
            FilterPanel.Location = new Point(FilterPanel.Location.X, coverSidePanel.Location.Y + ShowFiltersButton.Location.Y);
            
            // When the schedule is taller than the control, the scroll strip is pinned near the
            // bottom of the visible area; otherwise it sits just below the schedule.
            if (SchedulePanel.Location.Y + SchedulePanel.Height > Height)
            {
                // When the schedule is taller than the control, the strip is placed one control
                // height below the header, minus 15 pixels.
                scrollPanel.Location = new Point(scrollPanel.Location.X, SchedulePanel.Location.Y + DatePanel.Location.Y + Height - 15);
            }
            else
            {
                scrollPanel.Location = new Point(scrollPanel.Location.X, SchedulePanel.Location.Y + SchedulePanel.Height - 20);
            }
        }

        private void ContractorScheduleListControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Brought forward each time so highlight lines added since do not cover the panel.
        /// </summary>
        private void ShowFiltersButton_Click(object sender, EventArgs e)
        {
            FilterPanel.Visible = !FilterPanel.Visible;
            FilterPanel.BringToFront();
        }

        /// <summary>
        /// Applies the filters: the department from the picker and, for long ranges, the year, then
        /// rebuilds. Past, Future and the name and date filters are read later, straight from their
        /// fields and controls.
        /// </summary>
        private void FilterButton_Click(object sender, EventArgs e)
        {
            int temp = -1;
            // If the selected department value does not parse as an integer, the previous
            // _DepartmentID is kept.
            if(int.TryParse(departmentComboBox.SelectedValue.ToString(), out temp))
            {
                _DepartmentID = temp;
            }
            // The year picker only applies when the range is 36 months or longer; it is parsed
            // with int.Parse, so the picker must hold a numeric year at that point.
            if (Past + Future >= 36)
            {
                year = int.Parse(RangeComboBox.Text);
            }
            // Rebuilds with the stored agency and month, so the rows, bars and header reflect
            // every filter at once.
            Initialize();
            // Hidden only after the rebuild has finished.
            FilterPanel.Visible = false;
        }

        private void PastUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Past is read as an integer from the up-down; negative values cannot arise because
            // Math.Max clamps the setting and the designer sets no negative minimum.
            Past = int.Parse(PastUpDown.Value.ToString());
            ToggleRange();
        }

        private void FutureUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Adds one so Future counts the current month, matching the value set from the setting
            // at startup.
            Future = int.Parse(FutureUpDown.Value.ToString()) + 1;
            ToggleRange();
        }

        private void ToggleRange()
        {
            // For long ranges, the year picker lists every calendar year the Past-to-Future span
            // touches. For example, with _MonthYear in March, Past = 24 and Future = 13, it lists
            // the year two back through the year one ahead.
            if (Past + Future >= 36)
            {
                RangeComboBox.Visible = true;
                RangeLabel.Visible = true;
                RangeComboBox.Items.Clear();
                // Adds the earlier years, from the year Past reaches back to up to the current
                // year, when the range crosses back into an earlier year.
                if (_MonthYear.Year > _MonthYear.AddMonths(-Past).Year)
                {
                    for (int i = _MonthYear.AddMonths(-Past).Year; i < _MonthYear.Year + 1; i++)
                    {
                        RangeComboBox.Items.Add(i);
                    }
                }
                // Adds the years after the current one that the Future months reach.
                if (_MonthYear.Year < _MonthYear.AddMonths(Future).Year)
                {
                    int i = _MonthYear.Year + 1;
                    while (i < _MonthYear.AddMonths(Future).Year + 1)
                    {
                        RangeComboBox.Items.Add(i);
                        i = i + 1;
                    }
                }
            }
            else { RangeComboBox.Visible = false; RangeLabel.Visible = false; }
            // The picker text is reset to the current year on every change, so FilterButton_Click
            // parses the current year unless the user picks another.
            RangeComboBox.Text = DateTime.Now.Year.ToString();
        }

        /// <summary>
        /// Closes the panel without a rebuild. Past and Future have already been changed by the
        /// up-down handlers, so the next Initialize uses them anyway.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            FilterPanel.Visible = false;
        }

        private void unscheduledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers can be edited only while the unscheduled filter is on;
            // CreateContractors reads the checkbox when it builds its query.
            startFastDate.Enabled = unscheduledCheckBox.Checked;
            endFastDate.Enabled = unscheduledCheckBox.Checked;

        }

        /// <summary>
        /// Runs when focus leaves either date picker, so the six-month limit is checked after
        /// editing both the start and the end.
        /// </summary>
        private void FastDate_Leave(object sender, EventArgs e)
        {
            // Limits the unscheduled-days window to six months from the start date.
            if(endFastDate.Value > startFastDate.Value.AddMonths(6))
            {
                endFastDate.Value = startFastDate.Value.AddMonths(6);
            }
        }

        private void SchedulePanel_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// For example, with the strip scrolled 300 pixels, its AutoScrollPosition.X reads -300,
        /// and the schedule is set to show from 300.
        /// </summary>
        private void scrollPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // The separate scroll strip drives the schedule's horizontal position.
            // AutoScrollPosition reads as negative, so it is negated before being set.
            SchedulePanel.AutoScrollPosition = new Point(-scrollPanel.AutoScrollPosition.X, SchedulePanel.AutoScrollPosition.Y);
        }

        private void ShowOverviewButton_Click(object sender, EventArgs e)
        {
            scheduleOverviewControl1.Visible = true;
            scheduleOverviewControl1.BringToFront();
            Initialize();
        }

        private void screenShotButton_Click(object sender, EventArgs e)
        {
            // Saves a PNG of what is on screen, through CaptureScreen.
            CaptureScreen();
        }

        private void CaptureScreen()
        {
            // The filter panel is hidden first so it does not appear in the saved image.
            FilterPanel.Visible = false;
            // Nothing is saved when the dialog is cancelled.
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Portable Network Graphics(.png)|.png";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Only the control's current size is captured, not anything scrolled out of
                    // view.
                    using (Bitmap currentscreen = new Bitmap((int)this.Width, (int)this.Height))
                    {
                        // DrawToBitmap draws the control and its child controls into the bitmap.
                        this.DrawToBitmap(currentscreen, new Rectangle(Point.Empty, currentscreen.Size));
                        currentscreen.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
            }
        }

        /// <summary>
        /// Switches views at once, without a rebuild.
        /// </summary>
        private void yearOverviewCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            TogglePanels();
        }
        
        //Designer:
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; child controls in
            // Controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorScheduleListControl));
            this.ContractorComboBox = new System.Windows.Forms.ComboBox();
            this.RankLabel = new System.Windows.Forms.Label();
            this.ContractorLabel = new System.Windows.Forms.Label();
            this.SchedulePanel = new System.Windows.Forms.Panel();
            this.DatePanel = new System.Windows.Forms.Panel();
            this.TodayButton = new Cello.StandardControls.ButtonControl();
            this.departmentComboBox = new System.Windows.Forms.ComboBox();
            this.coverSidePanel = new System.Windows.Forms.Panel();
            this.ShowFiltersButton = new Cello.StandardControls.ButtonControl();
            this.FilterPanel = new System.Windows.Forms.Panel();
            this.screenShotButton = new Cello.StandardControls.ButtonControl();
            this.yearOverviewCheckBox = new System.Windows.Forms.CheckBox();
            this.CancelButton = new Cello.StandardControls.ButtonControl();
            this.endFastDate = new Cello.FastDateControl();
            this.startFastDate = new Cello.FastDateControl();
            this.unscheduledCheckBox = new System.Windows.Forms.CheckBox();
            this.RangeComboBox = new System.Windows.Forms.ComboBox();
            this.RangeLabel = new System.Windows.Forms.Label();
            this.FilterButton = new Cello.StandardControls.ButtonControl();
            this.FutureUpDown = new System.Windows.Forms.NumericUpDown();
            this.PastUpDown = new System.Windows.Forms.NumericUpDown();
            this.SurnameTextBox = new System.Windows.Forms.TextBox();
            this.ForenamesTextBox = new System.Windows.Forms.TextBox();
            this.DepartmentLabel = new System.Windows.Forms.Label();
            this.FutureLabel = new System.Windows.Forms.Label();
            this.PastLabel = new System.Windows.Forms.Label();
            this.SurnameLabel = new System.Windows.Forms.Label();
            this.ForenamesLabel = new System.Windows.Forms.Label();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.scrollmarker = new System.Windows.Forms.Label();
            this.scheduleOverviewControl1 = new Cello.ScheduleOverviewControl();
            this.SchedulePanel.SuspendLayout();
            this.coverSidePanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FutureUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PastUpDown)).BeginInit();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContractorComboBox
            // 
            this.ContractorComboBox.FormattingEnabled = true;
            this.ContractorComboBox.Location = new System.Drawing.Point(3, 54);
            this.ContractorComboBox.Name = "ContractorComboBox";
            this.ContractorComboBox.Size = new System.Drawing.Size(153, 21);
            this.ContractorComboBox.TabIndex = 0;
            this.ContractorComboBox.Visible = false;
            // 
            // RankLabel
            // 
            this.RankLabel.Location = new System.Drawing.Point(6, 73);
            this.RankLabel.Name = "RankLabel";
            this.RankLabel.Size = new System.Drawing.Size(193, 13);
            this.RankLabel.TabIndex = 28;
            this.RankLabel.Text = "label1";
            this.RankLabel.Visible = false;
            // 
            // ContractorLabel
            // 
            this.ContractorLabel.Location = new System.Drawing.Point(6, 57);
            this.ContractorLabel.Name = "ContractorLabel";
            this.ContractorLabel.Size = new System.Drawing.Size(185, 13);
            this.ContractorLabel.TabIndex = 29;
            this.ContractorLabel.Text = "label1";
            this.ContractorLabel.Visible = false;
            // 
            // SchedulePanel
            // 
            this.SchedulePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SchedulePanel.AutoScroll = true;
            this.SchedulePanel.Controls.Add(this.DatePanel);
            this.SchedulePanel.Location = new System.Drawing.Point(197, 11);
            this.SchedulePanel.Name = "SchedulePanel";
            this.SchedulePanel.Size = new System.Drawing.Size(769, 66);
            this.SchedulePanel.TabIndex = 31;
            this.SchedulePanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SchedulePanel_Scroll);
            // 
            // DatePanel
            // 
            this.DatePanel.AutoSize = true;
            this.DatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DatePanel.Location = new System.Drawing.Point(24, -24);
            this.DatePanel.Name = "DatePanel";
            this.DatePanel.Size = new System.Drawing.Size(0, 0);
            this.DatePanel.TabIndex = 0;
            // 
            // TodayButton
            // 
            this.TodayButton.Location = new System.Drawing.Point(3, 20);
            this.TodayButton.Name = "TodayButton";
            this.TodayButton.Size = new System.Drawing.Size(75, 23);
            this.TodayButton.TabIndex = 32;
            this.TodayButton.Text = "Today";
            this.TodayButton.UseVisualStyleBackColor = true;
            this.TodayButton.Click += new System.EventHandler(this.TodayButton_Click);
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.departmentComboBox.FormattingEnabled = true;
            this.departmentComboBox.Location = new System.Drawing.Point(111, 17);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(214, 21);
            this.departmentComboBox.TabIndex = 33;
            // 
            // coverSidePanel
            // 
            this.coverSidePanel.AutoSize = true;
            this.coverSidePanel.Controls.Add(this.ShowFiltersButton);
            this.coverSidePanel.Controls.Add(this.TodayButton);
            this.coverSidePanel.Location = new System.Drawing.Point(3, -16);
            this.coverSidePanel.Name = "coverSidePanel";
            this.coverSidePanel.Size = new System.Drawing.Size(196, 70);
            this.coverSidePanel.TabIndex = 1;
            // 
            // ShowFiltersButton
            // 
            this.ShowFiltersButton.Location = new System.Drawing.Point(84, 20);
            this.ShowFiltersButton.Name = "ShowFiltersButton";
            this.ShowFiltersButton.Size = new System.Drawing.Size(75, 23);
            this.ShowFiltersButton.TabIndex = 49;
            this.ShowFiltersButton.Text = "Filters";
            this.ShowFiltersButton.UseVisualStyleBackColor = true;
            this.ShowFiltersButton.Click += new System.EventHandler(this.ShowFiltersButton_Click);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilterPanel.Controls.Add(this.screenShotButton);
            this.FilterPanel.Controls.Add(this.yearOverviewCheckBox);
            this.FilterPanel.Controls.Add(this.CancelButton);
            this.FilterPanel.Controls.Add(this.endFastDate);
            this.FilterPanel.Controls.Add(this.startFastDate);
            this.FilterPanel.Controls.Add(this.unscheduledCheckBox);
            this.FilterPanel.Controls.Add(this.RangeComboBox);
            this.FilterPanel.Controls.Add(this.RangeLabel);
            this.FilterPanel.Controls.Add(this.FilterButton);
            this.FilterPanel.Controls.Add(this.FutureUpDown);
            this.FilterPanel.Controls.Add(this.PastUpDown);
            this.FilterPanel.Controls.Add(this.SurnameTextBox);
            this.FilterPanel.Controls.Add(this.ForenamesTextBox);
            this.FilterPanel.Controls.Add(this.DepartmentLabel);
            this.FilterPanel.Controls.Add(this.FutureLabel);
            this.FilterPanel.Controls.Add(this.PastLabel);
            this.FilterPanel.Controls.Add(this.SurnameLabel);
            this.FilterPanel.Controls.Add(this.ForenamesLabel);
            this.FilterPanel.Controls.Add(this.departmentComboBox);
            this.FilterPanel.Location = new System.Drawing.Point(171, 3);
            this.FilterPanel.Name = "FilterPanel";
            this.FilterPanel.Size = new System.Drawing.Size(788, 832);
            this.FilterPanel.TabIndex = 32;
            this.FilterPanel.Visible = false;
            // 
            // screenShotButton
            // 
            this.screenShotButton.Location = new System.Drawing.Point(502, 141);
            this.screenShotButton.Name = "screenShotButton";
            this.screenShotButton.Size = new System.Drawing.Size(156, 23);
            this.screenShotButton.TabIndex = 275;
            this.screenShotButton.Text = "Print Current Schedule";
            this.screenShotButton.UseVisualStyleBackColor = true;
            this.screenShotButton.Click += new System.EventHandler(this.screenShotButton_Click);
            // 
            // yearOverviewCheckBox
            // 
            this.yearOverviewCheckBox.AutoSize = true;
            this.yearOverviewCheckBox.Location = new System.Drawing.Point(23, 168);
            this.yearOverviewCheckBox.Name = "yearOverviewCheckBox";
            this.yearOverviewCheckBox.Size = new System.Drawing.Size(144, 17);
            this.yearOverviewCheckBox.TabIndex = 274;
            this.yearOverviewCheckBox.Text = "Show Year Overview";
            this.yearOverviewCheckBox.UseVisualStyleBackColor = true;
            this.yearOverviewCheckBox.CheckStateChanged += new System.EventHandler(this.yearOverviewCheckBox_CheckStateChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(583, 104);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 272;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // endFastDate
            // 
            this.endFastDate.Binding = resources.GetObject("endFastDate.Binding");
            this.endFastDate.DateFormat = "dd MMMM yyyy";
            this.endFastDate.HasTime = false;
            this.endFastDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.endFastDate.IsNullDate = true;
            this.endFastDate.Location = new System.Drawing.Point(188, 127);
            this.endFastDate.Name = "endFastDate";
            this.endFastDate.Size = new System.Drawing.Size(137, 21);
            this.endFastDate.TabIndex = 271;
            this.endFastDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.endFastDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.endFastDate.Leave += new System.EventHandler(this.FastDate_Leave);
            // 
            // startFastDate
            // 
            this.startFastDate.Binding = resources.GetObject("startFastDate.Binding");
            this.startFastDate.DateFormat = "dd MMMM yyyy";
            this.startFastDate.HasTime = false;
            this.startFastDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.startFastDate.IsNullDate = true;
            this.startFastDate.Location = new System.Drawing.Point(23, 127);
            this.startFastDate.Name = "startFastDate";
            this.startFastDate.Size = new System.Drawing.Size(137, 21);
            this.startFastDate.TabIndex = 270;
            this.startFastDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.startFastDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.startFastDate.Leave += new System.EventHandler(this.FastDate_Leave);
            // 
            // unscheduledCheckBox
            // 
            this.unscheduledCheckBox.AutoSize = true;
            this.unscheduledCheckBox.Location = new System.Drawing.Point(23, 104);
            this.unscheduledCheckBox.Name = "unscheduledCheckBox";
            this.unscheduledCheckBox.Size = new System.Drawing.Size(405, 17);
            this.unscheduledCheckBox.TabIndex = 53;
            this.unscheduledCheckBox.Text = "Only show crew with unschedueld days between: (Max: 6 months)";
            this.unscheduledCheckBox.UseVisualStyleBackColor = true;
            this.unscheduledCheckBox.CheckedChanged += new System.EventHandler(this.unscheduledCheckBox_CheckedChanged);
            // 
            // RangeComboBox
            // 
            this.RangeComboBox.FormattingEnabled = true;
            this.RangeComboBox.Location = new System.Drawing.Point(458, 69);
            this.RangeComboBox.Name = "RangeComboBox";
            this.RangeComboBox.Size = new System.Drawing.Size(193, 21);
            this.RangeComboBox.TabIndex = 50;
            // 
            // RangeLabel
            // 
            this.RangeLabel.AutoSize = true;
            this.RangeLabel.Location = new System.Drawing.Point(375, 72);
            this.RangeLabel.Name = "RangeLabel";
            this.RangeLabel.Size = new System.Drawing.Size(48, 13);
            this.RangeLabel.TabIndex = 49;
            this.RangeLabel.Text = "Range:";
            // 
            // FilterButton
            // 
            this.FilterButton.Location = new System.Drawing.Point(502, 104);
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Size = new System.Drawing.Size(75, 23);
            this.FilterButton.TabIndex = 48;
            this.FilterButton.Text = "Filter";
            this.FilterButton.UseVisualStyleBackColor = true;
            this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // FutureUpDown
            // 
            this.FutureUpDown.Location = new System.Drawing.Point(531, 43);
            this.FutureUpDown.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.FutureUpDown.Name = "FutureUpDown";
            this.FutureUpDown.Size = new System.Drawing.Size(120, 21);
            this.FutureUpDown.TabIndex = 47;
            this.FutureUpDown.ValueChanged += new System.EventHandler(this.FutureUpDown_ValueChanged);
            // 
            // PastUpDown
            // 
            this.PastUpDown.Location = new System.Drawing.Point(531, 17);
            this.PastUpDown.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.PastUpDown.Name = "PastUpDown";
            this.PastUpDown.Size = new System.Drawing.Size(120, 21);
            this.PastUpDown.TabIndex = 46;
            this.PastUpDown.ValueChanged += new System.EventHandler(this.PastUpDown_ValueChanged);
            // 
            // SurnameTextBox
            // 
            this.SurnameTextBox.Location = new System.Drawing.Point(111, 69);
            this.SurnameTextBox.Name = "SurnameTextBox";
            this.SurnameTextBox.Size = new System.Drawing.Size(214, 21);
            this.SurnameTextBox.TabIndex = 45;
            // 
            // ForenamesTextBox
            // 
            this.ForenamesTextBox.Location = new System.Drawing.Point(111, 43);
            this.ForenamesTextBox.Name = "ForenamesTextBox";
            this.ForenamesTextBox.Size = new System.Drawing.Size(214, 21);
            this.ForenamesTextBox.TabIndex = 44;
            // 
            // DepartmentLabel
            // 
            this.DepartmentLabel.AutoSize = true;
            this.DepartmentLabel.Location = new System.Drawing.Point(20, 20);
            this.DepartmentLabel.Name = "DepartmentLabel";
            this.DepartmentLabel.Size = new System.Drawing.Size(80, 13);
            this.DepartmentLabel.TabIndex = 43;
            this.DepartmentLabel.Text = "Department:";
            // 
            // FutureLabel
            // 
            this.FutureLabel.AutoSize = true;
            this.FutureLabel.Location = new System.Drawing.Point(375, 46);
            this.FutureLabel.Name = "FutureLabel";
            this.FutureLabel.Size = new System.Drawing.Size(128, 13);
            this.FutureLabel.TabIndex = 42;
            this.FutureLabel.Text = "Months from current:";
            // 
            // PastLabel
            // 
            this.PastLabel.AutoSize = true;
            this.PastLabel.Location = new System.Drawing.Point(375, 20);
            this.PastLabel.Name = "PastLabel";
            this.PastLabel.Size = new System.Drawing.Size(138, 13);
            this.PastLabel.TabIndex = 41;
            this.PastLabel.Text = "Months before current:";
            // 
            // SurnameLabel
            // 
            this.SurnameLabel.AutoSize = true;
            this.SurnameLabel.Location = new System.Drawing.Point(20, 72);
            this.SurnameLabel.Name = "SurnameLabel";
            this.SurnameLabel.Size = new System.Drawing.Size(64, 13);
            this.SurnameLabel.TabIndex = 40;
            this.SurnameLabel.Text = "Surname:";
            // 
            // ForenamesLabel
            // 
            this.ForenamesLabel.AutoSize = true;
            this.ForenamesLabel.Location = new System.Drawing.Point(20, 46);
            this.ForenamesLabel.Name = "ForenamesLabel";
            this.ForenamesLabel.Size = new System.Drawing.Size(75, 13);
            this.ForenamesLabel.TabIndex = 39;
            this.ForenamesLabel.Text = "Forenames:";
            // 
            // scrollPanel
            // 
            this.scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.scrollmarker);
            this.scrollPanel.Location = new System.Drawing.Point(197, 120);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(769, 19);
            this.scrollPanel.TabIndex = 32;
            this.scrollPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollPanel_Scroll);
            // 
            // scrollmarker
            // 
            this.scrollmarker.Location = new System.Drawing.Point(703, 0);
            this.scrollmarker.Name = "scrollmarker";
            this.scrollmarker.Size = new System.Drawing.Size(35, 13);
            this.scrollmarker.TabIndex = 0;
            // 
            // scheduleOverviewControl1
            // 
            this.scheduleOverviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleOverviewControl1.AutoScroll = true;
            this.scheduleOverviewControl1.Location = new System.Drawing.Point(173, 37);
            this.scheduleOverviewControl1.Name = "scheduleOverviewControl1";
            this.scheduleOverviewControl1.Size = new System.Drawing.Size(788, 777);
            this.scheduleOverviewControl1.TabIndex = 33;
            this.scheduleOverviewControl1.Visible = false;
            // 
            // ContractorScheduleListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.FilterPanel);
            this.Controls.Add(this.scheduleOverviewControl1);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.coverSidePanel);
            this.Controls.Add(this.RankLabel);
            this.Controls.Add(this.ContractorLabel);
            this.Controls.Add(this.ContractorComboBox);
            this.Controls.Add(this.SchedulePanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(963, 59);
            this.Name = "ContractorScheduleListControl";
            this.Size = new System.Drawing.Size(969, 850);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ContractorScheduleListControl_Scroll);
            this.Resize += new System.EventHandler(this.ContractorScheduleListControl_Resize);
            this.SchedulePanel.ResumeLayout(false);
            this.SchedulePanel.PerformLayout();
            this.coverSidePanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FutureUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PastUpDown)).EndInit();
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
