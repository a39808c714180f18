/*
 * Wraps a DevExpress grid and its main GridView in a user control. Designer-visible properties
 * forward to the inner grid, and the view's events are raised again with this control as sender.
 * Row clicks and row context menus read the row's "ID" cell, turn an Int64 into an Int32, and
 * store it in SelectedID before raising RowClick, RowDoubleClick or building the menu, so
 * subscribers read SelectedID or GetSelectedIDs inside their handlers. GetCellValue relies on the
 * handle of the last clicked data row. The empty-list label is shown or hidden when the row count
 * changes and is repositioned when the control is resized. Row background colours come from the
 * ColourOverrideField column through StatusColours.
 */
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public partial class GridControl : UserControl {
        /// <summary>
        /// Same text the designer puts on the label; ShouldSerializeEmptyLabelText compares against
        /// it so the designer only writes a changed text.
        /// </summary>
        const string DefaultEmptyLabelText = "No items to display in this list.";
        /// <summary>
        /// The getter reads the inner grid directly. The setter unpacks a DataObject into its
        /// QueryName and DataSet, and passes any other value through unchanged.
        /// </summary>
        [Description("DataSource"), Category("Data")]
        public object DataSource   {
            get { return InnerGridControl.DataSource; }
            set {
                // if we're passed a DataObject, then extract the actual DataSet and DataMember from it...
                if (value is DataObject) {
                    // DataMember is assigned before the DataSet, so the member name is already in
                    // place when the new source is bound.
                    InnerGridControl.DataMember = ((DataObject)value).QueryName;
                    InnerGridControl.DataSource = ((DataObject)value).DataSet;
                } else
                    InnerGridControl.DataSource = value;
            }
        }

        // some code serialization from the forms designer 
        //  requires each property to contain ShouldSerialize<propertyname>()
        public bool ShouldSerializeDataSource() { return DataSource != null; }

        /// <summary>
        /// Forwards to the inner grid; the DataSource setter also overwrites it whenever it is
        /// given a DataObject.
        /// </summary>
        [Description("DataMember"), Category("Data")]
        public string DataMember {
            get { return InnerGridControl.DataMember; }
            set { InnerGridControl.DataMember = value; }
        }

        /// <summary>
        /// The designer writes DataMember only when it is non-null.
        /// </summary>
        public bool ShouldSerializeDataMember() { return DataMember != null; }

        /// <summary>
        /// GetSelectedIDs switches between reading SelectedID and reading the view's selected rows
        /// based on this flag.
        /// </summary>
        [Description("MultiSelect"), Category("Behaviour")]
        public bool MultiSelect {
            get { return (GridMainView.OptionsSelection as ColumnViewOptionsSelection).MultiSelect; }
            set { (GridMainView.OptionsSelection as ColumnViewOptionsSelection).MultiSelect = value; }
        }

        /// <summary>
        /// Only true is written, since false is the default.
        /// </summary>
        public bool ShouldSerializeMultiSelect() { return MultiSelect; }

        [Description("MultiSelectMode"), Category("Behaviour")]
        public GridMultiSelectMode MultiSelectMode {
            get { return GridMainView.OptionsSelection.MultiSelectMode; }
            set { GridMainView.OptionsSelection.MultiSelectMode = value; }
        }

        /// <summary>
        /// RowSelect is treated as the default, so only other modes are serialised.
        /// </summary>
        public bool ShouldSerializeMultiSelectMode() { return MultiSelectMode != GridMultiSelectMode.RowSelect; }

        /// <summary>
        /// Names a column whose string value chooses each row's background in
        /// GridMainView_RowCellStyle. An empty or whitespace value turns the colouring off.
        /// </summary>
        [Description("EmptyLabelText"), Category("Misc")]
        public string ColourOverrideField { get; set; } = "";

        [Description("EmptyLabelText"), Category("Misc")]
        public string EmptyLabelText {
            get { return EmptyGridLabel.Text; }
            set { EmptyGridLabel.Text = value; }
        }

        public bool ShouldSerializeEmptyLabelText() { return EmptyLabelText != DefaultEmptyLabelText; }

        /// <summary>
        /// Whitespace-only counts as unset, which matches the early return in
        /// GridMainView_RowCellStyle.
        /// </summary>
        public bool ShouldSerializeColourOverrideField() { return !string.IsNullOrWhiteSpace(ColourOverrideField); }

        /// <summary>
        /// Reads the view's RowCount, so ToggleEmptyLabel shows the label when this is zero.
        /// </summary>
        public bool HasItems => GridMainView.RowCount > 0;

        /// <summary>
        /// Stays -1 until a row click or row menu stores a valid Int32 ID, and is not reset
        /// afterwards, so it can still hold an earlier row's ID.
        /// </summary>
        public int SelectedID { get; set; } = -1;

        public Font GridFont {
            get { return InnerGridControl.Font; }
            set { InnerGridControl.Font = value; }
        }

        /// <summary>
        /// Add, Edit and Delete menu items are shown by default, so each ShouldSerialize method
        /// returns true only when the item has been turned off.
        /// </summary>
        bool _ShowAddItemContext = true;
        public bool ShowAddItemContext {
            get { return _ShowAddItemContext; } set { _ShowAddItemContext = value; }
        }

        public bool ShouldSerializeShowAddItemContext() {
            return !_ShowAddItemContext;
        }

        bool _ShowEditItemContext = true;
        public bool ShowEditItemContext {
            get { return _ShowEditItemContext; } set { _ShowEditItemContext = value; }
        }

        public bool ShouldSerializeShowEditItemContext() {
            return !_ShowEditItemContext;
        }

        bool _ShowDeleteItemContext = true;
        public bool ShowDeleteItemContext {
            get { return _ShowDeleteItemContext; } set { _ShowDeleteItemContext = value; }
        }

        public bool ShouldSerializeShowDeleteItemContext() {
            return !_ShowDeleteItemContext;
        }

        /// <summary>
        /// Custom items 1 to 5 are hidden by default and take their text from the matching
        /// MenuClickNItemCaption property.
        /// </summary>
        bool _ShowMenuClick1ItemContext = false;
        public bool ShowMenuClick1ItemContext {
            get { return _ShowMenuClick1ItemContext; } set { _ShowMenuClick1ItemContext = value; }
        }

        public bool ShouldSerializeShowMenuClickItemContext() {
            return  _ShowMenuClick1ItemContext;
        }

        bool _ShowMenuClick2ItemContext = false;
        public bool ShowMenuClick2ItemContext {
            get { return _ShowMenuClick2ItemContext; } set { _ShowMenuClick2ItemContext = value; }
        }

        public bool ShouldSerializeShowMenuClick2ItemContext() {
            return _ShowMenuClick2ItemContext ;
        }

        bool _ShowMenuClick3ItemContext = false;
        public bool ShowMenuClick3ItemContext {
            get { return _ShowMenuClick3ItemContext; } set { _ShowMenuClick3ItemContext = value; }
        }

        public bool ShouldSerializeShowMenuClick3ItemContext() {
            return _ShowMenuClick3ItemContext;
        }

        /// <summary>
        /// Raised only for a single left click on a data row whose ID converted to Int32; the
        /// arguments are the view's RowClickEventArgs.
        /// </summary>
        [Browsable(true)]
        [Description("RowClick")]
        [Category("Region")]
        public event EventHandler RowClick;

        bool _ShowMenuClick4ItemContext = false;
        public bool ShowMenuClick4ItemContext {
            get { return _ShowMenuClick4ItemContext; } set { _ShowMenuClick4ItemContext = value; }
        }

        public bool ShouldSerializeShowMenuClickItem4Context() {
            return _ShowMenuClick4ItemContext;
        }

        bool _ShowMenuClick5ItemContext = false;
        public bool ShowMenuClick5ItemContext {
            get { return _ShowMenuClick5ItemContext; } set { _ShowMenuClick5ItemContext = value; }
        }

        public bool ShouldSerializeShowMenuClickItem5Context() {
            return _ShowMenuClick5ItemContext;
        }

        /// <summary>
        /// Raised when the grid reports Clicks == 2 on such a row; higher click counts raise
        /// nothing.
        /// </summary>
        [Browsable(true)]
        [Description("RowDoubleClick")]
        [Category("Region")]
        public event EventHandler RowDoubleClick;

        /// <summary>
        /// Raised from the row menu's Add item; SelectedID already holds that row's ID because the
        /// menu stored it while opening.
        /// </summary>
        [Browsable(true)]
        [Description("AddClick")]
        [Category("Region")]
        public event EventHandler AddClick;

        /// <summary>
        /// Text of custom menu item 1; an empty caption still produces an item when the item is
        /// enabled.
        /// </summary>
        string _MenuClick1ItemCaption = "";
        public string MenuClick1ItemCaption {
            get { return _MenuClick1ItemCaption; } set { _MenuClick1ItemCaption = value; }
        }

        public bool ShouldSerializeMenuClick1ItemCaption() {
            return _MenuClick1ItemCaption != "";
        }

        string _MenuClick2ItemCaption = "";
        public string MenuClick2ItemCaption {
            get { return _MenuClick2ItemCaption; } set { _MenuClick2ItemCaption = value; }
        }

        public bool ShouldSerializeMenuClick2ItemCaption() {
            return _MenuClick2ItemCaption != "";
        }

        string _MenuClick3ItemCaption = "";
        public string MenuClick3ItemCaption {
            get { return _MenuClick3ItemCaption; } set { _MenuClick3ItemCaption = value; }
        }

        public bool ShouldSerializeMenuClick3ItemCaption() {
            return _MenuClick3ItemCaption != "";
        }

        string _MenuClick4ItemCaption = "";
        public string MenuClick4ItemCaption {
            get { return _MenuClick4ItemCaption; } set { _MenuClick4ItemCaption = value; }
        }

        public bool ShouldSerializeMenuClick4ItemCaption() {
            return _MenuClick4ItemCaption != "";
        }

        string _MenuClick5ItemCaption = "";
        public string MenuClick5ItemCaption {
            get { return _MenuClick5ItemCaption; } set { _MenuClick5ItemCaption = value; }
        }

        public bool ShouldSerializeMenuClick5ItemCaption() {
            return _MenuClick5ItemCaption != "";
        }

        /// <summary>
        /// Raised from the row menu's Edit item after SelectedID was set for the row the menu
        /// opened on.
        /// </summary>
        [Browsable(true)]
        [Description("EditClick")]
        [Category("Region")]
        public event EventHandler EditClick;

        /// <summary>
        /// Raised from the row menu's Delete item, under the same SelectedID rule as EditClick.
        /// </summary>
        [Browsable(true)]
        [Description("DeleteClick")]
        [Category("Region")]
        public event EventHandler DeleteClick;

        /// <summary>
        /// MenuClick1 to MenuClick5 are raised by the custom row-menu items with the matching
        /// numbers.
        /// </summary>
        [Browsable(true)]
        [Description("MenuClick1")]
        [Category("Region")]
        public event EventHandler MenuClick1;

        [Browsable(true)]
        [Description("MenuClick2")]
        [Category("Region")]
        public event EventHandler MenuClick2;

        [Browsable(true)]
        [Description("MenuClick3")]
        [Category("Region")]
        public event EventHandler MenuClick3;

        [Browsable(true)]
        [Description("MenuClick4")]
        [Category("Region")]
        public event EventHandler MenuClick4;

        [Browsable(true)]
        [Description("MenuClick5")]
        [Category("Region")]
        public event EventHandler MenuClick5;

        /// <summary>
        /// The column events below pass the view's event arguments through, with this control as
        /// sender.
        /// </summary>
        [Browsable(true)]
        [Description("ColumnChanged")]
        [Category("Region")]
        public event EventHandler ColumnChanged;

        [Browsable(true)]
        [Description("ColumnPositionChanged")]
        [Category("Region")]
        public event EventHandler ColumnPositionChanged;

        [Browsable(true)]
        [Description("ColumnWidthChanged")]
        [Category("Region")]
        public event EventHandler ColumnWidthChanged;

        /// <summary>
        /// Raised when the view's customisation form is hidden, including when ShowGridCustomiser
        /// closes it.
        /// </summary>
        [Browsable(true)]
        [Description("HideCustomisationForm")]
        [Category("Region")]
        public event EventHandler HideCustomisationForm;

        /// <summary>
        /// Keys are lowercase because GridMainView_RowCellStyle lowercases the cell text before the
        /// lookup. The dictionary is public, so callers can add or replace status names.
        /// </summary>
        public Dictionary<string, Color> StatusColours = new Dictionary<string, Color>() {
            { "active", Constants.ActiveColour },
            { "warning", Constants.WarningColour },
            { "expired", Constants.ExpiredColour },
            { "required", Constants.RequiredColour }
        };

        /// <summary>
        /// InitializeComponent must run first because it creates the inner grid and view. The
        /// reassignment yields the same view the designer attached, typed as GridView.
        /// </summary>
        public GridControl() {
            InitializeComponent();

            // set the main view (so we don't have to keep casting...)
            GridMainView = (GridView)InnerGridControl.MainView;
            // don't show the Drag Column Header here bar as we don't yet support grouping...
            GridMainView.OptionsView.ShowGroupPanel = false;
        }

        /// <summary>
        /// Pairs with SaveLayoutToStream and applies a layout previously written by the view.
        /// </summary>
        public void RestoreLayoutFromMemoryStream(System.IO.MemoryStream layoutStream) {
            GridMainView.RestoreLayoutFromStream(layoutStream);
        }

        /// <summary>
        /// Builds the names "col" + Caption for visible Janus columns and hides every grid column
        /// whose Name is not in that list. It only hides columns and never makes one visible. For
        /// example, a visible caption "Date" keeps the column named "colDate". The match is exact
        /// and case-sensitive.
        /// </summary>
        public void BuildLayoutFromJanusGrid(IList janusGridColumns) {
            IList gridColumns = GridMainView.Columns;
            List<string> visibleColumns = new List<string>();
            for (int i = 0; i < janusGridColumns.Count; i++) {
                Janus.Windows.GridEX.GridEXColumn janusCol = (Janus.Windows.GridEX.GridEXColumn)janusGridColumns[i];
                if (janusCol.Visible == true) {
                    visibleColumns.Add("col" + janusCol.Caption);
                }
            }
            for (int j = 0; j < gridColumns.Count; j++) {
                DevExpress.XtraGrid.Columns.GridColumn gridCol = (DevExpress.XtraGrid.Columns.GridColumn)gridColumns[j];
                if (visibleColumns.Contains(gridCol.Name) == false) {
                    gridCol.Visible = false;
                }
            }
            GridMainView.BestFitColumns();
        }

        /// <summary>
        /// Sets visibility both ways, matching on FieldName exactly, then fits the widths. For
        /// example, ["ID","Name"] shows those two fields and hides all others.
        /// </summary>
        public void BuildLayoutFromList(IList<string> visibleFields) {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridCol in GridMainView.Columns) {
                gridCol.Visible = visibleFields.Contains(gridCol.FieldName);
            }
            GridMainView.BestFitColumns();
        }

        /// <summary>
        /// A comma separated list of the fields to show.
        /// </summary>
        public void BuildLayoutFromList(string visibleFields) {
            // Splits on commas without trimming, so "ID, Name" yields " Name", which matches no
            // field and hides that column. An empty string hides every column whose field name is
            // not empty.
            BuildLayoutFromList(visibleFields.Split(','));
        }

        public bool LayoutChanged { get; set; }

        public void ExportToExcel() {
            StringList l = new StringList();
            Helper.ExportDevExGridToExcel(GridMainView, ref l);
        }

        /// <summary>
        /// Writes into the stream the caller supplies; the ref does not replace it.
        /// </summary>
        public void SaveLayoutToStream(ref System.IO.MemoryStream memoryStream) {
            GridMainView.SaveLayoutToStream(memoryStream);
        }

        /// <summary>
        /// LocateByValue returns int.MinValue when no row has that ID, and the focused row is then
        /// left as it was.
        /// </summary>
        public void SelectRowByID(int ID) {
            int rwHandle = GridMainView.LocateByValue("ID", ID);
            if (rwHandle != int.MinValue)
                GridMainView.FocusedRowHandle = rwHandle;
        }

        /// <summary>
        /// Set by a click with any mouse button on a data row, before the ID checks, so it can be
        /// updated even when no ID is stored.
        /// </summary>
        int _LatestRowHandle = -1;

        /// <summary>
        /// Returns null when no column has that FieldName. Otherwise it reads from the last clicked
        /// row, not the focused or selected one.
        /// </summary>
        public object GetCellValue(string ColumnName) {
            if (GridMainView.Columns.Any(i => i.FieldName == ColumnName)) {
                return GridMainView.GetRowCellValue(_LatestRowHandle, ColumnName);
            }
            return null;
        }

        public void FitColumns() {
            GridMainView.BestFitColumns();
        }

        /// <summary>
        /// Forces numeric formatting so that a numeric format string such as "N2" takes effect; a
        /// missing column is ignored.
        /// </summary>
        public void FormatColumn(string column, string format) {
            if (GridMainView.Columns[column] != null) {
                GridMainView.Columns[column].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridMainView.Columns[column].DisplayFormat.FormatString = format;
            }
        }

        public void ToggleEmptyLabel() {
            EmptyGridLabel.Visible = !HasItems;
        }

        /// <summary>
        /// Toggles the form: it opens it when none exists and destroys it otherwise.
        /// </summary>
        public void ShowGridCustomiser() {
            if (GridMainView.CustomizationForm == null) {
                GridMainView.ShowCustomization();
            } else {
                GridMainView.DestroyCustomization();
            }
        }

        public void ColourRows() {
        }

        private void GridMainView_RowClick(object sender, RowClickEventArgs e) {
            // Group rows and other non-data handles are ignored, so they change neither the stored
            // handle nor SelectedID.
            if (!(sender as GridView).IsDataRow(e.RowHandle)) { return; }

            // store the row handle so we can use it for column indicators etc...
            _LatestRowHandle = e.RowHandle;

            // get the value of ID from this row
            object ID = GridMainView.GetRowCellValue(e.RowHandle, "ID");

            // sanity check
            if (ID == null) { return; }

            // if sqlite was used to construct the data adaptor then the 
            //  column will be sent back as type long, not an int like SQLServer...
            if (ID.GetType() == typeof(Int64)) {
                // (if it doesn't say Int64 then more checking is required as this does not trap some other (raw) database types)
                ID = Convert.ToInt32(ID);
            }
            // Values of any other type, such as strings or decimals, leave SelectedID unchanged
            // and raise no event. An Int64 beyond Int32 range makes Convert.ToInt32 throw an
            // OverflowException.
            if (ID.GetType() != typeof(Int32)) { return; }

            // if we've got this far then we can, at last, check the value is of an int type
            SelectedID = (int)ID;

            // if it was a left click...
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                // Only left clicks raise events; right clicks still update SelectedID and the
                // stored row handle here.
                if (e.Clicks == 1) {
                    // (a single click)
                    RowClick?.Invoke(this, e);
                }
                else if (e.Clicks == 2) {
                    // (and the grid recognised it was a double click)
                    RowDoubleClick?.Invoke(this, e);
                }
            }
        }

        /// <summary>
        /// Without MultiSelect, this returns a one-element list holding SelectedID, which is [-1]
        /// if nothing was clicked yet. With MultiSelect, each selected handle's ID is read in the
        /// order GetSelectedRows gives.
        /// </summary>
        public List<int> GetSelectedIDs() {
            if (!MultiSelect) return new List<int> { SelectedID };

            List<int> returnedIDs = new List<int>();
            foreach (int rowHandle in GridMainView.GetSelectedRows()) {
                // Negative handles, which are group rows, have no ID cell and are skipped.
                if (rowHandle < 0) { continue; }
                object ID_unconverted = GridMainView.GetRowCellValue(rowHandle, "ID");
                if (ID_unconverted == null) { continue; }

                // by default... default..
                int realID = -1;

                // if sqlite was used to construct the data adaptor then the 
                //  column will be sent back as type long, not an int like SQLServer...
                if (ID_unconverted.GetType() == typeof(Int64)) {
                    // (if it doesn't say Int64 then more checking is required as this does not trap some other (raw) database types)
                    realID = Convert.ToInt32(ID_unconverted);
                } else {
                    // IDs that are neither Int64 nor Int32 are dropped. Negative IDs are also
                    // dropped by the check below, while ID 0 is kept.
                    if (ID_unconverted.GetType() != typeof(Int32)) { continue; }

                    // if we've got this far then we can, at last, check the value is of an int type
                    realID = (int)ID_unconverted;
                }
                // if we're not -1 then the ID was successfully retrieved.
                if(realID > -1) returnedIDs.Add(realID);
            }
            return returnedIDs;
        }

        /// <summary>
        /// Holds the view and the row handle the menu was opened on; each menu item keeps one in
        /// its Tag.
        /// </summary>
        class RowInfo {
            public RowInfo(GridView view, int rowHandle) {
                this.RowHandle = rowHandle;
                this.View = view;
            }
            public GridView View;
            public int RowHandle;
        }

        /// <summary>
        /// For row menus, this replaces the grid's items with the configured ones in this order:
        /// Add, Edit, Delete, then custom 1 to 5. Any menu that reaches the end also gets an
        /// "Output to Excel" item.
        /// </summary>
        private void GridMainView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            GridView view = sender as GridView;
            // if it's a row menu, handle it
            if (e.MenuType == GridMenuType.Row) {
                // The row under the mouse, which can differ from the focused row.
                int rowHandle = e.HitInfo.RowHandle;

                // get the value of ID from this row
                object ID = GridMainView.GetRowCellValue(rowHandle, "ID");

                // sanity check
                if (ID == null) { return; }

                // if sqlite was used to construct the data adaptor then the 
                //  column will be sent back as type long, not an int like SQLServer...
                if (ID.GetType() == typeof(Int64)) {
                    // (if it doesn't say Int64 then more checking is required as this does not trap some other (raw) database types)
                    ID = Convert.ToInt32(ID);
                }
                // A null or non-Int32 ID returns before the menu is cleared, so the grid's default
                // menu shows without the Excel item.
                if (ID.GetType() != typeof(Int32)) { return; }

                // if we've got this far then we can, at last, check the value is of an int type
                SelectedID = (int)ID;

                // clear all the current items
                e.Menu.Items.Clear();

                // Each item is enabled only on data or group rows.
                if (ShowAddItemContext) {
                    DXMenuItem newItem = new DXMenuItem("Add", OnAddClick);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }

                if (ShowEditItemContext) {
                    DXMenuItem newItem = new DXMenuItem("Edit", OnEditClick);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }

                if (ShowDeleteItemContext) {
                    DXMenuItem newItem = new DXMenuItem("Delete", OnDeleteClick);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
                if (ShowMenuClick1ItemContext) {
                    DXMenuItem newItem = new DXMenuItem(_MenuClick1ItemCaption, OnMenu1Click);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
                if (ShowMenuClick2ItemContext) {
                    DXMenuItem newItem = new DXMenuItem(_MenuClick2ItemCaption, OnMenu2Click);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
                if (ShowMenuClick3ItemContext) {
                    DXMenuItem newItem = new DXMenuItem(_MenuClick3ItemCaption, OnMenu3Click);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
                if (ShowMenuClick4ItemContext) {
                    DXMenuItem newItem = new DXMenuItem(_MenuClick4ItemCaption, OnMenu4Click);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
                if (ShowMenuClick5ItemContext) {
                    DXMenuItem newItem = new DXMenuItem(_MenuClick5ItemCaption, OnMenu5Click);
                    newItem.Tag = new RowInfo(view, rowHandle);
                    newItem.Enabled = view.IsDataRow(rowHandle) || view.IsGroupRow(rowHandle);
                    e.Menu.Items.Add(newItem);
                }
            }
            // or else possibly a custom one for the whole grid
            if (e.Menu != null) {
                // Added after the row block as well, so it is the last item in row menus. Menus
                // for which the grid supplies no menu are left alone.
                DevExpress.Utils.Menu.DXMenuItem menuItemExcel = new DXMenuItem("Output to Excel", ExportExcelClick);
                // add it to the menu
                e.Menu.Items.Add(menuItemExcel);
            }
        }

        /// <summary>
        /// Each handler raises its event with this control as sender; subscribers read SelectedID
        /// for the row.
        /// </summary>
        void OnAddClick(object sender, EventArgs e) {
            AddClick?.Invoke(this, e);
        }

        void OnEditClick(object sender, EventArgs e) {
            EditClick?.Invoke(this, e);
        }

        void OnDeleteClick(object sender, EventArgs e) {
            DeleteClick?.Invoke(this, e);
        }

        /// <summary>
        /// Keeps the empty label in step with each change to the row count.
        /// </summary>
        private void GridMainView_RowCountChanged(object sender, EventArgs e) {
            ToggleEmptyLabel();
        }

        void OnMenu1Click(object sender, EventArgs e) {
            MenuClick1?.Invoke(this, e);
        }

        void OnMenu2Click(object sender, EventArgs e) {
            MenuClick2?.Invoke(this, e);
        }

        void OnMenu3Click(object sender, EventArgs e) {
            MenuClick3?.Invoke(this, e);
        }

        void OnMenu4Click(object sender, EventArgs e) {
            MenuClick4?.Invoke(this, e);
        }

        void OnMenu5Click(object sender, EventArgs e) {
            MenuClick5?.Invoke(this, e);
        }

        /// <summary>
        /// Exports the inner grid straight to .xlsx, which is a separate path from ExportToExcel.
        /// Nothing happens on cancel, a blank name or a folder that does not exist.
        /// </summary>
        void ExportExcelClick(object sender, EventArgs e) {
            // outputs a dialog where you can specify where/what you want to save the file as...
            using (SaveFileDialog fileDialog = new SaveFileDialog()) {
                fileDialog.Filter = "Excel Workbook|*.xlsx";
                fileDialog.Title = "Export to Excel Workbook";
                if (fileDialog.ShowDialog() == DialogResult.OK
                    && !string.IsNullOrWhiteSpace(fileDialog.FileName)
                    && Directory.Exists(Path.GetDirectoryName(fileDialog.FileName))) {
                    // this actually exports
                    InnerGridControl.ExportToXlsx(fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Runs for every cell. Because the colour comes from one column of the row, the whole row
        /// gets the same colour. For example, "Active" becomes "active" and gets ActiveColour,
        /// while "Pending" is not in the dictionary and gets NotActiveColour.
        /// </summary>
        private void GridMainView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            if(string.IsNullOrWhiteSpace(ColourOverrideField)) { return; }
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // if it's a new row (these don't have a host for colouring) then ignore...
            System.Data.DataRow row = view.GetDataRow(e.RowHandle);
            // GetDataRow also yields null for rows not backed by a System.Data.DataRow, so
            // colouring applies only to DataTable-style sources.
            if (row == null) { return; }
            object ColourText = view.GetRowCellValue(e.RowHandle, ColourOverrideField);
            if (ColourText == null) { return; }
            // DBNull and non-string values leave the row's default appearance.
            if (!(ColourText is string)) { return; }
            string colourTextString = ColourText.ToString().ToLower();
            // try and get a background colour...
            if(!StatusColours.ContainsKey(colourTextString)) {
                //set a default for this...
                e.Appearance.BackColor = Constants.NotActiveColour;
                return;
            }
            e.Appearance.BackColor = StatusColours[colourTextString];
            // The check follows the assignment, so any key mapped to the expired colour, including
            // added ones, also gets the expired text colour.
            if(e.Appearance.BackColor == Constants.ExpiredColour) {
                e.Appearance.ForeColor = Constants.ExpiredTextColour;
            }
        }

        /// <summary>
        /// The label's top is placed at 40% of the height. For a height of 649, 259.6 rounds to
        /// 260.
        /// </summary>
        private void GridControl_Resize(object sender, EventArgs e) {
            // keep the label centred across the control
            EmptyGridLabel.Top = Convert.ToInt32(this.Height * 0.4);
            // With Left at 1, this leaves a one-pixel margin on each side; for example, a width of
            // 1129 gives a label width of 1127.
            EmptyGridLabel.Width = this.Width - 2;
            EmptyGridLabel.Left = 1;
        }

        /// <summary>
        /// The view's column and customisation events are raised again here with this control as
        /// sender.
        /// </summary>
        private void GridMainView_ColumnChanged(object sender, EventArgs e) {
            ColumnChanged?.Invoke(this, e);
        }

        private void GridMainView_ColumnPositionChanged(object sender, EventArgs e) {
            ColumnPositionChanged?.Invoke(this, e);
        }

        private void GridMainView_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e) {
            ColumnWidthChanged?.Invoke(this, e);
        }

        private void GridMainView_HideCustomizationForm(object sender, EventArgs e) {
            HideCustomisationForm?.Invoke(this, e);
        }
    }
}
