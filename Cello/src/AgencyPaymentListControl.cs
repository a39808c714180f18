using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Janus.Windows.GridEX;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Cello
{
	/// <summary>
	/// Summary description for AgencyPaymentListControl.
	/// </summary>
	public class AgencyPaymentListControl : System.Windows.Forms.UserControl
	{
		public enum FilterTypes
		{
			BeginsWith,
			Contains,
			Equal,
			NotEqual,
			Range,
			Exclude,
		};

		private const		string		FILE_AGENCYPAYMENTLIST			= "AgencyPaymentList";
		private const		string		TEXT_HIDEGROUPBOX				= "Hide the group box";
		private const		string		TEXT_SHOWGROUPBOX				= "Show the group box";
		private		const	string		ERROR_NOITEMSSELECTED			= "No items have been selected. Use the checkbox on the list to selected one or items.";
		private			const	string		VISIBLE_COLUMNS					= "ReceivedDate,Agency,Reference,Amount,Allocated,Remaining,Symbol";
		private			const	string		GROUP_COLUMNS					= "Agency";

		/// <summary>
		/// This is the default column list for the DevExpress grid, and it holds the same columns
		/// as VISIBLE_COLUMNS.
		/// </summary>
		private			static readonly IList<string>		NEW_VISIBLE_COLUMNS				= new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string>() { "ReceivedDate", "Agency", "Reference", "Amount", "Allocated", "Remaining", "Symbol" });

		private				AgencyPaymentList			listOfAgencyPayments			= null;

		private				string		_SelectedFilter					= "All";
		private				int			IDOfSelectedRow;
		private				int         scrollPos					= 0;
		private				bool		isInitialized				= false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.ContextMenu agencyPaymentGridContextMenu;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem div2MmenuItem;
		private System.Windows.Forms.MenuItem removeMenuItem;
		private Janus.Windows.GridEX.GridEXPrintDocument agenxyPaymentListPrintDocument;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.Panel listPanel;
		private Janus.Windows.GridEX.GridEX agencyPaymentListGrid;
		private System.Windows.Forms.MenuItem menuItem1;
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
		private Janus.Windows.UI.CommandBars.UICommand allocate2;
		private Janus.Windows.UI.CommandBars.UICommand output;
		private Cello.StandardControls.GridControl AgencyPaymentGridControl;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

		[Browsable(true)]
		[Description("FilterChanged")]
		[Category("Region")]
		public event System.EventHandler FilterChanged;

		/// <summary>
		/// Gets or sets the selected filter.
		/// </summary>
		/// <value>The selected filter.</value>
		public string SelectedFilter
		{
			get { return this._SelectedFilter; }
			// FilterChanged is raised on every assignment, even when the value has not changed.
			set
			{
				System.EventArgs e = new EventArgs();
				this._SelectedFilter = value;
				if( FilterChanged != null )
					FilterChanged(this, e);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is initialized.
		/// </summary>
		/// <value><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</value>
		public bool IsInitialized
		{
			get { return isInitialized; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AgencyPaymentListControl"/> class.
		/// </summary>
		public AgencyPaymentListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Bindings are cleared and the payment list is disposed even when disposing is false,
			// which includes the finalizer path.
			if( disposing && components != null )
				components.Dispose();

			UI.ClearDataBindings(this);

			if( this.listOfAgencyPayments != null )
				this.listOfAgencyPayments.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout agencyPaymentListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyPaymentListControl));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.agencyPaymentGridContextMenu = new System.Windows.Forms.ContextMenu();
			this.editMenuItem = new System.Windows.Forms.MenuItem();
			this.div2MmenuItem = new System.Windows.Forms.MenuItem();
			this.removeMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.groupsMenuItem = new System.Windows.Forms.MenuItem();
			this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
			this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
			this.agenxyPaymentListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
			this.agencyPaymentListGrid = new Janus.Windows.GridEX.GridEX();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.listPanel = new System.Windows.Forms.Panel();
			this.AgencyPaymentGridControl = new Cello.StandardControls.GridControl();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.add = new Janus.Windows.UI.CommandBars.UICommand("add");
			this.remove2 = new Janus.Windows.UI.CommandBars.UICommand("remove");
			this.print = new Janus.Windows.UI.CommandBars.UICommand("print");
			this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
			this.allocate2 = new Janus.Windows.UI.CommandBars.UICommand("allocate");
			this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.agencyPaymentListGrid)).BeginInit();
			this.listPanel.SuspendLayout();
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
			this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(703, 48);
			this.headerPanel.TabIndex = 4;
			// 
			// header2Label
			// 
			this.header2Label.AutoSize = true;
			this.header2Label.BackColor = System.Drawing.Color.Transparent;
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header2Label.ForeColor = System.Drawing.Color.White;
			this.header2Label.Location = new System.Drawing.Point(261, 31);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(183, 14);
			this.header2Label.TabIndex = 4;
			this.header2Label.Text = "Manage and edit payments.";
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.White;
			this.headerLabel.Location = new System.Drawing.Point(3, 8);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(253, 35);
			this.headerLabel.TabIndex = 6;
			this.headerLabel.Text = "List of Payments";
			// 
			// agencyPaymentGridContextMenu
			// 
			this.agencyPaymentGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.editMenuItem,
				this.div2MmenuItem,
				this.removeMenuItem,
				this.menuItem1,
				this.groupsMenuItem});
			// 
			// editMenuItem
			// 
			this.editMenuItem.Index = 0;
			this.editMenuItem.Text = "Edit";
			this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
			// 
			// div2MmenuItem
			// 
			this.div2MmenuItem.Index = 1;
			this.div2MmenuItem.Text = "-";
			// 
			// removeMenuItem
			// 
			this.removeMenuItem.Index = 2;
			this.removeMenuItem.Text = "Remove";
			this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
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
			// agenxyPaymentListPrintDocument
			// 
			this.agenxyPaymentListPrintDocument.DocumentName = "List of Timesheets";
			this.agenxyPaymentListPrintDocument.FitColumns = Janus.Windows.GridEX.FitColumnsMode.SizingColumns;
			this.agenxyPaymentListPrintDocument.GridEX = this.agencyPaymentListGrid;
			// 
			// agencyPaymentListGrid
			// 
			this.agencyPaymentListGrid.AllowDrop = true;
			this.agencyPaymentListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.agencyPaymentListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.agencyPaymentListGrid.AlternatingColors = true;
			this.agencyPaymentListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
			this.agencyPaymentListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
			this.agencyPaymentListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			agencyPaymentListGrid_DesignTimeLayout.LayoutString = resources.GetString("agencyPaymentListGrid_DesignTimeLayout.LayoutString");
			this.agencyPaymentListGrid.DesignTimeLayout = agencyPaymentListGrid_DesignTimeLayout;
			this.agencyPaymentListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.agencyPaymentListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.agencyPaymentListGrid.EmptyRows = true;
			this.agencyPaymentListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.agencyPaymentListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.agencyPaymentListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.agencyPaymentListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.agencyPaymentListGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
			this.agencyPaymentListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
			this.agencyPaymentListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
			this.agencyPaymentListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.agencyPaymentListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.agencyPaymentListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.agencyPaymentListGrid.GroupByBoxVisible = false;
			this.agencyPaymentListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
			this.agencyPaymentListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
			this.agencyPaymentListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.agencyPaymentListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.agencyPaymentListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.agencyPaymentListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
			this.agencyPaymentListGrid.Location = new System.Drawing.Point(0, 0);
			this.agencyPaymentListGrid.Name = "agencyPaymentListGrid";
			this.agencyPaymentListGrid.Size = new System.Drawing.Size(703, 536);
			this.agencyPaymentListGrid.TabIndex = 3;
			this.agencyPaymentListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.ScrollBars
				| Janus.Windows.GridEX.ThemedArea.EditControls
				| Janus.Windows.GridEX.ThemedArea.Headers
				| Janus.Windows.GridEX.ThemedArea.ControlBorder
				| Janus.Windows.GridEX.ThemedArea.Cards
				| Janus.Windows.GridEX.ThemedArea.Gridlines
				| Janus.Windows.GridEX.ThemedArea.CheckBoxes
				| Janus.Windows.GridEX.ThemedArea.TreeGliphs
				| Janus.Windows.GridEX.ThemedArea.Buttons;
			this.agencyPaymentListGrid.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.agencyPaymentListGrid_ColumnVisibleChanged);
			this.agencyPaymentListGrid.FieldChooserClosed += new System.EventHandler(this.agencyPaymentListGrid_FieldChooserClosed);
			this.agencyPaymentListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.agencyPaymentListGrid_RowDoubleClick);
			this.agencyPaymentListGrid.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.agencyPaymentListGrid_ColumnMoved);
			this.agencyPaymentListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.agencyPaymentListGrid_GroupsChanged);
			this.agencyPaymentListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.agencyPaymentListGrid_KeyUp);
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Document = this.agenxyPaymentListPrintDocument;
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.UseAntiAlias = true;
			this.printPreviewDialog.Visible = false;
			// 
			// listPanel
			// 
			this.listPanel.Controls.Add(this.AgencyPaymentGridControl);
			this.listPanel.Controls.Add(this.agencyPaymentListGrid);
			this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listPanel.Location = new System.Drawing.Point(0, 48);
			this.listPanel.Name = "listPanel";
			this.listPanel.Size = new System.Drawing.Size(703, 536);
			this.listPanel.TabIndex = 12;
			// 
			// AgencyPaymentGridControl
			// 
			this.AgencyPaymentGridControl.DataMember = "";
			this.AgencyPaymentGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AgencyPaymentGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AgencyPaymentGridControl.Location = new System.Drawing.Point(0, 0);
			this.AgencyPaymentGridControl.Name = "AgencyPaymentGridControl";
			this.AgencyPaymentGridControl.SelectedID = -1;
			this.AgencyPaymentGridControl.ShowAddItemContext = false;
			this.AgencyPaymentGridControl.ShowMenuClick1ItemContext = false;
			this.AgencyPaymentGridControl.ShowMenuClick4ItemContext = false;
			this.AgencyPaymentGridControl.ShowMenuClick5ItemContext = false;
			this.AgencyPaymentGridControl.Size = new System.Drawing.Size(703, 536);
			this.AgencyPaymentGridControl.TabIndex = 4;
			this.AgencyPaymentGridControl.RowDoubleClick += new System.EventHandler(this.AgencyPaymentGridControl_RowDoubleClick);
			this.AgencyPaymentGridControl.EditClick += new System.EventHandler(this.AgencyPaymentGridControl_EditClick);
			this.AgencyPaymentGridControl.DeleteClick += new System.EventHandler(this.AgencyPaymentGridControl_DeleteClick);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Printer 16 n g.gif");
			this.imageList.Images.SetKeyName(1, "excel.gif");
			this.imageList.Images.SetKeyName(2, "add.gif");
			this.imageList.Images.SetKeyName(3, "remove.gif");
			this.imageList.Images.SetKeyName(4, "allocate.gif");
			this.imageList.Images.SetKeyName(5, "customise.gif");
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
				this.allocate2,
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
			this.remove2.ImageIndex = 8;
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
			this.customize.ImageIndex = 10;
			this.customize.Key = "customize";
			this.customize.Name = "customize";
			this.customize.Text = " Customize ";
			this.customize.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.customize_Click);
			// 
			// allocate2
			// 
			this.allocate2.ImageIndex = 9;
			this.allocate2.Key = "allocate";
			this.allocate2.Name = "allocate2";
			this.allocate2.Text = " Allocate ";
			// 
			// output
			// 
			this.output.ImageIndex = 6;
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
			this.TopRebar1.Size = new System.Drawing.Size(703, 0);
			// 
			// AgencyPaymentListControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.listPanel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.TopRebar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "AgencyPaymentListControl";
			this.Size = new System.Drawing.Size(703, 584);
			this.VisibleChanged += new System.EventHandler(this.AgencyPaymentListControl_VisibleChanged);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.agencyPaymentListGrid)).EndInit();
			this.listPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Handles the RowDoubleClick event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.GridEX.RowActionEventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Refresh runs after Edit even when Edit returned early, so a double-click always
			// reloads the list.
			Edit();
            Refresh();
        }

		/// <summary>
		/// Handles the KeyUp event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F5 reloads the list and then selects the last edited row again, if it is still in
			// the list.
			if( e.KeyCode == Keys.F5 )
			{
				// refresh
				Refresh();

				// highlight selected row
				HighlightSelectedRow();
			}
		}

		/// <summary>
		/// Handles the Click event of the add control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void add_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			New();
		}

		/// <summary>
		/// Handles the Click event of the remove1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void remove1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Handles the Click event of the allocate1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void allocate1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Allocate();
		}

		/// <summary>
		/// Handles the Click event of the print control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			PrintList();
		}

		/// <summary>
		/// Handles the Click event of the customize control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void customize_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			ShowFieldChooser();
		}

		/// <summary>
		/// Handles the Click event of the output control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs"/> instance containing the event data.</param>
		private void output_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// write the grid data to excel
			StringList errors = new StringList();
			// The list of errors from the export is collected but not shown to the user.
			Helper.ExportListToExcel(agencyPaymentListGrid, ref errors);
		}

		/// <summary>
		/// Handles the SelectionChangeCommitted event of the filterComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void filterComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// Handles the LinkClicked event of the tasksPrintListLabel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void tasksPrintListLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PrintList();
		}

		/// <summary>
		/// Handles the Click event of the editMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void editMenuItem_Click(object sender, System.EventArgs e)
		{
			Edit();
            Refresh();
        }

		/// <summary>
		/// Handles the Click event of the removeMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void removeMenuItem_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Handles the Click event of the collapseGroupsMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void collapseGroupsMenuItem_Click(object sender, System.EventArgs e)
		{
			ToggleGroupOutlining(true);
		}

		/// <summary>
		/// Handles the Click event of the expandGroupsMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void expandGroupsMenuItem_Click(object sender, System.EventArgs e)
		{
			ToggleGroupOutlining(false);
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public void Initialize()
		{
			// Setting SelectedFilter raises FilterChanged before the list exists. The list is
			// created with the same default filter, so the two start out in agreement.
			this.SelectedFilter = Security.GetAgencyPaymentFilterDefault.ToString();

			this.listOfAgencyPayments = new AgencyPaymentList(Security.GetAgencyPaymentFilterDefault);

			// load the layout files
			MemoryStream ms = Security.User.AgencyPaymentListData;
			// An empty stored layout means this user has never saved one, so a default layout is
			// built from the column constants instead.
			if( ms.Length == 0 )
				BuildLayoutFile();
			else
				agencyPaymentListGrid.LoadLayoutFile(ms);

			// format some columns
			agencyPaymentListGrid.RootTable.Columns["Amount"].FormatString = Helper.GetDecimalFormatString();
			agencyPaymentListGrid.RootTable.Columns["Allocated"].FormatString = Helper.GetDecimalFormatString();

			// bind
			agencyPaymentListGrid.SetDataBinding(this.listOfAgencyPayments.DataSet,"");

			this.agencyPaymentListGrid.ContextMenu = this.agencyPaymentGridContextMenu;

            // AutoSize the columns
            this.agencyPaymentListGrid.ColumnAutoResize = false;
            this.agencyPaymentListGrid.ColumnAutoResize = true;
            this.agencyPaymentListGrid.Refresh();

            // ensure that no filter is applied to the results
            this.agencyPaymentListGrid.RootTable.RemoveFilter();
            this.agencyPaymentListGrid.RootTable.FilterCondition = null;

            // The DevExpress grid is bound last, because one of its layout options is built from
            // the Janus grid's columns as loaded above.
            NewGridBinding();

            // The control counts as initialized even when the user cannot view payments; in that
            // case both grids are simply hidden.
            isInitialized = true;

            if (!Security.CanViewAgencyPayments)
            {
                this.agencyPaymentListGrid.Visible = false;
                this.AgencyPaymentGridControl.Visible = false;
            }
        }

		/// <summary>
		/// Builds the layout file.
		/// </summary>
		public void BuildLayoutFile()
		{
			GridEXLayout layout = new GridEXLayout();

			// The grid is rebound before the layout is built. The new layout object is compared
			// with the grid's current layout by reference.
			if( this.agencyPaymentListGrid.CurrentLayout != layout )
			{
				// bind
				agencyPaymentListGrid.DataBindings.Clear();
				agencyPaymentListGrid.SetDataBinding(this.listOfAgencyPayments.DataSet,this.listOfAgencyPayments.QueryName);
			}

			// build the designer layout string
			layout.LayoutString = Helper.BuildGridLayoutString( (DataView)this.listOfAgencyPayments.DataSet, VISIBLE_COLUMNS, string.Empty, GROUP_COLUMNS );

			this.agencyPaymentListGrid.DesignTimeLayout = layout;
		}

		/// <summary>
		/// Refreshes this instance.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				// show the hourglass
				UI.ShowBusy(true);

				// Refresh is skipped for an empty filter or before Initialize has created the
				// list. This matters because VisibleChanged can call Refresh before Initialize has
				// run.
				if( SelectedFilter.Length > 0 && this.listOfAgencyPayments != null )
				{
					this.listOfAgencyPayments.StatusFilter = AgencyPayment.GetStatusTypeFromString(SelectedFilter);

					// refresh the lists
					this.listOfAgencyPayments.Refresh();
				}

                // The grid is scrolled back to the row that was first visible when an edit
                // started, so the view does not jump after the reload.
                UI.ScrollToPosition(agencyPaymentListGrid, scrollPos);
            }
			finally
			{
				// hide the hourglass
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Highlights the selected row.
		/// </summary>
		private void HighlightSelectedRow()
		{
			// Focus moves to the grid only when the row was found; -1 means the ID is not in the
			// reloaded list.
			if( UI.SelectGridRowIndexByID(agencyPaymentListGrid, IDOfSelectedRow) != -1 )
				// set the focus to the grid
				agencyPaymentListGrid.Focus();

			UI.ScrollToPosition(agencyPaymentListGrid, scrollPos);
		}

		/// <summary>
		/// Toggles the group outlining.
		/// </summary>
		/// <param name="collapseGroups">if set to <c>true</c> [collapse groups].</param>
		private void ToggleGroupOutlining(bool collapseGroups)
		{
			if( collapseGroups )
				agencyPaymentListGrid.CollapseGroups();
			else
				agencyPaymentListGrid.ExpandGroups();
		}

		/// <summary>
		/// Shows the field chooser.
		/// </summary>
		private void ShowFieldChooser()
		{
			this.agencyPaymentListGrid.ShowFieldChooser(this.ParentForm);
		}

		/// <summary>
		/// Prints the list.
		/// </summary>
		private void PrintList()
		{
			// is this user allowed to print
			if( !Security.CanRemoveAgencyPayments )
			{
				// Printing is only allowed for users with the right to remove agency payments.
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			// display print preview
			this.printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
			this.printPreviewDialog.Size = new Size(550, 450);
			this.printPreviewDialog.ShowDialog( );
		}

		/// <summary>
		/// News this instance.
		/// </summary>
		public void New()
		{
			// is this user allowed to add payments
			if( !Security.CanEditAgencyPayments )
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			// Adding a payment needs exchange rates, so the form is not opened until they have
			// been set up.
			if( !Currency.ExchangeRatesSetup )
			{
				UI.ShowErrorDialog("Please setup the exchange rates before adding this payment");
				return;
			}

			// display form
			using(AgencyPaymentDetailForm agencyPaymentForm = new AgencyPaymentDetailForm(-1))
			{
				// check for ok
				if( agencyPaymentForm.ShowDialog() == DialogResult.OK )
					// refresh
					Refresh();
			}
		}

		/// <summary>
		/// Edits this instance.
		/// </summary>
		public void Edit()
		{
			// is this user allowed to view payments
			if( !Security.CanViewAgencyPayments )
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			// An empty list has no current row, so editing is skipped instead of reading an ID
			// from an empty grid.
			if( this.listOfAgencyPayments.Count < 1 )
				return;

			// get the payment id
			int agencyPaymentID = UI.GetIDColumnForBoundList(this.agencyPaymentListGrid);
			// The ID and scroll position are kept so that the same row can be selected and
			// scrolled to again after the list reloads.
			this.IDOfSelectedRow = agencyPaymentID;
			scrollPos = this.agencyPaymentListGrid.FirstRow;

			// check if this item exists already in the lock table
			if( Lock.DoesLockExistForItem(Lock.LockTypes.AgencyPayment, agencyPaymentID) )
			{
				UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
				return;
			}

			// The lock is held only while the detail form is open. The finally block removes it
			// even if the form throws, so a failed edit does not leave the payment locked.
			Lock itemLock = null;
			try
			{
				// create a lock so that it cannot be edited while it is being edited
				itemLock = new Lock(Lock.LockTypes.AgencyPayment, Security.User.GetFieldAsInt("ID"), agencyPaymentID, DateTime.Now);

				// display form
				using(AgencyPaymentDetailForm agencyPaymentForm = new AgencyPaymentDetailForm(agencyPaymentID))
				{
					// check for ok
					if( agencyPaymentForm.ShowDialog() == DialogResult.OK )
						// refresh
						Refresh();

					// highlight selected row
					HighlightSelectedRow();
				}
			}
			finally
			{
				// unlock the item
				if( itemLock != null )
				{
					itemLock.Remove();
					itemLock.Dispose();
				}
			}
		}

		/// <summary>
		/// Allocates this instance.
		/// </summary>
		public void Allocate()
		{
			// display form
			using(AgencyPaymentAllocationForm agencyPaymentAllocateForm = new AgencyPaymentAllocationForm())
			{
				// check for ok
				if( agencyPaymentAllocateForm.ShowDialog() == DialogResult.OK )
					// refresh
					Refresh();
			}
		}

		/// <summary>
		/// Imports this instance.
		/// </summary>
		public void Import()
		{
			using(AgencyPaymentImportForm agencyPaymentImportForm = new AgencyPaymentImportForm())
			{
				// check for ok
				if( agencyPaymentImportForm.ShowDialog() == DialogResult.OK )
					// refresh
					Refresh();
			}
		}

		/// <summary>
		/// Removes this instance.
		/// </summary>
		public void Remove()
		{
			// is this user allowed to remove
			if( !Security.CanRemoveAgencyPayments )
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			if( this.listOfAgencyPayments.Count < 1 )
				return;

			// display yesno prompt
			DialogResult r = UI.ShowQueryDialog("Would you like to remove this payment?");

			if( r == DialogResult.Yes )
			{
				// This is the ID of the payment in the current row, not a count.
				int numOfItems = UI.GetIDColumnForBoundList(this.agencyPaymentListGrid);

				// execute remove
				RemoveAgencyPayment(numOfItems);

				// refresh
				this.Refresh();
			}
		}

		/// <summary>
		/// Removes the agency payment.
		/// </summary>
		/// <param name="agencyPaymentID">The agency payment ID.</param>
		private void RemoveAgencyPayment(int agencyPaymentID)
		{
			if( this.listOfAgencyPayments.Count < 1 )
				return;

			int id = agencyPaymentID;

			// check for error
			if( id != -1 )
			{
				try
				{
					// show hour glass
					UI.ShowBusy(true);

					// query remove method
					StringList errors = new StringList();
					// A failed removal gives its reasons in the error list. These are shown to the
					// user and nothing is thrown.
					if( !this.listOfAgencyPayments.Remove(id, ref errors) )
						// display error
						UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + errors.Text);
				}
				finally
				{
					UI.ShowBusy(false);
				}
			}
		}

		/// <summary>
		/// Handles the VisibleChanged event of the AgencyPaymentListControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void AgencyPaymentListControl_VisibleChanged(object sender, System.EventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// Handles the SelectionChanged event of the filterSelect control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void filterSelect_SelectionChanged(object sender, System.EventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// Handles the Click event of the tasksAdduiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tasksAdduiButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		/// <summary>
		/// Handles the Click event of the tasksRemoveuiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tasksRemoveuiButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Handles the Click event of the tasksAllocateuiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tasksAllocateuiButton_Click(object sender, System.EventArgs e)
		{
			Allocate();
		}

		/// <summary>
		/// Handles the Click event of the tasksImportuiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tasksImportuiButton_Click(object sender, System.EventArgs e)
		{
			Import();
		}

		/// <summary>
		/// Handles the Click event of the tasksChooseFieldsLinkuiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tasksChooseFieldsLinkuiButton_Click(object sender, System.EventArgs e)
		{
			ShowFieldChooser();
		}

		/// <summary>
		/// Handles the Click event of the resetFormatLinkuiButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void resetFormatLinkuiButton_Click(object sender, System.EventArgs e)
		{
			BuildLayoutFile();
			// The rebuilt default layout is saved at once, so the reset still applies the next
			// time the control loads.
			Save();
		}

		/// <summary>
		/// Handles the FieldChooserClosed event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_FieldChooserClosed(object sender, System.EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Handles the Click event of the updateGridButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void updateGridButton_Click(object sender, System.EventArgs e)
		{
			// add any data set columns that are missing from the grid
			List<string> aList = new List<string>();
			List<string> removeColumns = new List<string>();
			DataView dv = (DataView)listOfAgencyPayments.DataSet;
			// Grid columns are matched to the data table's columns: any that are missing are added
			// hidden, and any the data no longer has are removed.
			for( int i = 0; i < dv.Table.Columns.Count; ++i )
			{
				string columnKey = dv.Table.Columns[i].ColumnName;

				if (!this.agencyPaymentListGrid.RootTable.Columns.Contains(columnKey))
				{
					this.agencyPaymentListGrid.RootTable.Columns.Add(columnKey, Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
					this.agencyPaymentListGrid.RootTable.Columns[columnKey].Visible = false;
				}

				// Every data column name is collected here, so the second loop can find grid
				// columns that have no matching data column.
				aList.Add(columnKey);
			}

			// remove any additional columns from the grid
			for( int i = 0; i < this.agencyPaymentListGrid.RootTable.Columns.Count; i++ )
				if( !aList.Contains(this.agencyPaymentListGrid.RootTable.Columns[i].Key) )
					removeColumns.Add(this.agencyPaymentListGrid.RootTable.Columns[i].Key);

			// The column keys are gathered first and removed in a separate loop, because removing
			// columns while indexing through the same collection would skip the next column.
			foreach( string columnKey in removeColumns )
				this.agencyPaymentListGrid.RootTable.Columns.Remove(columnKey);

			Refresh();
			Save();
		}

		/// <summary>
		/// Saves this instance.
		/// </summary>
		public bool Save()
		{
			// Users who cannot view payments never save a layout, so a hidden grid cannot
			// overwrite their stored layout.
			if(!Security.CanViewAgencyPayments)
				return false;

			// Build the memory stream.
			MemoryStream ms = new MemoryStream();

			// save the data to the stream
			this.agencyPaymentListGrid.SaveLayoutFile(ms);

			// Save the memory stream to the user object.
			Security.User.AgencyPaymentListData = ms;

            // save the new grid layout
            MemoryStream memoryStream = new MemoryStream();
            // Both layouts are saved together: the Janus layout and the DevExpress layout go into
            // one stored-procedure call for the current user.
            AgencyPaymentGridControl.SaveLayoutToStream(ref memoryStream);

            Security.User.NewAgencyPaymentListData = memoryStream;

            try
			{
				using(DataObject db = new DataObject())
				{
					db.AddParameter("@ID", Security.User.ID);
                    db.AddParameter("@AgencyPaymentList", Security.User.ToArrayIfNotNull(ms), ParameterDirection.Input, DbType.Binary);
                    db.AddParameter("@NewAgencyPaymentList", Security.User.ToArrayIfNotNull(memoryStream), ParameterDirection.Input, DbType.Binary);
                    db.Execute("User_UpdateAgencyPaymentGrid");
				}
			}
			catch( Exception ex )
			{
				// log the exception
				Log.AddException(ex);
			}
			// The return value only reports whether the permission check passed, not whether the
			// database write succeeded.
			return true;
		}

		/// <summary>
		/// Handles the GroupsChanged event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.GridEX.GroupsChangedEventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_GroupsChanged(object sender, Janus.Windows.GridEX.GroupsChangedEventArgs e)
		{
			// Grouping, moving or hiding a column each saves the whole layout at once, so every
			// change the user makes to the grid is stored straight away.
			Save();
		}

		/// <summary>
		/// Handles the CurrentLayoutChanged event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_CurrentLayoutChanged(object sender, System.EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Handles the ColumnMoved event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.GridEX.ColumnActionEventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Handles the ColumnVisibleChanged event of the agencyPaymentListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Janus.Windows.GridEX.ColumnActionEventArgs"/> instance containing the event data.</param>
		private void agencyPaymentListGrid_ColumnVisibleChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			Save();
		}

        /// <summary>
        /// Allows you to create a new grid binding for DevExpress
        /// </summary>
        private void NewGridBinding()
        {
            // The DevExpress grid uses the same data set as the Janus grid, so a refresh of the
            // list updates both.
            this.AgencyPaymentGridControl.DataSource = this.listOfAgencyPayments.DataSet;

            // The DevExpress layout is chosen in order of preference: the user's saved DevExpress
            // layout first, then one converted from the Janus columns if a Janus layout was saved,
            // and otherwise the default column list.
            if (Security.User.NewAgencyPaymentListData.Length > 0)
            {
                // Restore Layout
                Security.User.NewAgencyPaymentListData.Flush();
                // The stream is rewound before restoring because it may have been left positioned
                // at its end when it was last written, and reading from there would restore
                // nothing.
                Security.User.NewAgencyPaymentListData.Seek(0, System.IO.SeekOrigin.Begin);
                this.AgencyPaymentGridControl.RestoreLayoutFromMemoryStream(Security.User.NewAgencyPaymentListData);
            }
            else if (Security.User.AgencyPaymentListData.Length > 0)
            {
                // Build the new layout from the old layout
                this.AgencyPaymentGridControl.BuildLayoutFromJanusGrid(this.agencyPaymentListGrid.RootTable.Columns);
            }
            else
            {
                // Build default layout
                this.AgencyPaymentGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // Filtering is turned off on every column after the layout is applied, because a
            // restored layout could otherwise bring per-column filters back.
            this.DisableColumnFilters();

            // These handlers are attached after the layout has been restored and the filters
            // disabled, so building the layout does not trigger a save. Each call to this method
            // adds another set of handlers, so a second call would make every column change save
            // more than once.
            this.AgencyPaymentGridControl.ColumnChanged += new EventHandler(AgencyPaymentGridControl_ColumnChanged);
            this.AgencyPaymentGridControl.ColumnPositionChanged += new EventHandler(AgencyPaymentGridControl_ColumnPositionChanged);
            this.AgencyPaymentGridControl.ColumnWidthChanged += new EventHandler(AgencyPaymentGridControl_ColumnWidthChanged);
        }

        /// <summary>
        /// Shows or hides the grid customiser
        /// </summary>
        public void ShowGridCustomiser()
        {
            // A null customization form means the customizer is closed. Calling this method when
            // it is open closes it instead.
            if (this.AgencyPaymentGridControl.GridMainView.CustomizationForm == null)
            {
                this.AgencyPaymentGridControl.GridMainView.ShowCustomization();
            }
            else
            {
                this.AgencyPaymentGridControl.GridMainView.DestroyCustomization();
            }
        }

        /// <summary>
        /// Closes the grid customiser
        /// </summary>
        public void CloseCustomiser()
        {
            this.AgencyPaymentGridControl.GridMainView.DestroyCustomization();
        }

        /// <summary>
        /// Disables filtering on the grid columns
        /// </summary>
        private void DisableColumnFilters()
        {
            IList columns = this.AgencyPaymentGridControl.GridMainView.Columns;

            for (int i = 0; i < columns.Count; i++)
                ((GridColumn)columns[i]).OptionsFilter.AllowFilter = false;
        }

        private void AgencyPaymentGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void AgencyPaymentGridControl_AddClick(object sender, EventArgs e)
        {
            this.New();
        }

        private void AgencyPaymentGridControl_EditClick(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void AgencyPaymentGridControl_DeleteClick(object sender, EventArgs e)
        {
            this.Remove();
        }

        /// <summary>
        /// Saves grid changes
        /// </summary>
        private void AgencyPaymentGridControl_ColumnChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Saves grid changes
        /// </summary>
        private void AgencyPaymentGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Saves grid changes
        /// </summary>
        private void AgencyPaymentGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        public void ShowFilterList()
        {
            using (SelectForm selectForm = new SelectForm())
            {
                // The choices are given as a comma-separated list. The text the user picks becomes
                // the filter, which Refresh then turns into a status type.
                selectForm.ItemsList = "Unallocated,Allocated";

                if (selectForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The setter raises FilterChanged before Refresh reloads the list.
                    this.SelectedFilter = selectForm.SelectedText;
                    this.Refresh();
                }
            }
        }
    }
}
