/*
 * A Windows Forms user control that lists agency invoices for one status view and runs invoice
 * actions on the selected row. Initialize must run first: it stores the agency and status, sets
 * which context-menu entries are enabled, loads the invoice list and binds the same data to both
 * an inner Janus GridEX and a Cello GridControl. Selection, double-click and menu actions are read
 * from either grid and routed to preview, print, remove, timesheet and allocation dialogs. Layout
 * changes on the Janus grid make a grand-grandparent AgencyInvoiceListControl save, while column
 * changes on the GridControl are re-raised through this control's own events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.IO;

using Cello.StandardControls;
using System.Collections.Generic;
using Cello.Data;

namespace Cello
{
    public class AgencyInvoiceFinancialListControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created by Initialize and null until then, so every member that reads the data source
        /// must run after Initialize.
        /// </summary>
        AgencyInvoiceList listOfAgencyInvoices;
        /// <summary>
        /// Comma-separated column names passed to the layout builder in BuildLayoutFile; it names
        /// the same five columns as NEW_VISIBLE_COLUMNS.
        /// </summary>
        const string VISIBLE_COLUMNS = "ID,InvoiceReference,IssuedDate,Cost,Structure";
        /// <summary>
        /// Set by Initialize; it decides which menu entries ToggleFilter enables, whether a
        /// double-click previews, and how Remove deletes a row.
        /// </summary>
        private AgencyInvoice.StatusViewTypes invoiceStatus;
        private int _AgencyID = 0;
        /// <summary>
        /// First visible row of the Janus grid, saved by PreviewInvoice and PrintInvoice and
        /// restored by the next Initialize so a reload keeps the user's place.
        /// </summary>
        private int scrollPos = 0;

        private AgencyInvoiceListControl.FilterTypes _FilterType = AgencyInvoiceListControl.FilterTypes.Starts;
        /// <summary>
        /// Default column set for the GridControl when the user has no stored layout stream of
        /// either kind.
        /// </summary>
        private static readonly IList<string> NEW_VISIBLE_COLUMNS = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string> { "ID", "InvoiceReference", "IssuedDate", "Cost", "Structure" });

        /// <summary>
        /// Raised after a preview reports a change, so the host can reload the list.
        /// </summary>
        public event EventHandler OnRefresh;
        public event EventHandler OnSelectionChanged;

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
        /// Only stores the value; the list is not reloaded, and the next Initialize overwrites it.
        /// </summary>
        public int AgencyID
        {
            get
            {
                return _AgencyID;
            }
            set
            {
                _AgencyID = value;
            }
        }



        /// <summary>
        /// Read from the GridControl's selection, whereas IDOfSelectedRow reads the Janus grid, so
        /// the two can differ if only one grid's selection has moved.
        /// </summary>
        public int SelectedInvoice
        {
            get
            {
                return AgencyInvoiceGridControl.SelectedID;
            }
        }

        /// <summary>
        /// Returns the parsed InvoiceTypeID of the Janus grid's selected row: "3" gives 3, text
        /// that does not parse leaves 0, and any exception while reading the value gives -1.
        /// </summary>
        public int SelectedTypeID
        {
            get
            {
                try
                {
                    int lReturn = 0;
                    int.TryParse(UI.GetColumnValueForBoundList(this.agencyInvoiceListGrid, "InvoiceTypeID").ToString(), out lReturn);
                    return lReturn;
                }
                catch
                {
                    return -1;
                }
            }
        }

        public int IDOfSelectedRow
        {
            get
            {
                return UI.GetIDColumnForBoundList(this.agencyInvoiceListGrid);
            }
        }

        public bool GroupByBoxVisible
        {
            get
            {
                return this.agencyInvoiceListGrid.GroupByBoxVisible;
            }
            set
            {
                this.agencyInvoiceListGrid.GroupByBoxVisible = value;
            }
        }

        public AgencyInvoiceListControl.FilterTypes FilterType
        {
            get
            {
                return _FilterType;
            }
            set
            {
                _FilterType = value;
            }
        }
        /// <summary>
        /// Text matched against the "Reference" column; the setter applies the filter immediately.
        /// </summary>
        private string _Find = string.Empty;
        public string Find
        {
            get
            {
                return _Find;
            }
            set
            {
                _Find = value;

                try
                {
                    // The early return still runs the finally block, so ShowBusy(false) is called
                    // even though ShowBusy(true) was not.
                    if (Security.CanViewAgencyInvoices == false)
                        return;

                    UI.ShowBusy(true);

                    // A non-empty value builds one condition on "Reference" using FilterType, for
                    // example Contains with "INV" keeps rows whose reference contains "INV"; an
                    // empty value drops the filter and shows all rows.
                    if (_Find.Length > 0)
                    {
                        GridEXColumn column = this.agencyInvoiceListGrid.RootTable.Columns["Reference"];
                        GridEXFilterCondition fc = new GridEXFilterCondition();
                        ConditionOperator cp = ConditionOperator.BeginsWith;
                        switch (FilterType)
                        {
                            case AgencyInvoiceListControl.FilterTypes.Starts:
                                cp = ConditionOperator.BeginsWith;
                                break;
                            case AgencyInvoiceListControl.FilterTypes.Contains:
                                cp = ConditionOperator.Contains;
                                break;
                            case AgencyInvoiceListControl.FilterTypes.Equal:
                                cp = ConditionOperator.Equal;
                                break;
                            case AgencyInvoiceListControl.FilterTypes.NotEqual:
                                cp = ConditionOperator.NotEqual;
                                break;
                            default:
                                cp = ConditionOperator.BeginsWith;
                                break;
                        }
                        fc.AddCondition(new GridEXFilterCondition(column, cp, _Find));

                        this.agencyInvoiceListGrid.RootTable.FilterCondition = fc;
                    }
                    else
                    {
                        this.agencyInvoiceListGrid.RootTable.RemoveFilter();
                        this.agencyInvoiceListGrid.RootTable.FilterCondition = null;
                    }
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }
        }

        private System.ComponentModel.IContainer components;
        private Janus.Windows.GridEX.GridEX agencyInvoiceListGrid;
        private ContextMenu agencyInvoiceGridContextMenu;
        private MenuItem viewTimesheetMenuItem;
        private MenuItem div2MmenuItem;
        private MenuItem viewAllocationMenuItem;
        private MenuItem menuItem1;
        private MenuItem groupsMenuItem;
        private MenuItem collapseGroupsMenuItem;
        private MenuItem expandGroupsMenuItem;
        private Cello.StandardControls.GridControl AgencyInvoiceGridControl;

        /// <summary>
        /// The control is only laid out here; it shows no data until one of the Initialize
        /// overloads is called.
        /// </summary>
        public AgencyInvoiceFinancialListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the list with agency ID 0 for the given status view.
        /// </summary>
        public void Initialize(AgencyInvoice.StatusViewTypes InvoiceStatus)
        {
            Initialize(0, InvoiceStatus);
        }

        /// <summary>
        /// ToggleFilter runs after invoiceStatus is stored because it reads that field. The Cost
        /// format is set before binding, the Janus grid is bound and scrolled back to scrollPos,
        /// and NewGridBinding then binds the GridControl to the same data.
        /// </summary>
        public void Initialize(int AgencyIDIn, AgencyInvoice.StatusViewTypes InvoiceStatus)
        {
            _AgencyID = AgencyIDIn;
            this.invoiceStatus = InvoiceStatus;

            ToggleFilter();

            this.listOfAgencyInvoices = new AgencyInvoiceList(false, false, InvoiceStatus, _AgencyID, -1);

            this.agencyInvoiceListGrid.RootTable.Columns["Cost"].FormatString = Helper.GetDecimalFormatString();
            this.agencyInvoiceListGrid.SetDataBinding(this.listOfAgencyInvoices.DataSet, "");
            this.agencyInvoiceListGrid.ContextMenu = agencyInvoiceGridContextMenu;

            this.agencyInvoiceListGrid.ColumnAutoResize = false;
            this.agencyInvoiceListGrid.ColumnAutoResize = true;

            this.agencyInvoiceListGrid.Refresh();
            UI.ScrollToPosition(this.agencyInvoiceListGrid, scrollPos);
            NewGridBinding();
        }

        public void ViewTimesheetList()
        {
            // Uses the GridControl's selected ID and passes whether this is the proforma view.
            using (TimesheetListForm f = new TimesheetListForm(SelectedInvoice, invoiceStatus == AgencyInvoice.StatusViewTypes.Proforma))
            {
                f.ShowDialog();
            }
        }

        public void ViewAllocation()
        {
            if (Security.CanViewAgencyPayments == false)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            using (AgencyInvoiceAllocationListForm f = new AgencyInvoiceAllocationListForm(SelectedInvoice))
            {
                f.ShowDialog();
            }
        }

        public void PreviewInvoice()
        {
            // The scroll position is saved before the preview so that a reload triggered by
            // OnRefresh can return to the same place.
            scrollPos = this.agencyInvoiceListGrid.FirstRow;
            if (AgencyInvoice.PreviewInvoice(this.IDOfSelectedRow, this.SelectedTypeID))
            {
                if (OnRefresh != null)
                    OnRefresh(this, EventArgs.Empty);
                this.Refresh();
            }
        }

        public void PrintInvoice()
        {
            // The position is saved even when the permission check below fails.
            scrollPos = this.agencyInvoiceListGrid.FirstRow;
            if (Security.CanViewAgencyInvoices == false)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            StringList lffsList = new StringList();
            // Nothing is printed when the Janus grid reports -1 as the selected row ID.
            if (this.IDOfSelectedRow != -1)
                AgencyInvoice.PrintInvoice(this.IDOfSelectedRow, ref lffsList, false);
        }

        public void ExportToExcel()
        {
            StringList lffsList = new StringList();
            Helper.ExportListToExcel(this.agencyInvoiceListGrid, ref lffsList);
        }

        /// <summary>
        /// Credit-note rows in the direct billing view are deleted through a DirectBilling object
        /// that is disposed after use; all other views delete through the invoice list. The grid is
        /// not refreshed here.
        /// </summary>
        public void Remove()
        {
            StringList lffsList = new StringList();
            if (this.invoiceStatus != AgencyInvoice.StatusViewTypes.DirectBillingCreditNote)
                this.listOfAgencyInvoices.Remove(this.IDOfSelectedRow, ref lffsList);
            else
            {
                using (DirectBilling db = new DirectBilling(this.IDOfSelectedRow))
                {
                    db.Remove(ref lffsList);
                }
            }
        }

        public void ShowFieldChooser(System.Windows.Forms.Form owner)
        {
            this.agencyInvoiceListGrid.ShowFieldChooser(owner);
        }

        /// <summary>
        /// Toggles the GridControl's customisation window: it opens when none is shown and closes
        /// when one is open.
        /// </summary>
        public void ShowGridCustomiser()
        {
            if (AgencyInvoiceGridControl.GridMainView.CustomizationForm == null)
                AgencyInvoiceGridControl.GridMainView.ShowCustomization();
            else
                AgencyInvoiceGridControl.GridMainView.DestroyCustomization();
        }
        public void CloseCustomiser()
        {
            AgencyInvoiceGridControl.GridMainView.DestroyCustomization();
        }

        public Janus.Windows.GridEX.GridEXRow GetRow()
        {
            return this.agencyInvoiceListGrid.GetRow();
        }

        public GridEXRow[] GetCheckedRows()
        {
            return this.agencyInvoiceListGrid.GetCheckedRows();
        }

        public object GetValueFromSelectedRow(string FieldName)
        {
            return UI.GetColumnValueForBoundList(this.agencyInvoiceListGrid, FieldName);
        }

        /// <summary>
        /// Rebinds the Janus grid with the list's QueryName as data member, then replaces its
        /// design-time layout with one built from VISIBLE_COLUMNS. The data source must be a
        /// DataView or the cast throws.
        /// </summary>
        public void BuildLayoutFile()
        {
            GridEXLayout lay = new GridEXLayout();

            if (this.agencyInvoiceListGrid.CurrentLayout != lay)
            {
                this.agencyInvoiceListGrid.DataBindings.Clear();
                this.agencyInvoiceListGrid.SetDataBinding(this.listOfAgencyInvoices.DataSet, this.listOfAgencyInvoices.QueryName);
            }

            lay.LayoutString = Helper.BuildGridLayoutString((DataView)this.listOfAgencyInvoices.DataSet, VISIBLE_COLUMNS, string.Empty, "AgencyName");
            this.agencyInvoiceListGrid.DesignTimeLayout = lay;
        }

        public void LoadLayoutFile(Stream stream)
        {
            this.agencyInvoiceListGrid.LoadLayoutFile(stream);
        }

        /// <summary>
        /// Saves both grids: the Janus layout is written to stream and the GridControl layout to
        /// newStream.
        /// </summary>
        public void SaveLayoutFile(Stream stream, ref MemoryStream newStream)
        {
            this.agencyInvoiceListGrid.SaveLayoutFile(stream);
            this.AgencyInvoiceGridControl.SaveLayoutToStream(ref newStream);
        }

        /// <summary>
        /// Credit notes in the direct billing view are not previewed on double-click.
        /// </summary>
        private void agencyInvoiceListGrid_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.invoiceStatus != AgencyInvoice.StatusViewTypes.DirectBillingCreditNote)
                PreviewInvoice();
        }

        private void viewTimesheetMenuItem_Click(object sender, EventArgs e)
        {
            ViewTimesheetList();
        }

        private void viewAllocationMenuItem_Click(object sender, EventArgs e)
        {
            ViewAllocation();
        }

        private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
        {
            this.agencyInvoiceListGrid.RootTable.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
        }

        private void expandGroupsMenuItem_Click(object sender, EventArgs e)
        {
            this.agencyInvoiceListGrid.RootTable.GroupMode = Janus.Windows.GridEX.GroupMode.Expanded;
        }

        /// <summary>
        /// Walks three parents up and saves only when that ancestor is exactly an
        /// AgencyInvoiceListControl; the same check is used for group, move and visibility changes.
        /// A missing parent at any level throws.
        /// </summary>
        private void agencyInvoiceListGrid_FieldChooserClosed(object sender, EventArgs e)
        {
            if (this.Parent.Parent.Parent.GetType() == typeof(AgencyInvoiceListControl))
            {
                ((AgencyInvoiceListControl)this.Parent.Parent.Parent).Save();
            }
        }

        /// <summary>
        /// Makes the Janus grid's columns match the data view. Columns in the view but missing from
        /// the grid are added as hidden read-only text, and grid columns not in the view are
        /// removed. For example, with view columns A, B and C and grid columns A and X, B and C are
        /// added hidden and X is removed.
        /// </summary>
        public void UpdateGrid()
        {
            List<string> Cols = new List<string>();
            List<string> Remove = new List<string>();
            DataView dv = (DataView)this.listOfAgencyInvoices.DataSet;

            for (int i = 0; i < dv.Table.Columns.Count; i++)
            {
                string ColumnName = dv.Table.Columns[i].ColumnName;
                if (!this.agencyInvoiceListGrid.RootTable.Columns.Contains(ColumnName))
                {
                    this.agencyInvoiceListGrid.RootTable.Columns.Add(ColumnName, ColumnType.Text, EditType.NoEdit);
                    this.agencyInvoiceListGrid.RootTable.Columns[ColumnName].Visible = false;
                }
                Cols.Add(ColumnName);
            }

            // Keys are collected first and removed afterwards, because removing by index inside
            // this loop would shift later columns and skip some.
            for (int i = 0; i < this.agencyInvoiceListGrid.RootTable.Columns.Count; i++)
            {
                if (!Cols.Contains(this.agencyInvoiceListGrid.RootTable.Columns[i].Key))
                    Remove.Add(this.agencyInvoiceListGrid.RootTable.Columns[i].Key);
            }

            foreach (string Col in Remove)
            {
                this.agencyInvoiceListGrid.RootTable.Columns.Remove(Col);
            }

            this.Refresh();
        }

        /// <summary>
        /// Menu indices 0 and 2 are View Timesheet and View Allocation (1 is a separator), and
        /// MenuClick1 and MenuClick2 are the same actions on the GridControl. Credit notes disable
        /// both, proforma allows only the timesheet, and every other view allows both.
        /// </summary>
        private void ToggleFilter()
        {
            if (this.invoiceStatus == AgencyInvoice.StatusViewTypes.DirectBillingCreditNote)
            {
                this.agencyInvoiceGridContextMenu.MenuItems[0].Enabled = false;
                this.agencyInvoiceGridContextMenu.MenuItems[2].Enabled = false;

                AgencyInvoiceGridControl.ShowMenuClick1ItemContext = false;
                AgencyInvoiceGridControl.ShowMenuClick2ItemContext = false;
            }
            else if (invoiceStatus == AgencyInvoice.StatusViewTypes.Proforma)
            {
                this.agencyInvoiceGridContextMenu.MenuItems[0].Enabled = true;
                this.agencyInvoiceGridContextMenu.MenuItems[2].Enabled = false;
                AgencyInvoiceGridControl.ShowMenuClick1ItemContext = true;
                AgencyInvoiceGridControl.ShowMenuClick2ItemContext = false;
            }
            else
            {
                this.agencyInvoiceGridContextMenu.MenuItems[0].Enabled = true;
                this.agencyInvoiceGridContextMenu.MenuItems[2].Enabled = true;

                AgencyInvoiceGridControl.ShowMenuClick1ItemContext = true;
                AgencyInvoiceGridControl.ShowMenuClick2ItemContext = true;
            }
        }

        private void agencyInvoiceListGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            if (this.Parent.Parent.Parent.GetType() == typeof(AgencyInvoiceListControl))
            {
                ((AgencyInvoiceListControl)this.Parent.Parent.Parent).Save();
            }
        }

        private void agencyInvoiceListGrid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            if (this.Parent.Parent.Parent.GetType() == typeof(AgencyInvoiceListControl))
            {
                ((AgencyInvoiceListControl)this.Parent.Parent.Parent).Save();
            }
        }
        private void agencyInvoiceListGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
        {
            if (this.Parent.Parent.Parent.GetType() == typeof(AgencyInvoiceListControl))
            {
                ((AgencyInvoiceListControl)this.Parent.Parent.Parent).Save();
            }
        }

        /// <summary>
        /// Forwards the Janus grid's selection change with the original event arguments.
        /// </summary>
        private void AgencyInvoiceListGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (OnSelectionChanged != null)
            {
                OnSelectionChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// Picks the GridControl layout in order: a non-empty new-format stream is flushed, rewound
        /// to position 0 and restored; otherwise a non-empty old-format stream makes the layout
        /// copy the Janus grid's columns; otherwise the five default columns are used.
        /// </summary>
        private void NewGridBinding()
        {
            this.AgencyInvoiceGridControl.DataSource = this.listOfAgencyInvoices.DataSet;

            if (Security.User.NewAgencyInvoiceListData.Length > 0)
            {
                Security.User.NewAgencyInvoiceListData.Flush();
                Security.User.NewAgencyInvoiceListData.Seek(0, System.IO.SeekOrigin.Begin);
                this.AgencyInvoiceGridControl.RestoreLayoutFromMemoryStream(Security.User.NewAgencyInvoiceListData);
            }
            else if (Security.User.AgencyInvoiceListData.Length > 0)
            {
                this.AgencyInvoiceGridControl.BuildLayoutFromJanusGrid(this.agencyInvoiceListGrid.RootTable.Columns);
            }
            else
            {
                this.AgencyInvoiceGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // Column events from the GridControl are forwarded through this control's
            // ColumnChanged, ColumnPositionChanged and ColumnWidthChanged events.
            this.AgencyInvoiceGridControl.ColumnChanged += AgencyInvoiceGridControl_ColumnChanged;
            this.AgencyInvoiceGridControl.ColumnPositionChanged += AgencyInvoiceGridControl_ColumnPositionChanged;
            this.AgencyInvoiceGridControl.ColumnWidthChanged += AgencyInvoiceGridControl_ColumnWidthChanged;
        }

        /// <summary>
        /// Same rule as the Janus double-click: no preview for direct billing credit notes.
        /// </summary>
        private void AgencyInvoiceGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            if (this.invoiceStatus != AgencyInvoice.StatusViewTypes.DirectBillingCreditNote)
                PreviewInvoice();
        }

        private void AgencyInvoiceGridControl_MenuClick1(object sender, EventArgs e)
        {
            ViewTimesheetList();
        }

        private void AgencyInvoiceGridControl_MenuClick2(object sender, EventArgs e)
        {
            ViewAllocation();
        }

        /// <summary>
        /// Re-raised with this control as sender so the host can handle it without knowing about
        /// the inner grid.
        /// </summary>
        private void AgencyInvoiceGridControl_ColumnChanged(object sender, EventArgs e)
        {
            if (ColumnChanged != null)
                ColumnChanged(this, e);
        }

        private void AgencyInvoiceGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (ColumnPositionChanged != null)
                ColumnPositionChanged(this, e);
        }

        private void AgencyInvoiceGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            if (ColumnWidthChanged != null)
                ColumnWidthChanged(this, e);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalisation.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout agencyInvoiceListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyInvoiceFinancialListControl));
            this.agencyInvoiceListGrid = new Janus.Windows.GridEX.GridEX();
            this.agencyInvoiceGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.viewTimesheetMenuItem = new System.Windows.Forms.MenuItem();
            this.div2MmenuItem = new System.Windows.Forms.MenuItem();
            this.viewAllocationMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.groupsMenuItem = new System.Windows.Forms.MenuItem();
            this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.AgencyInvoiceGridControl = new Cello.StandardControls.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.agencyInvoiceListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // agencyInvoiceListGrid
            // 
            this.agencyInvoiceListGrid.AllowDrop = true;
            this.agencyInvoiceListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.agencyInvoiceListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.agencyInvoiceListGrid.AlternatingColors = true;
            this.agencyInvoiceListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.agencyInvoiceListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.agencyInvoiceListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.agencyInvoiceListGrid.DataMember = "AgencyInvoiceList";
            agencyInvoiceListGrid_DesignTimeLayout.LayoutString = resources.GetString("agencyInvoiceListGrid_DesignTimeLayout.LayoutString");
            this.agencyInvoiceListGrid.DesignTimeLayout = agencyInvoiceListGrid_DesignTimeLayout;
            this.agencyInvoiceListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agencyInvoiceListGrid.EmptyRows = true;
            this.agencyInvoiceListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.agencyInvoiceListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.agencyInvoiceListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.agencyInvoiceListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.agencyInvoiceListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.agencyInvoiceListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.agencyInvoiceListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.agencyInvoiceListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.agencyInvoiceListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.agencyInvoiceListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.agencyInvoiceListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.agencyInvoiceListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.agencyInvoiceListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.agencyInvoiceListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.agencyInvoiceListGrid.Hierarchical = true;
            this.agencyInvoiceListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsOrContains;
            this.agencyInvoiceListGrid.Location = new System.Drawing.Point(0, 0);
            this.agencyInvoiceListGrid.Name = "agencyInvoiceListGrid";
            this.agencyInvoiceListGrid.Size = new System.Drawing.Size(706, 509);
            this.agencyInvoiceListGrid.TabIndex = 2;
            this.agencyInvoiceListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.List;
            this.agencyInvoiceListGrid.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.agencyInvoiceListGrid_ColumnVisibleChanged);
            this.agencyInvoiceListGrid.FieldChooserClosed += new System.EventHandler(this.agencyInvoiceListGrid_FieldChooserClosed);
            this.agencyInvoiceListGrid.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.agencyInvoiceListGrid_ColumnMoved);
            this.agencyInvoiceListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.agencyInvoiceListGrid_GroupsChanged);
            this.agencyInvoiceListGrid.SelectionChanged += new System.EventHandler(this.AgencyInvoiceListGrid_SelectionChanged);
            this.agencyInvoiceListGrid.DoubleClick += new System.EventHandler(this.agencyInvoiceListGrid_DoubleClick);
            // 
            // agencyInvoiceGridContextMenu
            // 
            this.agencyInvoiceGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.viewTimesheetMenuItem,
            this.div2MmenuItem,
            this.viewAllocationMenuItem,
            this.menuItem1,
            this.groupsMenuItem});
            // 
            // viewTimesheetMenuItem
            // 
            this.viewTimesheetMenuItem.Index = 0;
            this.viewTimesheetMenuItem.Text = "View Timesheet";
            this.viewTimesheetMenuItem.Click += new System.EventHandler(this.viewTimesheetMenuItem_Click);
            // 
            // div2MmenuItem
            // 
            this.div2MmenuItem.Index = 1;
            this.div2MmenuItem.Text = "-";
            // 
            // viewAllocationMenuItem
            // 
            this.viewAllocationMenuItem.Index = 2;
            this.viewAllocationMenuItem.Text = "View Allocation";
            this.viewAllocationMenuItem.Click += new System.EventHandler(this.viewAllocationMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Index = 4;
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
            // AgencyInvoiceGridControl
            // 
            this.AgencyInvoiceGridControl.DataMember = "";
            this.AgencyInvoiceGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgencyInvoiceGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.AgencyInvoiceGridControl.Location = new System.Drawing.Point(0, 0);
            this.AgencyInvoiceGridControl.MenuClick1ItemCaption = "View Timesheet";
            this.AgencyInvoiceGridControl.MenuClick2ItemCaption = "View Allocation";
            this.AgencyInvoiceGridControl.Name = "AgencyInvoiceGridControl";
            this.AgencyInvoiceGridControl.SelectedID = -1;
            this.AgencyInvoiceGridControl.ShowAddItemContext = false;
            this.AgencyInvoiceGridControl.ShowDeleteItemContext = false;
            this.AgencyInvoiceGridControl.ShowEditItemContext = false;
            this.AgencyInvoiceGridControl.ShowMenuClick1ItemContext = true;
            this.AgencyInvoiceGridControl.ShowMenuClick2ItemContext = true;
            this.AgencyInvoiceGridControl.ShowMenuClick4ItemContext = false;
            this.AgencyInvoiceGridControl.ShowMenuClick5ItemContext = false;
            this.AgencyInvoiceGridControl.Size = new System.Drawing.Size(706, 509);
            this.AgencyInvoiceGridControl.TabIndex = 230;
            this.AgencyInvoiceGridControl.RowDoubleClick += new System.EventHandler(this.AgencyInvoiceGridControl_RowDoubleClick);
            this.AgencyInvoiceGridControl.MenuClick1 += new System.EventHandler(this.AgencyInvoiceGridControl_MenuClick1);
            this.AgencyInvoiceGridControl.MenuClick2 += new System.EventHandler(this.AgencyInvoiceGridControl_MenuClick2);
            // 
            // AgencyInvoiceFinancialListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AgencyInvoiceGridControl);
            this.Controls.Add(this.agencyInvoiceListGrid);
            this.Name = "AgencyInvoiceFinancialListControl";
            this.Size = new System.Drawing.Size(706, 509);
            ((System.ComponentModel.ISupportInitialize)(this.agencyInvoiceListGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
