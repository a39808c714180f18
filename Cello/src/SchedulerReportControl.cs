/*
 * Shows a contractor's leave report as a bar chart beside a panel of leave and flight totals. Each
 * figure comes from a stored procedure through a DataObject that is opened, read and disposed
 * within a single call. Initialize binds the chart to a type breakdown for a date range. GetTotals
 * first chooses month or year rows by showing or hiding labels whose names contain "Month" or
 * "Year", then writes the procedure's figures into them. The two public methods share no state
 * beyond the controls, so either may be called first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Cello
{
    /// <summary>
    /// Month and year rows sit on top of each other at the same positions, for instance both
    /// accrued value labels at (248, 28), so at most one label of each pair should be visible at a
    /// time; GetTotals keeps to this by choosing labels by name.
    /// </summary>
    public class SchedulerReportControl : System.Windows.Forms.UserControl
    {
        #region Variables

        /// <summary>
        /// Stays null unless something adds components to it, which is why Dispose checks for null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        /// <summary>
        /// Starts with no series; each Initialize call adds one bar series and one title to it.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private Panel SummaryPanel;
        private Panel TopPanel;
        private Label LeaveTitleLabel;
        private Panel BottomPanel;
        private Label YearShoreLeaveTakenValueLabel;
        private Label YearShoreLeaveTakenTextLabel;
        private Label YearShoreLeaveAccruedValueLabel;
        private Label YearShoreLeaveAccruedTextLabel;
        private Label MonthShoreLeaveTakenValueLabel;
        private Label MonthShoreLeaveTakenLabel;
        private Label MonthShoreLeaveAccruedValueLabel;
        private Label MonthShoreLeaveAccruedTextLabel;
        private Label MonthLeaveAdjustmentLabel;
        private Label MonthLeaveAdjustmentValueLabel;
        private Label FlightBalanceValueLabel;
        private Label FlightBalanceTextLabel;
        private Label FlightAllocationValueLabel;
        private Label FlightAllocationTextLabel;
        private Label FlightsTitleLabel;
        private Label MonthFlightTakenValueLabel;
        private Label YearLabel;
        private Label MonthBalanceValueLabel;
        private ComboBox YearComboBox;
        private Label YearBalanceLabel;
        private Label MonthFligthTakenTextLabel;
        private Label YearBalanceValueLabel;
        private Label YearFlightTakenValueLabel;
        private Label YearFlightTakenTextLabel;
        private Label MonthBalanceLabel;
        private Label YearLeaveAdjustmentLabel;
        private Label YearLeaveAdjustmentValueLabel;
        private Label MonthAccruedValueLabel;
        private Label YearAccruedValueLabel;
        private Label MonthTakenValueLabel;
        private Label MonthAccruedLabel;
        private Label YearAccruedLabel;
        private Label YearTakenLabel;
        private Label MonthTakenLabel;
        private Label YearTakenValueLabel;
        #region Constructor

        public SchedulerReportControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each call adds another series and another title to the chart, so calling it again for a
        /// new range stacks onto the earlier ones.
        /// </summary>
        public void Initialize(int ContractorID, DateTime startDate, DateTime endDate)
        {
            // Each call opens its own DataObject, and the using block disposes it once the series
            // has been bound.
            using (DataObject _do = new DataObject())
            {
                _do.AddParameter("ContractorID", ContractorID);
                _do.AddParameter("StartDate", startDate);
                _do.AddParameter("EndDate", endDate);
                _do.Open("ContractorCalendar_TypeBreakdown");

                // Bars take their label from "Name", their height from "Total" and their colour
                // from "Colour" in the returned table. Those column names must match what the
                // procedure returns.
                var series1 = new DevExpress.XtraCharts.Series("Total", DevExpress.XtraCharts.ViewType.Bar);

                series1.DataSource = _do.DataTable;
                series1.ArgumentDataMember = "Name";
                series1.ValueDataMembers.AddRange(new string[] {"Total"});
                series1.ColorDataMember = "Colour";

                chartControl1.Series.Add(series1);

                DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                chartTitle1.Text = "Leave Breakdown";
                chartControl1.Titles.Add(chartTitle1);

                chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }

        }

        /// <summary>
        /// Fills the leave and flight totals for one contractor at the given date. The stored
        /// procedure receives day, month and year as separate numbers.
        /// </summary>
        public void GetTotals(int contractorID, DateTime date, bool yearSummary)
        {
            // For 5 March 2024 the heading is "March 2024", or "2024" for a year summary; the
            // month name follows the current culture.
            string Heading = date.ToString("MMMM yyyy");

            if (yearSummary)
                Heading = date.ToString("yyyy");

            // yearSummary shows the year rows and hides the month rows; otherwise the month rows
            // are shown and the year rows hidden.
            foreach (Control c in TopPanel.Controls)
            {
                // Contains is case-sensitive, so only names spelled with a capital "Month" or
                // "Year" are switched. LeaveTitleLabel matches neither and keeps its state.
                if (c.Name.Contains("Month") || c.Name.Contains("Year"))
                    c.Visible = c.Name.Contains(yearSummary ? "Year" : "Month");
            }

            foreach (Control c in BottomPanel.Controls)
            {
                // YearLabel and YearComboBox are skipped, so they keep the hidden state the
                // designer gave them. The flight title, allocation and balance labels carry
                // neither word, so they stay shown in both modes.
                if ((c.Name.Contains("Month") || c.Name.Contains("Year")) && c != YearLabel && c != YearComboBox)
                {
                    // Visibility follows yearSummary first and is then overridden for shown shore
                    // leave rows, so the setting decides those rows.
                    c.Visible = c.Name.Contains(yearSummary ? "Year" : "Month");
                    if (c.Visible && c.Name.Contains("ShoreLeave"))
                        c.Visible = Setting.Global.GetFieldAsBool("EnableShoreLeave");
                }
            }


            using (DataObject _do = new DataObject())
            {
                _do.AddParameter("ContractorID", contractorID);
                // When date is the first of a month this gives that month's last day (1 Feb 2024
                // gives 29). For any other day it gives the day before the same date next month
                // (15 Jan gives 14).
                _do.AddParameter("Day", date.AddMonths(1).AddDays(-1).Day);
                // Month and Year come from date itself, not from the shifted date used for Day.
                // For 31 Jan 2024, AddMonths clamps to 29 Feb and one day back gives 28, so the
                // procedure receives day 28, month 1, year 2024.
                _do.AddParameter("Month", date.Month);
                _do.AddParameter("Year", date.Year);
                _do.Open("ContractorCalendar_GetLeaveTotalsByContractorID");

                // Fields are read only when the procedure returns at least one row; otherwise the
                // else branch resets every value label.
                if (_do.Count > 0)
                {
                    // The heading built above ends this text, so it closes with "March 2024" in
                    // month mode or "2024" in year mode.
                    this.Text = string.Format("Leave Summary for {0} {1} {2}", _do.GetFieldAsString("Forenames"), _do.GetFieldAsString("Surname"), Heading);
                    // "#00.00" always pads to at least two integer digits and rounds to two
                    // decimals, so 5.5 shows as "05.50".
                    this.MonthAccruedValueLabel.Text = _do.GetFieldAsDecimal("LeaveAccruedThisMonth").ToString("#00.00");
                    this.MonthTakenValueLabel.Text = _do.GetFieldAsDecimal("LeaveTakenThisMonth").ToString("#00.00");
                    this.MonthLeaveAdjustmentValueLabel.Text = _do.GetFieldAsDecimal("LeaveAdjustmentThisMonth").ToString("#00.00");
                    this.MonthShoreLeaveAccruedValueLabel.Text = _do.GetFieldAsDecimal("ShoreLeaveAccruedThisMonth").ToString("#00.00");
                    this.MonthShoreLeaveTakenValueLabel.Text = _do.GetFieldAsDecimal("ShoreLeaveTakenThisMonth").ToString("#00.00");

                    // Both month and year values are written in either mode; only the visibility
                    // set earlier decides which pair the user sees.
                    this.YearAccruedValueLabel.Text = _do.GetFieldAsDecimal("LeaveAccruedThisYear").ToString("#00.00");
                    this.YearTakenValueLabel.Text = _do.GetFieldAsDecimal("LeaveTakenThisYear").ToString("#00.00");
                    this.YearLeaveAdjustmentValueLabel.Text = _do.GetFieldAsDecimal("LeaveAdjustmentThisYear").ToString("#00.00");
                    this.YearShoreLeaveAccruedValueLabel.Text = _do.GetFieldAsDecimal("ShoreLeaveAccruedThisYear").ToString("#00.00");
                    this.YearShoreLeaveTakenValueLabel.Text = _do.GetFieldAsDecimal("ShoreLeaveTakenThisYear").ToString("#00.00");

                    // The balance is HolidayDays + LeaveAdjustment + LeaveAccruedToDate −
                    // LeaveTakenToDate. For example, 10 + 2 + 15 − 8 = 19, shown as "19.00". The
                    // year label reuses this text, so month and year balances always match.
                    this.MonthBalanceValueLabel.Text = (_do.GetFieldAsDecimal("HolidayDays") + _do.GetFieldAsDecimal("LeaveAdjustment") + _do.GetFieldAsDecimal("LeaveAccruedToDate") - _do.GetFieldAsDecimal("LeaveTakenToDate")).ToString("#00.00");
                    this.YearBalanceValueLabel.Text = this.MonthBalanceValueLabel.Text;


                    this.MonthFlightTakenValueLabel.Text = _do.GetFieldAsDecimal("FlightsTakenThisMonth").ToString("#00.00");
                    this.YearFlightTakenValueLabel.Text = _do.GetFieldAsDecimal("FlightsTakenThisYear").ToString("#00.00");

                    // The allocation is two flights per HolidayFlightDays; 3 gives 6, shown as
                    // "06.00".
                    this.FlightAllocationValueLabel.Text = (_do.GetFieldAsDecimal("HolidayFlightDays") * 2).ToString("#00.00");
                    // The balance subtracts flights taken over the whole contract, not over the
                    // month or year. With an allocation of 6 and 4 taken it shows "02.00"; with 8
                    // taken it shows "-02.00".
                    this.FlightBalanceValueLabel.Text = ((_do.GetFieldAsDecimal("HolidayFlightDays") * 2) - _do.GetFieldAsDecimal("FlightsTakenThisContract")).ToString("#00.00");

                }
                else
                {
                    // These strings match what 0 gives with "#00.00", so an empty result looks the
                    // same as a result of zero. this.Text is not touched here and keeps whatever
                    // an earlier call set.
                    this.MonthAccruedValueLabel.Text = "00.00";
                    this.MonthTakenValueLabel.Text = "00.00";
                    YearAccruedValueLabel.Text = "00.00";
                    YearTakenValueLabel.Text = "00.00";
                    MonthBalanceValueLabel.Text = "00.00";
                    YearBalanceValueLabel.Text = "00.00";
                    MonthFlightTakenValueLabel.Text = "00.00";
                    YearFlightTakenValueLabel.Text = "00.00";
                    MonthLeaveAdjustmentValueLabel.Text = "00.00";
                    YearLeaveAdjustmentValueLabel.Text = "00.00";
                    MonthShoreLeaveAccruedValueLabel.Text = "00.00";
                    MonthShoreLeaveTakenValueLabel.Text = "00.00";
                    YearShoreLeaveAccruedValueLabel.Text = "00.00";
                    YearShoreLeaveTakenValueLabel.Text = "00.00";
                    FlightAllocationValueLabel.Text = "00.00";
                    FlightBalanceValueLabel.Text = "00.00";
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when called through Dispose(), then lets the base
        /// class release the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout while layout is suspended, so the many property changes apply
        /// together; the chart is wrapped in BeginInit and EndInit for the same reason. Every month
        /// and year row starts hidden. The "0.0000" texts set here on value labels are replaced by
        /// both branches of GetTotals.
        /// </summary>
        private void InitializeComponent()
        {
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.SummaryPanel = new System.Windows.Forms.Panel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.LeaveTitleLabel = new System.Windows.Forms.Label();
            this.MonthAccruedValueLabel = new System.Windows.Forms.Label();
            this.YearAccruedValueLabel = new System.Windows.Forms.Label();
            this.MonthTakenValueLabel = new System.Windows.Forms.Label();
            this.MonthAccruedLabel = new System.Windows.Forms.Label();
            this.YearAccruedLabel = new System.Windows.Forms.Label();
            this.YearTakenLabel = new System.Windows.Forms.Label();
            this.MonthTakenLabel = new System.Windows.Forms.Label();
            this.YearTakenValueLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.YearShoreLeaveTakenValueLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveTakenTextLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveAccruedValueLabel = new System.Windows.Forms.Label();
            this.YearShoreLeaveAccruedTextLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveTakenValueLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveTakenLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveAccruedValueLabel = new System.Windows.Forms.Label();
            this.MonthShoreLeaveAccruedTextLabel = new System.Windows.Forms.Label();
            this.MonthLeaveAdjustmentLabel = new System.Windows.Forms.Label();
            this.MonthLeaveAdjustmentValueLabel = new System.Windows.Forms.Label();
            this.FlightBalanceValueLabel = new System.Windows.Forms.Label();
            this.FlightBalanceTextLabel = new System.Windows.Forms.Label();
            this.FlightAllocationValueLabel = new System.Windows.Forms.Label();
            this.FlightAllocationTextLabel = new System.Windows.Forms.Label();
            this.FlightsTitleLabel = new System.Windows.Forms.Label();
            this.MonthFlightTakenValueLabel = new System.Windows.Forms.Label();
            this.YearLabel = new System.Windows.Forms.Label();
            this.MonthBalanceValueLabel = new System.Windows.Forms.Label();
            this.YearComboBox = new System.Windows.Forms.ComboBox();
            this.YearBalanceLabel = new System.Windows.Forms.Label();
            this.MonthFligthTakenTextLabel = new System.Windows.Forms.Label();
            this.YearBalanceValueLabel = new System.Windows.Forms.Label();
            this.YearFlightTakenValueLabel = new System.Windows.Forms.Label();
            this.YearFlightTakenTextLabel = new System.Windows.Forms.Label();
            this.MonthBalanceLabel = new System.Windows.Forms.Label();
            this.YearLeaveAdjustmentLabel = new System.Windows.Forms.Label();
            this.YearLeaveAdjustmentValueLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.SummaryPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartControl1
            // 
            this.chartControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Location = new System.Drawing.Point(3, 3);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.Size = new System.Drawing.Size(629, 550);
            this.chartControl1.TabIndex = 0;
            // 
            // SummaryPanel
            // 
            this.SummaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SummaryPanel.Controls.Add(this.TopPanel);
            this.SummaryPanel.Controls.Add(this.BottomPanel);
            this.SummaryPanel.Location = new System.Drawing.Point(638, 3);
            this.SummaryPanel.Name = "SummaryPanel";
            this.SummaryPanel.Size = new System.Drawing.Size(320, 351);
            this.SummaryPanel.TabIndex = 1;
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
            this.TopPanel.Location = new System.Drawing.Point(3, 3);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(311, 86);
            this.TopPanel.TabIndex = 36;
            // 
            // LeaveTitleLabel
            // 
            this.LeaveTitleLabel.AutoSize = true;
            this.LeaveTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LeaveTitleLabel.Location = new System.Drawing.Point(138, 8);
            this.LeaveTitleLabel.Name = "LeaveTitleLabel";
            this.LeaveTitleLabel.Size = new System.Drawing.Size(42, 13);
            this.LeaveTitleLabel.TabIndex = 26;
            this.LeaveTitleLabel.Text = "Leave";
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
            this.BottomPanel.Location = new System.Drawing.Point(3, 96);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(311, 238);
            this.BottomPanel.TabIndex = 35;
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
            // FlightsTitleLabel
            // 
            this.FlightsTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FlightsTitleLabel.AutoSize = true;
            this.FlightsTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.FlightsTitleLabel.Location = new System.Drawing.Point(143, 95);
            this.FlightsTitleLabel.Name = "FlightsTitleLabel";
            this.FlightsTitleLabel.Size = new System.Drawing.Size(44, 13);
            this.FlightsTitleLabel.TabIndex = 25;
            this.FlightsTitleLabel.Text = "Flights";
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
            // SchedulerReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SummaryPanel);
            this.Controls.Add(this.chartControl1);
            this.Name = "SchedulerReportControl";
            this.Size = new System.Drawing.Size(961, 560);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.SummaryPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
