/*
 * Shows an agency's report list beside up to three data charts whose definitions come from the
 * agency object. Initialize must be called after construction. It stores the agency, points the
 * report list at the agency reports folder and reads the chart definitions into four parallel
 * lists. It then builds each named chart and lays them out by how many there are. Clicking a chart
 * switches it between its tiled place and a 706x501 expanded view brought to the front.
 * FullScreened records which chart is expanded, so the Print button knows which one to preview.
 */
namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Cello.StandardControls;
    using Janus.Windows.GridEX;
    using System.Windows.Forms.DataVisualization.Charting;

    public class AgencyReportsControl : UserControl
    {
        /// <summary>
        /// True while the matching chart is shown expanded; each click handler reads this flag to
        /// decide whether to expand or restore.
        /// </summary>
        private bool Chart_1_Full;
        private bool Chart_2_Full;
        private bool Chart_3_Full;
        /// <summary>
        /// Set by Initialize; every build and list-reading method calls into it, so they must run
        /// only after Initialize has stored it.
        /// </summary>
        private Agency agency;
        /// <summary>
        /// 0 when no chart is expanded, otherwise the number (1, 2 or 3) of the expanded chart;
        /// PrintButton_Click uses it to pick the chart to print.
        /// </summary>
        private int FullScreened;
        private IContainer components;
        /// <summary>
        /// Names of the first three charts, passed to the agency's data calls; an empty string
        /// means that slot has no chart and is not built.
        /// </summary>
        private string chart1;
        private string chart2;
        private string chart3;
        /// <summary>
        /// Resting positions of the three charts. Expanding any chart moves it to
        /// chart1DefaultLocation, the top-left corner of the chart region.
        /// </summary>
        private Point chart1DefaultLocation;
        private Point chart2DefaultLocation;
        private Point chart3DefaultLocation;
        private Cello.StandardControls.ButtonControl PrintButton;
        private System.Windows.Forms.Label ReportsListBoxLabel;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart_3;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart_1;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart_2;
        private ReportListControl reportListBox;
        /// <summary>
        /// Parallel lists filled row by row by GetChartProcName, so index 0 describes Chart_1,
        /// index 1 Chart_2 and index 2 Chart_3.
        /// </summary>
        private List<string> ChartsList;
        private List<string> ChartTitles;
        /// <summary>
        /// Chart kind per chart: 1 is pie, 2 is column, 3 is line; any other value leaves the
        /// series type as InitializeComponent set it.
        /// </summary>
        private List<int> ChartTypes;
        private List<string> ChartYAxis;
        /// <summary>
        /// Expanded size, 706x501, used both for a clicked chart and for a lone chart.
        /// </summary>
        private Size fullSize;
        private PrintPreviewDialog ppd;

        public AgencyReportsControl()
        {
            this.chart1 = "";
            this.chart2 = "";
            this.chart3 = "";
            this.ChartsList = new List<string>();
            this.ChartTitles = new List<string>();
            this.ChartTypes = new List<int>();
            this.ChartYAxis = new List<string>();
            // In decimal these are (279, 10), (279, 208) and (629, 208), the same places
            // InitializeComponent gives Chart_1, Chart_2 and Chart_3.
            this.chart1DefaultLocation = new Point(0x117, 10);
            this.chart2DefaultLocation = new Point(0x117, 0xd0);
            this.chart3DefaultLocation = new Point(0x275, 0xd0);
            this.fullSize = new Size(0x2c2, 0x1f5);
            this.InitializeComponent();
        }

        /// <summary>
        /// Fetches chart 1's categories and values from the agency, binds them to the single
        /// series, then styles the chart by ChartTypes[0]. Chart2Build and Chart3Build repeat this
        /// for indexes 1 and 2.
        /// </summary>
        private void Chart1Build(string Name)
        {
            List<string> xSeries = new List<string>();
            List<int> yData = new List<int>();
            this.agency.GetChart1Data(ref xSeries, ref yData, Name);
            // DataBindXY pairs each x string with the y value at the same position, so both lists
            // are expected to be the same length.
            this.Chart_1.Series[0].Points.DataBindXY(xSeries, new List<int>[] { yData });
            this.Chart_1.Legends[0].Enabled = true;
            // The "Title1" and "ChartArea1" names are the ones InitializeComponent gives these
            // objects; renaming them there breaks these lookups.
            this.Chart_1.Titles["Title1"].Text = this.ChartTitles[0];
            this.Chart_1.ChartAreas["ChartArea1"].AxisX.Interval = 1.0;
            this.Chart_1.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 10f);
            this.Chart_1.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 14f);
            // A zero-valued point gets a single-space label so that no "0" is drawn for it.
            for (int i = 0; i < this.Chart_1.Series[0].Points.Count; i++)
            {
                if (this.Chart_1.Series[0].Points[i].YValues[0] == 0.0)
                {
                    this.Chart_1.Series[0].Points[i].Label = " ";
                }
            }
            if (this.ChartTypes[0] == 1)
            {
                // Threshold is 5% of the total: for values 40, 50, 3 and 7 the sum is 100, so the
                // cutoff is 5. The 3 slice and any zero slice fall below it and are exploded,
                // while the 7 slice is not.
                double percentage = (yData.Sum(x => Convert.ToInt32(x)) / 100.0) * 5.0;
                this.Chart_1.Series[0].ChartType = SeriesChartType.Pie;
                // The series-wide pattern shows "category - value" on every slice. The loop below
                // blanks zero slices again, because a point's own Label takes precedence over this
                // series label.
                this.Chart_1.Series[0].Label = "#VALX - #VAL";
                for (int j = 0; j < this.Chart_1.Series[0].Points.Count; j++)
                {
                    if (this.Chart_1.Series[0].Points[j].YValues[0] == 0.0)
                    {
                        this.Chart_1.Series[0].Points[j].Label = " ";
                    }
                }
                for (int k = 0; k < this.Chart_1.Series[0].Points.Count; k++)
                {
                    if (this.Chart_1.Series[0].Points[k].YValues[0] > 0.0)
                    {
                        // Only slices with a positive value get outside labels joined by black
                        // leader lines; zero slices keep the blank label and no leader line.
                        this.Chart_1.Series[0].Points[k]["PieLabelStyle"] = "Outside";
                        this.Chart_1.Series[0].Points[k]["PieLineColor"] = "Black";
                    }
                    if (this.Chart_1.Series[0].Points[k].YValues[0] < percentage)
                    {
                        this.Chart_1.Series[0].Points[k]["Exploded"] = "True";
                    }
                }
            }
            else if (this.ChartTypes[0] == 2)
            {
                this.Chart_1.Series[0].ChartType = SeriesChartType.Column;
                // Column and line charts pin the y axis to start at zero rather than letting it
                // float to the data minimum.
                this.Chart_1.ChartAreas[0].AxisY.Minimum = 0.0;
            }
            else if (this.ChartTypes[0] == 3)
            {
                this.Chart_1.Series[0].ChartType = SeriesChartType.Line;
                this.Chart_1.Series[0].BorderWidth = 2;
                this.Chart_1.ChartAreas[0].AxisY.Minimum = 0.0;
            }
        }

        /// <summary>
        /// Ignored unless there are at least two charts. With a single chart, OneChart has already
        /// expanded Chart_1, so a click would otherwise shrink it.
        /// </summary>
        private void Chart1_Click(object sender, EventArgs e)
        {
            if (this.ChartsList.Count > 1)
            {
                if (this.Chart_1_Full)
                {
                    // Restoring sets the height back to 209 (0xd1) with full width 706.
                    // ChartsFillSpace then enlarges it to 254 when exactly two charts exist. With
                    // three charts this size stays and Chart_1 occupies the top row.
                    this.Chart_1.Size = new Size(0x2c2, 0xd1);
                    this.Chart_1.ChartAreas[0].AxisY.Title = "";
                    this.Chart_1_Full = false;
                    if ((this.ChartTypes[0] == 2) || (this.ChartTypes[0] == 3))
                    {
                        // Value labels are only added to column and line charts while expanded;
                        // pie labels set in Chart1Build are left alone.
                        this.Chart_1.Series[0].Label = "";
                    }
                    this.Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
                    this.Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
                    this.Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
                    this.ChartsFillSpace();
                    this.PrintButton.Visible = false;
                    this.FullScreened = 0;
                }
                else
                {
                    // Expanding raises the chart over the others, hides the grid lines, shows the
                    // y-axis caption and enlarges the title, then reveals the Print button above
                    // the expanded chart.
                    this.Chart_1.Location = this.chart1DefaultLocation;
                    this.Chart_1.Size = this.fullSize;
                    this.Chart_1.BringToFront();
                    this.Chart_1_Full = true;
                    this.Chart_1.ChartAreas[0].AxisY.Title = this.ChartYAxis[0];
                    if ((this.ChartTypes[0] == 2) || (this.ChartTypes[0] == 3))
                    {
                        this.Chart_1.Series[0].Label = "(#VAL)";
                    }
                    this.Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Bold);
                    this.Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                    this.Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;
                    this.PrintButton.Visible = true;
                    this.PrintButton.BringToFront();
                    this.FullScreened = 1;
                }
            }
        }

        /// <summary>
        /// Chart 2 reacts when at least one chart exists, but expanding reads ChartYAxis[1], so it
        /// relies on a second chart being defined.
        /// </summary>
        private void Chart2_Click(object sender, EventArgs e)
        {
            if (this.ChartsList.Count > 0)
            {
                if (this.Chart_2_Full)
                {
                    // Restores the tiled size 356x303 (0x164 by 0x12f) at (279, 208);
                    // ChartsFillSpace then widens it to 706x254 if there are exactly two charts.
                    this.Chart_2.Size = new Size(0x164, 0x12f);
                    this.Chart_2.Location = this.chart2DefaultLocation;
                    this.Chart_2.ChartAreas[0].AxisY.Title = "";
                    this.Chart_2_Full = false;
                    if ((this.ChartTypes[1] == 2) || (this.ChartTypes[1] == 3))
                    {
                        this.Chart_2.Series[0].Label = "";
                    }
                    this.Chart_2.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
                    this.Chart_2.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
                    this.Chart_2.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
                    this.ChartsFillSpace();
                    this.PrintButton.Visible = false;
                    this.FullScreened = 0;
                }
                else
                {
                    // Chart 2 expands from the top-left of the chart region, not from its own
                    // resting place, so it covers Chart_1 as well.
                    this.Chart_2.Location = this.chart1DefaultLocation;
                    this.Chart_2.Size = this.fullSize;
                    this.Chart_2.BringToFront();
                    this.Chart_2_Full = true;
                    this.Chart_2.ChartAreas[0].AxisY.Title = this.ChartYAxis[1];
                    if ((this.ChartTypes[1] == 2) || (this.ChartTypes[1] == 3))
                    {
                        this.Chart_2.Series[0].Label = "(#VAL)";
                    }
                    this.Chart_2.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Bold);
                    this.Chart_2.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                    this.Chart_2.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;
                    this.PrintButton.Visible = true;
                    this.PrintButton.BringToFront();
                    this.FullScreened = 2;
                }
            }
        }

        /// <summary>
        /// Same steps as Chart1Build, using GetChart2Data and index 1 of the title and type lists.
        /// </summary>
        private void Chart2Build(string Name)
        {
            List<string> xSeries = new List<string>();
            List<int> yData = new List<int>();
            this.agency.GetChart2Data(ref xSeries, ref yData, Name);
            this.Chart_2.Series[0].Points.DataBindXY(xSeries, new List<int>[] { yData });
            this.Chart_2.Legends[0].Enabled = true;
            this.Chart_2.Titles["Title1"].Text = this.ChartTitles[1];
            this.Chart_2.ChartAreas["ChartArea1"].AxisX.Interval = 1.0;
            this.Chart_2.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 10f);
            this.Chart_2.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 14f);
            for (int i = 0; i < this.Chart_2.Series[0].Points.Count; i++)
            {
                if (this.Chart_2.Series[0].Points[i].YValues[0] == 0.0)
                {
                    this.Chart_2.Series[0].Points[i].Label = " ";
                }
            }
            if (this.ChartTypes[1] == 1)
            {
                double percentage = (yData.Sum(x => Convert.ToInt32(x)) / 100.0) * 5.0;
                this.Chart_2.Series[0].ChartType = SeriesChartType.Pie;
                this.Chart_2.Series[0].Label = "#VALX - #VAL";
                for (int j = 0; j < this.Chart_2.Series[0].Points.Count; j++)
                {
                    if (this.Chart_2.Series[0].Points[j].YValues[0] == 0.0)
                    {
                        this.Chart_2.Series[0].Points[j].Label = " ";
                    }
                }
                for (int k = 0; k < this.Chart_2.Series[0].Points.Count; k++)
                {
                    if (this.Chart_2.Series[0].Points[k].YValues[0] > 0.0)
                    {
                        this.Chart_2.Series[0].Points[k]["PieLabelStyle"] = "Outside";
                        this.Chart_2.Series[0].Points[k]["PieLineColor"] = "Black";
                    }
                    if (this.Chart_2.Series[0].Points[k].YValues[0] < percentage)
                    {
                        this.Chart_2.Series[0].Points[k]["Exploded"] = "True";
                    }
                }
            }
            else if (this.ChartTypes[1] == 2)
            {
                this.Chart_2.Series[0].ChartType = SeriesChartType.Column;
                this.Chart_2.ChartAreas[0].AxisY.Minimum = 0.0;
            }
            else if (this.ChartTypes[1] == 3)
            {
                this.Chart_2.Series[0].ChartType = SeriesChartType.Line;
                this.Chart_2.Series[0].BorderWidth = 2;
                this.Chart_2.ChartAreas[0].AxisY.Minimum = 0.0;
            }
        }

        /// <summary>
        /// Same toggle as the other charts, using index 2. Restoring does not call ChartsFillSpace,
        /// because that method only lays out the one- and two-chart cases.
        /// </summary>
        private void Chart3_Click(object sender, EventArgs e)
        {
            // With fewer than three charts, index 2 does not exist, so clicking this chart does
            // nothing.
            if (this.ChartsList.Count > 2)
            {
                if (this.Chart_3_Full)
                {
                    // Back to 356x303 at (629, 208), the right half of the lower row beside
                    // Chart_2.
                    this.Chart_3.Size = new Size(0x164, 0x12f);
                    this.Chart_3.Location = this.chart3DefaultLocation;
                    this.Chart_3.ChartAreas[0].AxisY.Title = "";
                    this.Chart_3_Full = false;
                    if ((this.ChartTypes[2] == 2) || (this.ChartTypes[2] == 3))
                    {
                        this.Chart_3.Series[0].Label = "";
                    }
                    this.Chart_3.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
                    this.Chart_3.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
                    this.Chart_3.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
                    this.PrintButton.Visible = false;
                    this.FullScreened = 0;
                }
                else
                {
                    this.Chart_3.Location = this.chart1DefaultLocation;
                    this.Chart_3.Size = this.fullSize;
                    this.Chart_3.BringToFront();
                    this.Chart_3_Full = true;
                    this.Chart_3.ChartAreas[0].AxisY.Title = this.ChartYAxis[2];
                    if ((this.ChartTypes[2] == 2) || (this.ChartTypes[2] == 3))
                    {
                        this.Chart_3.Series[0].Label = "(#VAL)";
                    }
                    this.Chart_3.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Bold);
                    this.Chart_3.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                    this.Chart_3.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;
                    this.PrintButton.Visible = true;
                    this.PrintButton.BringToFront();
                    this.FullScreened = 3;
                }
            }
        }

        /// <summary>
        /// Same steps as Chart1Build, using GetChart3Data and index 2 of the title and type lists.
        /// </summary>
        private void Chart3Build(string Name)
        {
            List<string> xSeries = new List<string>();
            List<int> yData = new List<int>();
            this.agency.GetChart3Data(ref xSeries, ref yData, Name);
            this.Chart_3.Series[0].Points.DataBindXY(xSeries, new List<int>[] { yData });
            this.Chart_3.Legends[0].Enabled = true;
            this.Chart_3.Titles["Title1"].Text = this.ChartTitles[2];
            this.Chart_3.ChartAreas["ChartArea1"].AxisX.Interval = 1.0;
            this.Chart_3.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 10f);
            this.Chart_3.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 14f);
            for (int i = 0; i < this.Chart_3.Series[0].Points.Count; i++)
            {
                if (this.Chart_3.Series[0].Points[i].YValues[0] == 0.0)
                {
                    this.Chart_3.Series[0].Points[i].Label = " ";
                }
            }
            if (this.ChartTypes[2] == 1)
            {
                double percentage = (yData.Sum(x => Convert.ToInt32(x)) / 100.0) * 5.0;
                this.Chart_3.Series[0].ChartType = SeriesChartType.Pie;
                this.Chart_3.Series[0].Label = "#VALX - #VAL";
                for (int j = 0; j < this.Chart_3.Series[0].Points.Count; j++)
                {
                    if (this.Chart_3.Series[0].Points[j].YValues[0] == 0.0)
                    {
                        this.Chart_3.Series[0].Points[j].Label = " ";
                    }
                }
                for (int k = 0; k < this.Chart_3.Series[0].Points.Count; k++)
                {
                    if (this.Chart_3.Series[0].Points[k].YValues[0] > 0.0)
                    {
                        this.Chart_3.Series[0].Points[k]["PieLabelStyle"] = "Outside";
                        this.Chart_3.Series[0].Points[k]["PieLineColor"] = "Black";
                    }
                    if (this.Chart_3.Series[0].Points[k].YValues[0] < percentage)
                    {
                        this.Chart_3.Series[0].Points[k]["Exploded"] = "True";
                    }
                }
            }
            else if (this.ChartTypes[2] == 2)
            {
                this.Chart_3.Series[0].ChartType = SeriesChartType.Column;
                this.Chart_3.ChartAreas[0].AxisY.Minimum = 0.0;
            }
            else if (this.ChartTypes[2] == 3)
            {
                this.Chart_3.Series[0].ChartType = SeriesChartType.Line;
                this.Chart_3.Series[0].BorderWidth = 2;
                this.Chart_3.ChartAreas[0].AxisY.Minimum = 0.0;
            }
        }

        /// <summary>
        /// Lays out by chart count. One chart fills the whole 706x501 area. Two charts each get
        /// 706x254, at y 10 and y 208, so they overlap between y 208 and 264; Chart_2 is brought to
        /// front last and covers that band. With zero or three charts the positions are left as
        /// they are.
        /// </summary>
        private void ChartsFillSpace()
        {
            if (this.ChartsList.Count == 1)
            {
                this.Chart_1.Location = this.chart1DefaultLocation;
                this.Chart_1.Size = this.fullSize;
                this.Chart_1.BringToFront();
            }
            else if (this.ChartsList.Count == 2)
            {
                this.Chart_1.Location = this.chart1DefaultLocation;
                this.Chart_1.Size = new Size(0x2c2, 0xfe);
                this.Chart_1.BringToFront();
                this.Chart_2.Location = this.chart2DefaultLocation;
                this.Chart_2.Size = new Size(0x2c2, 0xfe);
                this.Chart_2.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads one row per displayed chart from the agency's result, taking its name, title, type
        /// and y-axis caption. The lists are appended to and never cleared, and only the first
        /// three names are copied into chart1 to chart3.
        /// </summary>
        private void GetChartProcName()
        {
            DataObject chartList = this.agency.GetDisplayedCharts();
            for (int i = 0; i < chartList.Count; i++)
            {
                this.ChartsList.Add(chartList.GetFieldAsString(i, "name"));
                this.ChartTitles.Add(chartList.GetFieldAsString(i, "Title"));
                this.ChartTypes.Add(chartList.GetFieldAsInt(i, "ChartType"));
                this.ChartYAxis.Add(chartList.GetFieldAsString(i, "YAxis"));
            }
            if (this.ChartsList.Count >= 1)
            {
                this.chart1 = this.ChartsList[0];
            }
            if (this.ChartsList.Count >= 2)
            {
                this.chart2 = this.ChartsList[1];
            }
            if (this.ChartsList.Count >= 3)
            {
                this.chart3 = this.ChartsList[2];
            }
        }

        /// <summary>
        /// Must be called once before the control is used, since the builders, click handlers and
        /// layout all depend on the lists and agency filled here.
        /// </summary>
        public void Initialize(Agency agencyData)
        {
            this.agency = agencyData;
            // The report list needs its folder before it is given the agency ID.
            this.reportListBox.Initialize(Helper.GetAgencyReportsFolder());
            this.reportListBox.ID = this.agency.ID;
            this.GetChartProcName();
            // Each chart is built inside its own try block, so an exception while fetching or
            // styling one chart is logged and the remaining charts are still built.
            try
            {
                if (this.chart1 != "")
                {
                    this.Chart1Build(this.chart1);
                }
            }
            catch (Exception exception)
            {
                Log.AddException(exception);
            }
            try
            {
                if (this.chart2 != "")
                {
                    this.Chart2Build(this.chart2);
                }
            }
            catch (Exception exception2)
            {
                Log.AddException(exception2);
            }
            try
            {
                if (this.chart3 != "")
                {
                    this.Chart3Build(this.chart3);
                }
            }
            catch (Exception exception3)
            {
                Log.AddException(exception3);
            }
            // Layout runs after building so sizes apply to charts that already hold data. OneChart
            // follows ChartsFillSpace and switches a lone chart into its expanded styling.
            this.ChartsFillSpace();
            this.OneChart();
        }

        /// <summary>
        /// Creates the three charts with identical parts: one area named "ChartArea1", a disabled
        /// "Legend1", one "Series1" kept out of the legend, and a bold 12-point "Title1". It also
        /// hides the Print button, sets up the print preview dialog and adds the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea area = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            Title title = new Title();
            ChartArea area2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            Title title2 = new Title();
            ChartArea area3 = new ChartArea();
            Legend legend3 = new Legend();
            Series series3 = new Series();
            Title title3 = new Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyReportsControl));
            this.PrintButton = new Cello.StandardControls.ButtonControl();
            this.ReportsListBoxLabel = new System.Windows.Forms.Label();
            this.Chart_3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart_1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart_2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.reportListBox = new Cello.StandardControls.ReportListControl();
            this.ppd = new System.Windows.Forms.PrintPreviewDialog();
        
            ((System.ComponentModel.ISupportInitialize)(this.Chart_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_2)).BeginInit();
            this.SuspendLayout();
            this.PrintButton.Location = new System.Drawing.Point(279, 488);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 23);
            this.PrintButton.TabIndex = 341;
            this.PrintButton.Text = "Print";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Visible = false;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            this.ReportsListBoxLabel.AutoSize = true;
            this.ReportsListBoxLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportsListBoxLabel.Location = new System.Drawing.Point(-2, 10);
            this.ReportsListBoxLabel.Name = "ReportsListBoxLabel";
            this.ReportsListBoxLabel.Size = new System.Drawing.Size(144, 18);
            this.ReportsListBoxLabel.TabIndex = 337;
            this.ReportsListBoxLabel.Text = "Crystal Reports";
            
            area.Name = "ChartArea1";
            this.Chart_3.ChartAreas.Add(area);
            legend.Enabled = false;
            legend.Name = "Legend1";
            this.Chart_3.Legends.Add(legend);
            this.Chart_3.Location = new System.Drawing.Point(629, 208);
            this.Chart_3.Name = "Chart_3";
            series.ChartArea = "ChartArea1";
            series.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series.IsVisibleInLegend = false;
            series.Legend = "Legend1";
            series.Name = "Series1";
            this.Chart_3.Series.Add(series);
            this.Chart_3.Size = new System.Drawing.Size(356, 303);
            this.Chart_3.TabIndex = 340;
            this.Chart_3.Text = "chart3";
            title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title.Name = "Title1";
            this.Chart_3.Titles.Add(title);
            this.Chart_3.Click += new System.EventHandler(this.Chart3_Click);
            area2.Name = "ChartArea1";
            this.Chart_1.ChartAreas.Add(area2);
            legend2.Enabled = false;
            legend2.Name = "Legend1";
            this.Chart_1.Legends.Add(legend2);
            this.Chart_1.Location = new System.Drawing.Point(279, 10);
            this.Chart_1.Name = "Chart_1";
            series2.ChartArea = "ChartArea1";
            series2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.Chart_1.Series.Add(series2);
            this.Chart_1.Size = new System.Drawing.Size(706, 209);
            this.Chart_1.TabIndex = 338;
            this.Chart_1.Text = "chart1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "Title1";
            this.Chart_1.Titles.Add(title2);
            this.Chart_1.Click += new System.EventHandler(this.Chart1_Click);
            area3.Name = "ChartArea1";
            this.Chart_2.ChartAreas.Add(area3);
            legend3.Enabled = false;
            legend3.Name = "Legend1";
            this.Chart_2.Legends.Add(legend3);
            this.Chart_2.Location = new System.Drawing.Point(279, 208);
            this.Chart_2.Name = "Chart_2";
            series3.ChartArea = "ChartArea1";
            series3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series3.IsVisibleInLegend = false;
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.Chart_2.Series.Add(series3);
            this.Chart_2.Size = new System.Drawing.Size(356, 303);
            this.Chart_2.TabIndex = 339;
            this.Chart_2.Text = "chart2";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "Title1";
            this.Chart_2.Titles.Add(title3);
            this.Chart_2.Click += new System.EventHandler(this.Chart2_Click);
            this.reportListBox.Location = new System.Drawing.Point(1, 36);
            this.reportListBox.Name = "reportListBox";
            this.reportListBox.Size = new System.Drawing.Size(272, 459);
            this.reportListBox.TabIndex = 336;
            this.ppd.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppd.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppd.ClientSize = new System.Drawing.Size(700, 600);
            this.ppd.Enabled = true;
            this.ppd.Icon = ((System.Drawing.Icon)(resources.GetObject("ppd.Icon")));
            this.ppd.Name = "ppd";
            this.ppd.Visible = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.ReportsListBoxLabel);
            this.Controls.Add(this.Chart_3);
            this.Controls.Add(this.Chart_1);
            this.Controls.Add(this.Chart_2);
            this.Controls.Add(this.reportListBox);
            this.Name = "AgencyReportsControl";
            this.Size = new System.Drawing.Size(983, 521);
            ((System.ComponentModel.ISupportInitialize)(this.Chart_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With exactly one chart, applies the same expanded state as clicking Chart_1: full size,
        /// y-axis caption, value labels for column or line, large title, no grid and a visible
        /// Print button. FullScreened becomes 1 so printing works at once.
        /// </summary>
        private void OneChart()
        {
            if (this.ChartsList.Count == 1)
            {
                this.Chart_1.Location = this.chart1DefaultLocation;
                this.Chart_1.Size = this.fullSize;
                this.Chart_1.BringToFront();
                this.Chart_1_Full = true;
                this.Chart_1.ChartAreas[0].AxisY.Title = this.ChartYAxis[0];
                if ((this.ChartTypes[0] == 2) || (this.ChartTypes[0] == 3))
                {
                    this.Chart_1.Series[0].Label = "(#VAL)";
                }
                this.Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Bold);
                this.Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                this.Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;
                this.PrintButton.Visible = true;
                this.PrintButton.BringToFront();
                this.FullScreened = 1;
            }
        }

        /// <summary>
        /// Opens a landscape print preview of whichever chart FullScreened names. When it is 0
        /// nothing happens, which matches the button being hidden whenever no chart is expanded.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (this.FullScreened == 1)
            {
                // The dialog previews the chart's own PrintDocument, so the page shows that chart
                // as currently sized and styled.
                this.ppd.Document = this.Chart_1.Printing.PrintDocument;
                this.ppd.Document.DefaultPageSettings.Landscape = true;
                this.ppd.ShowDialog();
            }
            if (this.FullScreened == 2)
            {
                this.ppd.Document = this.Chart_2.Printing.PrintDocument;
                this.ppd.Document.DefaultPageSettings.Landscape = true;
                this.ppd.ShowDialog();
            }
            if (this.FullScreened == 3)
            {
                this.ppd.Document = this.Chart_3.Printing.PrintDocument;
                this.ppd.Document.DefaultPageSettings.Landscape = true;
                this.ppd.ShowDialog();
            }
        }

    }
}
