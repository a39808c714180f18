/*
 * Shows a contractor's leave and flight totals for either one month or one year in a fixed dialog.
 * Each of the two data constructors stores the contract ID and a date and decides whether shore
 * leave rows apply. It then reveals the designer-hidden labels for its mode by matching control
 * names, and ends with a single GetTotals call. GetTotals sends the contract ID plus the day,
 * month and year of Date's month end to a stored procedure, and fills the window title and every
 * value label from the result. In year mode, picking another year in the combo box moves Date and
 * runs GetTotals again. The mode flag, Date and ContractID are the state the constructors share
 * with GetTotals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public class ContractorHolidaySummaryForm : FormControl
    {
        private Label MonthAccruedValueLabel;
        private Label YearAccruedValueLabel;
        private Label MonthTakenValueLabel;
        private Label MonthBalanceValueLabel;
        private Label MonthBalanceLabel;
        private Label MonthTakenLabel;
        private Label YearAccruedLabel;
        private Label MonthAccruedLabel;
        private Label YearTakenLabel;
        private Label YearTakenValueLabel;
        private Label YearBalanceLabel;
        private Label YearBalanceValueLabel;
        private GroupBox groupBox1;
        private Label MonthFligthTakenTextLabel;
        private Label MonthFlightTakenValueLabel;
        private Label YearFlightTakenTextLabel;
        private Label YearFlightTakenValueLabel;
        private Label FlightsTitleLabel;
        private Label LeaveTitleLabel;
        private Label YearLabel;
        private ComboBox YearComboBox;
        /// <summary>
        /// Set once by each data constructor and never changed afterwards; GetTotals reads it only
        /// to choose between the "MMMM yyyy" and "yyyy" title formats.
        /// </summary>
        private bool yearSummary;
        private Label typePositionLabel;
        private Label valuePositionLabel;
        private Panel panel1;
        private Panel BottomPanel;
        private Panel TopPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label FlightBalanceValueLabel;
        private Label FlightBalanceTextLabel;
        private Label FlightAllocationValueLabel;
        private Label FlightAllocationTextLabel;
        private Label MonthLeaveAdjustmentValueLabel;
        private Label MonthLeaveAdjustmentLabel;
        private Label YearLeaveAdjustmentLabel;
        private Label YearLeaveAdjustmentValueLabel;
        private Label MonthShoreLeaveAccruedValueLabel;
        private Label MonthShoreLeaveAccruedTextLabel;
        private Label MonthShoreLeaveTakenValueLabel;
        private Label MonthShoreLeaveTakenLabel;
        private Label YearShoreLeaveTakenValueLabel;
        private Label YearShoreLeaveTakenTextLabel;
        private Label YearShoreLeaveAccruedValueLabel;
        private Label YearShoreLeaveAccruedTextLabel;
        private DateTime Date;
        /// <summary>
        /// Passed to the procedure unchanged, even when it is zero or below and no Contract was
        /// loaded.
        /// </summary>
        private int ContractID;
        /// <summary>
        /// Read only to get its UseShoreLeave flag; it stays null when the ID is zero or below.
        /// </summary>
        private Contract contract;
        private IContainer components;
        private List<Control> MonthControls = new List<Control>();
        private List<Control> YearControls = new List<Control>();
        /// <summary>
        /// Worked out once in the constructor. Later GetTotals calls still fill the shore leave
        /// labels, but their visibility is not updated again.
        /// </summary>
        private bool shoreLeaveEnabled;

        /// <summary>
        /// Builds the layout only. No data is loaded, so every mode-specific label stays hidden and
        /// keeps its designer text.
        /// </summary>
        public ContractorHolidaySummaryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Month view: the given date and contract decide the period and the data, and the totals
        /// are loaded before the constructor returns.
        /// </summary>
        public ContractorHolidaySummaryForm(int ID, DateTime date)
        {
            InitializeComponent();

            this.Date = date;
            this.ContractID = ID;
            // For an ID of zero or below, no Contract is loaded and only the global shore leave
            // setting applies. GetTotals still queries with that ID.
            if (ID > 0)
            {
                contract = new Contract(ID);
            }

            yearSummary = false;
            if (contract != null)
            {
                // The && stops early, so the contract's UseShoreLeave field is read only when the
                // global EnableShoreLeave setting is on.
                shoreLeaveEnabled = Setting.Global.GetFieldAsBool("EnableShoreLeave") && contract.GetFieldAsBool("UseShoreLeave");
            }
            else
            {
                shoreLeaveEnabled = Setting.Global.GetFieldAsBool("EnableShoreLeave");
            }

            // Every value label starts hidden in the designer, and only controls whose Name
            // contains "Month" are shown here. A renamed control drops out of this view. Labels
            // with neither "Month" nor "Year" in their name, such as the flight allocation and
            // flight balance labels, stay visible in both views.
            foreach (Control c in this.TopPanel.Controls)
            {
                if (c.Name.Contains("Month"))
                {
                    c.Visible = true;
                }
            }

            foreach (Control c in this.BottomPanel.Controls)
            {
                if (c.Name.Contains("Month"))
                {
                    c.Visible = true;

                    // Shore leave rows are shown only when the global EnableShoreLeave setting is
                    // on. When there is a contract, its UseShoreLeave field must also be set.
                    if (c.Name.Contains("ShoreLeave"))
                    {
                        c.Visible = shoreLeaveEnabled;
                    }
                }
            }

            GetTotals();
        }

        /// <summary>
        /// Year view: the same steps as the month view, plus the year picker, which lets the user
        /// reload the totals for another year.
        /// </summary>
        public ContractorHolidaySummaryForm(int ID, int year)
        {
            InitializeComponent();

            // Year mode pins Date to 1 December of the chosen year. GetTotals then asks for month
            // 12, day 31, so the totals run to the year's end.
            this.Date = new DateTime(year, 12, 1);
            this.ContractID = ID;
            if (ID > 0)
            {
                contract = new Contract(ID);
            }

            yearSummary = true;
            if (contract != null)
            {
                shoreLeaveEnabled = Setting.Global.GetFieldAsBool("EnableShoreLeave") && contract.GetFieldAsBool("UseShoreLeave");
            }
            else
            {
                shoreLeaveEnabled = Setting.Global.GetFieldAsBool("EnableShoreLeave");
            }

            foreach (Control c in this.TopPanel.Controls)
            {
                if (c.Name.Contains("Year"))
                {
                    c.Visible = true;
                }
            }

            // The filter here matches "Year", so YearLabel and YearComboBox, which also sit in
            // BottomPanel, are revealed along with the year rows. Shore leave rows follow the same
            // flag as in the month view.
            foreach (Control c in this.BottomPanel.Controls)
            {
                if (c.Name.Contains("Year"))
                {
                    c.Visible = true;

                    if (c.Name.Contains("ShoreLeave"))
                    {
                        c.Visible = shoreLeaveEnabled;
                    }
                }
            }

            // The list offers ten years, five before and four after the given year. For 2024 that
            // is 2019 to 2028.
            for (int i = year-5; i < year+5; i++)
            {
                YearComboBox.Items.Add(i);
            }
            // The items and the assigned value are both boxed ints, so the match is by value and
            // the given year becomes the selected entry.
            YearComboBox.SelectedItem = year;
            YearComboBox.Visible = true;
            // The handler is attached after SelectedItem is set, so this first selection does not
            // trigger GetTotals. The call below does the single initial load.
            YearComboBox.SelectedIndexChanged += YearComboBox_SelectedIndexChanged;

            GetTotals();
        }

        /// <summary>
        /// Attached only by the year constructor, so it never runs in the month view, and
        /// yearSummary is already true when it does.
        /// </summary>
        private void YearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int year;
            // The items are boxed ints, so parsing ToString() gets back the chosen year.
            if (int.TryParse(YearComboBox.SelectedItem.ToString(), out year))
            {
                // Only the year moves. ContractID stays as set, and shore leave visibility is not
                // worked out again for the new year.
                Date = new DateTime(year, 12, 1);
                GetTotals();
            }
        }

        private void GetTotals()
        {
            // The month name comes from the current culture, so the title text depends on the
            // machine's locale.
            string dateString = Date.ToString("MMMM yyyy");
            if (yearSummary)
            {
                // For Date = 1 Dec 2024, the title ends in "2024" rather than "December 2024".
                dateString = Date.ToString("yyyy");
            }
            // The using block disposes the data object once the labels are filled, including when
            // the procedure returns no rows.
            using (DataObject d = new DataObject())
            {
                // All four parameters must be added before Open, because Open runs the procedure
                // with whatever has been added by then.
                d.AddParameter("ContractID", this.ContractID);
                // Day is the last day of Date's month: Date is always the 1st, so adding a month
                // and stepping back one day lands on month end. For Date = 1 Dec 2023 this gives 1
                // Jan 2024 - 1 day = 31, and for 1 Feb 2024 it gives 29.
                d.AddParameter("Day", this.Date.AddMonths(1).AddDays(-1).Day);
                // Day, month and year are passed separately rather than as one date. In year mode
                // this gives 31, 12 and the chosen year.
                d.AddParameter("Month", this.Date.Month);
                d.AddParameter("Year", this.Date.Year);
                d.Open("ContractorCalendar_GetLeaveTotalsByContractID");

                // When the procedure returns nothing, the else branch resets every value label so
                // that figures from an earlier year do not remain.
                if (d.Count > 0)
                {
                    // The title holds the contractor's name and, in year mode, only "yyyy". In
                    // month mode it shows something like "March 2024".
                    this.Text = string.Format("Leave Summary for {0} {1} {2}", d.GetFieldAsString("Forenames"), d.GetFieldAsString("Surname"), dateString);
                    // The "#00.00" format pads to at least two integer digits and rounds to two
                    // decimals, so 5.125 shows as "05.13".
                    this.MonthAccruedValueLabel.Text = d.GetFieldAsDecimal("LeaveAccruedThisMonth").ToString("#00.00");
                    this.MonthTakenValueLabel.Text = d.GetFieldAsDecimal("LeaveTakenThisMonth").ToString("#00.00");
                    this.MonthLeaveAdjustmentValueLabel.Text = d.GetFieldAsDecimal("LeaveAdjustmentThisMonth").ToString("#00.00");
                    this.MonthShoreLeaveAccruedValueLabel.Text = d.GetFieldAsDecimal("ShoreLeaveAccruedThisMonth").ToString("#00.00");
                    this.MonthShoreLeaveTakenValueLabel.Text = d.GetFieldAsDecimal("ShoreLeaveTakenThisMonth").ToString("#00.00");

                    this.YearAccruedValueLabel.Text = d.GetFieldAsDecimal("LeaveAccruedThisYear").ToString("#00.00");
                    this.YearTakenValueLabel.Text = d.GetFieldAsDecimal("LeaveTakenThisYear").ToString("#00.00");
                    this.YearLeaveAdjustmentValueLabel.Text = d.GetFieldAsDecimal("LeaveAdjustmentThisYear").ToString("#00.00");
                    this.YearShoreLeaveAccruedValueLabel.Text = d.GetFieldAsDecimal("ShoreLeaveAccruedThisYear").ToString("#00.00");
                    this.YearShoreLeaveTakenValueLabel.Text = d.GetFieldAsDecimal("ShoreLeaveTakenThisYear").ToString("#00.00");

                    // The balance is computed here rather than read from a single field:
                    // HolidayDays + LeaveAdjustment + LeaveAccruedToDate - LeaveTakenToDate. For
                    // example, 10 + 1.5 + 20 - 12.25 gives "19.25". The result can be negative,
                    // and "#00.00" keeps the minus sign.
                    this.MonthBalanceValueLabel.Text = (d.GetFieldAsDecimal("HolidayDays") + d.GetFieldAsDecimal("LeaveAdjustment") + d.GetFieldAsDecimal("LeaveAccruedToDate") - d.GetFieldAsDecimal("LeaveTakenToDate")).ToString("#00.00");
                    // The year view shows the same to-date balance as the month view. In year mode
                    // Date is 1 December, so this is the balance as at the end of that year.
                    this.YearBalanceValueLabel.Text = this.MonthBalanceValueLabel.Text;

                    // Flight counts use the same format, so 3 flights taken shows as "03.00".
                    this.MonthFlightTakenValueLabel.Text = d.GetFieldAsDecimal("FlightsTakenThisMonth").ToString("#00.00");
                    this.YearFlightTakenValueLabel.Text = d.GetFieldAsDecimal("FlightsTakenThisYear").ToString("#00.00");
                    // The flight allocation is twice HolidayFlightDays, so 3 days shows "06.00".
                    this.FlightAllocationValueLabel.Text = (d.GetFieldAsDecimal("HolidayFlightDays") * 2).ToString("#00.00");
                    // The flight balance takes flights for the whole contract off the allocation,
                    // not only this month's or this year's. With HolidayFlightDays = 3 and
                    // FlightsTakenThisContract = 4, it shows "02.00".
                    this.FlightBalanceValueLabel.Text = ((d.GetFieldAsDecimal("HolidayFlightDays") * 2) - d.GetFieldAsDecimal("FlightsTakenThisContract")).ToString("#00.00");
                }
                else
                {
                    // "00.00" is what "#00.00" gives for zero, so empty results look the same as a
                    // real zero total. The title falls back to showing the period without a name.
                    this.MonthAccruedValueLabel.Text = "00.00";
                    this.MonthTakenValueLabel.Text = "00.00";
                    this.YearAccruedValueLabel.Text = "00.00";
                    this.YearTakenValueLabel.Text = "00.00";
                    this.MonthBalanceValueLabel.Text = "00.00";
                    this.YearBalanceValueLabel.Text = "00.00";
                    this.MonthFlightTakenValueLabel.Text = "00.00";
                    this.YearFlightTakenValueLabel.Text = "00.00";
                    this.Text = string.Format("Leave Summary for {0}", dateString);
                    this.MonthLeaveAdjustmentValueLabel.Text = "00.00";
                    this.YearLeaveAdjustmentValueLabel.Text = "00.00";
                    this.MonthShoreLeaveAccruedValueLabel.Text = "00.00";
                    this.MonthShoreLeaveTakenValueLabel.Text = "00.00";
                    this.YearShoreLeaveAccruedValueLabel.Text = "00.00";
                    this.YearShoreLeaveTakenValueLabel.Text = "00.00";
                    this.FlightAllocationValueLabel.Text = "00.00";
                    this.FlightBalanceValueLabel.Text = "00.00";
                }                
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true; the base class then runs its own
        /// cleanup in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, and must run before the constructors' name loops, which walk TopPanel
        /// and BottomPanel. Every month-only and year-only label starts with Visible false, so a
        /// control's Name and its panel decide which mode shows it. The flight allocation, flight
        /// balance and title labels have no such setting. The table places TopPanel, then panel1 in
        /// a zero-height absolute row, then BottomPanel. The designer value text "0.0000" is
        /// replaced by the first GetTotals call.
        /// </summary>
        private void InitializeComponent()
        {
            this.MonthAccruedValueLabel = new System.Windows.Forms.Label();
            this.YearAccruedValueLabel = new System.Windows.Forms.Label();
            this.MonthTakenValueLabel = new System.Windows.Forms.Label();
            this.MonthBalanceValueLabel = new System.Windows.Forms.Label();
            this.MonthBalanceLabel = new System.Windows.Forms.Label();
            this.MonthTakenLabel = new System.Windows.Forms.Label();
            this.YearAccruedLabel = new System.Windows.Forms.Label();
            this.MonthAccruedLabel = new System.Windows.Forms.Label();
            this.YearTakenLabel = new System.Windows.Forms.Label();
            this.YearTakenValueLabel = new System.Windows.Forms.Label();
            this.YearBalanceLabel = new System.Windows.Forms.Label();
            this.YearBalanceValueLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MonthFligthTakenTextLabel = new System.Windows.Forms.Label();
            this.MonthFlightTakenValueLabel = new System.Windows.Forms.Label();
            this.YearFlightTakenTextLabel = new System.Windows.Forms.Label();
            this.YearFlightTakenValueLabel = new System.Windows.Forms.Label();
            this.FlightsTitleLabel = new System.Windows.Forms.Label();
            this.LeaveTitleLabel = new System.Windows.Forms.Label();
            this.YearComboBox = new System.Windows.Forms.ComboBox();
            this.YearLabel = new System.Windows.Forms.Label();
            this.typePositionLabel = new System.Windows.Forms.Label();
            this.valuePositionLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.MonthShoreLeaveAccruedValueLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveAccruedTextLabel = new System.Windows.Forms.Label();
            this.YearLeaveAdjustmentValueLabel = new System.Windows.Forms.Label();
            this.MonthLeaveAdjustmentLabel = new System.Windows.Forms.Label();
            this.MonthLeaveAdjustmentValueLabel = new System.Windows.Forms.Label();
            this.FlightBalanceValueLabel = new System.Windows.Forms.Label();
            this.FlightBalanceTextLabel = new System.Windows.Forms.Label();
            this.FlightAllocationValueLabel = new System.Windows.Forms.Label();
            this.FlightAllocationTextLabel = new System.Windows.Forms.Label();
            this.YearLeaveAdjustmentLabel = new System.Windows.Forms.Label();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.MonthShoreLeaveTakenValueLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveTakenLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveTakenValueLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveTakenTextLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveAccruedValueLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveAccruedTextLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MonthAccruedValueLabel
            // 
            this.MonthAccruedValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthAccruedValueLabel.AutoSize = true;
            this.MonthAccruedValueLabel.Location = new System.Drawing.Point(248, 28);
            this.MonthAccruedValueLabel.Name = "MonthAccruedValueLabel";
            this.MonthAccruedValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthAccruedValueLabel.TabIndex = 0;
            this.MonthAccruedValueLabel.Text = "0.0000";
            this.MonthAccruedValueLabel.Visible = false;
            // 
            // YearAccruedValueLabel
            // 
            this.YearAccruedValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YearAccruedValueLabel.AutoSize = true;
            this.YearAccruedValueLabel.Location = new System.Drawing.Point(248, 28);
            this.YearAccruedValueLabel.Name = "YearAccruedValueLabel";
            this.YearAccruedValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearAccruedValueLabel.TabIndex = 1;
            this.YearAccruedValueLabel.Text = "0.0000";
            this.YearAccruedValueLabel.Visible = false;
            // 
            // MonthTakenValueLabel
            // 
            this.MonthTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthTakenValueLabel.AutoSize = true;
            this.MonthTakenValueLabel.Location = new System.Drawing.Point(248, 54);
            this.MonthTakenValueLabel.Name = "MonthTakenValueLabel";
            this.MonthTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthTakenValueLabel.TabIndex = 2;
            this.MonthTakenValueLabel.Text = "0.0000";
            this.MonthTakenValueLabel.Visible = false;
            // 
            // MonthBalanceValueLabel
            // 
            this.MonthBalanceValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthBalanceValueLabel.AutoSize = true;
            this.MonthBalanceValueLabel.Location = new System.Drawing.Point(248, 26);
            this.MonthBalanceValueLabel.Name = "MonthBalanceValueLabel";
            this.MonthBalanceValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthBalanceValueLabel.TabIndex = 3;
            this.MonthBalanceValueLabel.Text = "0.0000";
            this.MonthBalanceValueLabel.Visible = false;
            // 
            // MonthBalanceLabel
            // 
            this.MonthBalanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MonthBalanceLabel.AutoSize = true;
            this.MonthBalanceLabel.Location = new System.Drawing.Point(7, 28);
            this.MonthBalanceLabel.Name = "MonthBalanceLabel";
            this.MonthBalanceLabel.Size = new System.Drawing.Size(81, 13);
            this.MonthBalanceLabel.TabIndex = 7;
            this.MonthBalanceLabel.Text = "Leave balance:";
            this.MonthBalanceLabel.Visible = false;
            // 
            // MonthTakenLabel
            // 
            this.MonthTakenLabel.AutoSize = true;
            this.MonthTakenLabel.Location = new System.Drawing.Point(7, 56);
            this.MonthTakenLabel.Name = "MonthTakenLabel";
            this.MonthTakenLabel.Size = new System.Drawing.Size(121, 13);
            this.MonthTakenLabel.TabIndex = 6;
            this.MonthTakenLabel.Text = "Leave taken this month:";
            this.MonthTakenLabel.Visible = false;
            // 
            // YearAccruedLabel
            // 
            this.YearAccruedLabel.AutoSize = true;
            this.YearAccruedLabel.Location = new System.Drawing.Point(7, 28);
            this.YearAccruedLabel.Name = "YearAccruedLabel";
            this.YearAccruedLabel.Size = new System.Drawing.Size(172, 13);
            this.YearAccruedLabel.TabIndex = 5;
            this.YearAccruedLabel.Text = "Leave accrual scheduled this year:";
            this.YearAccruedLabel.Visible = false;
            // 
            // MonthAccruedLabel
            // 
            this.MonthAccruedLabel.AutoSize = true;
            this.MonthAccruedLabel.Location = new System.Drawing.Point(7, 29);
            this.MonthAccruedLabel.Name = "MonthAccruedLabel";
            this.MonthAccruedLabel.Size = new System.Drawing.Size(133, 13);
            this.MonthAccruedLabel.TabIndex = 4;
            this.MonthAccruedLabel.Text = "Leave accrued this month:";
            this.MonthAccruedLabel.Visible = false;
            // 
            // YearTakenLabel
            // 
            this.YearTakenLabel.AutoSize = true;
            this.YearTakenLabel.Location = new System.Drawing.Point(7, 54);
            this.YearTakenLabel.Name = "YearTakenLabel";
            this.YearTakenLabel.Size = new System.Drawing.Size(194, 13);
            this.YearTakenLabel.TabIndex = 9;
            this.YearTakenLabel.Text = "Leave scheduled to be taken this year: ";
            this.YearTakenLabel.Visible = false;
            // 
            // YearTakenValueLabel
            // 
            this.YearTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YearTakenValueLabel.AutoSize = true;
            this.YearTakenValueLabel.Location = new System.Drawing.Point(248, 54);
            this.YearTakenValueLabel.Name = "YearTakenValueLabel";
            this.YearTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearTakenValueLabel.TabIndex = 8;
            this.YearTakenValueLabel.Text = "0.0000";
            this.YearTakenValueLabel.Visible = false;
            // 
            // YearBalanceLabel
            // 
            this.YearBalanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearBalanceLabel.AutoSize = true;
            this.YearBalanceLabel.Location = new System.Drawing.Point(7, 26);
            this.YearBalanceLabel.Name = "YearBalanceLabel";
            this.YearBalanceLabel.Size = new System.Drawing.Size(137, 13);
            this.YearBalanceLabel.TabIndex = 11;
            this.YearBalanceLabel.Text = "Leave balance at year end:";
            this.YearBalanceLabel.Visible = false;
            // 
            // YearBalanceValueLabel
            // 
            this.YearBalanceValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.YearBalanceValueLabel.AutoSize = true;
            this.YearBalanceValueLabel.Location = new System.Drawing.Point(248, 28);
            this.YearBalanceValueLabel.Name = "YearBalanceValueLabel";
            this.YearBalanceValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearBalanceValueLabel.TabIndex = 10;
            this.YearBalanceValueLabel.Text = "0.0000";
            this.YearBalanceValueLabel.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(0, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 2);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // MonthFligthTakenTextLabel
            // 
            this.MonthFligthTakenTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MonthFligthTakenTextLabel.AutoSize = true;
            this.MonthFligthTakenTextLabel.Location = new System.Drawing.Point(7, 124);
            this.MonthFligthTakenTextLabel.Name = "MonthFligthTakenTextLabel";
            this.MonthFligthTakenTextLabel.Size = new System.Drawing.Size(121, 13);
            this.MonthFligthTakenTextLabel.TabIndex = 17;
            this.MonthFligthTakenTextLabel.Text = "Flights taken this month:";
            this.MonthFligthTakenTextLabel.Visible = false;
            // 
            // MonthFlightTakenValueLabel
            // 
            this.MonthFlightTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthFlightTakenValueLabel.AutoSize = true;
            this.MonthFlightTakenValueLabel.Location = new System.Drawing.Point(248, 124);
            this.MonthFlightTakenValueLabel.Name = "MonthFlightTakenValueLabel";
            this.MonthFlightTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthFlightTakenValueLabel.TabIndex = 14;
            this.MonthFlightTakenValueLabel.Text = "0.0000";
            this.MonthFlightTakenValueLabel.Visible = false;
            // 
            // YearFlightTakenTextLabel
            // 
            this.YearFlightTakenTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearFlightTakenTextLabel.AutoSize = true;
            this.YearFlightTakenTextLabel.Location = new System.Drawing.Point(13, 124);
            this.YearFlightTakenTextLabel.Name = "YearFlightTakenTextLabel";
            this.YearFlightTakenTextLabel.Size = new System.Drawing.Size(115, 13);
            this.YearFlightTakenTextLabel.TabIndex = 22;
            this.YearFlightTakenTextLabel.Text = "Flights taken this year: ";
            this.YearFlightTakenTextLabel.Visible = false;
            // 
            // YearFlightTakenValueLabel
            // 
            this.YearFlightTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.YearFlightTakenValueLabel.AutoSize = true;
            this.YearFlightTakenValueLabel.Location = new System.Drawing.Point(248, 124);
            this.YearFlightTakenValueLabel.Name = "YearFlightTakenValueLabel";
            this.YearFlightTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearFlightTakenValueLabel.TabIndex = 21;
            this.YearFlightTakenValueLabel.Text = "0.0000";
            this.YearFlightTakenValueLabel.Visible = false;
            // 
            // FlightsTitleLabel
            // 
            this.FlightsTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FlightsTitleLabel.AutoSize = true;
            this.FlightsTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlightsTitleLabel.Location = new System.Drawing.Point(143, 95);
            this.FlightsTitleLabel.Name = "FlightsTitleLabel";
            this.FlightsTitleLabel.Size = new System.Drawing.Size(44, 13);
            this.FlightsTitleLabel.TabIndex = 25;
            this.FlightsTitleLabel.Text = "Flights";
            // 
            // LeaveTitleLabel
            // 
            this.LeaveTitleLabel.AutoSize = true;
            this.LeaveTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeaveTitleLabel.Location = new System.Drawing.Point(138, 8);
            this.LeaveTitleLabel.Name = "LeaveTitleLabel";
            this.LeaveTitleLabel.Size = new System.Drawing.Size(42, 13);
            this.LeaveTitleLabel.TabIndex = 26;
            this.LeaveTitleLabel.Text = "Leave";
            // 
            // YearComboBox
            // 
            this.YearComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearComboBox.FormattingEnabled = true;
            this.YearComboBox.Location = new System.Drawing.Point(52, 207);
            this.YearComboBox.Name = "YearComboBox";
            this.YearComboBox.Size = new System.Drawing.Size(92, 21);
            this.YearComboBox.TabIndex = 27;
            this.YearComboBox.Visible = false;
            // 
            // YearLabel
            // 
            this.YearLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearLabel.AutoSize = true;
            this.YearLabel.Location = new System.Drawing.Point(7, 210);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(32, 13);
            this.YearLabel.TabIndex = 28;
            this.YearLabel.Text = "Year:";
            this.YearLabel.Visible = false;
            // 
            // typePositionLabel
            // 
            this.typePositionLabel.AutoSize = true;
            this.typePositionLabel.Location = new System.Drawing.Point(7, 8);
            this.typePositionLabel.Name = "typePositionLabel";
            this.typePositionLabel.Size = new System.Drawing.Size(0, 13);
            this.typePositionLabel.TabIndex = 30;
            this.typePositionLabel.Visible = false;
            // 
            // valuePositionLabel
            // 
            this.valuePositionLabel.AutoSize = true;
            this.valuePositionLabel.Location = new System.Drawing.Point(206, 8);
            this.valuePositionLabel.Name = "valuePositionLabel";
            this.valuePositionLabel.Size = new System.Drawing.Size(40, 13);
            this.valuePositionLabel.TabIndex = 29;
            this.valuePositionLabel.Text = "0.0000";
            this.valuePositionLabel.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.valuePositionLabel);
            this.panel1.Controls.Add(this.typePositionLabel);
            this.panel1.Location = new System.Drawing.Point(3, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(269, 1);
            this.panel1.TabIndex = 31;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BottomPanel.Controls.Add(this.YearShoreLeaveTakenValueLabel);
            this.BottomPanel.Controls.Add(this.YearShoreLeaveTakenTextLabel);
            this.BottomPanel.Controls.Add(this.YearShoreLeaveAccruedValueLabel);
            this.BottomPanel.Controls.Add(this.YearShoreLeaveAccruedTextLabel);
            this.BottomPanel.Controls.Add(this.MonthShoreLeaveTakenValueLabel);
            this.BottomPanel.Controls.Add(this.MonthShoreLeaveTakenLabel);
            this.BottomPanel.Controls.Add(this.MonthShoreLeaveAccruedValueLabel);
            this.BottomPanel.Controls.Add(this.MonthShoreLeaveAccruedTextLabel);
            this.BottomPanel.Controls.Add(this.MonthLeaveAdjustmentLabel);
            this.BottomPanel.Controls.Add(this.MonthLeaveAdjustmentValueLabel);
            this.BottomPanel.Controls.Add(this.FlightBalanceValueLabel);
            this.BottomPanel.Controls.Add(this.FlightBalanceTextLabel);
            this.BottomPanel.Controls.Add(this.FlightAllocationValueLabel);
            this.BottomPanel.Controls.Add(this.FlightAllocationTextLabel);
            this.BottomPanel.Controls.Add(this.FlightsTitleLabel);
            this.BottomPanel.Controls.Add(this.MonthFlightTakenValueLabel);
            this.BottomPanel.Controls.Add(this.YearLabel);
            this.BottomPanel.Controls.Add(this.MonthBalanceValueLabel);
            this.BottomPanel.Controls.Add(this.YearComboBox);
            this.BottomPanel.Controls.Add(this.YearBalanceLabel);
            this.BottomPanel.Controls.Add(this.MonthFligthTakenTextLabel);
            this.BottomPanel.Controls.Add(this.YearBalanceValueLabel);
            this.BottomPanel.Controls.Add(this.YearFlightTakenValueLabel);
            this.BottomPanel.Controls.Add(this.YearFlightTakenTextLabel);
            this.BottomPanel.Controls.Add(this.MonthBalanceLabel);
            this.BottomPanel.Controls.Add(this.YearLeaveAdjustmentLabel);
            this.BottomPanel.Controls.Add(this.YearLeaveAdjustmentValueLabel);
            this.BottomPanel.Location = new System.Drawing.Point(3, 83);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(311, 238);
            this.BottomPanel.TabIndex = 33;
            // 
            // MonthShoreLeaveAccruedValueLabel
            // 
            this.MonthShoreLeaveAccruedValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthShoreLeaveAccruedValueLabel.AutoSize = true;
            this.MonthShoreLeaveAccruedValueLabel.Location = new System.Drawing.Point(248, 56);
            this.MonthShoreLeaveAccruedValueLabel.Name = "MonthShoreLeaveAccruedValueLabel";
            this.MonthShoreLeaveAccruedValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthShoreLeaveAccruedValueLabel.TabIndex = 38;
            this.MonthShoreLeaveAccruedValueLabel.Text = "0.0000";
            this.MonthShoreLeaveAccruedValueLabel.Visible = false;
            // 
            // MonthShoreLeaveAccruedTextLabel
            // 
            this.MonthShoreLeaveAccruedTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MonthShoreLeaveAccruedTextLabel.AutoSize = true;
            this.MonthShoreLeaveAccruedTextLabel.Location = new System.Drawing.Point(7, 56);
            this.MonthShoreLeaveAccruedTextLabel.Name = "MonthShoreLeaveAccruedTextLabel";
            this.MonthShoreLeaveAccruedTextLabel.Size = new System.Drawing.Size(160, 13);
            this.MonthShoreLeaveAccruedTextLabel.TabIndex = 37;
            this.MonthShoreLeaveAccruedTextLabel.Text = "Shore leave accrued this month:";
            this.MonthShoreLeaveAccruedTextLabel.Visible = false;
            // 
            // YearLeaveAdjustmentValueLabel
            // 
            this.YearLeaveAdjustmentValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.YearLeaveAdjustmentValueLabel.AutoSize = true;
            this.YearLeaveAdjustmentValueLabel.Location = new System.Drawing.Point(248, 7);
            this.YearLeaveAdjustmentValueLabel.Name = "YearLeaveAdjustmentValueLabel";
            this.YearLeaveAdjustmentValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearLeaveAdjustmentValueLabel.TabIndex = 36;
            this.YearLeaveAdjustmentValueLabel.Text = "0.0000";
            this.YearLeaveAdjustmentValueLabel.Visible = false;
            // 
            // MonthLeaveAdjustmentLabel
            // 
            this.MonthLeaveAdjustmentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MonthLeaveAdjustmentLabel.AutoSize = true;
            this.MonthLeaveAdjustmentLabel.Location = new System.Drawing.Point(8, 8);
            this.MonthLeaveAdjustmentLabel.Name = "MonthLeaveAdjustmentLabel";
            this.MonthLeaveAdjustmentLabel.Size = new System.Drawing.Size(94, 13);
            this.MonthLeaveAdjustmentLabel.TabIndex = 33;
            this.MonthLeaveAdjustmentLabel.Text = "Leave adjustment:";
            this.MonthLeaveAdjustmentLabel.Visible = false;
            // 
            // MonthLeaveAdjustmentValueLabel
            // 
            this.MonthLeaveAdjustmentValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthLeaveAdjustmentValueLabel.AutoSize = true;
            this.MonthLeaveAdjustmentValueLabel.Location = new System.Drawing.Point(248, 7);
            this.MonthLeaveAdjustmentValueLabel.Name = "MonthLeaveAdjustmentValueLabel";
            this.MonthLeaveAdjustmentValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthLeaveAdjustmentValueLabel.TabIndex = 34;
            this.MonthLeaveAdjustmentValueLabel.Text = "0.0000";
            this.MonthLeaveAdjustmentValueLabel.Visible = false;
            // 
            // FlightBalanceValueLabel
            // 
            this.FlightBalanceValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FlightBalanceValueLabel.AutoSize = true;
            this.FlightBalanceValueLabel.Location = new System.Drawing.Point(248, 167);
            this.FlightBalanceValueLabel.Name = "FlightBalanceValueLabel";
            this.FlightBalanceValueLabel.Size = new System.Drawing.Size(40, 13);
            this.FlightBalanceValueLabel.TabIndex = 31;
            this.FlightBalanceValueLabel.Text = "0.0000";
            // 
            // FlightBalanceTextLabel
            // 
            this.FlightBalanceTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FlightBalanceTextLabel.AutoSize = true;
            this.FlightBalanceTextLabel.Location = new System.Drawing.Point(7, 167);
            this.FlightBalanceTextLabel.Name = "FlightBalanceTextLabel";
            this.FlightBalanceTextLabel.Size = new System.Drawing.Size(81, 13);
            this.FlightBalanceTextLabel.TabIndex = 32;
            this.FlightBalanceTextLabel.Text = "Flights balance:";
            // 
            // FlightAllocationValueLabel
            // 
            this.FlightAllocationValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FlightAllocationValueLabel.AutoSize = true;
            this.FlightAllocationValueLabel.Location = new System.Drawing.Point(248, 146);
            this.FlightAllocationValueLabel.Name = "FlightAllocationValueLabel";
            this.FlightAllocationValueLabel.Size = new System.Drawing.Size(40, 13);
            this.FlightAllocationValueLabel.TabIndex = 29;
            this.FlightAllocationValueLabel.Text = "0.0000";
            // 
            // FlightAllocationTextLabel
            // 
            this.FlightAllocationTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FlightAllocationTextLabel.AutoSize = true;
            this.FlightAllocationTextLabel.Location = new System.Drawing.Point(7, 146);
            this.FlightAllocationTextLabel.Name = "FlightAllocationTextLabel";
            this.FlightAllocationTextLabel.Size = new System.Drawing.Size(88, 13);
            this.FlightAllocationTextLabel.TabIndex = 30;
            this.FlightAllocationTextLabel.Text = "Flights allocation:";
            // 
            // YearLeaveAdjustmentLabel
            // 
            this.YearLeaveAdjustmentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearLeaveAdjustmentLabel.AutoSize = true;
            this.YearLeaveAdjustmentLabel.Location = new System.Drawing.Point(7, 7);
            this.YearLeaveAdjustmentLabel.Name = "YearLeaveAdjustmentLabel";
            this.YearLeaveAdjustmentLabel.Size = new System.Drawing.Size(125, 13);
            this.YearLeaveAdjustmentLabel.TabIndex = 35;
            this.YearLeaveAdjustmentLabel.Text = "Leave adjusted this year:";
            this.YearLeaveAdjustmentLabel.Visible = false;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.LeaveTitleLabel);
            this.TopPanel.Controls.Add(this.MonthAccruedValueLabel);
            this.TopPanel.Controls.Add(this.YearAccruedValueLabel);
            this.TopPanel.Controls.Add(this.MonthTakenValueLabel);
            this.TopPanel.Controls.Add(this.MonthAccruedLabel);
            this.TopPanel.Controls.Add(this.YearAccruedLabel);
            this.TopPanel.Controls.Add(this.YearTakenLabel);
            this.TopPanel.Controls.Add(this.MonthTakenLabel);
            this.TopPanel.Controls.Add(this.YearTakenValueLabel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopPanel.Location = new System.Drawing.Point(3, 3);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(311, 74);
            this.TopPanel.TabIndex = 34;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.TopPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.BottomPanel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(317, 324);
            this.tableLayoutPanel1.TabIndex = 35;
            // 
            // MonthShoreLeaveTakenValueLabel
            // 
            this.MonthShoreLeaveTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthShoreLeaveTakenValueLabel.AutoSize = true;
            this.MonthShoreLeaveTakenValueLabel.Location = new System.Drawing.Point(249, 75);
            this.MonthShoreLeaveTakenValueLabel.Name = "MonthShoreLeaveTakenValueLabel";
            this.MonthShoreLeaveTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.MonthShoreLeaveTakenValueLabel.TabIndex = 40;
            this.MonthShoreLeaveTakenValueLabel.Text = "0.0000";
            this.MonthShoreLeaveTakenValueLabel.Visible = false;
            // 
            // MonthShoreLeaveTakenLabel
            // 
            this.MonthShoreLeaveTakenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MonthShoreLeaveTakenLabel.AutoSize = true;
            this.MonthShoreLeaveTakenLabel.Location = new System.Drawing.Point(8, 75);
            this.MonthShoreLeaveTakenLabel.Name = "MonthShoreLeaveTakenLabel";
            this.MonthShoreLeaveTakenLabel.Size = new System.Drawing.Size(148, 13);
            this.MonthShoreLeaveTakenLabel.TabIndex = 39;
            this.MonthShoreLeaveTakenLabel.Text = "Shore leave taken this month:";
            this.MonthShoreLeaveTakenLabel.Visible = false;
            // 
            // YearShoreLeaveTakenValueLabel
            // 
            this.YearShoreLeaveTakenValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.YearShoreLeaveTakenValueLabel.AutoSize = true;
            this.YearShoreLeaveTakenValueLabel.Location = new System.Drawing.Point(251, 75);
            this.YearShoreLeaveTakenValueLabel.Name = "YearShoreLeaveTakenValueLabel";
            this.YearShoreLeaveTakenValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearShoreLeaveTakenValueLabel.TabIndex = 44;
            this.YearShoreLeaveTakenValueLabel.Text = "0.0000";
            this.YearShoreLeaveTakenValueLabel.Visible = false;
            // 
            // YearShoreLeaveTakenTextLabel
            // 
            this.YearShoreLeaveTakenTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearShoreLeaveTakenTextLabel.AutoSize = true;
            this.YearShoreLeaveTakenTextLabel.Location = new System.Drawing.Point(10, 75);
            this.YearShoreLeaveTakenTextLabel.Name = "YearShoreLeaveTakenTextLabel";
            this.YearShoreLeaveTakenTextLabel.Size = new System.Drawing.Size(148, 13);
            this.YearShoreLeaveTakenTextLabel.TabIndex = 43;
            this.YearShoreLeaveTakenTextLabel.Text = "Shore leave taken this month:";
            this.YearShoreLeaveTakenTextLabel.Visible = false;
            // 
            // YearShoreLeaveAccruedValueLabel
            // 
            this.YearShoreLeaveAccruedValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.YearShoreLeaveAccruedValueLabel.AutoSize = true;
            this.YearShoreLeaveAccruedValueLabel.Location = new System.Drawing.Point(250, 56);
            this.YearShoreLeaveAccruedValueLabel.Name = "YearShoreLeaveAccruedValueLabel";
            this.YearShoreLeaveAccruedValueLabel.Size = new System.Drawing.Size(40, 13);
            this.YearShoreLeaveAccruedValueLabel.TabIndex = 42;
            this.YearShoreLeaveAccruedValueLabel.Text = "0.0000";
            this.YearShoreLeaveAccruedValueLabel.Visible = false;
            // 
            // YearShoreLeaveAccruedTextLabel
            // 
            this.YearShoreLeaveAccruedTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YearShoreLeaveAccruedTextLabel.AutoSize = true;
            this.YearShoreLeaveAccruedTextLabel.Location = new System.Drawing.Point(9, 56);
            this.YearShoreLeaveAccruedTextLabel.Name = "YearShoreLeaveAccruedTextLabel";
            this.YearShoreLeaveAccruedTextLabel.Size = new System.Drawing.Size(151, 13);
            this.YearShoreLeaveAccruedTextLabel.TabIndex = 41;
            this.YearShoreLeaveAccruedTextLabel.Text = "Shore leave accrued this year:";
            this.YearShoreLeaveAccruedTextLabel.Visible = false;
            // 
            // ContractorHolidaySummaryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(317, 324);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractorHolidaySummaryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leave Summary for {0}";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
