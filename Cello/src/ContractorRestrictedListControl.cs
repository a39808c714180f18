/*
 * Shows a restricted list of contractors in a user control that holds two grids: a Janus GridEX
 * and a StandardControls.GridControl, both bound to the same ContractorList data set. Initialize
 * creates that list, loads or builds the Janus grid layout, binds both grids and then sets up the
 * second grid's layout, so it must run before Refresh, Edit or Save, which use listOfContractors.
 * Layout changes in either grid call Save, which writes the Janus grid layout to the current user
 * and to the database. Clicks, mouse-ups and scrolls start a timer whose tick recolours rows from
 * their Notice column. Edit holds a contractor lock while a modal documents form is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;

namespace Cello
{
    /// <summary>
    /// Summary description for ContractorRestrictedListControl.
    /// </summary>
    public class ContractorRestrictedListControl : UserControl
    {
        // database table:
        public const string FILE_CONTRACTORLIST = "ContractorList";

        // text:
        private const string TEXT_HIDEGROUPBOX = "Hide the group box";
        private const string TEXT_SHOWGROUPBOX = "Show the group box";
        private const string TEXT_SHOWALL = "Show All Contracts";
        private const string TEXT_SHOWLIVE = "Show Live Contracts";

        // grid columns:
        private const string VISIBLE_COLUMNS = "forenames,surname,reference";
        /// <summary>
        /// Comma-separated column names passed, together with VISIBLE_COLUMNS, to
        /// Helper.BuildGridLayoutString when BuildLayoutFile generates a default Janus layout.
        /// </summary>
        private const string HIDDEN_COLUMNS = "StatusID,TitleID,GenderID,MaritalStatusID,IndustryID,NationalityID,PartnershipID,TaxAddressID,CompanyAddressID,IntroducerID,CISMessageStatusID,CISTaxStatusID,CISStatusTypeID,P46InfoID,QualificationID";

        /// <summary>
        /// Default columns for the second grid, used by NewGridBinding only when the user has no
        /// stored layout for either grid; the ReadOnlyCollection wrapper stops callers changing the
        /// shared static list.
        /// </summary>
        private static readonly IList<String> NEW_VISIBLE_COLUMNS = new ReadOnlyCollection<string>
            (new List<string> {
                "Forenames", "Surname", "Reference", "Rank", "Department"
            });
        public enum FilterTypes
        {
            BeginsWith,
            Contains,
            Equal,
            NotEqual,
            Range,
            Exclude
        }

        /// <summary>
        /// Created in Initialize and null until then; Dispose checks for null before disposing it.
        /// </summary>
        private ContractorList listOfContractors;
        // refresh:
        private int contractorIDOfSelectedGridRow = 0;

        // the positions this list is currently scrolled to:
        private int scrollPos = 0;

        // filter
        private int IDofFilterAgency = 0;

        /// <summary>
        /// Set in Initialize from Security.GetContractorFilterDefault and copied to
        /// listOfContractors.Status on every Refresh.
        /// </summary>
        private string FilterStatus = string.Empty;

        /// <summary>
        /// Replaced by the caller's list when the ref constructor is used, otherwise a fresh list
        /// owned by this control.
        /// </summary>
        public CISMessageList CISMessages = new CISMessageList();

        #region Constructor, destructor

        // Constructor.
        public ContractorRestrictedListControl(ref CISMessageList CISMessagesIn)
        {
            // Stores the caller's list object, so messages added through either reference are seen
            // by both; it is set before InitializeComponent runs.
            CISMessages = CISMessagesIn;
            InitializeComponent();
        }

        public ContractorRestrictedListControl()
        {
            InitializeComponent();
        }

        // Destructor.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // clear:
            if ((contractorListGrid != null) && (contractorListGrid.RootTable != null))
            {
                // Runs whether or not disposing is true and clears any row filter left on the
                // Janus root table before the grid goes away.
                contractorListGrid.RootTable.RemoveFilter();
                contractorListGrid.RootTable.FilterCondition = null;
            }

            // Disposed only when Initialize has created the list.
            if (listOfContractors != null)
            {
                listOfContractors.Dispose();
            }

            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        #endregion

        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Panel gridPanel;
        /// <summary>
        /// The Janus grid whose layout is loaded in Initialize, generated by BuildLayoutFile and
        /// persisted by Save.
        /// </summary>
        private Janus.Windows.GridEX.GridEX contractorListGrid;
        private System.Windows.Forms.Label header2Label;
        private Janus.Windows.GridEX.GridEXPrintDocument contractorListPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.Panel gridHolderPanel;
        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.ContextMenu contractorGridContextMenu;
        private System.Windows.Forms.MenuItem addMenuItem;
        private System.Windows.Forms.MenuItem editMenuItem;
        private System.Windows.Forms.MenuItem removeMenuItem;
        private System.Windows.Forms.MenuItem div1MenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem groupsMenuItem;
        private System.Windows.Forms.MenuItem collapseGroupsMenuItem;
        private System.Windows.Forms.MenuItem expandGroupsMenuItem;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private System.Windows.Forms.ImageList imageList;
        private Janus.Windows.UI.CommandBars.UICommand customize;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand output;
        private Janus.Windows.UI.CommandBars.UICommand add2;
        /// <summary>
        /// Designer interval of 1000 ms is replaced in Initialize by Setting.Global.WarningDelay;
        /// RefreshRowColours disables the timer, so each enable gives at most one recolour.
        /// </summary>
        private System.Windows.Forms.Timer colourRefreshTimer;
        private System.Windows.Forms.MenuItem div2MmenuItem;
        /// <summary>
        /// Added to listPanel before contractorListGrid, so it sits above it in z-order; both are
        /// docked to fill the same panel.
        /// </summary>
        private StandardControls.GridControl ContractorRestrictedGridControl;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

        /// <summary>
        /// Designer-built setup that creates the controls, reads the Janus grid's design-time
        /// layout and icons from resources, and wires every grid, menu and command event to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout contractorListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorRestrictedListControl));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.gridHolderPanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.contractorListGrid = new Janus.Windows.GridEX.GridEX();
            this.contractorGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.addMenuItem = new System.Windows.Forms.MenuItem();
            this.div1MenuItem = new System.Windows.Forms.MenuItem();
            this.editMenuItem = new System.Windows.Forms.MenuItem();
            this.div2MmenuItem = new System.Windows.Forms.MenuItem();
            this.removeMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.groupsMenuItem = new System.Windows.Forms.MenuItem();
            this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.contractorListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
            this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.add2 = new Janus.Windows.UI.CommandBars.UICommand("add");
            this.colourRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.ContractorRestrictedGridControl = new StandardControls.GridControl();
            this.headerPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.gridHolderPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractorListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(64, 161, 218);
            this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(711, 48);
            this.headerPanel.TabIndex = 0;
            // 
            // header2Label
            // 
            this.header2Label.AutoSize = true;
            this.header2Label.BackColor = System.Drawing.Color.Transparent;
            this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header2Label.ForeColor = System.Drawing.Color.White;
            this.header2Label.Location = new System.Drawing.Point(256, 31);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(189, 14);
            this.header2Label.TabIndex = 4;
            this.header2Label.Text = "Manage the list of Seafarers.";
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(3, 8);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(251, 35);
            this.headerLabel.TabIndex = 1;
            this.headerLabel.Text = "List of Seafarers";
            // 
            // gridPanel
            // 
            this.gridPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gridPanel.Controls.Add(this.gridHolderPanel);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Location = new System.Drawing.Point(0, 48);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Size = new System.Drawing.Size(711, 491);
            this.gridPanel.TabIndex = 2;
            // 
            // gridHolderPanel
            // 
            this.gridHolderPanel.Controls.Add(this.listPanel);
            this.gridHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHolderPanel.Location = new System.Drawing.Point(0, 0);
            this.gridHolderPanel.Name = "gridHolderPanel";
            this.gridHolderPanel.Size = new System.Drawing.Size(711, 491);
            this.gridHolderPanel.TabIndex = 2;
            // 
            // listPanel
            // 
            this.listPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listPanel.Controls.Add(this.ContractorRestrictedGridControl);
            this.listPanel.Controls.Add(this.contractorListGrid);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(711, 491);
            this.listPanel.TabIndex = 4;
            // 
            // contractorListGrid
            // 
            this.contractorListGrid.AllowDrop = true;
            this.contractorListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.contractorListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorListGrid.AlternatingColors = true;
            this.contractorListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
            this.contractorListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
            this.contractorListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.contractorListGrid.ContextMenu = this.contractorGridContextMenu;
            contractorListGrid_DesignTimeLayout.LayoutString = resources.GetString("contractorListGrid_DesignTimeLayout.LayoutString");
            this.contractorListGrid.DesignTimeLayout = contractorListGrid_DesignTimeLayout;
            this.contractorListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractorListGrid.EmptyRows = true;
            this.contractorListGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextRow;
            this.contractorListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.contractorListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.contractorListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.contractorListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorListGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.contractorListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.contractorListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.contractorListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.contractorListGrid.GroupByBoxVisible = false;
            this.contractorListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
            this.contractorListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.contractorListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.contractorListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
            this.contractorListGrid.Location = new System.Drawing.Point(0, 0);
            this.contractorListGrid.Name = "contractorListGrid";
            this.contractorListGrid.Size = new System.Drawing.Size(711, 491);
            this.contractorListGrid.TabIndex = 0;
            this.contractorListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(1015));
            this.contractorListGrid.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.contractorListGrid_ColumnVisibleChanged);
            this.contractorListGrid.FieldChooserClosed += new System.EventHandler(this.contractorListGrid_FieldChooserClosed);
            this.contractorListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorListGrid_RowDoubleClick);
            this.contractorListGrid.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.contractorListGrid_ColumnMoved);
            this.contractorListGrid.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(this.contractorListGrid_UpdatingCell);
            this.contractorListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.contractorListGrid_GroupsChanged);
            this.contractorListGrid.Scroll += new System.EventHandler(this.contractorListGrid_Scroll);
            this.contractorListGrid.Click += new System.EventHandler(this.contractorListGrid_Click);
            this.contractorListGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.contractorListGrid_Paint);
            this.contractorListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contractorListGrid_KeyUp);
            this.contractorListGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contractorListGrid_MouseClick);
            this.contractorListGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contractorListGrid_MouseUp);
            // 
            // contractorGridContextMenu
            // 
            this.contractorGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.addMenuItem,
                this.div1MenuItem,
                this.editMenuItem,
                this.div2MmenuItem,
                this.removeMenuItem,
                this.menuItem2,
                this.groupsMenuItem});
            // 
            // addMenuItem
            // 
            this.addMenuItem.Index = 0;
            this.addMenuItem.Text = "Add";
            this.addMenuItem.Click += new System.EventHandler(this.tasksAddLabel_Click);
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
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 5;
            this.menuItem2.Text = "-";
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Index = 6;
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
            // contractorListPrintDocument
            // 
            this.contractorListPrintDocument.DocumentName = "List of Seafarer";
            this.contractorListPrintDocument.FitColumns = Janus.Windows.GridEX.FitColumnsMode.SizingColumns;
            this.contractorListPrintDocument.GridEX = this.contractorListGrid;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.contractorListPrintDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                this.customize,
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
            // customize
            // 
            this.customize.ImageIndex = 3;
            this.customize.Key = "customize";
            this.customize.Name = "customize";
            this.customize.Text = " Customize ";
            this.customize.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.customize_Click);
            // 
            // output
            // 
            this.output.ImageIndex = 6;
            this.output.Key = "output";
            this.output.Name = "output";
            this.output.Text = "Output to Excel";
            this.output.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.output_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Report 16 n g.gif.BMP");
            this.imageList.Images.SetKeyName(1, "excel.gif");
            this.imageList.Images.SetKeyName(2, "add.gif");
            this.imageList.Images.SetKeyName(3, "remove.gif");
            this.imageList.Images.SetKeyName(4, "timesheet.gif");
            this.imageList.Images.SetKeyName(5, "customise.gif");
            this.imageList.Images.SetKeyName(6, "excel.gif");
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
            this.TopRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // add2
            // 
            this.add2.Key = "add";
            this.add2.Name = "add2";
            // 
            // colourRefreshTimer
            // 
            this.colourRefreshTimer.Interval = 1000;
            this.colourRefreshTimer.Tick += new System.EventHandler(this.colourRefreshTimer_Tick);
            // 
            // ContractorRestrictedGridControl
            // 
            this.ContractorRestrictedGridControl.DataMember = "";
            this.ContractorRestrictedGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractorRestrictedGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContractorRestrictedGridControl.Location = new System.Drawing.Point(0, 0);
            this.ContractorRestrictedGridControl.Name = "ContractorRestrictedGridControl";
            this.ContractorRestrictedGridControl.SelectedID = -1;
            this.ContractorRestrictedGridControl.ShowAddItemContext = false;
            this.ContractorRestrictedGridControl.ShowDeleteItemContext = false;
            this.ContractorRestrictedGridControl.ShowMenuClick1ItemContext = false;
            this.ContractorRestrictedGridControl.ShowMenuClick4ItemContext = false;
            this.ContractorRestrictedGridControl.ShowMenuClick5ItemContext = false;
            this.ContractorRestrictedGridControl.Size = new System.Drawing.Size(711, 491);
            this.ContractorRestrictedGridControl.TabIndex = 3;
            this.ContractorRestrictedGridControl.RowDoubleClick += new System.EventHandler(this.ContractorRestrictedGridControl_RowDoubleClick);
            this.ContractorRestrictedGridControl.EditClick += new System.EventHandler(this.ContractorRestrictedGridControl_EditClick);
            // 
            // ContractorRestrictedListControl
            // 
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContractorRestrictedListControl";
            this.Size = new System.Drawing.Size(711, 539);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.gridPanel.ResumeLayout(false);
            this.gridHolderPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contractorListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        #region Components events

        private void output_Click(object sender, CommandEventArgs e)
        {
            // The empty StringList is passed by reference as Helper.ExportListToExcel requires.
            var list = new StringList();

            Helper.ExportListToExcel(contractorListGrid, ref list);
        }

        private void contractorListGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return acts like a double-click; the handler ignores its arguments, so passing
                // null is fine.
                contractorListGrid_RowDoubleClick(this, null);
            }

            if (e.KeyCode == Keys.F5)
            {
                // Refresh is overridden below, so F5 reloads the data from the list rather than
                // only repainting.
                Refresh();

                // Reselects the contractor remembered by the last Edit and restores its scroll
                // position.
                HighlightSelectedRow();
            }
        }

        private void add_Click(object sender, CommandEventArgs e)
        {
        }

        private void remove1_Click(object sender, CommandEventArgs e)
        {
        }

        private void timesheet_Click(object sender, CommandEventArgs e)
        {
        }

        private void print_Click(object sender, CommandEventArgs e)
        {
            PrintList();
        }

        private void customize_Click(object sender, CommandEventArgs e)
        {
            ShowFieldChooser();
        }

        private void filterComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Reloads the list with the current filter fields.
            Refresh();
        }

        private void tasksPrintListLabel_Click(object sender, EventArgs e)
        {
            PrintList();
        }

        private void contractorListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Opens the current row's contractor; the event arguments are not used.
            Edit();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void tasksAddLabel_Click(object sender, EventArgs e)
        {
        }

        private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
        {
            // true collapses all groups, false expands them.
            ToggleGroupOutlining(true);
        }

        private void expandGroupsMenuItem_Click(object sender, EventArgs e)
        {
            ToggleGroupOutlining(false);
        }

        #endregion

        /// <summary>
        /// Builds the list, the grid layouts and the bindings in order; any exception propagates to
        /// the caller, but the finally block always clears the busy indicator.
        /// </summary>
        public void Initialize()
        {
            try
            {
                contractorListPrintDocument.DocumentName = "List of " + Setting.Global.ContractorNamePlural;

                UI.ShowBusy(true);

                // Stored as a string because ContractorList.Status takes the filter as text.
                FilterStatus = Security.GetContractorFilterDefault.ToString();

                listOfContractors = new ContractorList("Active", true);

                // build grid:

                try
                {
                    // Per-user stored Janus layout; an empty stream means nothing was saved, so a
                    // default layout is generated from the data set instead.
                    var memStream = Security.User.ContractorRestrictedListData;

                    if (memStream.Length == 0)
                    {
                        BuildLayoutFile();
                    }
                    else
                    {
                        contractorListGrid.LoadLayoutFile(memStream);
                    }
                }
                catch (Exception exc)
                {
                    // Any failure here is logged and the grid keeps its designer layout, so
                    // loading still continues to the binding.
                    Log.AddMessage("The grid settings could not be loaded for the following reason:\r\n" + exc.Message);
                }

                // bind:
                contractorListGrid.SetDataBinding(listOfContractors.DataSet, listOfContractors.QueryName);

                contractorListGrid.ColumnAutoResize = false;
                contractorListGrid.ColumnAutoResize = true;
                contractorListGrid.Refresh();

                

                // Clears a filter that may have been restored with the saved layout, so every row
                // in the list is shown.
                if (contractorListGrid.RootTable != null)
                {
                    contractorListGrid.RootTable.RemoveFilter();
                    contractorListGrid.RootTable.FilterCondition = null;
                }

                // Timer intervals are in milliseconds; the WinForms Timer throws if this setting
                // is below 1.
                colourRefreshTimer.Interval = Setting.Global.WarningDelay;

                // Adds an "All" agency row with ID 0, the same value IDofFilterAgency starts with.
                var newRow = listOfContractors.ListOfAgencies.GetDataTable().NewRow();
                newRow["ID"] = 0;
                newRow["Name"] = "All";
                listOfContractors.ListOfAgencies.AddNewRow(newRow);
                var codeList = new CodeList(Code.CodeTypes.Status);

                var codeNewRow = codeList.GetDataTable().NewRow();
                codeNewRow["ID"] = 0;
                codeNewRow["Description"] = "All";

                headerLabel.Text = "List of " + Setting.Global.ContractorNamePlural;
                header2Label.Text = "Manage the list of " + Setting.Global.ContractorNamePlural + ".";
                // Places the subtitle 5 pixels after the auto-sized title; with Left 3 and Width
                // 251 it lands at 259.
                header2Label.Left = headerLabel.Left + headerLabel.Width + 5;
                // Runs last because one of its branches copies columns from
                // contractorListGrid.RootTable, which exists only after the binding above.
                NewGridBinding();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Generates a Janus layout from the list's data set columns, showing VISIBLE_COLUMNS and
        /// hiding HIDDEN_COLUMNS, and applies it as the grid's design-time layout; also used to
        /// reset the format.
        /// </summary>
        public void BuildLayoutFile()
        {
            var layout = new GridEXLayout();
            if (contractorListGrid.CurrentLayout != layout)
            {
                // Clears existing bindings before rebinding to the list's data set and query.
                contractorListGrid.DataBindings.Clear();
                contractorListGrid.SetDataBinding(listOfContractors.DataSet, listOfContractors.QueryName);
            }

            layout.LayoutString = Helper.BuildGridLayoutString((DataSet)listOfContractors.DataSet, VISIBLE_COLUMNS, HIDDEN_COLUMNS, string.Empty);
            contractorListGrid.DesignTimeLayout = layout;
        }

        /// <summary>
        /// Overrides Control.Refresh, so every Refresh call on this control reloads the contractors
        /// with the current status and agency filters, recolours rows and focuses the Janus grid.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy(true);

                listOfContractors.Status = FilterStatus;
                listOfContractors.AgencyIdFilter = IDofFilterAgency;
                // Also publishes the agency filter through the static Helper.AgencyId.
                Helper.AgencyId = Convert.ToInt32(IDofFilterAgency);
                listOfContractors.Refresh();

                RefreshRowColours();
                contractorListGrid.Focus();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Gives each data row a new format style from its Notice value, compared
        /// case-insensitively with the Warning and Expired status names; e.g. "WARNING" gets the
        /// warning back colour, "expired" gets the expired colours in bold, and any other value,
        /// including a DBNull that becomes "", gets a plain style that clears earlier colouring.
        /// </summary>
        public void RefreshRowColours()
        {
            foreach (GridEXRow row in contractorListGrid.GetDataRows())
            {
                var style = new GridEXFormatStyle();
                // Throws if the bound row has no Notice column.
                string noticeColumnValue = ((DataRowView)row.DataRow).Row["Notice"].ToString().ToLower();
                if (noticeColumnValue == Qualification.StatusTypes.Warning.ToString().ToLower())
                {
                    style.BackColor = Constants.WarningColour;
                }
                else if (noticeColumnValue == Qualification.StatusTypes.Expired.ToString().ToLower())
                {
                    style.BackColor = Constants.ExpiredColour;
                    style.FontBold = TriState.True;
                    style.ForeColor = Constants.ExpiredTextColour;
                }

                row.RowStyle = style;
            }

            // Stops the timer so the recolour started by a tick runs only once.
            colourRefreshTimer.Enabled = false;
        }

        /// <summary>
        /// Schedules a recolour after the timer interval; setting Enabled to true while it is
        /// already true does not restart the countdown, so the first event in a burst sets the
        /// timing.
        /// </summary>
        public void RefreshRowColoursAfterWait()
        {
            colourRefreshTimer.Enabled = true;
        }

        private void RefreshTimesheetStatus()
        {
        }

        /// <summary>
        /// Persists the Janus grid layout for the current user and returns false only when the user
        /// lacks view permission; a database failure is logged and still returns true. It is called
        /// after every column, group or chooser change in either grid.
        /// </summary>
        public bool Save()
        {
            try
            {
                if (!Security.CanViewContractors)
                {
                    return false;
                }

                UI.ShowBusy(true);

                // configures the memory stream with the layout from the grid:
                var memStream = new MemoryStream();
                // The layout is written into a new stream, which then replaces the user's
                // ContractorListData.
                contractorListGrid.SaveLayoutFile(memStream);

                // assigns it to the currently logged in user object:
                Security.User.ContractorListData = memStream;

                // saves it in the database:
                try
                {
                    using (var dbObject = new DataObject())
                    {
                        dbObject.AddParameter("@ID", Security.User.ID);
                        dbObject.AddParameter("@ContractorList", Security.User.ToArrayIfNotNull(memStream), ParameterDirection.Input, DbType.Binary);

                        // Stored procedure that takes the user ID and the layout bytes as a binary
                        // input.
                        dbObject.Execute("User_UpdateContractorGrid");
                    }
                }
                catch (Exception exc)
                {
                    Log.AddException(exc);
                }


                return true;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Opens the documents form for the contractor in the Janus grid's current row; an empty
        /// list or an ID of -1 returns without doing anything.
        /// </summary>
        private void Edit()
        {
            if (listOfContractors.Count < 1)
            {
                return;
            }

            // The ID is always read from contractorListGrid, including when the call comes from
            // the second grid's events.
            Int32 id = UI.GetIDColumnForBoundList(contractorListGrid);
            if (id == -1)
            {
                return;
            }

            // select an item in the grid afterwards:
            contractorIDOfSelectedGridRow = id;

            // list position:
            scrollPos = contractorListGrid.FirstRow;


            Lock.DoesLockExistForItemWithMessage(Lock.LockTypes.Contractor, id);

            Lock lockObject = null;
            try
            {
                // obtain a lock:
                lockObject = new Lock(Lock.LockTypes.Contractor, Security.User.GetFieldAsInt("ID"), id, DateTime.Now);
                
                // ShowDialog blocks until the form closes, so the lock spans the whole editing
                // session.
                using (var form = new ContractorDocumentsForm(id)) { form.ShowDialog(); }

                return;
            }
            catch (Exception exc)
            {
                // Errors while locking or editing are logged and swallowed; the caller sees a
                // normal return.
                Log.AddException(exc);
                return;
            }
            finally
            {
                // remove the lock:
                if (lockObject != null)
                {
                    lockObject.Remove();
                    lockObject.Dispose();
                }
            }
        }

        private void HighlightSelectedRow()
        {
            // Returns -1 when the remembered ID is not in the reloaded list; the scroll position
            // is restored either way, but focus only moves when the row is found.
            int index = UI.SelectGridRowIndexByID(contractorListGrid, contractorIDOfSelectedGridRow);

            UI.ScrollToPosition(contractorListGrid, scrollPos);

            if (index != -1)
            {
                contractorListGrid.Focus();
            }
        }

        private void ToggleGroupOutlining(bool collapseGroups)
        {
            if (collapseGroups)
            {
                contractorListGrid.CollapseGroups();
            }
            else
            {
                contractorListGrid.ExpandGroups();
            }
        }

        private void PrintList()
        {
            // Checks permission before the preview dialog is shown.
            if (!Security.CanViewContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // show print preview window:
            this.printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
            // Opens centred on the parent at 550 by 450 pixels, over the print document bound to
            // the Janus grid.
            this.printPreviewDialog.Size = new Size(550, 450);
            this.printPreviewDialog.ShowDialog();
        }

        private void ShowFieldChooser()
        {
            // Owned by the parent form; closing the chooser raises FieldChooserClosed, which saves
            // the layout.
            contractorListGrid.ShowFieldChooser(this.ParentForm);
        }

        private void agencyFilterComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Refresh();
        }

        private void contractorListGrid_Click(object sender, EventArgs e)
        {
            // Delays the recolour until the timer ticks instead of recolouring on every click.
            RefreshRowColoursAfterWait();
            RefreshTimesheetStatus();
        }

        private void contractorListGrid_MouseUp(object sender, MouseEventArgs e)
        {
            RefreshRowColoursAfterWait();
        }

        private void contractorListGrid_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
        {
        }

        private void contractorListGrid_MouseClick(object sender, MouseEventArgs e)
        {
            RefreshRowColoursAfterWait();
        }

        private void contractorListGrid_Paint(object sender, PaintEventArgs e)
        {

        }

        private void contractorListGrid_Scroll(object sender, EventArgs e)
        {
            RefreshRowColoursAfterWait();
        }

        private void colourRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            // When the delay is disabled nothing is recoloured here and, since RefreshRowColours
            // is not called, the timer stays enabled.
            if (!Setting.Global.DisableWarningDelay)
            {
                RefreshRowColours();
            }
        }

        private void tasksRefreshButton_Click(object sender, System.EventArgs e)
        {
            Refresh();
        }

        private void tasksToggleGroupBoxButton_Click(object sender, System.EventArgs e)
        {
        }

        private void tasksChooseFieldsLinkButton_Click(object sender, EventArgs e)
        {
            ShowFieldChooser();
        }

        private void resetFormatLinkButton_Click(object sender, EventArgs e)
        {
            BuildLayoutFile();
        }

        private void contractorListGrid_FieldChooserClosed(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Makes the Janus root table columns match the first table of the data set: missing
        /// columns are added as read-only text, and columns not in the data set are removed. For
        /// data set columns A, B and grid columns B, C, it adds A and removes C, then reloads and
        /// saves.
        /// </summary>
        private void updateGridButton_Click(object sender, EventArgs e)
        {
            var listOfColumnsToRemove = new List<string>();
            var validListOfColumns = new List<string>();
            var listOfContractorDataColumns = (DataSet)listOfContractors.DataSet;

            for (var i = 0; i < listOfContractorDataColumns.Tables[0].Columns.Count; i++)
            {
                var newColumnName = listOfContractorDataColumns.Tables[0].Columns[i].ColumnName;
                if (!contractorListGrid.RootTable.Columns.Contains(newColumnName))
                {
                    contractorListGrid.RootTable.Columns.Add(newColumnName, ColumnType.Text, EditType.NoEdit);
                }

                validListOfColumns.Add(newColumnName);
            }

            for (var i = 0; i < contractorListGrid.RootTable.Columns.Count; i++)
            {
                if (!validListOfColumns.Contains(contractorListGrid.RootTable.Columns[i].Key))
                {
                    listOfColumnsToRemove.Add(contractorListGrid.RootTable.Columns[i].Key);
                }
            }

            // Removal happens after the scan so the index loop above does not skip columns as the
            // collection shrinks.
            foreach (var columnName in listOfColumnsToRemove)
            {
                contractorListGrid.RootTable.Columns.Remove(columnName);
            }

            Refresh();
            Save();
        }

        private void contractorListGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            // Group, move and visibility changes each persist the layout straight away.
            Save();
        }

        private void contractorListGrid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            Save();
        }

        private void contractorListGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Binds the second grid to the same data set and query as the Janus grid and picks its
        /// layout: the user's saved stream for this grid first, then the columns of the Janus grid
        /// when a Janus layout was saved, otherwise NEW_VISIBLE_COLUMNS.
        /// </summary>
        private void NewGridBinding()
        {
            ContractorRestrictedGridControl.DataSource = listOfContractors.DataSet;
            ContractorRestrictedGridControl.DataMember = listOfContractors.QueryName;

            if (Security.User.NewContractorListData.Length > 0)
            {
                // Rewinds the stored stream to its start so the whole layout is read.
                Security.User.NewContractorListData.Flush();
                Security.User.NewContractorListData.Seek(0, SeekOrigin.Begin);
                ContractorRestrictedGridControl.RestoreLayoutFromMemoryStream(Security.User.NewContractorListData);
            }
            else if (Security.User.ContractorListData.Length > 0)
            {
                ContractorRestrictedGridControl.BuildLayoutFromJanusGrid(contractorListGrid.RootTable.Columns);
            }
            else
            {
                ContractorRestrictedGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // Runs after the layout is built so it covers the columns that layout created.
            DisableColumnFilters();
            // Handlers are attached on each call, so a second call would make every column change
            // save twice.
            ContractorRestrictedGridControl.ColumnChanged += new EventHandler(ContractorRestrictedGridControl_ColumnChanged);
            ContractorRestrictedGridControl.ColumnPositionChanged += new EventHandler(ContractorRestrictedGridControl_ColumnPositionChanged);
            ContractorRestrictedGridControl.ColumnWidthChanged += new EventHandler(ContractorRestrictedGridControl_ColumnWidthChanged);
            // Colours rows by the same Notice column that RefreshRowColours reads for the Janus
            // grid.
            ContractorRestrictedGridControl.ColourOverrideField = "Notice";
        }

       /// <summary>
       /// Toggles the column customisation window: opens it when none exists, otherwise destroys
       /// it.
       /// </summary>
       public void ShowGridCustomiser()
        {
            if (ContractorRestrictedGridControl.GridMainView.CustomizationForm == null)
            {
                ContractorRestrictedGridControl.GridMainView.ShowCustomization();
            }
            else
            {
                ContractorRestrictedGridControl.GridMainView.DestroyCustomization();
            }
        }

       public void CloseCustomiser()
       {
           // Close the Customization Window.
           ContractorRestrictedGridControl.GridMainView.DestroyCustomization();
       }

       /// <summary>
       /// Turns off filtering on each column of the main view, which is treated as a DevExpress
       /// grid view with GridColumn entries.
       /// </summary>
       private void DisableColumnFilters()
       {
           IList columns = ContractorRestrictedGridControl.GridMainView.Columns;
           for (int i = 0; i < columns.Count; ++i)
           {
               ((DevExpress.XtraGrid.Columns.GridColumn)columns[i]).OptionsFilter.AllowFilter = false;
           }
       }

        private void ContractorRestrictedGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            // Calls Edit, which reads the ID from contractorListGrid, not from this control's
            // selection.
            Edit();
        }

        private void ContractorRestrictedGridControl_EditClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void ContractorRestrictedGridControl_ColumnChanged(object sender, EventArgs e)
        {
            // Column changes, moves and resizes in the second grid each trigger Save.
            Save();
        }

        private void ContractorRestrictedGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            Save();
        }

        private void ContractorRestrictedGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            Save();
        }

        #endregion
    }
}
