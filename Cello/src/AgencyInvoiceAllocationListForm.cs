/*
 * Shows a modal list of payment allocations for one agency invoice. The constructor stores the
 * invoice ID and builds the controls, then loads rows from the AgencyInvoice_ListAllocation
 * procedure and binds them to the grid. Double-clicking a row opens a payment detail dialog for
 * that row's ID, and Close cancels the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Cello.StandardControls;

namespace Cello
{
	public class AgencyInvoiceAllocationListForm : FormControl
	{
		private int InvoiceID;
		private System.ComponentModel.IContainer components;
		private ButtonControl CancelButton;
		private Janus.Windows.GridEX.GridEX AllocationListGrid;
		
		public int SelectedItem
		{
			get
			{
				return UI.GetIDColumnForBoundList(AllocationListGrid);
			}
		}
		
		private DataObject Allocations = new DataObject();
		
		public AgencyInvoiceAllocationListForm(int AgencyInvoiceID)
		{
			InvoiceID = AgencyInvoiceID;
			InitializeComponent();
			// Must run after InitializeComponent, because it binds data to the grid created there.
			Initialize();
		}
		
		private void Initialize()
		{
			Allocations.AddParameter("@AgencyInvoiceID", InvoiceID);
			Allocations.Open("AgencyInvoice_ListAllocation");
			AllocationListGrid.SetDataBinding(Allocations.DataSet, "AgencyInvoice_ListAllocation");
		}
		
		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		
		private void AllocationListGrid_DoubleClick(object sender, EventArgs e)
		{
			// SelectedItem reads the ID column of the current grid row, and the using block
			// disposes the detail dialog once it closes.
			using (var dlg = new AgencyPaymentDetailForm(SelectedItem))
			{
				dlg.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout AllocationListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyInvoiceAllocationListForm));
			this.CancelButton = new ButtonControl();
			this.AllocationListGrid = new Janus.Windows.GridEX.GridEX();
			((System.ComponentModel.ISupportInitialize)(this.AllocationListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CancelButton.Location = new Point(605, 363);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new Size(75, 23);
			this.CancelButton.TabIndex = 1;
			this.CancelButton.Text = "Close";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
			// 
			// AllocationListGrid
			// 
			this.AllocationListGrid.AllowDrop = true;
			this.AllocationListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.AllocationListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.AllocationListGrid.AlternatingColors = true;
			this.AllocationListGrid.AlternatingRowFormatStyle.BackColor = Color.FromArgb(242, 247, 253);
			this.AllocationListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
			this.AllocationListGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.AllocationListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.AllocationListGrid.DataMember = "AgencyInvoiceList";
			AllocationListGrid_DesignTimeLayout.LayoutString = resources.GetString("AllocationListGrid_DesignTimeLayout.LayoutString");
			this.AllocationListGrid.DesignTimeLayout = AllocationListGrid_DesignTimeLayout;
			this.AllocationListGrid.EmptyRows = true;
			this.AllocationListGrid.FocusCellFormatStyle.BackColor = SystemColors.Highlight;
			this.AllocationListGrid.FocusCellFormatStyle.ForeColor = SystemColors.HighlightText;
			this.AllocationListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.AllocationListGrid.Font = new Font("Verdana", 8.25F);
			this.AllocationListGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
			this.AllocationListGrid.GroupByBoxFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
			this.AllocationListGrid.GroupByBoxFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
			this.AllocationListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.AllocationListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.Font = new Font("Verdana", 8.25F);
			this.AllocationListGrid.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
			this.AllocationListGrid.GroupByBoxVisible = false;
			this.AllocationListGrid.GroupRowFormatStyle.BackColor = Color.FromArgb(252, 252, 240);
			this.AllocationListGrid.GroupRowFormatStyle.BackColorGradient = Color.FromArgb(239, 237, 222);
			this.AllocationListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.AllocationListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.AllocationListGrid.Hierarchical = true;
			this.AllocationListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
			this.AllocationListGrid.Location = new Point(12, 12);
			this.AllocationListGrid.Name = "AllocationListGrid";
			this.AllocationListGrid.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
			this.AllocationListGrid.Size = new Size(668, 345);
			this.AllocationListGrid.TabIndex = 0;
			this.AllocationListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.Default & ~Janus.Windows.GridEX.ThemedArea.GroupByBox;
			this.AllocationListGrid.DoubleClick += new EventHandler(this.AllocationListGrid_DoubleClick);
			// 
			// AgencyInvoiceAllocationListForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(692, 398);
			this.ControlBox = false;
			this.Controls.Add(this.AllocationListGrid);
			this.Controls.Add(this.CancelButton);
			this.MinimumSize = new Size(621, 414);
			this.Name = "AgencyInvoiceAllocationListForm";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Invoice - Payment Allocation";
			((System.ComponentModel.ISupportInitialize)(this.AllocationListGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
