/*
 * Shows one contractor's charts and report files side by side. Initialize must run after
 * construction: it stores the contractor, reads the reports folder path, loads chart definitions
 * into parallel lists, builds up to two charts from them, enlarges the chart when there is exactly
 * one, and fills both report lists. When two or more definitions exist, clicking a chart toggles
 * it between small and enlarged, and FullScreened records which chart is enlarged so the Print
 * button previews that chart. The Word buttons pass the selected file name to a WordTemplate and
 * then rebuild the file list from the folder.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Cello.StandardControls;

namespace Cello
{
    public class ContractorReportsControl : UserControl
    {

        //Variables
        private bool Chart_1_Full;
        /// <summary>
        /// Same flag for Chart_2, set and cleared only by Chart_2_Click.
        /// </summary>
        private bool Chart_2_Full;
        private System.ComponentModel.IContainer components;
        private string folderpath;
        private Contractor _ContractorData;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart_2;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart_1;
        /// <summary>
        /// Which chart the Print button targets: 1 for Chart_1, 2 for Chart_2, 0 for none.
        /// Con_PrintButton_Click does nothing for any other value.
        /// </summary>
        private int FullScreened;
        private Label WordReportBoxLabel;
        private Label ReportsListBoxLabel;
        private ReportListControl reportListBox;
        private ListBox wordReportListBox;
        private ButtonControl Con_PrintButton;
        private ButtonControl DuplicateTemplateButton;
        private ButtonControl EditTemplateButton;
        private ButtonControl PrintWordButton;
        private ButtonControl CreateTemplateButton;
        private PrintPreviewDialog ppd;
        /// <summary>
        /// Procedure name for the first chart, taken from the first definition row. It stays empty
        /// when there are no rows, and Initialize then skips Chart1Build.
        /// </summary>
        private string chart1 = "";
        /// <summary>
        /// Procedure name for the second chart. It is set only when there are at least two
        /// definition rows, which also guarantees that index 1 exists in the other lists.
        /// </summary>
        private string chart2 = "";
        /// <summary>
        /// These four lists are parallel and only appended to. Index 0 describes Chart_1 and index
        /// 1 describes Chart_2, and ChartsList.Count decides the one-chart layout and whether
        /// clicks toggle.
        /// </summary>
        private List<string> ChartsList = new List<string>();
        private List<string> ChartTitles = new List<string>();
        private List<int> ChartTypes = new List<int>();
        private List<string> ChartYAxis = new List<string>();
        /// <summary>
        /// Matches the designer placement of Chart_1. Enlarging either chart moves it here, so the
        /// tall view covers both chart slots.
        /// </summary>
        private Point chart1DefaultLocation = new Point(443, 10);
        /// <summary>
        /// Matches the designer placement of Chart_2, which Chart_2_Click also restores literally
        /// when shrinking.
        /// </summary>
        private Point chart2DefaultLocation = new Point(443, 242);
        // Initiliaze the template
        private WordTemplate wordTemp = new WordTemplate(WordTemplate.Profiles.Contractor);

        /// <summary>
        /// Reads through _ContractorData, so it throws NullReferenceException if used before
        /// Initialize has stored a contractor.
        /// </summary>
        public int IDOfContractor { get { return _ContractorData.ID; } }


        public ContractorReportsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters. GetChartProcName must fill the lists before the builds read ChartTitles
        /// and ChartTypes, and the layout calls depend on ChartsList.Count. Example: with zero
        /// definition rows, neither chart is built and neither layout call changes anything.
        /// </summary>
        public void Initialize(Contractor contractorData)
        {
            _ContractorData = contractorData;

            folderpath = Helper.GetContractorReportsFolder();

            //Call methods that utilize contractor data object
            GetChartProcName();
            // A row whose name field is an empty string is treated the same as no row, and that
            // chart is left unbuilt.
            if (chart1 != "")
            {
                Chart1Build(chart1);
            }

            if (chart2 != "")
            {
                Chart2Build(chart2);
            }

            // Both calls act only when exactly one definition exists. OneChart repeats the resize
            // and also applies the enlarged styling and shows the Print button.
            ChartsFillSpace();
            OneChart();
            LoadReportLists();
        }

        /// <summary>
        /// Opens the selected Word file through WordTemplate. It checks only that items exist,
        /// relying on LoadReportLists selecting the first item whenever the list is non-empty.
        /// </summary>
        private void ViewWordReport()
        {
            StringList errorMessage = new StringList();
            if(wordReportListBox.Items.Count > 0)
            {
                //Create the template
                wordTemp.ViewWordReport(folderpath, wordReportListBox.SelectedItem.ToString(), IDOfContractor, ref errorMessage);
                
                //If a error occurs, then display the error message on the screen.
                if(errorMessage.Count > 0)
                {
                    // Only the first collected error message is shown, even if WordTemplate added
                    // several.
                    MessageBox.Show(errorMessage[0], "Error", MessageBoxButtons.OK);
                }
                // Rebinding after the call lets the list pick up any file the template code added
                // or removed in the folder.
                LoadReportLists();
            }
            else
            {
                MessageBox.Show("No files are currently available.", "No files found", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Unlike ViewWordReport, this checks SelectedItem directly, so an empty list or a missing
        /// selection both show the no-files message.
        /// </summary>
        private void EditTemplate()
        {
            StringList errorMessage = new StringList();
            if (wordReportListBox.SelectedItem == null)
            {
                MessageBox.Show("No files are currently available.", "No files found", MessageBoxButtons.OK);
                return;
            }
            wordTemp.EditTemplate(folderpath, wordReportListBox.SelectedItem.ToString(), IDOfContractor, ref errorMessage);

            //If a error occurs, then display the error message on the screen.
            if (errorMessage.Count > 0)
            {
                MessageBox.Show(errorMessage[0], "Error", MessageBoxButtons.OK);
            }
            LoadReportLists();
        }


        /// <summary>
        /// Passes only the contractor ID. There is no folder, no error list and no reload here, so
        /// a newly created file appears only after a later LoadReportLists call.
        /// </summary>
        private void CreateTemplate()
        {
            wordTemp.CreateTemplate(IDOfContractor);


        }

        /// <summary>
        /// Copies the selected template under a name entered by the user, after confirming that the
        /// source file still exists in the folder.
        /// </summary>
        private void DuplicateTemplate()
        {
            StringList errorMessage = new StringList();

            if (wordReportListBox.Items.Count > 0)
            {
                // The path is the folder joined to the list item's text with a backslash. A file
                // that was deleted outside the program fails this test.
                if(File.Exists(folderpath + "\\" + wordReportListBox.SelectedItem.ToString()))
                {


                    // Cancelling the prompt leaves everything unchanged. The using block disposes
                    // the prompt form either way.
                    using (FileSavePromptForm f = new FileSavePromptForm())
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {

                            // Save the new name, panel name, and duplicate the contents into a new file.
                            wordTemp.DuplicateTemplate(folderpath, wordReportListBox.SelectedItem.ToString(), f.FileName, ref errorMessage);

                            //If a error occurs, then display the error message on the screen.
                            if (errorMessage.Count > 0)
                            {
                                MessageBox.Show(errorMessage[0], "Error", MessageBoxButtons.OK);
                            }
                            LoadReportLists();

                        }
                    }
                }
                else
                {
                    // The reload drops the missing file's stale entry from the list.
                    MessageBox.Show("File could not be found." , "Error" , MessageBoxButtons.OK);
                    LoadReportLists();
                    return;
                }




                

            }
            else
            {
                MessageBox.Show("No files are currently available.", "No files found", MessageBoxButtons.OK);
            }


        }

        //Load Lists with correct data
        private void LoadReportLists()
        {
            // The old binding is cleared first, so DisplayMember and ValueMember can be reset
            // before the new list is attached.
            wordReportListBox.DataSource = null;

            ArrayList reportList = new ArrayList();

            // The folder comes from Initialize. Before Initialize runs it is null, and the
            // DirectoryInfo constructor below throws on a null path outside the try block.
            string path = folderpath;

            DirectoryInfo dirInfo = new DirectoryInfo(path);

            // Any failure while listing or binding is logged and swallowed. reportListBox is still
            // initialized afterwards, so one list can load while the other stays empty.
            try
            {
                // A missing folder gives an empty bound list rather than an exception.
                if (Directory.Exists(path))
                {
                    // The pattern "*.doc*" matches .doc as well as longer extensions such as .docx
                    // and .docm.
                    foreach (FileInfo file in dirInfo.GetFiles("*.doc*"))
                    {
                        // Hidden files in the folder are left out of the list.
                        if (!file.Attributes.HasFlag(FileAttributes.Hidden))
                        {
                            // Display and value are both the bare file name, and the other methods
                            // combine it with folderpath.
                            reportList.Add(new ComboObject(file.Name, file.Name));
                        }
                    }
                }

                wordReportListBox.DisplayMember = "Display";
                wordReportListBox.ValueMember = "Value";
                wordReportListBox.DataSource = reportList;

                // Selecting the first item gives ViewWordReport and DuplicateTemplate a selection
                // to read right after any reload.
                if (wordReportListBox.SelectedItem == null &&
                    wordReportListBox.Items.Count > 0)
                    wordReportListBox.SelectedItem = wordReportListBox.Items[0];
            }
            catch (Exception ex) { Log.AddException(ex); }

            // The report list control gets the same folder, then the contractor ID, in that order.
            reportListBox.Initialize(folderpath);
            reportListBox.ID = _ContractorData.ID;
        }


        /// <summary>
        /// Each row from GetDisplayedCharts adds one entry to each of the four lists at the same
        /// index. Only the first two rows become chart names. Example: with three rows, chart1
        /// comes from row 0 and chart2 from row 1, row 2 is never drawn, and Count is 3, so click
        /// toggling is active.
        /// </summary>
        private void GetChartProcName()
        {
            DataObject chartsData = _ContractorData.GetDisplayedCharts();


            for (int i = 0; i < chartsData.Count; i++)
            {
                ChartsList.Add(chartsData.GetFieldAsString(i, "name"));
                ChartTitles.Add(chartsData.GetFieldAsString(i, "Title"));
                ChartTypes.Add(chartsData.GetFieldAsInt(i, "ChartType"));
                ChartYAxis.Add(chartsData.GetFieldAsString(i, "YAxis"));
            }


            if (ChartsList.Count >= 1)
            {
                chart1 = ChartsList[0];
            }

            if (ChartsList.Count >= 2)
            {
                chart2 = ChartsList[1];
            }

        }

        //First Chart build by passing name into database procedure
        private void Chart1Build(string Name)
        {
            // Gets ChartData from procedure and saves it into a lists
            List<string> chart1Names = new List<string>();
            // Fills Chart_1 from procedure Name and styles it by ChartTypes[0]: 1 gives a pie, 2
            // gives columns, 3 gives a line. Any other value leaves the series type and the axis
            // minimum untouched.
            List<int> chart1Data = new List<int>();
            // GetChart1Data fills the label and value lists by ref. DataBindXY pairs them by
            // position, one point per label.
            _ContractorData.GetChart1Data(ref chart1Names, ref chart1Data, Name);

            // Binds data from procedure to chart
            Chart_1.Series[0].Points.DataBindXY(chart1Names, chart1Data);

            // enables legend
            Chart_1.Legends[0].Enabled = true;

            //Title1 on entire graph?
            Chart_1.Titles["Title1"].Text = ChartTitles[0];

            // custom axis labeling
            Chart_1.ChartAreas["ChartArea1"].AxisX.Interval = 1;

            //sets axis text
            Chart_1.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 10);
            // A point-level label takes precedence over the series label, so the single space
            // below keeps zero points unlabelled even after the pie branch sets a series label.
            Chart_1.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 14);

            //makes any 0 values not display the data
            for (int i = 0; i < Chart_1.Series[0].Points.Count; i++)
            {
                // The zero test reads the first Y value, the only one DataBindXY supplies here.
                if (Chart_1.Series[0].Points[i].YValues[0] == 0)
                {
                    Chart_1.Series[0].Points[i].Label = " ";
                }
            }

            // if chart type == 1 / if Pie
            if (ChartTypes[0] == 1)
            {
                // Sets Type to 'Pie'
                Chart_1.Series[0].ChartType = SeriesChartType.Pie;

                //displays values above for slice
                Chart_1.Series[0].Label = "#VALX" + " - " + "#VAL";

                // Creates "explode" that will move a slice if it's percentage is less than 5
                double explode = ((chart1Data.Sum(x => Convert.ToInt32(x))) / 100.0) * 5;

                // sets labels for all slices
                for (int i = 0; i < Chart_1.Series[0].Points.Count; i++)
                {
                    if (Chart_1.Series[0].Points[i].YValues[0] == 0)
                    {
                        Chart_1.Series[0].Points[i].Label = " ";
                    }
                }

                for (int chartType = 0; chartType < Chart_1.Series[0].Points.Count; chartType++)
                {
                    // Only positive slices get outside labels with black leader lines. A zero
                    // slice is never drawn, so it gets none.
                    if (Chart_1.Series[0].Points[chartType].YValues[0] > 0)
                    {
                        Chart_1.Series[0].Points[chartType]["PieLabelStyle"] = "Outside"; //Moves labels outside pie.
                        Chart_1.Series[0].Points[chartType]["PieLineColor"] = "Black";
                    }
                    // The threshold is 5% of the total and the comparison is strict. Example:
                    // values 60, 35, 3 and 2 sum to 100, so the threshold is 5 and the slices 3
                    // and 2 are exploded. With a sum of 200 the threshold is 10, and a slice of
                    // exactly 10 stays in place. Zero values also fall below the threshold.
                    if (Chart_1.Series[0].Points[chartType].YValues[0] < explode)
                    {
                        Chart_1.Series[0].Points[chartType]["Exploded"] = "True";
                    }

                }

            }

            // if chart type == 2 / if bar graph
            else if (ChartTypes[0] == 2)
            {
                //creates bars and sets bar graph minimum to 0
                Chart_1.Series[0].ChartType = SeriesChartType.Column;
                // Fixing the axis at zero keeps column heights proportional to their values.
                Chart_1.ChartAreas[0].AxisY.Minimum = 0;

            }

            // if chart type == 3 / if line graph
            else if (ChartTypes[0] == 3)
            {
                // creates line graph and sets width of line, opens graph above the '0' mark
                Chart_1.Series[0].ChartType = SeriesChartType.Line;
                // Border width sets the drawn line thickness for a line series.
                Chart_1.Series[0].BorderWidth = 2;
                Chart_1.ChartAreas[0].AxisY.Minimum = 0;
            }
        }

        /// <summary>
        /// Mirrors Chart1Build for Chart_2, reading index 1 of ChartTitles and ChartTypes.
        /// Initialize calls it only when at least two rows exist, so those indexes are present.
        /// </summary>
        private void Chart2Build(string Name)
        {
            // Gets ChartData from procedure and saves it into a lists
            List<string> chart2Names = new List<string>();
            List<int> chart2Data = new List<int>();

            // Uses GetChart2Data with this chart's procedure name. The returned lists must pair
            // labels and values by position, as with the first chart.
            _ContractorData.GetChart2Data(ref chart2Names, ref chart2Data, Name);

            // Binds data from procedure to chart
            Chart_2.Series[0].Points.DataBindXY(chart2Names, chart2Data);

            // enables legend
            Chart_2.Legends[0].Enabled = true;

            //Title1 on entire graph?
            Chart_2.Titles["Title1"].Text = ChartTitles[1];

            // custom axis labeling
            Chart_2.ChartAreas["ChartArea1"].AxisX.Interval = 1;

            //sets axis text
            Chart_2.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 10);
            Chart_2.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 14);

            //makes any 0 values not display the data
            for (int i = 0; i < Chart_2.Series[0].Points.Count; i++)
            {
                if (Chart_2.Series[0].Points[i].YValues[0] == 0)
                {
                    Chart_2.Series[0].Points[i].Label = " ";
                }
            }

            //if chart type == 1 / if Pie
            if (ChartTypes[1] == 1)
            {
                //Sets Type to 'Pie'
                Chart_2.Series[0].ChartType = SeriesChartType.Pie;

                //displays values above for slice
                Chart_2.Series[0].Label = "#VALX" + " - " + "#VAL";

                // Creates "explode" that will move a slice if it's percentage is less than 5
                double explode = ((chart2Data.Sum(x => Convert.ToInt32(x))) / 100.0) * 5;

                // sets labels for all slices
                for (int i = 0; i < Chart_2.Series[0].Points.Count; i++)
                {
                    if (Chart_2.Series[0].Points[i].YValues[0] == 0)
                    {
                        Chart_2.Series[0].Points[i].Label = " ";
                    }
                }

                for (int chartType = 0; chartType < Chart_2.Series[0].Points.Count; chartType++)
                {
                    if (Chart_2.Series[0].Points[chartType].YValues[0] > 0)
                    {
                        Chart_2.Series[0].Points[chartType]["PieLabelStyle"] = "Outside"; //Moves labels outside pie.
                        Chart_2.Series[0].Points[chartType]["PieLineColor"] = "Black";
                    }
                    // Same 5%-of-total explode rule as the first chart, applied to this chart's
                    // own sum.
                    if (Chart_2.Series[0].Points[chartType].YValues[0] < explode)
                    {
                        Chart_2.Series[0].Points[chartType]["Exploded"] = "True";
                    }

                }

            }

            // if chart type == 2 / if bar graph
            else if (ChartTypes[1] == 2)
            {
                //creates bars and sets bar graph minimum to 0
                Chart_2.Series[0].ChartType = SeriesChartType.Column;
                // Same zero axis minimum as Chart_1's column branch.
                Chart_2.ChartAreas[0].AxisY.Minimum = 0;

            }

            // if chart type == 3 / if line graph
            else if (ChartTypes[1] == 3)
            {
                // creates line graph and sets width of line, opens graph above the '0' mark
                Chart_2.Series[0].ChartType = SeriesChartType.Line;
                Chart_2.Series[0].BorderWidth = 2;
                Chart_2.ChartAreas[0].AxisY.Minimum = 0;
            }
        }

        /// <summary>
        /// Gives a lone chart the full 523x460 area that the two small charts share. With zero or
        /// several definitions it changes nothing.
        /// </summary>
        private void ChartsFillSpace()
        {
            // if only one chart then make it take up all four boxes
            if (ChartsList.Count == 1)
            {
                Chart_1.Location = chart1DefaultLocation;
                Chart_1.Size = new Size(523, 460);
                Chart_1.BringToFront();
            }
        }

        /// <summary>
        /// Applies the enlarged look to a lone chart. The click handlers require more than one
        /// definition, so this chart can't be shrunk and the Print button stays visible.
        /// </summary>
        private void OneChart()
        {
            // if only one chart then make it take up all four boxes
            if (ChartsList.Count == 1)
            {
                Chart_1.Location = chart1DefaultLocation;
                Chart_1.Size = new Size(523, 460);
                Chart_1.BringToFront();

                Chart_1_Full = true;

                // re-sets axis title to original height
                Chart_1.ChartAreas[0].AxisY.Title = ChartYAxis[0];

                //if bar graph or line graph
                if (ChartTypes[0] == 2 || ChartTypes[0] == 3)
                {
                    // "(#VAL)" draws each point's value in parentheses. It applies only to columns
                    // and lines; pies keep their "#VALX - #VAL" label.
                    Chart_1.Series[0].Label = "(#VAL)";
                }

                // re sets main title to original height and width
                Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);

                // deletes lines from chart
                Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                // A line width of zero hides the major grid lines in the enlarged view. The shrink
                // path restores width 1.
                Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;

                // Marks Chart_1 as the print target for Con_PrintButton_Click.
                FullScreened = 1;
                Con_PrintButton.Visible = true;
                Con_PrintButton.BringToFront();
            }

            
        }


        /// <summary>
        /// Toggles Chart_1 only when at least two definitions exist. Enlarging keeps its top-left
        /// corner at (443,10), grows it to 460 high and brings it to the front over Chart_2's slot.
        /// </summary>
        private void Chart_1_Click(object sender, EventArgs e)
        {
            // if more than one chart 
            if (ChartsList.Count > 1)
            {
                // if chart is enlarged
                if (Chart_1_Full == true)
                {
                    //then make small
                    Chart_1.Size = new Size(523, 233);

                    // removes axis title
                    Chart_1.ChartAreas[0].AxisY.Title = "";

                    // The flag has to flip here so the next click takes the enlarge branch.
                    Chart_1_Full = false;

                    //if bar graph or line graph
                    if (ChartTypes[0] == 2 || ChartTypes[0] == 3)
                    {
                        Chart_1.Series[0].Label = "";
                    }

                    // set Title to small version height and font width
                    Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);

                    // re-adds lines to graph
                    Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
                    Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;

                    // With more than one definition, ChartsFillSpace makes no change here, so the
                    // layout after shrinking comes only from the size set above.
                    ChartsFillSpace();

                    // Clearing the target and hiding the button stops a print of a chart that is
                    // no longer enlarged.
                    FullScreened = 0;

                    Con_PrintButton.Visible = false;
                }

                //else, if chart is small
                else
                {
                    Chart_1.Location = chart1DefaultLocation;
                    Chart_1.Size = new Size(523, 460);
                    Chart_1.BringToFront();


                    Chart_1_Full = true;

                    // re-sets axis title to original height
                    Chart_1.ChartAreas[0].AxisY.Title = ChartYAxis[0];

                    //if bar graph or line graph
                    if (ChartTypes[0] == 2 || ChartTypes[0] == 3)
                    {
                        Chart_1.Series[0].Label = "(#VAL)";
                    }
                    // re sets main title to original height and width
                    Chart_1.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);

                    // deletes lines from chart
                    Chart_1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                    Chart_1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;

                    FullScreened = 1;
                    Con_PrintButton.Visible = true;
                    Con_PrintButton.BringToFront();
                }
            }
        }

        /// <summary>
        /// Same toggle for Chart_2. Enlarging moves it up to Chart_1's corner so it covers both
        /// slots, and shrinking moves it back to (443,242) at its designer height of 230.
        /// </summary>
        private void Chart_2_Click(object sender, EventArgs e)
        {
            // if more than one chart 
            if (ChartsList.Count > 1)
            {
                // if chart is enlarged
                if (Chart_2_Full == true)
                {
                    //then make small
                    Chart_2.Size = new Size(523, 230);
                    // The small position must be restored explicitly, because enlarging moved this
                    // chart away from (443,242).
                    Chart_2.Location = new System.Drawing.Point(443, 242);

                    // removes axis title
                    Chart_2.ChartAreas[0].AxisY.Title = "";

                    Chart_2_Full = false;

                    //if bar graph or line graph
                    if (ChartTypes[1] == 2 || ChartTypes[1] == 3)
                    {
                        Chart_2.Series[0].Label = "";
                    }

                    // set Title to small version height and font width
                    Chart_2.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);

                    // re-adds lines to graph
                    Chart_2.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
                    Chart_2.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;

                    ChartsFillSpace();

                    FullScreened = 0;

                    Con_PrintButton.Visible = false;

                }

                //else, if chart is small
                else
                {
                    Chart_2.Location = chart1DefaultLocation;
                    Chart_2.Size = new Size(523, 460);
                    Chart_2.BringToFront();

                    Chart_2_Full = true;

                    // re-sets axis title to original height
                    Chart_2.ChartAreas[0].AxisY.Title = ChartYAxis[1];

                    //if bar graph or line graph
                    if (ChartTypes[1] == 2 || ChartTypes[1] == 3)
                    {
                        Chart_2.Series[0].Label = "(#VAL)";
                    }
                    // re sets main title to original height and width
                    Chart_2.Titles["Title1"].Font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);

                    // deletes lines from chart
                    Chart_2.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
                    Chart_2.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;

                    // 2 directs the Print button to Chart_2.
                    FullScreened = 2;

                    Con_PrintButton.Visible = true;
                    Con_PrintButton.BringToFront();
                }
            }
        }

        /// <summary>
        /// Previews the enlarged chart's PrintDocument in landscape. A value of 0 leaves the click
        /// with no effect.
        /// </summary>
        private void Con_PrintButton_Click(object sender, EventArgs e)
        {
            if (FullScreened == 1)
            {
                //create a print chart that prints only the graph
                //the image is saved into the memory
                ppd.Document = Chart_1.Printing.PrintDocument;
                //by default the document prints in landscape
                ppd.Document.DefaultPageSettings.Landscape = true;
                //display the print preview dialog
                ppd.ShowDialog();
            }


            if (FullScreened == 2)
            {
                //create a print chart that prints only the graph
                //the image is saved into the memory
                ppd.Document = Chart_2.Printing.PrintDocument;
                //by default the document prints in landscape
                ppd.Document.DefaultPageSettings.Landscape = true;
                //display the print preview dialog
                ppd.ShowDialog();
            }


        }

        #region Interface Events

        /// <summary>
        /// Double-clicking a file goes down the same path as the Word Print button.
        /// </summary>
        private void wordReportListBox_DoubleClick(object sender, EventArgs e)
        {
            ViewWordReport();

        }

        private void PrintWordButton_Click(object sender, EventArgs e)
        {
            ViewWordReport();
        }

        private void EditTemplateButton_Click(object sender, EventArgs e)
        {
            EditTemplate();
        }

        private void CreateTemplateButton_Click(object sender, EventArgs e)
        {
            CreateTemplate();
        }

        private void DuplicateTemplateButton_Click(object sender, EventArgs e)
        {
            DuplicateTemplate();
        }
        #endregion

        #region Dispose and InitializeComponent
        /// <summary>
        /// Standard disposal: designer components are disposed only on an explicit Dispose, and the
        /// base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorReportsControl));
            this.Chart_2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart_1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.WordReportBoxLabel = new System.Windows.Forms.Label();
            this.ReportsListBoxLabel = new System.Windows.Forms.Label();
            this.reportListBox = new Cello.StandardControls.ReportListControl();
            this.wordReportListBox = new System.Windows.Forms.ListBox();
            this.Con_PrintButton = new Cello.StandardControls.ButtonControl();
            this.DuplicateTemplateButton = new Cello.StandardControls.ButtonControl();
            this.EditTemplateButton = new Cello.StandardControls.ButtonControl();
            this.PrintWordButton = new Cello.StandardControls.ButtonControl();
            this.CreateTemplateButton = new Cello.StandardControls.ButtonControl();
            this.ppd = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_1)).BeginInit();
            this.SuspendLayout();
            // 
            // Chart_2
            // 
            chartArea2.Name = "ChartArea1";
            this.Chart_2.ChartAreas.Add(chartArea2);
            legend2.Enabled = false;
            legend2.Name = "Legend1";
            this.Chart_2.Legends.Add(legend2);
            this.Chart_2.Location = new System.Drawing.Point(443, 242);
            this.Chart_2.Name = "Chart_2";
            series2.ChartArea = "ChartArea1";
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.Chart_2.Series.Add(series2);
            this.Chart_2.Size = new System.Drawing.Size(523, 230);
            this.Chart_2.TabIndex = 338;
            this.Chart_2.Text = "chart2";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "Title1";
            this.Chart_2.Titles.Add(title3);
            this.Chart_2.Click += new System.EventHandler(this.Chart_2_Click);
            // 
            // Chart_1
            // 
            chartArea1.Name = "ChartArea1";
            this.Chart_1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.Chart_1.Legends.Add(legend1);
            this.Chart_1.Location = new System.Drawing.Point(443, 10);
            this.Chart_1.Name = "Chart_1";
            series1.ChartArea = "ChartArea1";
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.Chart_1.Series.Add(series1);
            this.Chart_1.Size = new System.Drawing.Size(523, 233);
            this.Chart_1.TabIndex = 337;
            this.Chart_1.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            this.Chart_1.Titles.Add(title1);
            this.Chart_1.Click += new System.EventHandler(this.Chart_1_Click);
            // 
            // WordReportBoxLabel
            // 
            this.WordReportBoxLabel.AutoSize = true;
            this.WordReportBoxLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WordReportBoxLabel.Location = new System.Drawing.Point(16, 273);
            this.WordReportBoxLabel.Name = "WordReportBoxLabel";
            this.WordReportBoxLabel.Size = new System.Drawing.Size(131, 18);
            this.WordReportBoxLabel.TabIndex = 336;
            this.WordReportBoxLabel.Text = "Word Reports";
            // 
            // ReportsListBoxLabel
            // 
            this.ReportsListBoxLabel.AutoSize = true;
            this.ReportsListBoxLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportsListBoxLabel.Location = new System.Drawing.Point(17, 10);
            this.ReportsListBoxLabel.Name = "ReportsListBoxLabel";
            this.ReportsListBoxLabel.Size = new System.Drawing.Size(144, 18);
            this.ReportsListBoxLabel.TabIndex = 335;
            this.ReportsListBoxLabel.Text = "Crystal Reports";
            // 
            // reportListBox
            // 
            this.reportListBox.Location = new System.Drawing.Point(16, 36);
            this.reportListBox.Name = "reportListBox";
            this.reportListBox.Size = new System.Drawing.Size(411, 225);
            this.reportListBox.TabIndex = 334;
            // 
            // wordReportListBox
            // 
            this.wordReportListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.wordReportListBox.FormattingEnabled = true;
            this.wordReportListBox.Location = new System.Drawing.Point(16, 300);
            this.wordReportListBox.Name = "wordReportListBox";
            this.wordReportListBox.Size = new System.Drawing.Size(411, 173);
            this.wordReportListBox.TabIndex = 333;
            this.wordReportListBox.DoubleClick += new System.EventHandler(this.wordReportListBox_DoubleClick);
            // 
            // Con_PrintButton
            // 
            this.Con_PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Con_PrintButton.Location = new System.Drawing.Point(308, 496);
            this.Con_PrintButton.Name = "Con_PrintButton";
            this.Con_PrintButton.Size = new System.Drawing.Size(75, 22);
            this.Con_PrintButton.TabIndex = 343;
            this.Con_PrintButton.Text = "Print";
            this.Con_PrintButton.UseVisualStyleBackColor = true;
            this.Con_PrintButton.Visible = false;
            this.Con_PrintButton.Click += new System.EventHandler(this.Con_PrintButton_Click);
            // 
            // DuplicateTemplateButton
            // 
            this.DuplicateTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DuplicateTemplateButton.Location = new System.Drawing.Point(158, 496);
            this.DuplicateTemplateButton.Name = "DuplicateTemplateButton";
            this.DuplicateTemplateButton.Size = new System.Drawing.Size(69, 22);
            this.DuplicateTemplateButton.TabIndex = 342;
            this.DuplicateTemplateButton.Text = "Duplicate";
            this.DuplicateTemplateButton.UseVisualStyleBackColor = true;
            this.DuplicateTemplateButton.Click += new System.EventHandler(this.DuplicateTemplateButton_Click);
            // 
            // EditTemplateButton
            // 
            this.EditTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditTemplateButton.Location = new System.Drawing.Point(84, 496);
            this.EditTemplateButton.Name = "EditTemplateButton";
            this.EditTemplateButton.Size = new System.Drawing.Size(69, 22);
            this.EditTemplateButton.TabIndex = 341;
            this.EditTemplateButton.Text = "Edit";
            this.EditTemplateButton.UseVisualStyleBackColor = true;
            this.EditTemplateButton.Click += new System.EventHandler(this.EditTemplateButton_Click);
            // 
            // PrintWordButton
            // 
            this.PrintWordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrintWordButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.PrintWordButton.Location = new System.Drawing.Point(9, 496);
            this.PrintWordButton.Name = "PrintWordButton";
            this.PrintWordButton.Size = new System.Drawing.Size(69, 22);
            this.PrintWordButton.TabIndex = 339;
            this.PrintWordButton.Text = "Print";
            this.PrintWordButton.Click += new System.EventHandler(this.PrintWordButton_Click);
            // 
            // CreateTemplateButton
            // 
            this.CreateTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CreateTemplateButton.Location = new System.Drawing.Point(233, 496);
            this.CreateTemplateButton.Name = "CreateTemplateButton";
            this.CreateTemplateButton.Size = new System.Drawing.Size(69, 22);
            this.CreateTemplateButton.TabIndex = 340;
            this.CreateTemplateButton.Text = "Create";
            this.CreateTemplateButton.UseVisualStyleBackColor = true;
            this.CreateTemplateButton.Click += new System.EventHandler(this.CreateTemplateButton_Click);
            // 
            // ppd
            // 
            this.ppd.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppd.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppd.ClientSize = new System.Drawing.Size(700, 600);
            this.ppd.Enabled = true;
            this.ppd.Icon = ((System.Drawing.Icon)(resources.GetObject("ppd.Icon")));
            this.ppd.Name = "ppd";
            this.ppd.Visible = false;
            // 
            // ContractorReportsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Con_PrintButton);
            this.Controls.Add(this.DuplicateTemplateButton);
            this.Controls.Add(this.EditTemplateButton);
            this.Controls.Add(this.PrintWordButton);
            this.Controls.Add(this.CreateTemplateButton);
            this.Controls.Add(this.Chart_2);
            this.Controls.Add(this.Chart_1);
            this.Controls.Add(this.WordReportBoxLabel);
            this.Controls.Add(this.ReportsListBoxLabel);
            this.Controls.Add(this.reportListBox);
            this.Controls.Add(this.wordReportListBox);
            this.Name = "ContractorReportsControl";
            this.Size = new System.Drawing.Size(983, 521);
            ((System.ComponentModel.ISupportInitialize)(this.Chart_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
