/*
 * Groups a set of timesheet IDs by agency, currency and batch, then stacks one batch control per
 * group, each with a divider control below it, inside this user control. Initialize sets the order
 * of steps: clear the old controls, rebuild the grouping dictionaries, create batch controls for
 * the chosen format, create dividers from the Divisions list, then align everything. Dividers read
 * values from the batch controls, and alignment needs one divider per batch, so these steps cannot
 * be reordered. Resize events from any batch control re-run the alignment. Selection, select-all
 * and CSV export each pass through the batch controls in list order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    public partial class AgencyInvoiceDetailControl : UserControl
    {
        //collection of all dividers between batchcontrols
        private List<int> Divisions = new List<int>();
        /// <summary>
        /// Divider controls in creation order; Dividers[k] sits under the batch named by
        /// Divisions[k], so the two lists must stay the same length.
        /// </summary>
        private List<AgencyInvoiceDividerControl> Dividers = new List<AgencyInvoiceDividerControl>();
        /// <summary>
        /// Batch controls in creation order, which is also their top-to-bottom order once aligned.
        /// </summary>
        private List<AgencyInvoiceBatchControl> BatchControls = new List<AgencyInvoiceBatchControl>();
       
        /// <summary>
        /// Agency ID to batch ID to timesheet IDs. It is filled only once a second agency is seen,
        /// and every agency gets a key for every batch, so inner lists can be empty.
        /// </summary>
        Dictionary<int, Dictionary<int, List<int>>> TimesheetAgencyBatches = new Dictionary<int, Dictionary<int, List<int>>>();
        /// <summary>
        /// Agency ID to currency ID to timesheet IDs, filled the same way as
        /// TimesheetAgencyBatches.
        /// </summary>
        Dictionary<int, Dictionary<int, List<int>>> TimesheetAgencyCurrencies = new Dictionary<int, Dictionary<int, List<int>>>();

        /// <summary>
        /// Flat groupings keyed by agency, batch or currency ID, each list holding timesheet IDs in
        /// input order; a repeated input ID is appended again.
        /// </summary>
        Dictionary<int, List<int>> TimesheetAgencies = new Dictionary<int, List<int>>();
        Dictionary<int, List<int>> TimesheetBatches = new Dictionary<int, List<int>>();
        Dictionary<int, List<int>> TimesheetCurrencies = new Dictionary<int, List<int>>();
        /// <summary>
        /// Keyed by position in the input array, not by timesheet ID, so a repeated ID still gets
        /// its own one-element group.
        /// </summary>
        Dictionary<int, List<int>> TimesheetIndividual = new Dictionary<int, List<int>>();

        /// <summary>
        /// Each agency name comes from the first timesheet read for that agency.
        /// </summary>
        Dictionary<int, string> TimesheetAgencyNames = new Dictionary<int, string>();
        Dictionary<int, string> TimesheetBatchNames = new Dictionary<int, string>();

        /// <summary>
        /// Running crew total: CreateControlSets sets it to zero and CreateDividers adds to it once
        /// per divider.
        /// </summary>
        int _TotalCrew;
        public int TotalCrew { get { return _TotalCrew; } }

        /// <summary>
        /// Holds the last non-null array passed to Initialize.
        /// </summary>
        int[] IDsOfTimesheets;
        /// <summary>
        /// Sum of ContractorControlCount over the batch controls created before the current one.
        /// </summary>
        private int CurrentControlCount;

        /// <summary>
        /// Builds only the designer layout; no batch controls exist until Initialize is called.
        /// </summary>
        public AgencyInvoiceDetailControl()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Lays out the given timesheets in the Consolidate format.
        /// </summary>
        public AgencyInvoiceDetailControl(int[] TimesheetIDs)
        {
            InitializeComponent();

            this.Initialize(TimesheetIDs, "Consolidate");

        }

        public void Initialize(int[] TimesheetIDs, string Format)
        {
            // A non-null array replaces the existing dictionaries and controls, while
            // a null array removes and disposes the current batch and divider controls.
            if (TimesheetIDs != null)
            {
                IDsOfTimesheets = TimesheetIDs;
                // ResetControls empties Divisions, which CreateBatchControls then refills, so it
                // must run before the controls are created.
                ResetControls();
                CreateTimesheetDictionaries(TimesheetIDs);// sort the timesheetIDs into agencies,batches,contractors,currencies
            }
            else
                ResetControls();
            // CreateControls must come first: CreateDividers reads the batch controls and the
            // Divisions it fills, and adds to _TotalCrew only after CreateControlSets has zeroed
            // it.
            CreateControls(Format);
            CreateDividers(Divisions);

            // Alignment needs both the batches and the dividers to exist.
            AllignControls();

            //bring the dividers to the front
            foreach (AgencyInvoiceDividerControl div in Dividers)
            {
                // Dividers are added after the batches, so raising them keeps them drawn over any
                // batch control they overlap.
                div.BringToFront();
            }
            // Changing Checked from true raises SelectAllCheckBox_CheckedChanged, which clears the
            // boxes on the new batches; if it is already false, no event fires.
            SelectAllCheckBox.Checked = false;
        }



        /// <summary>
        /// Rebuilds every grouping dictionary from scratch and loads each timesheet once. Example:
        /// IDs 10 (agency 1, currency 5) and 11 (agency 2, currency 6) give
        /// TimesheetAgencyCurrencies {1: {5: [10], 6: []}, 2: {5: [], 6: [11]}}.
        /// </summary>
        private void CreateTimesheetDictionaries(int[] UnsortedIDs)
        {
            TimesheetAgencyBatches.Clear();
            TimesheetAgencyCurrencies.Clear();
            TimesheetAgencies.Clear();
            TimesheetBatches.Clear();
            TimesheetCurrencies.Clear();
            TimesheetIndividual.Clear();
            TimesheetAgencyNames.Clear();
            TimesheetBatchNames.Clear();
            for (int i = 0; i < UnsortedIDs.Length; i++)
            {
                // Each Timesheet is disposed as soon as its fields have been read.
                using (Timesheet t = new Timesheet(UnsortedIDs[i]))
                {
                    //fill in dictionaries
                    int CurrencyID = t.GetFieldAsInt("CurrencyID");
                    int BatchID = t.GetFieldAsInt("BatchID");
                    int AgencyID = t.GetFieldAsInt("AgencyID");

                    // add lists of currency to the dictionary

                    if (!TimesheetCurrencies.Keys.Contains(CurrencyID))
                    {
                        TimesheetCurrencies.Add(CurrencyID, new List<int>() { UnsortedIDs[i] });
                    }
                    else
                    {
                        TimesheetCurrencies[CurrencyID].Add(UnsortedIDs[i]);
                    }
                    //add lists of batches to the dictionary

                    if (!TimesheetBatches.Keys.Contains(BatchID))
                    {
                        TimesheetBatches.Add(BatchID, new List<int>() { UnsortedIDs[i] });

                    }
                    else
                    {
                        TimesheetBatches[BatchID].Add(UnsortedIDs[i]);
                    }
                    //add lists of agencies to the dictionary
                    if (!TimesheetAgencies.Keys.Contains(AgencyID))
                    {
                        TimesheetAgencies.Add(AgencyID, new List<int>() { UnsortedIDs[i] });
                        // The name is stored only with the first timesheet of each agency.
                        TimesheetAgencyNames.Add(AgencyID, t.GetFieldAsString("AgencyName"));
                    }
                    else
                    {
                        TimesheetAgencies[AgencyID].Add(UnsortedIDs[i]);
                    }
                    TimesheetIndividual.Add(i, new List<int>() { UnsortedIDs[i] });

                    //If more than one agency is found add all timesheets(which are currently divided only into agencies) into a dictionary of currencies then batches

                    if (TimesheetAgencies.Count > 1)
                    {
                        //assign currencies of each timesheet to a dictionary per agency
                        foreach (KeyValuePair<int, List<int>> Agency in TimesheetAgencies)
                        {
                            // This cross-referencing runs on every loop pass after a second agency
                            // appears and rescans all agencies, so timesheets read before that
                            // point are included. The Contains checks below stop repeated scans
                            // from adding an ID twice.
                            if (!TimesheetAgencyCurrencies.ContainsKey(Agency.Key))
                            {
                                TimesheetAgencyCurrencies.Add(Agency.Key, new Dictionary<int, List<int>>());

                            }
                            foreach (KeyValuePair<int, List<int>> CurrencyList in TimesheetCurrencies)
                            {
                                if (!TimesheetAgencyCurrencies[Agency.Key].ContainsKey(CurrencyList.Key))
                                {
                                    TimesheetAgencyCurrencies[Agency.Key].Add(CurrencyList.Key, new List<int>());
                                }
                                foreach (int TSID in CurrencyList.Value)
                                {
                                    // Only IDs that belong to this agency are copied; the agency
                                    // still keeps an empty list for every other currency.
                                    if (Agency.Value.Contains(TSID))
                                    {
                                        if (!TimesheetAgencyCurrencies[Agency.Key][CurrencyList.Key].Contains(TSID))
                                        {
                                            TimesheetAgencyCurrencies[Agency.Key][CurrencyList.Key].Add(TSID);
                                        }
                                    }
                                }
                            }
                            // assign batches of each timesheet to a dictionary per agency
                            if (!TimesheetAgencyBatches.ContainsKey(Agency.Key))
                            {
                                TimesheetAgencyBatches.Add(Agency.Key, new Dictionary<int, List<int>>());
                            }
                            foreach (KeyValuePair<int, List<int>> BatchList in TimesheetBatches)
                            {
                                if (!TimesheetAgencyBatches[Agency.Key].ContainsKey(BatchList.Key))
                                {
                                    TimesheetAgencyBatches[Agency.Key].Add(BatchList.Key, new List<int>());
                                }

                                foreach (int TSID in BatchList.Value)
                                {

                                    if (Agency.Value.Contains(TSID))
                                    {
                                        if (!TimesheetAgencyBatches[Agency.Key][BatchList.Key].Contains(TSID))
                                        {
                                            TimesheetAgencyBatches[Agency.Key][BatchList.Key].Add(TSID);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        void ResizeButton_Click(object sender, EventArgs e)
        {
            // if the resize button switch the text from "collapase" to "expland"
            // or from expand to collapse
            ResizeControl(sender);
        }

        /// <summary>
        /// A resize of any batch restacks the layout; this handler is attached only after the
        /// dividers exist, because AllignControls indexes Dividers.
        /// </summary>
        void BatchControl_Resize(object sender, EventArgs e)
        {

            AllignControls();
        }
        private void ResizeControl(object sender)
        {
            // Only the caption changes, flipping between Expand and Collapse; no layout changes
            // here.
            if (((Button)sender).Text == "Expand")
            {
                ((Button)sender).Text = "Collapse";
                return;
            }
            ((Button)sender).Text = "Expand";
            return;
        }

        public void ResizeAll(bool Expand)
        {
            // resizezs all batches
            foreach (AgencyInvoiceBatchControl control in BatchControls)
            {
                // Passes the flag to each batch control in list order.
                control.ResizeAll(Expand);
            }
        }

        //allignes batches to stye dividers
        private void AllignControls()
        {
            // Each batch after the first is placed directly below the previous batch plus the
            // divider between them. For example, batch 0 at Y 40 with height 100 and a 62-high
            // divider puts batch 1 at 202. Dividers must hold at least BatchControls.Count - 1
            // entries.
            for (int i = 0; i < BatchControls.Count; i++)
            {
                if (i != 0)
                {
                    int BatchAllign = BatchControls[i - 1].Location.Y + BatchControls[i - 1].Height + Dividers[i - 1].Height;
                    BatchControls[i].Location = new Point(BatchControls[i].Location.X, BatchAllign);
                }
                // All dividers are moved on every pass, so only the last pass, after every batch
                // has moved, leaves them at their final places; each one goes at the bottom of
                // batch div - 1. IndexOf finds the right divider because division values are
                // distinct.
                foreach (int div in Divisions)
                {
                    int DividerAllign = BatchControls[div - 1].Location.Y + BatchControls[div - 1].Height;

                    Dividers[Divisions.IndexOf(div)].Location = new Point(0, DividerAllign);
                }

            }

        }

        private void CreateControls(string Format)
        {
            // Drawing is paused so that the batch controls, added one at a time, are painted once.
            Cello.Data.DrawingControl.SuspendDrawing(this);
            CreateControlSets(Format);
            Cello.Data.DrawingControl.ResumeDrawing(this);
        }
        private void CreateControlSets(string Format)
        {
            int Count = 0;
            _TotalCrew = 0;
            // One list instance is reused for every batch control, with its entries overwritten
            // before each call; Titles[1] is set only in the multi-agency Batch format.
            List<string> Titles = new List<string>() { "", "" };
            // An empty input has no agencies and falls into the else branch, where every
            // dictionary it can use is empty, so no batch controls are made.
            if (TimesheetAgencies.Count == 1)
            {
                Dictionary<int, List<int>> TSIDDict;
                // Consolidate groups by currency, Batch groups by batch ID, and any other string
                // gives one group per timesheet.
                switch (Format)
                {
                    case "Consolidate":
                        TSIDDict = TimesheetCurrencies;
                        break;

                    case "Batch":
                        TSIDDict = TimesheetBatches;
                        break;

                    default:
                        TSIDDict = TimesheetIndividual;
                        break;
                }

                foreach (KeyValuePair<int, List<int>> IDPair in TSIDDict)
                {
                    if (Format == "Batch")
                    {
                        Titles[0] = "Batch ID: " + IDPair.Key.ToString();
                    }
                    CreateBatchControls(Format, IDPair, Titles, Count);
                    Count++;
                }
            }
            //if multiple agencies then go through and create a dictionary for each agency (in order of appearance)
            else
            {
                if (Format == "Consolidate")
                {
                    foreach (KeyValuePair<int, Dictionary<int, List<int>>> Agency in TimesheetAgencyCurrencies)
                    {
                        foreach (KeyValuePair<int, List<int>> IDPair in Agency.Value)
                        {
                            // Skips the empty lists that CreateTimesheetDictionaries leaves for
                            // currencies an agency does not use.
                            if (IDPair.Value.Count != 0)
                            {
                                Titles[0] = TimesheetAgencyNames[Agency.Key];
                                CreateBatchControls(Format, IDPair, Titles, Count);
                                Count++;
                            }
                        }
                    }

                }
                else if (Format == "Batch")
                {
                    foreach (KeyValuePair<int, Dictionary<int, List<int>>> Agency in TimesheetAgencyBatches)
                    {
                        foreach (KeyValuePair<int, List<int>> IDPair in Agency.Value)
                        {
                            if (IDPair.Value.Count != 0)
                            { 
                                 Titles[0] = TimesheetAgencyNames[Agency.Key];
                                Titles[1] = "Batch ID: " + IDPair.Key.ToString();
                                CreateBatchControls(Format, IDPair, Titles, Count);
                                Count++;
                            }

                        }
                    }
                }
                else
                {
                    Dictionary<int, List<int>> TSIDDict;
                    TSIDDict = TimesheetIndividual;
                    foreach (KeyValuePair<int, List<int>> IDPair in TSIDDict)
                    {
                        CreateBatchControls(Format, IDPair, Titles, Count);
                        Count++;
                    }
                }
            }

            // CreateDividers removes these handlers at its start and attaches them again at its
            // end.
            foreach (AgencyInvoiceBatchControl Batch in BatchControls)
            {
                Batch.Resize += new EventHandler(BatchControl_Resize);
            }
        }
        //creates a batch control
        private void CreateBatchControls(string Format, KeyValuePair<int, List<int>> IDPair, List<string> Titles, int Count)
        {
            // The contractor-control total of the earlier batches is handed to the new batch as
            // its starting count.
            CurrentControlCount = 0;

            foreach (AgencyInvoiceBatchControl Batch in BatchControls)
            {
                CurrentControlCount += Batch.ContractorControlCount;
            }

            AgencyInvoiceBatchControl newBatchControl;
            newBatchControl = new AgencyInvoiceBatchControl(Format, IDPair, Titles, CurrentControlCount);
            int xTL = this.AutoScrollPosition.X;

            // Initial Y is 40 for the first batch (35 + 0 + 5); for Count 2 it is 35 + 70 + 5 + 60
            // = 170. AllignControls later restacks every batch after the first.
            int yTL = agencyInvoiceContractorControl1.Location.Y + (35 * (Count) + 5);
            if (Count != 0)
            {
                yTL += 60;
            }
            newBatchControl.Name = "newBatchControl" + Count.ToString();
            newBatchControl.Location = new Point(xTL, yTL);
            newBatchControl.Width = this.Width - 20;
            newBatchControl.MaximumSize = new Size(970, 10000000);
            this.Controls.Add(newBatchControl);
            BatchControls.Add(newBatchControl);
            // With n batches Divisions becomes 1..n, so a division value d puts a divider under
            // batch d - 1.
            Divisions.Add(Count + 1); // the divisions of the dividers must be kept constant (when elements are removed the divisions are askew)
            newBatchControl.ChangeWidth();
        }

        //creates dividers between batches based on divions list
        private void CreateDividers(List<int> Divisions)
        {
            // Resize handlers are detached so that the width changes below cannot run
            // AllignControls before Dividers is filled.
            foreach (AgencyInvoiceBatchControl More in BatchControls)
            {
                More.Resize -= new EventHandler(BatchControl_Resize);
            }
            decimal TotalValue;
            int Counter = 0;
            int TotalCrew = 0;
            //remove the first division for the dividers (as there should not be a divider a 0)
            Divisions.Remove(0);
            // With divisions 1..n, each range covers one batch, Div - 1, so TotalValue is that
            // batch's ValueInCurrency and TotalCrew its Crew.
            foreach (int Div in Divisions)
            {
                TotalValue = 0;
                // The first division starts from batch 0; each later one starts at the previous
                // division value.
                if (Divisions.IndexOf(Div) == 0)
                {

                    for (int i = 0; i < Div; i++)
                    {
                        TotalValue += (decimal)BatchControls[i].ValueInCurrency;
                        TotalCrew = (Int32)BatchControls[i].Crew;
                    }
                }
                else
                {
                    for (int i = Divisions[Divisions.IndexOf(Div) - 1]; i < Div; i++)
                    {
                        TotalValue += (decimal)BatchControls[i].ValueInCurrency;
                        TotalCrew = (Int32)BatchControls[i].Crew;
                    }
                }
                _TotalCrew += TotalCrew;
                Color TrueColor;
                // The colour follows the parity of the running crew total, not the divider index:
                // crews 3 then 2 give totals 3 and 5, both odd, so both dividers are Honeydew.
                if (this.TotalCrew % 2 != 0)
                {
                    TrueColor = Color.Honeydew;
                }
                else
                {
                    TrueColor = Color.AliceBlue;
                }

                // True only for the divider under the final batch, since division values are
                // distinct.
                bool LastDivision = (Divisions.Last() == Div);

                AgencyInvoiceDividerControl Newdivider = new AgencyInvoiceDividerControl(TotalCrew, TotalValue, TrueColor, LastDivision);
                int xTL = 0;
                // Placed at the bottom edge of the batch above it; its 62-pixel height is the gap
                // that AllignControls adds before the next batch.
                int yTL = BatchControls[Div - 1].Location.Y + BatchControls[Div - 1].Height;
                Newdivider.Name = "divider" + Counter.ToString();
                Newdivider.Location = new Point(xTL, yTL);
                Newdivider.Size = new Size(this.Width - 20, 62);
                // This reads Parent.Width when a parent exists, and the screen width otherwise.
                Newdivider.MaximumSize = new Size(this.Parent != null ? this.Parent.Width : System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                Newdivider.Visible = true;
                this.Controls.Add(Newdivider);
                Dividers.Add(Newdivider);

                Counter++;
            }
            foreach (AgencyInvoiceBatchControl Batch in BatchControls)
            {
                // Dividers[0] exists whenever any batch does, because each batch adds a division.
                // Its width can be less than this.Width - 20 if MaximumSize clamped it.
                Batch.Width = Dividers[0].Width;
                Batch.Resize += new EventHandler(BatchControl_Resize);
            }
        }
        // clears the controls
        private void ResetControls()
        {
            // Only the controls and divisions are cleared; the grouping dictionaries remain, which
            // lets Initialize with a null array rebuild from them.
            Divisions.Clear();
            for (int i = 0; i < BatchControls.Count; i++)
            {
                this.Controls.Remove(BatchControls[i]);
                BatchControls[i].Dispose();
            }
            BatchControls.Clear();

            foreach (AgencyInvoiceDividerControl divider in Dividers)
            {
                this.Controls.Remove(divider);
                divider.Dispose();
            }
            Dividers.Clear();
        }

        /// <summary>
        /// IDs are collected in batch order, and an ID found in several batches is kept each time.
        /// </summary>
        public int[] SelectedIDs()
        {
            List<int> SelectedIDs = new List<int>();
            foreach (AgencyInvoiceBatchControl batch in BatchControls)
            {
                foreach (int ID in batch.SelectedIDs())
                {
                    SelectedIDs.Add(ID);
                }
            }
            return SelectedIDs.ToArray();
        }

        private void SelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the new check state to each batch.
            foreach (AgencyInvoiceBatchControl batch in BatchControls)
            {
                batch.SelectAllBoxes(SelectAllCheckBox.Checked);
            }
        }
        public bool CSVOutputAll()
        {
            // Per-batch CSV strings are joined with no separator between them; with no batches an
            // empty file is written.
            string MasterCSV = "";
            foreach (AgencyInvoiceBatchControl Batch in BatchControls)
            {
                MasterCSV += Batch.CSVString();
            }
            return SaveCSV(MasterCSV);
        }

        public bool CSVOutputSelected()
        {
            // Works the same way as CSVOutputAll, but uses only the selected rows of each batch.
            string MasterCSV = "";
            foreach (AgencyInvoiceBatchControl Batch in BatchControls)
            {
                MasterCSV += Batch.CSVSelected();
            }
            return SaveCSV(MasterCSV);
        }

        /// <summary>
        /// Returns true only when the user confirms the dialog; cancelling writes nothing and
        /// returns false.
        /// </summary>
        private bool SaveCSV(string CSV)
        {
            SaveFileDialog savecsvdialog = new SaveFileDialog();
            savecsvdialog.Filter = "csv files (*.csv)|*.csv";
            savecsvdialog.RestoreDirectory = true;
            if (savecsvdialog.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText replaces any existing file, and I/O exceptions are not caught here.
                System.IO.File.WriteAllText(savecsvdialog.FileName, CSV);
                return true;
            }

            return false;
        }
    }
}
