/*
 * Runs the timesheet list screen. Two grids show the same TimesheetList data set: a Janus GridEX
 * grid and a StandardControls GridControl. Context menus, command bar commands and task buttons
 * all lead into the same New, Edit, Remove, Invoice and PrintList methods. Initialize must run
 * before anything else, because it creates listOfTimesheets from the user's default status filter,
 * restores or builds each grid's layout from streams on Security.User, and binds both grids.
 * Refresh reloads the data after each add, remove or invoice, and after an edit that returns OK.
 * Layout events from either grid call Save, which writes both layouts to the user object and the
 * database together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using System.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Printing.Native;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Linq;

namespace Cello
{
    public class TimesheetListControl : UserControl
    {
        #region Enums

        public enum FilterTypes
        {
            BeginsWith,
            Contains,
            Equal,
            NotEqual,
            Range,
            Exclude
        }

        #endregion

        #region Constants

        private const string FILE_TIMSHEETLIST = "TimesheetList";
        private const string TEXT_HIDEGROUPBOX = "Hide the group box";
        private const string TEXT_SHOWGROUPBOX = "Show the group box";
        /// <summary>
        /// Comma-separated column keys passed to Helper.BuildGridLayoutString as the visible
        /// columns of the default Janus layout; GROUP_COLUMNS supplies the grouping columns for the
        /// same call.
        /// </summary>
        private const string VISIBLE_COLUMNS = "selector,reference,period,paydate,charge,structure,contractorname";
        private const string GROUP_COLUMNS = "agency,surname";
        private const string ERROR_NOITEMSSELECTED = "No items have been selected. Use the checkbox on the list to selected one or items.";

        #endregion

        #region Private Properties

        /// <summary>
        /// Created in Initialize and disposed in Dispose. Refresh, Remove, Invoice, Edit and
        /// updateGridButton_Click all dereference it, so none of them may run before Initialize.
        /// </summary>
        private TimesheetList listOfTimesheets;
        /// <summary>
        /// ID of the row last opened by Edit, or -1 when GridControl had no selection.
        /// HighlightSelectedRow reselects it after a reload, including on F5, where it still holds
        /// whatever the last edit left (0 before any edit).
        /// </summary>
        private int IDOfSelectedRow;
        /// <summary>
        /// Index of the first visible Janus row, captured by Edit and restored by
        /// HighlightSelectedRow.
        /// </summary>
        private int scrollPos;
        /// <summary>
        /// Set true only as the last data step of Initialize, so IsInitialized tells callers
        /// whether the list and both grids are bound.
        /// </summary>
        private bool isInitialized = false;

        #endregion

        #region Public Properties

        /// <summary>
        /// Status filter text. Initialize and ShowFilterList overwrite it, and Refresh turns it
        /// into a status type with Timesheet.GetStatusTypeFromString.
        /// </summary>
        private string _SelectedFilter = "All";

        public string SelectedFilter
        {
            // Raises FilterChanged on every assignment, even when the value is unchanged. It does
            // not reload the list, so callers must call Refresh themselves, as ShowFilterList
            // does.
            set
            {
                System.EventArgs eventArg = new System.EventArgs();
                _SelectedFilter = value;
                if (FilterChanged != null) this.FilterChanged(this, eventArg);
            }

            get
            {
                return _SelectedFilter;
            }
        }

        /// <summary>
        /// Raised only from the SelectedFilter setter, with an empty EventArgs.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("FilterChanged")]
        [System.ComponentModel.Category("Region")]
        public event EventHandler FilterChanged;

        public bool IsInitialized
        {
            get
            {
                return isInitialized;
            }
        }

        #endregion

        #region Constructors

        public TimesheetListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Command Bar Methods

        private void add_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            New();
        }

        private void remove1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Remove();
        }

        private void invoice1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Invoice();
        }

        private void print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            PrintList();
        }

        private void customize_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            ShowFieldChooser();
        }

        #endregion

        #region Link Label Events

        /// <summary>
        /// Calls the overridden Refresh, which reloads data for the current SelectedFilter rather
        /// than just repainting.
        /// </summary>
        private void filterComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Refresh the list.
            this.Refresh();
        }

        private void tasksPrintListLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintList();
        }

        private void output_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            StringList errorList = new StringList();
            Helper.ExportListToExcel(this.timesheetListGrid, ref errorList);
        }

        #endregion

        #region Grid Context Menu Item Click Events
      
        /// <summary>
        /// Runs for each row the Janus grid loads, so the display-only cells are filled in by
        /// FormatRow as rows come into view.
        /// </summary>
        private void timesheetListGrid_LoadingRow(object sender, RowLoadEventArgs e)
        {
            FormatRow(e);
        }

        /// <summary>
        /// Double-clicking a Janus row edits the row selected in GridControl, because Edit reads
        /// TimesheetGridControl.SelectedID.
        /// </summary>
        private void timesheetListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            Edit();
        }

        private void timesheetListGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 reloads the data, then tries to put the selection and scroll position back where
            // the last Edit left them.
            if (e.KeyCode == Keys.F5)
            {
                this.Refresh();
                HighlightSelectedRow();
            }
        }

        private void addMenuItem_Click(object sender, EventArgs e)
        {
            New();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void invoiceMenuItem_Click(object sender, EventArgs e)
        {
            Invoice();
        }

        private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
        {
            ToggleGroupOutlining(true);
        }

        private void expandGroupsMenuItem_Click(object sender, EventArgs e)
        {
            ToggleGroupOutlining(false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The order matters here. The list must exist before a layout is built or bound. The
        /// layout must be loaded before the Charge, Total and AdminFee columns are looked up by
        /// key. NewGridBinding comes last because it may copy columns from the Janus root table.
        /// </summary>
        public void Initialize()
        {
            // Get the user's default filter.
            this.SelectedFilter = Security.GetTimesheetFilterDefault.ToString();

            // Build our TimesheetList
            listOfTimesheets = new TimesheetList(Timesheet.GetStatusTypeFromString(this.SelectedFilter));

            // If the grid's layout file doesn't exist for the current user, build it.
            System.IO.MemoryStream ms = Security.User.TimesheetListData;
            // An empty stored stream means the user has no saved Janus layout yet, so a default is
            // generated from the data view instead.
            if (ms.Length == 0)
            {
                BuildLayoutFile();
            }
            else
            {
                // Otherwise load it.
                this.timesheetListGrid.LoadLayoutFile(ms);
            }

            // Initialize the grid binding.
            this.timesheetListGrid.SetDataBinding(listOfTimesheets.DataSet, "");

            // Format amount columns.
            this.timesheetListGrid.RootTable.Columns["Charge"].FormatString = Helper.GetDecimalFormatString();
            this.timesheetListGrid.RootTable.Columns["Total"].FormatString = Helper.GetDecimalFormatString();
            this.timesheetListGrid.RootTable.Columns["AdminFee"].FormatString = Helper.GetDecimalFormatString();

            // Assign the menu to the Grid.
            this.timesheetListGrid.ContextMenu = timesheetGridContextMenu;

            // Auto size the columns. Must do this way.
            this.timesheetListGrid.ColumnAutoResize = false;
            // Switching ColumnAutoResize off and back on makes the grid recompute column widths
            // for the newly bound data.
            this.timesheetListGrid.ColumnAutoResize = true;
            this.timesheetListGrid.Refresh();

            // Remove any filters.
            this.timesheetListGrid.RootTable.RemoveFilter();
            // Both the filter and FilterCondition are cleared, so no filter kept in a loaded
            // layout narrows the rows shown.
            this.timesheetListGrid.RootTable.FilterCondition = null;

            // Set the header text.
            headerLabel.Text = "List of " + Setting.Global.TimesheetNamePlural;
            header2Label.Text = "Manage and edit " + Setting.Global.TimesheetNamePlural + ".";
            // Places the subtitle 5 pixels to the right of the title. The title label is AutoSize,
            // so its width depends on the plural name set just above.
            header2Label.Left = headerLabel.Left + headerLabel.Width + 5;

            NewGridBinding();
            isInitialized = true;

            // Without view permission both grids are hidden, but the data is still loaded and
            // isInitialized is already true.
            if (!Security.CanViewTimesheets)
            {
                this.timesheetListGrid.Visible = false;
                this.TimesheetGridControl.Visible = false;
            }

        }

        /// <summary>
        /// Builds an empty layout file for the user with default settings.
        /// </summary>
        public void BuildLayoutFile()
        {
            // Create a new layout file object.
            GridEXLayout layout = new GridEXLayout();

            // When the grid's current layout is not the new object, the grid is rebound to the
            // data set with the list's query name as data member, before the layout string is
            // generated from the view.
            if (this.timesheetListGrid.CurrentLayout != layout)
            {
                // Clear the bindings.
                this.timesheetListGrid.DataBindings.Clear();
                this.timesheetListGrid.SetDataBinding(this.listOfTimesheets.DataSet, listOfTimesheets.QueryName);
            }

            // Set the default code text to the layout object.
            layout.LayoutString = Helper.BuildGridLayoutString((DataView)this.listOfTimesheets.DataSet, VISIBLE_COLUMNS, string.Empty, GROUP_COLUMNS);

            // Load the code layout file.
            this.timesheetListGrid.DesignTimeLayout = layout;

            // Add the selector column.
            GridEXColumn selectorColumn = new GridEXColumn("Selector");
            // Inserted at index 0 after the layout is applied. This gives a 22-pixel checkbox
            // column at the far left that acts as the row selector.
            selectorColumn.ColumnType = ColumnType.CheckBox;
            selectorColumn.Width = 22;
            selectorColumn.ActAsSelector = true;
            selectorColumn.LeftMargin = 14;
            this.timesheetListGrid.RootTable.Columns.Insert(0, selectorColumn);
        }

        /// <summary>
        /// Overrides Control.Refresh to reload listOfTimesheets with the status parsed from
        /// SelectedFilter. The busy indicator is cleared in finally, even when the reload throws.
        /// </summary>
        public override void Refresh()
        {
			try
			{
                UI.ShowBusy(true);
                this.listOfTimesheets.StatusFilter = Timesheet.GetStatusTypeFromString(this.SelectedFilter);
                this.listOfTimesheets.Refresh();

                // If filtering by Processed timesheets, disable the edit and remove buttons.
                if (Timesheet.GetStatusTypeFromString(this.SelectedFilter) == Timesheet.StatusViewTypes.Processed)
                {
                    // MenuItems[6] is invoiceMenuItem, so the Janus context menu's Invoice entry
                    // is disabled while the Processed view is shown and enabled again for any
                    // other filter.
                    timesheetGridContextMenu.MenuItems[6].Enabled = false;
                }
                else
                {
                    timesheetGridContextMenu.MenuItems[6].Enabled = true;
                }

			}
			finally
			{
				UI.ShowBusy(false);
			}
        }

        /// <summary>
        /// Save the grid layout for the current user.
        /// </summary>
        /// <returns>True if successful, otherwise false.
        /// </returns>
        public bool Save()
        {
            // Returns false without touching the database when the user cannot view timesheets.
            // Otherwise it returns true even if the database update throws, because that exception
            // is only logged.
            try
            {
                if (!Security.CanViewTimesheets)
                    return false;

                UI.ShowBusy(true);

                // Save the new grid layout into a memory stream.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // Each layout is written to a new stream and stored on Security.User, so the next
                // Initialize reads these in-memory copies.
                this.timesheetListGrid.SaveLayoutFile(ms);

                // Assign the memory stream to the user object.
                Security.User.TimesheetListData = ms;

                // Save the new grid's layout as well.
                System.IO.MemoryStream newMs = new System.IO.MemoryStream();
                TimesheetGridControl.SaveLayoutToStream(ref newMs);
                Security.User.NewTimesheetListData = newMs;

                // Save the grid layout to the users profile.
                try
                {
                    using (DataObject data = new DataObject())
                    {
                        // Both layouts go to the database in one User_UpdateTimesheetGrid call, as
                        // binary parameters keyed by the user's ID.
                        data.AddParameter("@ID", Security.User.ID);
                        data.AddParameter("@TimesheetList", Security.User.ToArrayIfNotNull(ms), ParameterDirection.Input, DbType.Binary);
                        data.AddParameter("@NewTimesheetList", Security.User.ToArrayIfNotNull(newMs), ParameterDirection.Input, DbType.Binary);
                        data.Execute("User_UpdateTimesheetGrid");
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

        #region Private Methods

        /// <summary>
        /// UI.SelectGridRowIndexByID returns -1 when no row has IDOfSelectedRow, and then focus is
        /// left alone. The scroll position is restored either way.
        /// </summary>
        private void HighlightSelectedRow()
        {
            // Select the current row.
            if (UI.SelectGridRowIndexByID(this.timesheetListGrid, IDOfSelectedRow) != -1)
                this.timesheetListGrid.Focus();

            // Restore the current scroll position.
            UI.ScrollToPosition(this.timesheetListGrid, this.scrollPos);
        }

        /// <summary>
        /// Returns the ID of all tasks marked for invoicing.
        /// </summary>
        private List<int> GetSelectedIDs()
        {
            // The checked IDs come from GridControl's checkbox row selection, not from the Janus
            // grid's selector column.
            return TimesheetGridControl.GetSelectedIDs();
        }

        /// <summary>
        /// Fill in the display text of the row.
        /// </summary>
        private void FormatRow(RowLoadEventArgs e)
        {
            // Forenames Surnames.
            if (e.Row.Cells["ContractorName"].Text.ToString() == string.Empty)
                e.Row.Cells["ContractorName"].Text = Helper.GetFullName(e.Row.Cells["Surname"].Text, e.Row.Cells["Forenames"].Text, true);

            // Format the Tax Year Start and End.
            if (e.Row.Cells["TimesheetTaxYear"].Text.ToString() == string.Empty)
                e.Row.Cells["TimesheetTaxYear"].Text = Helper.GetFullTaxYear(Convert.ToInt32(e.Row.Cells["TaxYear"].Value));

            // Format the status.
            if (e.Row.Cells["TimesheetStatus"].Text.ToString() == string.Empty)
            {
                // The stored Status ordinal is mapped to a StatusViewTypes value and shown by its
                // enum name.
                Timesheet.StatusViewTypes status = Timesheet.GetStatusTypeFromOrdinal(Convert.ToInt32(e.Row.Cells["Status"].Value));
                e.Row.Cells["TimesheetStatus"].Text = status.ToString();
            }
        }

        private void ToggleGroupOutlining(bool collapseGroups)
        {
            if (collapseGroups)
            {
                this.timesheetListGrid.CollapseGroups();
            }
            else
            {
                this.timesheetListGrid.ExpandGroups();
            }
        }

        private void ShowFieldChooser()
        {
            // Opens the Janus field chooser owned by the parent form. Closing it fires
            // FieldChooserClosed, which saves the layout.
            timesheetListGrid.ShowFieldChooser(this.ParentForm);
        }

        /// <summary>
        /// Previews timesheetListPrintDocument, which InitializeComponent ties to the Janus grid
        /// with columns fitted to the page width.
        /// </summary>
        private void PrintList()
        {
            if (!Security.CanViewTimesheets)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // Configure the preview window with some optional settings.
            this.printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
            this.printPreviewDialog.Size = new System.Drawing.Size(550, 450);

            // Preview the report
            this.printPreviewDialog.ShowDialog();
        }

        public void New()
        {
            if (!Security.CanEditTimesheets)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // An ID of -1 opens the detail form for a new timesheet. On any result other than OK,
            // the ID the form reports is passed to RemoveTimesheet, which ignores -1. Both paths
            // reload the list.
            using (TimesheetDetailForm form = new TimesheetDetailForm(-1))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.Refresh();
                }
                else
                {
                    RemoveTimesheet(form.TimesheetID);
                    this.Refresh();
                }
            }
        }

        private void Edit()
        {
            if (!Security.CanViewTimesheets)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // With an empty list there is nothing to edit, so no lock check or dialog happens.
            if (listOfTimesheets.Count < 1) return;

            int timesheetID = TimesheetGridControl.SelectedID;

            // Save the currentPosition and scroll position so we can available them later.
            IDOfSelectedRow = timesheetID;
            // The Janus FirstRow is saved together with the ID, so HighlightSelectedRow can
            // restore both after the dialog closes.
            scrollPos = this.timesheetListGrid.FirstRow;

            // Check to see if a lock exists.
            if (Lock.DoesLockExistForItem(Lock.LockTypes.Timesheet, timesheetID))
            {
                UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
                return;
            }

            // -1 means GridControl had no selected row, so no lock or form is created.
            if (IDOfSelectedRow != -1)
            {
                Lock currentLock = null;
                try
                {
                    // The lock records the user ID, the timesheet and the current time. It is
                    // removed and disposed in finally whether the form succeeds, is cancelled or
                    // throws. Exceptions are logged rather than shown.
                    currentLock = new Lock(Lock.LockTypes.Timesheet, Security.User.GetFieldAsInt("ID"), timesheetID, DateTime.Now);

                    using (TimesheetDetailForm form = new TimesheetDetailForm(timesheetID))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            this.Refresh();
                        }

                        // Re-select the currently selected row.
                        HighlightSelectedRow();
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
                finally
                {
                    if (currentLock != null)
                    {
                        currentLock.Remove();
                        currentLock.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the checked timesheets after the user confirms. With several checked there is
        /// one confirmation for all of them. With exactly one checked that checked timesheet is
        /// removed. With none checked nothing happens and no message is shown.
        /// </summary>
        public void Remove()
        {
            if (!Security.CanRemoveTimesheets)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            if (listOfTimesheets.Count < 1) return;

            // Contains the list of selected tasks.
            List<int> IDList = GetSelectedIDs();

            // If multiple tasks have been selected.
            if (IDList.Count > 1)
            {
                // One confirmation covers all IDs. Each ID is removed in turn, with any failure
                // reported per ID by RemoveTimesheet, and the list reloads once at the end.
                if (UI.ShowQueryDialog(Timesheet.QUERY_REMOVETIMESHEETS) == DialogResult.No) return;
                foreach (int selectedID in IDList)
                    RemoveTimesheet(selectedID);

                this.Refresh();
            }
            else if (IDList.Count == 1)
            {
                if (UI.ShowQueryDialog(Timesheet.QUERY_REMOVETIMESHEET) == DialogResult.Yes)
                {
                    // Remove the task.
                    int timesheetID = IDList[0];
                    RemoveTimesheet(timesheetID);

                    this.Refresh();
                }
            }
        }

        private void RemoveTimesheet(int timesheetID)
        {
            // Returns without a message when the list is empty or the ID is -1, so New can pass
            // the form's ID without checking it first.
            if (listOfTimesheets.Count < 1) return;

            if (timesheetID != -1)
            {
                try
                {
                    UI.ShowBusy(true);

                    StringList error = new StringList();
                    // TimesheetList.Remove reports failure by returning false and filling error.
                    // The reasons are shown after two carriage returns.
                    if (!TimesheetList.Remove(timesheetID, ref error))
                    {
                        UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + error.Text);
                    }
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }
        }

        /// <summary>
        /// All checked IDs go to AgencyInvoiceDetailForm as an array after one confirmation, and
        /// the list reloads after the form closes whatever its result. With nothing checked,
        /// ERROR_NOITEMSSELECTED is shown instead.
        /// </summary>
        public void Invoice()
        {
            if (!Security.CanEditAgencyInvoices)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            if (listOfTimesheets.Count < 1) return;

            // Contains the list of selected timesheets
            List<int> IDList = GetSelectedIDs();

            // If one or more tasks have been selected.
            if (IDList.Count > 0)
            {
                if (UI.ShowQueryDialog(Timesheet.QUERY_INVOICETIMESHEETS) == DialogResult.No) return;

                using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(IDList.ToArray()))
                {
                    form.ShowDialog();
                }
                this.Refresh();
            }
            else
            {
                UI.ShowErrorDialog(ERROR_NOITEMSSELECTED);
            }
        }

        #endregion

        private void filterSelect_SelectionChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        #region Task Link Buttons

        private void tasksAdduiButton_Click(object sender, EventArgs e)
        {
            New();
        }

        private void tasksRemoveuiButton_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void tasksInvoiceuiButton_Click(object sender, EventArgs e)
        {
            Invoice();
        }

        private void tasksToggleGroupBoxuiButton_Click(object sender, EventArgs e)
        {
        }

        private void tasksChooseFieldsLinkuiButton_Click(object sender, EventArgs e)
        {
            ShowFieldChooser();
        }

        /// <summary>
        /// Rebuilds the default Janus layout from VISIBLE_COLUMNS and GROUP_COLUMNS. This handler
        /// does not call Save itself.
        /// </summary>
        private void resetFormatLinkuiButton_Click(object sender, EventArgs e)
        {
            BuildLayoutFile();
        }

        /// <summary>
        /// Makes the Janus columns match the data view. For example, if the view gained column X
        /// and lost column Y, X is added as a hidden text column and Y's grid column is dropped.
        /// The data then reloads and both layouts are saved.
        /// </summary>
        private void updateGridButton_Click(object sender, EventArgs e)
        {
            // Add columns that have been added
            List<string> provierdListOfColumns     = new List<string>(); ;
            List<string> providerListOfColumns = new List<string>();
            DataView view = (DataView)this.listOfTimesheets.DataSet;
            
            // Add fields from the underlying provider that aren't present in the row
            for (int index = 0; index < view.Table.Columns.Count; index++)
            {
                string columnName = view.Table.Columns[index].ColumnName;
                if (!this.timesheetListGrid.RootTable.Columns.Contains(columnName))
                {
                    this.timesheetListGrid.RootTable.Columns.Add(columnName, ColumnType.Text, EditType.NoEdit);
                    this.timesheetListGrid.RootTable.Columns[columnName].Visible = false;
                }
                // Records every data view column name, whether it was just added to the grid or
                // was already there.
                provierdListOfColumns.Add(columnName);
            }

            // Grid keys missing from the view are gathered first and removed afterwards, because
            // removing inside this index loop would shift the remaining columns and skip some.
            for (int i = 0; i < this.timesheetListGrid.RootTable.Columns.Count; i++)
            {
                if (!provierdListOfColumns.Contains(this.timesheetListGrid.RootTable.Columns[i].Key))
                {
                    providerListOfColumns.Add(this.timesheetListGrid.RootTable.Columns[i].Key);
                }
            }

            // Remove columns that have been deleted from the data provider 
            foreach (string column in providerListOfColumns)
            {
                this.timesheetListGrid.RootTable.Columns.Remove(column);
            }

            this.Refresh();

            this.Save();
        }

        #endregion

        /// <summary>
        /// Each of these Janus layout events persists both grid layouts through Save, so every such
        /// change writes to the database.
        /// </summary>
        private void timesheetListGrid_FieldChooserClosed(object sender, EventArgs e)
        {
            Save();
        }

        private void timesheetListGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            Save();
        }

        private void timesheetListGrid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            Save();
        }

        private void timesheetListGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
        {
            Save();
        }

        #region New Grid

        /// <summary>
        /// Read-only default column list for GridControl, used only when the user has neither a
        /// GridControl layout nor a Janus layout stored.
        /// </summary>
        private static readonly IList<string> NEW_VISIBLE_COLUMNS = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string>
        {
            "Reference",
            "Period",
            "PayDate",
            "Charge",
            "Structure",
            "ContractorName"
        });

        /// <summary>
        /// Binds GridControl to the same data set as the Janus grid. It picks a layout in this
        /// order: the stored GridControl stream, then a layout copied from the Janus columns when a
        /// Janus layout is stored, then NEW_VISIBLE_COLUMNS.
        /// </summary>
        private void NewGridBinding()
        {
            TimesheetGridControl.DataSource = this.listOfTimesheets.DataSet;

            // Set grid layout.
            if (Security.User.NewTimesheetListData.Length > 0)
            {
                // Wind the stream back to the beginning prior
                // to reading it into the grid layout.
                Security.User.NewTimesheetListData.Flush();
                Security.User.NewTimesheetListData.Seek(0L, System.IO.SeekOrigin.Begin);

                // Restore the stored layout.
                TimesheetGridControl.RestoreLayoutFromMemoryStream(Security.User.NewTimesheetListData);
            }
            else if (Security.User.TimesheetListData.Length > 0)
            {
                TimesheetGridControl.BuildLayoutFromJanusGrid(this.timesheetListGrid.RootTable.Columns);
            }
            else
            {
                TimesheetGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // These handlers are attached after the layout is restored, so restoring it does not
            // trigger Save. Each call to this method adds another subscription.
            TimesheetGridControl.ColumnChanged += TimesheetGridControl_ColumnChanged;
            TimesheetGridControl.ColumnPositionChanged += TimesheetGridControl_ColumnPositionChanged;
            TimesheetGridControl.ColumnWidthChanged += TimesheetGridControl_ColumnWidthChanged;
        }

        /// <summary>
        /// Column, position and width changes in GridControl each trigger a database write through
        /// Save.
        /// </summary>
        private void TimesheetGridControl_ColumnChanged(object sender, EventArgs e)
        {
            Save();
        }

        private void TimesheetGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
           Save();
        }

        private void TimesheetGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            Save();
        }

        private void TimesheetGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Offers the three filter names. On OK the chosen text becomes SelectedFilter, which
        /// raises FilterChanged, and the list reloads. A cancelled dialog leaves both the filter
        /// and the data unchanged.
        /// </summary>
        public void ShowFilterList()
        {
            using (SelectForm form = new SelectForm())
            {
                form.ItemsList = "All,Unprocessed,Processed";
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.SelectedFilter = form.SelectedText;
                    this.Refresh();
                }
            }
        }

        public void ShowGridCustomiser()
        {
            TimesheetGridControl.ShowGridCustomiser();
        }

        public void CloseCustomiser()
        { 
            // Closes the column customization window of GridControl's main view.
            TimesheetGridControl.GridMainView.DestroyCustomization();
        }

        private void TimesheetGridControl_AddClick(object sender, EventArgs e)
        {
            New();
        }

        private void TimesheetGridControl_EditClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void TimesheetGridControl_DeleteClick(object sender, EventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// MenuClick1 is the GridControl context item that InitializeComponent captions Invoice.
        /// </summary>
        private void TimesheetGridControl_MenuClick1(object sender, EventArgs e)
        {
            Invoice();
        }

        #endregion

        #region IDispose Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true. Data bindings are
            // cleared and listOfTimesheets is disposed on every call, and the null check covers a
            // control disposed before Initialize ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            UI.ClearDataBindings(this);

            if (listOfTimesheets != null) listOfTimesheets.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label header2Label;
        private System.Windows.Forms.Panel gridHolderPanel;
        private System.Windows.Forms.Panel listPanel;
        /// <summary>
        /// Janus grid that carries the user's stored layout, the context menu and the print
        /// document. It shares listOfTimesheets' data set with TimesheetGridControl.
        /// </summary>
        private Janus.Windows.GridEX.GridEX timesheetListGrid;

        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private Janus.Windows.GridEX.GridEXPrintDocument timesheetListPrintDocument;

        /// <summary>
        /// Its items in index order are Add, separator, Edit, separator, Remove, separator,
        /// Invoice, separator and Groups, so index 6 used in Refresh is Invoice.
        /// </summary>
        private System.Windows.Forms.ContextMenu timesheetGridContextMenu;
        private System.Windows.Forms.MenuItem addMenuItem;
        private System.Windows.Forms.MenuItem div1MenuItem;
        private System.Windows.Forms.MenuItem editMenuItem;
        private System.Windows.Forms.MenuItem div2MmenuItem;
        private System.Windows.Forms.MenuItem removeMenuItem;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem invoiceMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem groupsMenuItem;
        private System.Windows.Forms.MenuItem collapseGroupsMenuItem;
        private System.Windows.Forms.MenuItem expandGroupsMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;

        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand add;
        private Janus.Windows.UI.CommandBars.UICommand remove2;
        private Janus.Windows.UI.CommandBars.UICommand print;
        private Janus.Windows.UI.CommandBars.UICommand customize;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand invoice2;
        private Janus.Windows.UI.CommandBars.UICommand output;

        /// <summary>
        /// Docked to fill listPanel alongside timesheetListGrid. Its selected row feeds Edit, and
        /// its checked rows feed GetSelectedIDs.
        /// </summary>
        private StandardControls.GridControl TimesheetGridControl;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <remarks>
        /// This code may be modified.
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout timesheetListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimesheetListControl));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.gridHolderPanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.TimesheetGridControl = new Cello.StandardControls.GridControl();
            this.timesheetListGrid = new Janus.Windows.GridEX.GridEX();
            this.timesheetGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.addMenuItem = new System.Windows.Forms.MenuItem();
            this.div1MenuItem = new System.Windows.Forms.MenuItem();
            this.editMenuItem = new System.Windows.Forms.MenuItem();
            this.div2MmenuItem = new System.Windows.Forms.MenuItem();
            this.removeMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.invoiceMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.groupsMenuItem = new System.Windows.Forms.MenuItem();
            this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.timesheetListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.add = new Janus.Windows.UI.CommandBars.UICommand("add");
            this.remove2 = new Janus.Windows.UI.CommandBars.UICommand("remove");
            this.print = new Janus.Windows.UI.CommandBars.UICommand("print");
            this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
            this.invoice2 = new Janus.Windows.UI.CommandBars.UICommand("invoice");
            this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.headerPanel.SuspendLayout();
            this.gridHolderPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(161)))), ((int)(((byte)(218)))));
            this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(743, 48);
            this.headerPanel.TabIndex = 1;
            // 
            // header2Label
            // 
            this.header2Label.AutoSize = true;
            this.header2Label.BackColor = System.Drawing.Color.Transparent;
            this.header2Label.Font = new System.Drawing.Font("Verdana", 9F);
            this.header2Label.ForeColor = System.Drawing.Color.White;
            this.header2Label.Location = new System.Drawing.Point(283, 31);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(193, 14);
            this.header2Label.TabIndex = 4;
            this.header2Label.Text = "Manage and edit Timesheets.";
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F);
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(3, 8);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(279, 35);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "List of Timesheets";
            // 
            // gridHolderPanel
            // 
            this.gridHolderPanel.Controls.Add(this.listPanel);
            this.gridHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHolderPanel.Location = new System.Drawing.Point(0, 48);
            this.gridHolderPanel.Name = "gridHolderPanel";
            this.gridHolderPanel.Size = new System.Drawing.Size(743, 560);
            this.gridHolderPanel.TabIndex = 9;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.TimesheetGridControl);
            this.listPanel.Controls.Add(this.timesheetListGrid);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(743, 560);
            this.listPanel.TabIndex = 8;
            // 
            // TimesheetGridControl
            // 
            this.TimesheetGridControl.DataMember = "";
            this.TimesheetGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimesheetGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.TimesheetGridControl.Location = new System.Drawing.Point(0, 0);
            this.TimesheetGridControl.MenuClick1ItemCaption = "Invoice";
            this.TimesheetGridControl.MultiSelect = true;
            this.TimesheetGridControl.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.TimesheetGridControl.Name = "TimesheetGridControl";
            this.TimesheetGridControl.SelectedID = -1;
            this.TimesheetGridControl.ShowMenuClick1ItemContext = true;
            this.TimesheetGridControl.ShowMenuClick4ItemContext = false;
            this.TimesheetGridControl.ShowMenuClick5ItemContext = false;
            this.TimesheetGridControl.Size = new System.Drawing.Size(743, 560);
            this.TimesheetGridControl.TabIndex = 1;
            this.TimesheetGridControl.RowDoubleClick += new System.EventHandler(this.TimesheetGridControl_RowDoubleClick);
            this.TimesheetGridControl.AddClick += new System.EventHandler(this.TimesheetGridControl_AddClick);
            this.TimesheetGridControl.EditClick += new System.EventHandler(this.TimesheetGridControl_EditClick);
            this.TimesheetGridControl.DeleteClick += new System.EventHandler(this.TimesheetGridControl_DeleteClick);
            this.TimesheetGridControl.MenuClick1 += new System.EventHandler(this.TimesheetGridControl_MenuClick1);
            // 
            // timesheetListGrid
            // 
            this.timesheetListGrid.AllowDrop = true;
            this.timesheetListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.timesheetListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.timesheetListGrid.AlternatingColors = true;
            this.timesheetListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.timesheetListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.timesheetListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.timesheetListGrid.ContextMenu = this.timesheetGridContextMenu;
            timesheetListGrid_DesignTimeLayout.LayoutString = resources.GetString("timesheetListGrid_DesignTimeLayout.LayoutString");
            this.timesheetListGrid.DesignTimeLayout = timesheetListGrid_DesignTimeLayout;
            this.timesheetListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timesheetListGrid.EmptyRows = true;
            this.timesheetListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.timesheetListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.timesheetListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.timesheetListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.timesheetListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            this.timesheetListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.timesheetListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.timesheetListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.timesheetListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.timesheetListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.timesheetListGrid.GroupByBoxVisible = false;
            this.timesheetListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.timesheetListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.timesheetListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.timesheetListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.timesheetListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.timesheetListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.timesheetListGrid.Location = new System.Drawing.Point(0, 0);
            this.timesheetListGrid.Name = "timesheetListGrid";
            this.timesheetListGrid.Size = new System.Drawing.Size(743, 560);
            this.timesheetListGrid.TabIndex = 0;
            this.timesheetListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.All;
            this.timesheetListGrid.FieldChooserClosed += new System.EventHandler(this.timesheetListGrid_FieldChooserClosed);
            this.timesheetListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.timesheetListGrid_RowDoubleClick);
            this.timesheetListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.timesheetListGrid_LoadingRow);
            this.timesheetListGrid.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.timesheetListGrid_ColumnMoved);
            this.timesheetListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.timesheetListGrid_GroupsChanged);
            this.timesheetListGrid.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.timesheetListGrid_ColumnVisibleChanged);
            this.timesheetListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.timesheetListGrid_KeyUp);
            // 
            // timesheetGridContextMenu
            // 
            this.timesheetGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addMenuItem,
            this.div1MenuItem,
            this.editMenuItem,
            this.div2MmenuItem,
            this.removeMenuItem,
            this.menuItem1,
            this.invoiceMenuItem,
            this.menuItem2,
            this.groupsMenuItem});
            // 
            // addMenuItem
            // 
            this.addMenuItem.Index = 0;
            this.addMenuItem.Text = "Add";
       
            this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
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
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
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
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            // 
            // invoiceMenuItem
            // 
            this.invoiceMenuItem.Index = 6;
            this.invoiceMenuItem.Text = "Invoice";
            this.invoiceMenuItem.Click += new System.EventHandler(this.invoiceMenuItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 7;
            this.menuItem2.Text = "-";
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Index = 8;
            this.groupsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.collapseGroupsMenuItem,
            this.expandGroupsMenuItem});
            this.groupsMenuItem.Text = "Groups";
            // 
            // collapseGroupsMenuItem
            // 
            this.collapseGroupsMenuItem.Index = 0;
            this.collapseGroupsMenuItem.Text = "Collapse";
            this.collapseGroupsMenuItem.Click += new System.EventHandler(this.collapseGroupsMenuItem_Click);
            // 
            // expandGroupsMenuItem
            // 
            this.expandGroupsMenuItem.Index = 1;
            this.expandGroupsMenuItem.Text = "Expand";
            this.expandGroupsMenuItem.Click += new System.EventHandler(this.expandGroupsMenuItem_Click);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.timesheetListPrintDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // timesheetListPrintDocument
            // 
            this.timesheetListPrintDocument.DocumentName = "List of Timesheets";
            this.timesheetListPrintDocument.FitColumns = Janus.Windows.GridEX.FitColumnsMode.FitPageWidth;
            this.timesheetListPrintDocument.GridEX = this.timesheetListGrid;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Printer 16 n g.gif");
            this.imageList.Images.SetKeyName(1, "add.gif");
            this.imageList.Images.SetKeyName(2, "remove.gif");
            this.imageList.Images.SetKeyName(3, "addinvoice.gif");
            this.imageList.Images.SetKeyName(4, "customise.gif");
            this.imageList.Images.SetKeyName(5, "excel.gif");
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.add,
            this.remove2,
            this.print,
            this.customize,
            this.invoice2,
            this.output});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.EditContextMenu.Key = "";
            this.uiCommandManager.Id = new System.Guid("f4c47a22-b374-4b31-91f3-95adeb2759b6");
            this.uiCommandManager.ImageList = this.imageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // add
            // 
            this.add.ImageIndex = 0;
            this.add.Key = "add";
            this.add.Name = "add";
            this.add.Text = " Add ";
            this.add.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.add_Click);
            // 
            // remove2
            // 
            this.remove2.ImageIndex = 1;
            this.remove2.Key = "remove";
            this.remove2.Name = "remove2";
            this.remove2.Text = " Remove ";
            // 
            // print
            // 
            this.print.ImageIndex = 2;
            this.print.Key = "print";
            this.print.Name = "print";
            this.print.Text = " Print ";
            this.print.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.print_Click);
            // 
            // customize
            // 
            this.customize.ImageIndex = 3;
            this.customize.Key = "customize";
            this.customize.Name = "customize";
            this.customize.Text = " Customize ";
            this.customize.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.customize_Click);
            // 
            // invoice2
            // 
            this.invoice2.ImageIndex = 4;
            this.invoice2.Key = "invoice";
            this.invoice2.Name = "invoice2";
            this.invoice2.Text = " Add Invoice ";
            // 
            // output
            // 
            this.output.ImageIndex = 5;
            this.output.Key = "output";
            this.output.Name = "output";
            this.output.Text = "Output to Excel";
            this.output.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.output_Click);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(743, 0);
            // 
            // TimesheetListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gridHolderPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.TopRebar1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "TimesheetListControl";
            this.Size = new System.Drawing.Size(743, 608);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.gridHolderPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timesheetListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
