/*
 * Provides an agency invoice screen that delegates all invoice work to the embedded list control.
 * Every button click, command bar click and menu handler here simply forwards to that list.
 * Initialize must run after construction. It loads the list for one agency, shows only allocated
 * invoices, and ties the report panel to the list's selection. From then on, the report panel's ID
 * is set from the list's SelectedInvoice at startup and again on each selection change.
 */
#region References
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI;
using Cello.StandardControls;
using DevExpress.XtraEditors;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.Export;
using DevExpress.XtraGrid.Export;
using CrystalDecisions.Shared;
#endregion

namespace Cello
{
	/// <summary>
	/// Agency invoice screen: the allocated-invoice list, a reports panel beside it, and buttons
	/// and a command bar that all hand off to the list control.
	/// </summary>
	public class AgencyFinancialListControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Schemas.AgencyInvoice agencyInvoice;
		
		private StandardControls.ButtonControl printInvoiceButton;
		private StandardControls.ButtonControl viewInvoicebutton;
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
		private UIRebar BottomRebar1;
		private UIRebar LeftRebar1;
		private UIRebar RightRebar1;
		private UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UICommand output;
		private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
		private Janus.Windows.UI.CommandBars.UICommand output1;
		private ImageList imageList;
		/// <summary>
		/// Owns the invoice data and the current selection, and carries out the preview, print,
		/// export, timesheet and allocation actions.
		/// </summary>
		private AgencyInvoiceFinancialListControl agencyInvoiceFinancialListControl1;
		/// <summary>
		/// Its ID tracks the list's selected invoice, so the reports offered relate to that
		/// invoice.
		/// </summary>
		private StandardControls.ReportListControl reportListBox;
		private GridControl gridControl1;
		
		public AgencyFinancialListControl()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Passes 0 as the agency ID, which is also the AgencyID value the designer gives the list.
		/// </summary>
		public void Initialize()
		{
			Initialize(0);
		}
		
		/// <summary>
		/// Run this once per instance, because each call adds another OnSelectionChanged
		/// subscription.
		/// </summary>
		public void Initialize(int AgencyID)
		{
			agencyInvoiceFinancialListControl1.Initialize(AgencyID, AgencyInvoice.StatusViewTypes.Allocated);
			agencyInvoiceFinancialListControl1.OnSelectionChanged += AgencyInvoiceFinancialListControl1_OnSelectionChanged;

           // The report folder is set before the ID. The ID is seeded from the current selection
           // because the handler only catches later changes.
           reportListBox.Initialize(Helper.GetAgencyInvoiceReportsFolder());
			reportListBox.ID = agencyInvoiceFinancialListControl1.SelectedInvoice;
		}

		private void AgencyInvoiceFinancialListControl1_OnSelectionChanged(object sender, EventArgs e)
		{
			// Without this step, the report panel would keep the ID it was seeded with in
			// Initialize.
			reportListBox.ID = agencyInvoiceFinancialListControl1.SelectedInvoice;
		}
		
		private void agencyInvoiceListGrid_DoubleClick(object sender, EventArgs e)
		{
			agencyInvoiceFinancialListControl1.ViewTimesheetList();
		}

		private void viewInvoicebutton_Click(object sender, EventArgs e)
		{
			agencyInvoiceFinancialListControl1.PreviewInvoice();
		}

		private void printInvoiceButton_Click(object sender, EventArgs e)
		{
			agencyInvoiceFinancialListControl1.PrintInvoice();
		}

		/// <summary>
		/// The handler ignores e.Command, so any command added to this bar would also export to
		/// Excel.
		/// </summary>
		private void uiCommandBar1_CommandClick(object sender, CommandEventArgs e)
		{
			agencyInvoiceFinancialListControl1.ExportToExcel();
		}

		/// <summary>
		/// Does the same as double-clicking the grid.
		/// </summary>
		private void viewTimesheetMenuItem_Click(object sender, EventArgs e)
		{
			agencyInvoiceFinancialListControl1.ViewTimesheetList();
		}

		private void viewAllocationMenuItem_Click(object sender, EventArgs e)
		{
			agencyInvoiceFinancialListControl1.ViewAllocation();
		}

		/// <summary>
		/// The components container holds the command manager and the image list, which were built
		/// with it; base.Dispose then disposes the child controls.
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
		/// Two command objects share the key "output". The one on the bar is output1, while the one
		/// registered with the manager carries the text and image index 4. gridControl1 is hidden
		/// and has the same bounds as the invoice list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyFinancialListControl));
			this.agencyInvoice = new Schemas.AgencyInvoice();
			this.printInvoiceButton = new StandardControls.ButtonControl();
			this.viewInvoicebutton = new StandardControls.ButtonControl();
			this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new UIRebar();
			this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.output1 = new Janus.Windows.UI.CommandBars.UICommand("output");
			this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
			this.imageList = new ImageList(this.components);
			this.LeftRebar1 = new UIRebar();
			this.RightRebar1 = new UIRebar();
			this.TopRebar1 = new UIRebar();
			this.agencyInvoiceFinancialListControl1 = new AgencyInvoiceFinancialListControl();
			this.reportListBox = new StandardControls.ReportListControl();
			this.gridControl1 = new GridControl();
			((System.ComponentModel.ISupportInitialize)(this.agencyInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			this.SuspendLayout();
			// 
			// agencyInvoice
			// 
			this.agencyInvoice.DataSetName = "AgencyInvoice";
			this.agencyInvoice.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// printInvoiceButton
			// 
			this.printInvoiceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.printInvoiceButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.printInvoiceButton.ForeColor = SystemColors.ControlText;
			this.printInvoiceButton.Location = new System.Drawing.Point(743, 506);
			this.printInvoiceButton.Name = "printInvoiceButton";
			this.printInvoiceButton.Size = new System.Drawing.Size(113, 23);
			this.printInvoiceButton.TabIndex = 227;
			this.printInvoiceButton.Text = "Print Invoice Copy";
			this.printInvoiceButton.UseVisualStyleBackColor = true;
			this.printInvoiceButton.Click += new EventHandler(this.printInvoiceButton_Click);
			// 
			// viewInvoicebutton
			// 
			this.viewInvoicebutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.viewInvoicebutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.viewInvoicebutton.ForeColor = SystemColors.ControlText;
			this.viewInvoicebutton.Location = new System.Drawing.Point(743, 481);
			this.viewInvoicebutton.Name = "viewInvoicebutton";
			this.viewInvoicebutton.Size = new System.Drawing.Size(113, 23);
			this.viewInvoicebutton.TabIndex = 226;
			this.viewInvoicebutton.Text = "View Invoice";
			this.viewInvoicebutton.UseVisualStyleBackColor = true;
			this.viewInvoicebutton.Click += new EventHandler(this.viewInvoicebutton_Click);
			// 
			// uiCommandManager1
			// 
			this.uiCommandManager1.BottomRebar = this.BottomRebar1;
			this.uiCommandManager1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
			this.uiCommandBar1});
			this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
			this.output});
			this.uiCommandManager1.ContainerControl = this;
			this.uiCommandManager1.EditContextMenu.Key = "";
			this.uiCommandManager1.Id = new Guid("815b2eac-118a-4f55-9a02-2b189aa2ff38");
			this.uiCommandManager1.ImageList = this.imageList;
			this.uiCommandManager1.LeftRebar = this.LeftRebar1;
			this.uiCommandManager1.RightRebar = this.RightRebar1;
			this.uiCommandManager1.TopRebar = this.TopRebar1;
			this.uiCommandManager1.UseThemes = false;
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager1;
			this.BottomRebar1.Dock = DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 564);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(1072, 0);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.CommandManager = this.uiCommandManager1;
			this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
			this.output1});
			this.uiCommandBar1.Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.uiCommandBar1.Key = "CommandBar1";
			this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
			this.uiCommandBar1.Name = "uiCommandBar1";
			this.uiCommandBar1.RowIndex = 0;
			this.uiCommandBar1.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandBar1.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandBar1.Size = new System.Drawing.Size(131, 28);
			this.uiCommandBar1.Text = "CommandBar1";
			this.uiCommandBar1.CommandClick += new CommandEventHandler(this.uiCommandBar1_CommandClick);
			// 
			// output1
			// 
			this.output1.Key = "output";
			this.output1.Name = "output1";
			// 
			// output
			// 
			this.output.ImageIndex = 4;
			this.output.Key = "output";
			this.output.Name = "output";
			this.output.Text = "Output to Excel";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Add Document 1 16 n g.gif");
			this.imageList.Images.SetKeyName(1, "Delete Document 1 16 n g.gif");
			this.imageList.Images.SetKeyName(2, "Printer 16 n g.gif");
			this.imageList.Images.SetKeyName(3, "Database Record 16 n g.gif");
			this.imageList.Images.SetKeyName(4, "excel.gif");
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager1;
			this.LeftRebar1.Dock = DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 564);
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager1;
			this.RightRebar1.Dock = DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(1072, 0);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 564);
			// 
			// TopRebar1
			// 
			this.TopRebar1.BackgroundImageLayout = ImageLayout.None;
			this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
			this.uiCommandBar1});
			this.TopRebar1.CommandManager = this.uiCommandManager1;
			this.TopRebar1.Controls.Add(this.uiCommandBar1);
			this.TopRebar1.Dock = DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(1072, 28);
			// 
			// agencyInvoiceFinancialListControl1
			// 
			this.agencyInvoiceFinancialListControl1.AgencyID = 0;
			this.agencyInvoiceFinancialListControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.agencyInvoiceFinancialListControl1.FilterType = AgencyInvoiceListControl.FilterTypes.BeginsWith;
			this.agencyInvoiceFinancialListControl1.Find = "";
			this.agencyInvoiceFinancialListControl1.GroupByBoxVisible = true;
			this.agencyInvoiceFinancialListControl1.Location = new System.Drawing.Point(0, 29);
			this.agencyInvoiceFinancialListControl1.Name = "agencyInvoiceFinancialListControl1";
			this.agencyInvoiceFinancialListControl1.Size = new System.Drawing.Size(707, 532);
			this.agencyInvoiceFinancialListControl1.TabIndex = 228;
			// 
			// reportListBox
			// 
			this.reportListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.reportListBox.BackColor = Color.Transparent;
			this.reportListBox.Folder = null;
			this.reportListBox.ID = 0;
			this.reportListBox.Initialized = false;
			this.reportListBox.Label = "";
			this.reportListBox.Location = new System.Drawing.Point(713, 29);
			this.reportListBox.Name = "reportListBox";
			this.reportListBox.Size = new System.Drawing.Size(196, 446);
			this.reportListBox.TabIndex = 225;
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "";
			this.gridControl1.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.gridControl1.Location = new System.Drawing.Point(0, 29);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.SelectedID = -1;
			this.gridControl1.Size = new System.Drawing.Size(707, 532);
			this.gridControl1.TabIndex = 229;
			this.gridControl1.Visible = false;
			// 
			// AgencyFinancialListControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.agencyInvoiceFinancialListControl1);
			this.Controls.Add(this.printInvoiceButton);
			this.Controls.Add(this.viewInvoicebutton);
			this.Controls.Add(this.reportListBox);
			this.Controls.Add(this.TopRebar1);
			this.Controls.Add(this.gridControl1);
			this.Name = "AgencyFinancialListControl";
			this.Size = new System.Drawing.Size(1072, 564);
			((System.ComponentModel.ISupportInitialize)(this.agencyInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
