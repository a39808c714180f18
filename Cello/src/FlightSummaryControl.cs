/*
 * Shows a schedule of flights from the database in two grids, a Janus GridEX (flightGrid) and
 * FlightGridControl, both bound to the one DataObject held in schedule. Initialize must run after
 * construction. It restores the GridEX layout from an XML file in the user settings folder, opens
 * the "Summary_ViewScheduleChange" query, renames user-field columns from global settings, and
 * binds the second grid with the layout kept on the user. Layout changes in either grid call Save,
 * which writes both layouts back. New and Edit open modal forms and re-query the shared schedule
 * when they close, and Edit can go on to contractor editing under a record lock.
 */
namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Janus.Data;
    using Janus.Windows.GridEX;
    using Janus.Windows.UI.CommandBars;

    /// <summary>
    /// Represents a panel for viewing flights.
    /// </summary>
    public class FlightSummaryControl : UserControl
    {
        /// <summary>
        /// The FilterTypes enum determines the type of filter condition.
        /// </summary>
        public enum FilterTypes
        {
            BeginsWith,
            Contains,
            Equal,
            NotEqual,
            Range,
            Exclude
        }

        #region Private types/consts

        /// <summary>
        /// Base name of the GridEX layout file. Initialize and Save both build the path as settings
        /// folder + "\" + this name + ".xml", so they read and write the same file.
        /// </summary>
        private const string FILE_CHARTERLIST = "FlightSchedule";
        private const string TEXT_HIDEGROUPBOX = "Hide the group box";
        private const string TEXT_SHOWGROUPBOX = "Show the group box";
        /// <summary>
        /// ID that HighlightSelectedRow looks for. Only New sets it, from the ID the detail form
        /// reports, so until then it holds the int default of 0.
        /// </summary>
        private int charterIDOfSelectedGridRow;
        /// <summary>
        /// Set only when ShowKeyForm creates a new key form.
        /// </summary>
        private ScheduleKeyForm keyForm;
        private bool isInitialized;
        /// <summary>
        /// Shared data source for both grids. Refresh re-queries it, and Dispose releases it.
        /// </summary>
        private DataObject schedule = new DataObject();
        /// <summary>
        /// Columns made visible in FlightGridControl when the user has no stored layout for it.
        /// </summary>
        private static readonly IList<string> NEW_VISIBLE_COLUMNS = new ReadOnlyCollection<string>(new List<string>
        {
            "Surname",
            "Forenames",
            "On Board",
        });
        #endregion

        #region Controls

        private IContainer components;
        private Panel headerPanel;
        private Label header2Label;
        private Label headerLabel;
        private GridEXPrintDocument introducerListPrintDocument;
        private PrintPreviewDialog printPreviewDialog;
        private ContextMenu introducerGridContextMenu;
        private MenuItem addMenuItem;
        private MenuItem div1MenuItem;
        private MenuItem editMenuItem;
        private MenuItem div2MmenuItem;
        private MenuItem removeMenuItem;
        private Panel gridHolderPanel;
        private Panel listPanel;
        private MenuItem menuItem1;
        private MenuItem groupsMenuItem;
        private MenuItem collapseGroupsMenuItem;
        private MenuItem expandGroupsMenuItem;
        private ImageList imageList;
        private UICommandManager uiCommandManager;
        private UIRebar BottomRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UICommand customize;
        private GridEX flightGrid;
        private StandardControls.GridControl FlightGridControl;
        private UIRebar TopRebar1;

        #endregion

        /// <summary>
        /// Indicates whether this control has been initialised.
        /// </summary>
        public bool IsInitialized
        {
            get { return this.isInitialized; }
        }

        /// <summary>
        /// Errors encountered while constructing messages for CIS are logged here.
        /// </summary>
        public CISMessageList CISMessages = new CISMessageList();

        #region Initialize/Destructor

        /// <summary>
        /// Initializes a new instance of the FlightSummaryControl class.
        /// </summary>
        public FlightSummaryControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on the managed path. The schedule below is
            // disposed whatever the flag.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (this.schedule != null)
            {
                this.schedule.Dispose();
            }

            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        #endregion

        #region UI Event Handlers

        private void add_Click(object sender, CommandEventArgs e)
        {
            this.New();
        }

        private void remove1_Click(object sender, CommandEventArgs e)
        {
        }

        private void print_Click(object sender, CommandEventArgs e)
        {
            this.PrintList();
        }

        private void customize_Click(object sender, CommandEventArgs e)
        {
        }

        private void tasksAddLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.New();
        }

        /// <summary>
        /// Refreshes the grid when the user presses the F5 key.
        /// </summary>
        /// <param name="sender">The object which invoked the event.</param>
        /// <param name="e">The event data.</param>
        private void agencyListGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 re-queries the schedule, which clears the selection, and then reselects the row
            // whose ID is in charterIDOfSelectedGridRow.
            if (e.KeyCode == Keys.F5)
            {
                this.Refresh();
                this.HighlightSelectedRow();
            }
        }

        /// <summary>
        /// Edits the selected item when the user double-clicks on the grid.
        /// </summary>
        /// <param name="sender">The object which invoked the event.</param>
        /// <param name="e">The event data.</param>
        private void charterListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            this.Edit();
        }

        #endregion

        #region Context Menu event handlers

        private void addMenuItem_Click(object sender, EventArgs e)
        {
            this.New();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event-handler method for when the 'Collapse' context-menu item
        /// is clicked.
        /// </summary>
        private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
        {
            // Passing true collapses the groups and false expands them.
            this.ToggleGroupOutlining(true);
        }

        /// <summary>
        /// Event-handler method for when the 'Expand' context-menu item is
        /// clicked.
        /// </summary>
        private void expandGroupsMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleGroupOutlining(false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Performs initialization tasks that must run after form construction.
        /// </summary>
        public void Initialize()
        {
            string filepath = Helper.GetUserSettingsFolder() + @"\" + FlightSummaryControl.FILE_CHARTERLIST + ".xml";

            // Without a saved file, the design-time layout loaded from resources in
            // InitializeComponent stays in force.
            if (Helper.DoesFileExist(filepath))
            {
                FileStream fs = new FileStream(filepath, FileMode.Open);
                // The saved layout is loaded before data binding, so the bound columns take their
                // order, width and visibility from it.
                this.flightGrid.LoadLayoutFile(fs);
                fs.Close();
            }

            this.schedule.ClearParameters();
            // Restricted users pass their own DepartmentID, and every other user passes -1.
            this.schedule.AddParameter("@DepartmentID", Security.IsRestricted ? Security.User.GetFieldAsInt("DepartmentID") : -1);
            // The query name given here becomes QueryName, which both grids use as their data
            // member.
            this.schedule.Open("Summary_ViewScheduleChange");
            this.flightGrid.SetDataBinding(this.schedule.DataSet, this.schedule.QueryName);
            this.flightGrid.ColumnAutoResize = false; // this has been necessary since the database-bound grid was introduced. When the form is not visible, the columns are not sized correctly. This forces the re-size. 
            this.flightGrid.ColumnAutoResize = true; // this has been necessary since the database-bound grid was introduced. When the form is not visible, the columns are not sized correctly. This forces the re-size. 
            this.flightGrid.Refresh();  // this has been necessary since the database-bound grid was introduced. When the form is not visible, the columns are not sized correctly. This forces the re-size. 

            // Runs after binding because it looks up columns in the grid's first table, and those
            // exist only once data is bound.
            this.UpdateUserFields();

            // New Grid

            this.NewGridBinding();

            // Set before the security check below, so the control counts as initialised even when
            // its grids end up hidden.
            this.isInitialized = true;

            // Data is already loaded at this point. Users without charter rights just see neither
            // grid.
            if (!Security.CanViewCharters)
            {
                this.flightGrid.Visible = false;
                this.FlightGridControl.Visible = false;
            }
        }

        /// <summary>
        /// Replaces GridEX column captions with the names set in global settings, so customers can
        /// label the generic user columns.
        /// </summary>
        private void UpdateUserFields()
        {
            // Maps a settings key to a grid column key. Setting numbers have no padding, while
            // column numbers have two digits, so "ScheduleUserDate3" maps to "UserDate03". There
            // are ten entries each for fields, dates, values and flags.
            Dictionary<string, string> fields = new Dictionary<string, string>()
            {
                {"ScheduleUserField1", "UserField01"},
                {"ScheduleUserField2", "UserField02"},
                {"ScheduleUserField3", "UserField03"},
                {"ScheduleUserField4", "UserField04"},
                {"ScheduleUserField5", "UserField05"},
                {"ScheduleUserField6", "UserField06"},
                {"ScheduleUserField7", "UserField07"},
                {"ScheduleUserField8", "UserField08"},
                {"ScheduleUserField9", "UserField09"},
                {"ScheduleUserField10", "UserField10"},
                {"ScheduleUserDate1", "UserDate01"},
                {"ScheduleUserDate2", "UserDate02"},
                {"ScheduleUserDate3", "UserDate03"},
                {"ScheduleUserDate4", "UserDate04"},
                {"ScheduleUserDate5", "UserDate05"},
                {"ScheduleUserDate6", "UserDate06"},
                {"ScheduleUserDate7", "UserDate07"},
                {"ScheduleUserDate8", "UserDate08"},
                {"ScheduleUserDate9", "UserDate09"},
                {"ScheduleUserDate10", "UserDate10"},
                {"ScheduleUserValue1", "UserValue01"},
                {"ScheduleUserValue2", "UserValue02"},
                {"ScheduleUserValue3", "UserValue03"},
                {"ScheduleUserValue4", "UserValue04"},
                {"ScheduleUserValue5", "UserValue05"},
                {"ScheduleUserValue6", "UserValue06"},
                {"ScheduleUserValue7", "UserValue07"},
                {"ScheduleUserValue8", "UserValue08"},
                {"ScheduleUserValue9", "UserValue09"},
                {"ScheduleUserValue10", "UserValue10"},
                {"ScheduleUserFlag1", "UserFlag01"},
                {"ScheduleUserFlag2", "UserFlag02"},
                {"ScheduleUserFlag3", "UserFlag03"},
                {"ScheduleUserFlag4", "UserFlag04"},
                {"ScheduleUserFlag5", "UserFlag05"},
                {"ScheduleUserFlag6", "UserFlag06"},
                {"ScheduleUserFlag7", "UserFlag07"},
                {"ScheduleUserFlag8", "UserFlag08"},
                {"ScheduleUserFlag9", "UserFlag09"},
                {"ScheduleUserFlag10", "UserFlag10"}
            };

            foreach (KeyValuePair<string, string> field in fields)
            {
                // A caption changes only when the column exists and the setting holds something
                // besides whitespace. Otherwise the caption stays as it is. A setting of "  Gate "
                // becomes the caption "Gate". FlightGridControl is not touched.
                if (this.flightGrid.Tables[0].Columns[field.Value] != null && !string.IsNullOrWhiteSpace(Setting.Global.GetFieldAsString(field.Key)))
                {
                    this.flightGrid.Tables[0].Columns[field.Value].Caption = Setting.Global.GetFieldAsString(field.Key).Trim();
                }
            }
        }

        /// <summary>
        /// This override re-queries the schedule instead of calling base.Refresh. The busy
        /// indicator is turned off in finally, even when the query throws.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy(true);
                this.schedule.Refresh();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Persists both grid layouts. Returns false without writing anything when the user cannot
        /// view charters. Otherwise returns true, even if the database update fails.
        /// </summary>
        public bool Save()
        {
            try
            {
                if (!Security.CanViewCharters)
                {
                    return false;
                }

                UI.ShowBusy(true);

                // The funny thing is the ItemCondition survives a restart, but the RowConditionKey needs to be manually removed if it is not needed.
                this.flightGrid.RootTable.RemoveFilter();
                // Clearing the filter first keeps the current filter out of the saved layout file,
                // so it is not reapplied on the next load.
                this.flightGrid.RootTable.FilterCondition = null;

                string filepath = Helper.GetUserSettingsFolder() + @"\" + FlightSummaryControl.FILE_CHARTERLIST + ".xml";

                // FileMode.Create overwrites any earlier layout file for this user.
                FileStream fs = new FileStream(filepath, FileMode.Create);
                this.flightGrid.SaveLayoutFile(fs); // all user changes to the grid settings are saved to a file
                fs.Close();

                MemoryStream ms = new MemoryStream();
                // The stream is passed by ref, so ms is whatever stream the grid control leaves in
                // it.
                this.FlightGridControl.SaveLayoutToStream(ref ms);

                // Keeping the stream on the user lets NewGridBinding restore this layout without
                // another database read.
                Security.User.FlightListData = ms;

                // A failed database write is logged and swallowed. The XML file has already been
                // written at this point, and Save still reports success.
                try
                {
                    using (DataObject dataObject = new DataObject())
                    {
                        dataObject.AddParameter("@ID", Security.User.ID);
                        dataObject.AddParameter("@FlightList", Security.User.ToArrayIfNotNull(ms), ParameterDirection.Input, DbType.Binary);
                        dataObject.Execute("User_UpdateFlightGrid");
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }

                return true;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        #endregion

        #region Grid

        // highlights the grid row for the item with the given ID
        private void HighlightSelectedRow()
        {
            // A result of -1 means no row has that ID, and focus is then left where it was.
            if (UI.SelectGridRowIndexByID(this.flightGrid, this.charterIDOfSelectedGridRow) != -1)
            {
                this.flightGrid.Focus();
            }
        }

        // collapses or expands the grid depending on the state of the parameter
        private void ToggleGroupOutlining(bool collapseGroups)
        {
            if (collapseGroups)
            {
                this.flightGrid.CollapseGroups();
            }
            else
            {
                this.flightGrid.ExpandGroups();
            }
        }
        #endregion

        #region Print List

        // shows the print preview dialog
        private void PrintList()
        {
            // The preview is centred on the parent at 550 by 450 pixels. It shows the print
            // document attached to the dialog in InitializeComponent.
            this.printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
            this.printPreviewDialog.Size = new Size(550, 450);

            this.printPreviewDialog.ShowDialog();
        }

        #endregion

        #region Charter Addition/Editing

        // launches the charter detail form for a charter with default values
        public void New()
        {
            // Adding needs edit rights, not just view rights. Without them the user gets an error
            // message and no form opens.
            if (!Security.CanEditCharters)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // An ID of -1 asks the detail form for a new charter.
            using (CharterDetailForm charterDetailForm = new CharterDetailForm(-1))
            {
                charterDetailForm.ShowDialog();
                // The schedule is re-queried whatever the dialog result. The form's ID is then
                // used to reselect the row, which works only if that row appears in the refreshed
                // data.
                this.Refresh();

                this.charterIDOfSelectedGridRow = charterDetailForm.ID;
                this.HighlightSelectedRow();
            }
        }

        // launches the appointment edit form for the selected row
        public void Edit()
        {
            GridEXRow[] rows = this.flightGrid.GetRows();
            if (rows.Length < 0)
            {
                return;
            }

            // A result of -1 means no ID could be read from the current row, so nothing opens.
            int id = UI.GetIDColumnForBoundList(this.flightGrid);

            if (id == -1)
            {
                return;
            }

            int empId = (int)UI.GetColumnForBoundList(this.flightGrid, "ContractorID");
            DateTime scheduleStart = (DateTime)UI.GetColumnForBoundList(this.flightGrid, "StartDate");
            DateTime scheduleEnd = (DateTime)UI.GetColumnForBoundList(this.flightGrid, "EndDate");

            // When the appointment form returns Yes, contractor editing starts before the data is
            // refreshed. In every case the schedule and then the grid are refreshed afterwards.
            using (AppointmentEditForm appointmentEditForm = new AppointmentEditForm(id, false, true))
            {
                if (appointmentEditForm.ShowDialog() == DialogResult.Yes)
                {
                    this.EditScheduler();
                }
                this.schedule.Refresh();
                this.flightGrid.Refresh();

            }
        }

        #endregion

        #region Grid Manipulation

        #region Build Layout File

        /// <summary>
        /// Rebinds flightGrid to the schedule and replaces its layout with one generated from the
        /// columns of the schedule's default view. This discards the user's column choices.
        /// </summary>
        private void BuildLayoutFile()
        {
            GridEXLayout gridLayout = new GridEXLayout();

            if (this.flightGrid.CurrentLayout != gridLayout)
            {
                this.flightGrid.DataBindings.Clear();
                this.flightGrid.SetDataBinding(this.schedule.DataSet, this.schedule.QueryName);
            }

            gridLayout.LayoutString = Helper.BuildGridLayoutString(this.schedule.DataTable.DefaultView, string.Empty, string.Empty, string.Empty);
            // The generated layout takes effect here, and resetFormatLinkuiButton_Click then saves
            // it over the user's layout file.
            this.flightGrid.DesignTimeLayout = gridLayout;
        }

        #endregion

        #endregion

        #region UI and Event Handling

        private void tasksAddButton_Click(object sender, EventArgs e)
        {
            this.New();
        }

        /// <summary>
        /// Reset works in two steps. BuildLayoutFile rebuilds the layout, then Save persists it so
        /// the old file is not loaded again next time.
        /// </summary>
        private void resetFormatLinkuiButton_Click(object sender, EventArgs e)
        {
            this.BuildLayoutFile();
            this.Save();
        }

        /// <summary>
        /// Makes the GridEX columns match the DataTable. Data columns missing from the grid are
        /// added hidden, and grid columns with no data column are removed. For example, with table
        /// columns A and B and grid columns B and C, A is added hidden and C is removed.
        /// </summary>
        private void updateGridButton_Click(object sender, EventArgs e)
        {
            List<string> dtColumnList = new List<string>();
            List<string> columnRemoveList = new List<string>();

            // Add missing columns / Get columns
            DataView dv = this.schedule.DataTable.DefaultView;
            for (int columnCounter = 0; columnCounter < dv.Table.Columns.Count; columnCounter++)
            {
                string columnName = dv.Table.Columns[columnCounter].ColumnName;
                if (!this.flightGrid.RootTable.Columns.Contains(columnName))
                {
                    // New columns are read-only text and start hidden, so the user must show them
                    // from the field chooser.
                    this.flightGrid.RootTable.Columns.Add(columnName, ColumnType.Text, EditType.NoEdit);
                    this.flightGrid.RootTable.Columns[columnName].Visible = false;
                }

                dtColumnList.Add(columnName);
            }

            // Remove columns / Get columns
            for (int columnCounter = 0; columnCounter < this.flightGrid.RootTable.Columns.Count; columnCounter++)
            {
                // Keys to remove are collected first and removed in a separate loop. Removing
                // inside this loop would shift the indices being walked.
                if (!dtColumnList.Contains(this.flightGrid.RootTable.Columns[columnCounter].Key))
                {
                    columnRemoveList.Add(this.flightGrid.RootTable.Columns[columnCounter].Key);
                }
            }

            foreach (string columnName in columnRemoveList)
            {
                this.flightGrid.RootTable.Columns.Remove(columnName);
            }

            // Captions are reapplied for any new user columns. The data is then re-queried, and
            // the new column set is saved.
            this.UpdateUserFields();
            this.Refresh();
            this.Save();
        }

        private void flightGrid_FieldChooserClosed(object sender, EventArgs e)
        {
            // Each layout change in flightGrid is saved at once, so a closed session keeps it.
            this.Save();
        }

        private void flightGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            this.Save();
        }

        private void flightGrid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            this.Save();
        }

        private void flightGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
        {
            this.Save();
        }
        #endregion

        /// <summary>
        /// Each record row scans the whole DataTable for rows with the same ID. When the row has a
        /// Colour value, it is read as an ARGB integer and becomes the row's background. For
        /// example, -65536 (0xFFFF0000) gives opaque red. If several rows share an ID, the last one
        /// wins.
        /// </summary>
        private void flightGrid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Colour record rows using the matching row of the DataTable
            if (e.Row.RowType == RowType.Record)
            {
                // Find the current row in the DataTable
                foreach (DataRow row in this.schedule.DataTable.AsEnumerable().Where(i => i.Field<int>("ID") == (int)e.Row.Cells["ID"].Value))
                {
                    // To avoid a null pointer exeption if the DataColumn is empty
                    if (row["Colour"] != DBNull.Value)
                    // Set the row background to the stored colour
                    {
                        e.Row.RowStyle = new GridEXFormatStyle() { BackColor = Color.FromArgb((int)row["Colour"]) };
                    }
                }
            }
        }

        private void flightGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-clicking a row in flightGrid opens the same edit path as the context menu.
            this.Edit();
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            this.Edit();
        }

        /// <summary>
        /// Opens the contractor of the selected row for editing, locking the
        /// contractor record while the detail form is open.
        /// </summary>
        private void EditScheduler()
        {
            // User must have the right security (this check shouldn't be necessary since this form doesn't load for some situations.
            if (!Security.CanViewContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // With no schedule rows there is no contractor to open.
            if (this.schedule.Count < 1)
            {
                return;
            }

            // Contractor and start date come from the grid's current row. The start date is passed
            // on so the contractor form can open at it.
            int empId = (int)UI.GetColumnValueForBoundList(this.flightGrid, "ContractorID");
            DateTime scheduleStart = (DateTime)UI.GetColumnValueForBoundList(this.flightGrid, "StartDate");

            // Check to see if the item is available for editing, if not display the warning.
            bool isLockedFromEditing = Lock.DoesLockExistForItemWithMessage(Lock.LockTypes.Contractor, empId);
            // Stays null if the Lock constructor throws, which is why the finally block checks it.
            Lock lck = null;

            // the user has waited the permitted amount of time: okay for them to work with the item. Lock them into it.
            try
            {
                // The lock is taken for the current user whether or not another lock was reported.
                // That report is passed to the detail form as isLockedFromEditing.
                lck = new Lock(Lock.LockTypes.Contractor, Security.User.GetFieldAsInt("ID"), empId, DateTime.Now);

                // now that the record is locked for this user, open the form and anything else as necessary.
                using (ContractorDetailForm employeeDetailForm = new ContractorDetailForm(empId, isLockedFromEditing, scheduleStart))
                {
                    // Data is re-queried only on OK. Reselection then uses
                    // charterIDOfSelectedGridRow, not the contractor ID.
                    if (employeeDetailForm.ShowDialog() == DialogResult.OK)
                    {
                        this.Refresh();
                    }

                    this.HighlightSelectedRow();
                }
            }
            catch (Exception ex)
            {
                // Failures while locking or showing the form are logged, not rethrown.
                Log.AddException(ex);
            }
            finally
            {
                // The lock is removed and disposed even when the form throws, so the contractor is
                // not left locked.
                if (lck != null)
                {
                    lck.Remove();
                    lck.Dispose();
                }
            }
        }

        /// <summary>
        /// Binds FlightGridControl to the same DataSet and query as flightGrid and restores its
        /// layout.
        /// </summary>
        private void NewGridBinding()
        {
            this.FlightGridControl.DataSource = this.schedule.DataSet;
            this.FlightGridControl.DataMember = this.schedule.QueryName;

            // A stored layout is used when the user's stream has data. The stream is rewound
            // first, because after a write its position sits at the end and restoring would read
            // nothing.
            if (Security.User.FlightListData.Length > 0)
            {
                Security.User.FlightListData.Flush();
                Security.User.FlightListData.Seek(0, SeekOrigin.Begin);
                this.FlightGridControl.RestoreLayoutFromMemoryStream(Security.User.FlightListData);
            }
            else
            {
                this.FlightGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // Handlers are attached after the layout is restored, so restoring does not fire a
            // Save. Each call subscribes them again, so this must run once per control, as
            // Initialize does.
            this.FlightGridControl.ColumnChanged += this.FlightGridControl_ColumnChanged;
            this.FlightGridControl.ColumnPositionChanged += this.FlightGridControl_ColumnPositionChanged;
            this.FlightGridControl.ColumnWidthChanged += this.FlightGridControl_ColumnWidthChanged;
        }

        public void ShowGridCustomiser()
        {
            // Works as a toggle. It opens the customisation form when none exists and destroys the
            // one that is open.
            if (this.FlightGridControl.GridMainView.CustomizationForm == null)
            {
                this.FlightGridControl.GridMainView.ShowCustomization();
            }
            else
            {
                this.FlightGridControl.GridMainView.DestroyCustomization();
            }
        }

        public void CloseCustomiser()
        {
            this.FlightGridControl.GridMainView.DestroyCustomization();
        }

        private void FlightGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void FlightGridControl_EditClick(object sender, EventArgs e)
        {
           this.Edit();
        }

        private void FlightGridControl_ColumnChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        private void FlightGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        private void FlightGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        // this is supplied as the opening/showing mechanism for the form is considered bugged
        public void ShowKeyForm()
        {
            // Application.OpenForms counts key forms opened from anywhere, so at most one is
            // created and keyForm is replaced only when it is.
            if (Application.OpenForms.OfType<ScheduleKeyForm>().Count() == 0)
            {
                this.keyForm = new ScheduleKeyForm();
                this.keyForm.Show();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the panels, menus, print preview, command bars and both grids, and wires the menu
        /// items and grid events to the handlers above. Column moves, visibility changes, group
        /// changes and field chooser closes in flightGrid all lead to Save. The command manager
        /// holds a single "customize" command.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FlightSummaryControl));
            GridEXLayout flightGridDesignTimeLayout = new GridEXLayout();
            this.headerPanel = new Panel();
            this.header2Label = new Label();
            this.headerLabel = new Label();
            this.introducerGridContextMenu = new ContextMenu();
            this.addMenuItem = new MenuItem();
            this.div1MenuItem = new MenuItem();
            this.editMenuItem = new MenuItem();
            this.div2MmenuItem = new MenuItem();
            this.removeMenuItem = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.groupsMenuItem = new MenuItem();
            this.collapseGroupsMenuItem = new MenuItem();
            this.expandGroupsMenuItem = new MenuItem();
            this.introducerListPrintDocument = new GridEXPrintDocument();
            this.printPreviewDialog = new PrintPreviewDialog();
            this.gridHolderPanel = new Panel();
            this.listPanel = new Panel();
            this.FlightGridControl = new StandardControls.GridControl();
            this.flightGrid = new GridEX();
            this.imageList = new ImageList(this.components);
            this.uiCommandManager = new UICommandManager(this.components);
            this.BottomRebar1 = new UIRebar();
            this.customize = new UICommand("customize");
            this.LeftRebar1 = new UIRebar();
            this.RightRebar1 = new UIRebar();
            this.TopRebar1 = new UIRebar();
            this.headerPanel.SuspendLayout();
            this.gridHolderPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            ((ISupportInitialize)this.flightGrid).BeginInit();
            ((ISupportInitialize)this.uiCommandManager).BeginInit();
            ((ISupportInitialize)this.BottomRebar1).BeginInit();
            ((ISupportInitialize)this.LeftRebar1).BeginInit();
            ((ISupportInitialize)this.RightRebar1).BeginInit();
            ((ISupportInitialize)this.TopRebar1).BeginInit();
            this.SuspendLayout();
            //
            // headerPanel
            //
            this.headerPanel.BackColor = Color.FromArgb(64, 161, 218);
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(706, 48);
            this.headerPanel.TabIndex = 2;
            //
            // header2Label
            //
            this.header2Label.BackColor = Color.Transparent;
            this.header2Label.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.header2Label.ForeColor = SystemColors.Window;
            this.header2Label.Location = new Point(121, 33);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new Size(282, 15);
            this.header2Label.TabIndex = 4;
            this.header2Label.Text = "View and edit flights";
            //
            // headerLabel
            //
            this.headerLabel.BackColor = Color.Transparent;
            this.headerLabel.Font = new Font("Verdana", 21.75F);
            this.headerLabel.ForeColor = SystemColors.Window;
            this.headerLabel.Location = new Point(8, 6);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(242, 35);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "Flights";
            //
            // introducerGridContextMenu
            //
            this.introducerGridContextMenu.MenuItems.AddRange(new MenuItem[]
            {
                this.addMenuItem,
                this.div1MenuItem,
                this.editMenuItem,
                this.div2MmenuItem,
                this.removeMenuItem,
                this.menuItem1,
                this.groupsMenuItem
            });
            //
            // addMenuItem
            //
            this.addMenuItem.Index = 0;
            this.addMenuItem.Text = "Add";
            this.addMenuItem.Click += new EventHandler(this.addMenuItem_Click);
            //
            // div1MenuItem
            //
            this.div1MenuItem.Index = 1;
            this.div1MenuItem.Text = "-";
            //
            // editMenuItem
            //
            this.editMenuItem.Index = 2;
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new EventHandler(this.editMenuItem_Click);
            //
            // div2MmenuItem
            //
            this.div2MmenuItem.Index = 3;
            this.div2MmenuItem.Text = "-";
            //
            // removeMenuItem
            //
            this.removeMenuItem.Index = 4;
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new EventHandler(this.removeMenuItem_Click);
            //
            // menuItem1
            //
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            //
            // groupsMenuItem
            //
            this.groupsMenuItem.Index = 6;
            this.groupsMenuItem.MenuItems.AddRange(new MenuItem[]
            {
                this.collapseGroupsMenuItem,
                this.expandGroupsMenuItem
            });
            this.groupsMenuItem.Text = "Groups";
            //
            // collapseGroupsMenuItem
            //
            this.collapseGroupsMenuItem.Index = 0;
            this.collapseGroupsMenuItem.Text = "Collapse";
            this.collapseGroupsMenuItem.Click += new EventHandler(this.collapseGroupsMenuItem_Click);
            //
            // expandGroupsMenuItem
            //
            this.expandGroupsMenuItem.Index = 1;
            this.expandGroupsMenuItem.Text = "Expand";
            this.expandGroupsMenuItem.Click += new EventHandler(this.expandGroupsMenuItem_Click);
            //
            // introducerListPrintDocument
            //
            this.introducerListPrintDocument.DocumentName = "List of Introducers";
            //
            // printPreviewDialog
            //
            this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog.ClientSize = new Size(400, 300);
            this.printPreviewDialog.Document = this.introducerListPrintDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = (Icon)resources.GetObject("printPreviewDialog.Icon");
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            //
            // gridHolderPanel
            //
            this.gridHolderPanel.Controls.Add(this.listPanel);
            this.gridHolderPanel.Dock = DockStyle.Fill;
            this.gridHolderPanel.Location = new Point(0, 48);
            this.gridHolderPanel.Name = "gridHolderPanel";
            this.gridHolderPanel.Size = new Size(706, 414);
            this.gridHolderPanel.TabIndex = 8;
            //
            // listPanel
            //
            this.listPanel.Controls.Add(this.FlightGridControl);
            this.listPanel.Controls.Add(this.flightGrid);
            this.listPanel.Dock = DockStyle.Fill;
            this.listPanel.Location = new Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new Size(706, 414);
            this.listPanel.TabIndex = 8;
            //
            // FlightGridControl
            //
            this.FlightGridControl.DataMember = "";
            this.FlightGridControl.Dock = DockStyle.Fill;
            this.FlightGridControl.GridFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FlightGridControl.Location = new Point(0, 0);
            this.FlightGridControl.Name = "FlightGridControl";
            this.FlightGridControl.SelectedID = -1;
            this.FlightGridControl.ShowAddItemContext = false;
            this.FlightGridControl.ShowDeleteItemContext = false;
            this.FlightGridControl.ShowMenuClick1ItemContext = false;
            this.FlightGridControl.ShowMenuClick4ItemContext = false;
            this.FlightGridControl.ShowMenuClick5ItemContext = false;
            this.FlightGridControl.Size = new Size(706, 414);
            this.FlightGridControl.TabIndex = 270;
            this.FlightGridControl.RowDoubleClick += new EventHandler(this.FlightGridControl_RowDoubleClick);
            this.FlightGridControl.EditClick += new EventHandler(this.FlightGridControl_EditClick);
            //
            // flightGrid
            //
            this.flightGrid.AllowDrop = true;
            this.flightGrid.AllowEdit = InheritableBoolean.False;
            this.flightGrid.AllowRemoveColumns = InheritableBoolean.True;
            this.flightGrid.AlternatingColors = true;
            this.flightGrid.AlternatingRowFormatStyle.BackColor = Color.FromArgb(242, 247, 253);
            this.flightGrid.AlternatingRowFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Solid;
            this.flightGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            flightGridDesignTimeLayout.LayoutString = resources.GetString("flightGrid_DesignTimeLayout.LayoutString");
            this.flightGrid.DesignTimeLayout = flightGridDesignTimeLayout;
            this.flightGrid.Dock = DockStyle.Fill;
            this.flightGrid.EmptyRows = true;
            this.flightGrid.EnterKeyBehavior = EnterKeyBehavior.NextRow;
            this.flightGrid.FocusCellFormatStyle.BackColor = SystemColors.Highlight;
            this.flightGrid.FocusCellFormatStyle.ForeColor = SystemColors.HighlightText;
            this.flightGrid.FocusStyle = FocusStyle.Solid;
            this.flightGrid.Font = new Font("Verdana", 8.25F);
            this.flightGrid.GridLines = GridLines.Horizontal;
            this.flightGrid.GroupByBoxFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
            this.flightGrid.GroupByBoxFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
            this.flightGrid.GroupByBoxFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Horizontal;
            this.flightGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.flightGrid.GroupByBoxInfoFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
            this.flightGrid.GroupByBoxInfoFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
            this.flightGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Horizontal;
            this.flightGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.flightGrid.GroupByBoxInfoFormatStyle.Font = new Font("Verdana", 8.25F);
            this.flightGrid.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.flightGrid.GroupRowFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
            this.flightGrid.GroupRowFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
            this.flightGrid.GroupRowFormatStyle.BackgroundGradientMode = BackgroundGradientMode.Solid;
            this.flightGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.flightGrid.GroupRowFormatStyle.FontBold = TriState.False;
            this.flightGrid.HideColumnsWhenGrouped = InheritableBoolean.True;
            this.flightGrid.IncrementalSearchMode = IncrementalSearchMode.AllCharacters;
            this.flightGrid.Location = new Point(0, 0);
            this.flightGrid.Name = "flightGrid";
            this.flightGrid.Size = new Size(706, 414);
            this.flightGrid.TabIndex = 269;
            this.flightGrid.ThemedAreas = ThemedArea.ScrollBars | ThemedArea.EditControls | ThemedArea.Headers | ThemedArea.GroupByBox | ThemedArea.TreeGliphs | ThemedArea.ControlBorder | ThemedArea.Cards | ThemedArea.Gridlines | ThemedArea.CheckBoxes;
            this.flightGrid.ColumnVisibleChanged += new ColumnActionEventHandler(this.flightGrid_ColumnVisibleChanged);
            this.flightGrid.FieldChooserClosed += new EventHandler(this.flightGrid_FieldChooserClosed);
            this.flightGrid.RowDoubleClick += new RowActionEventHandler(this.flightGrid_RowDoubleClick);
            this.flightGrid.FormattingRow += new RowLoadEventHandler(this.flightGrid_FormattingRow);
            this.flightGrid.ColumnMoved += new ColumnActionEventHandler(this.flightGrid_ColumnMoved);
            this.flightGrid.GroupsChanged += new GroupsChangedEventHandler(this.flightGrid_GroupsChanged);
            //
            // imageList
            //
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Add Document 1 16 n g.gif");
            this.imageList.Images.SetKeyName(1, "Delete Document 1 16 n g.gif");
            this.imageList.Images.SetKeyName(2, "Printer 16 n g.gif");
            this.imageList.Images.SetKeyName(3, "Database Record 16 n g.gif");
            //
            // uiCommandManager
            //
            this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new UICommand[]
            {
                this.customize
            });
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.EditContextMenu.Key = "";
            this.uiCommandManager.Id = new Guid("f4c47a22-b374-4b31-91f3-95adeb2759b6");
            this.uiCommandManager.ImageList = this.imageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            //
            // BottomRebar1
            //
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = DockStyle.Bottom;
            this.BottomRebar1.Location = new Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new Size(0, 0);
            //
            // customize
            //
            this.customize.ImageIndex = 3;
            this.customize.Key = "customize";
            this.customize.Name = "customize";
            this.customize.Text = " Customize ";
            this.customize.Click += new CommandEventHandler(this.customize_Click);
            //
            // LeftRebar1
            //
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = DockStyle.Left;
            this.LeftRebar1.Location = new Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new Size(0, 0);
            //
            // RightRebar1
            //
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = DockStyle.Right;
            this.RightRebar1.Location = new Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new Size(0, 0);
            //
            // TopRebar1
            //
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = DockStyle.Top;
            this.TopRebar1.Location = new Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new Size(706, 0);
            //
            // FlightSummaryControl
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.gridHolderPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.TopRebar1);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FlightSummaryControl";
            this.Size = new Size(706, 462);
            this.headerPanel.ResumeLayout(false);
            this.gridHolderPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            ((ISupportInitialize)this.flightGrid).EndInit();
            ((ISupportInitialize)this.uiCommandManager).EndInit();
            ((ISupportInitialize)this.BottomRebar1).EndInit();
            ((ISupportInitialize)this.LeftRebar1).EndInit();
            ((ISupportInitialize)this.RightRebar1).EndInit();
            ((ISupportInitialize)this.TopRebar1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
