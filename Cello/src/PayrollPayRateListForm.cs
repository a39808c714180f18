/*
 * Lists payroll pay rates in a read-only grid and lets the user add, edit or remove them through a
 * detail dialog. The buttons, a grid double-click and the grid's context menu all lead to New,
 * Edit or Remove, and each calls Refresh after a successful change. Refresh creates or reloads the
 * list, rebinds the grid, reselects the row whose ID is held in IDOfSelectedRow, then calls
 * ToggleControls to match the controls to the item count.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// Summary description for PayrollPayRateListForm.
	/// </summary>
	public partial class PayrollPayRateListForm : Cello.StandardControls.FormControl
	{
		#region Condition Variables...

		/// <summary>
		/// Created by the first Refresh and reused after that; Edit and Remove read its Count, so
		/// they depend on the Refresh run by the constructor.
		/// </summary>
		private PayrollPayRateList listOfPayrollPayRates = null;
		/// <summary>
		/// Holds -1 when no row is chosen; New stores the new record's ID here so Refresh can
		/// select it.
		/// </summary>
		private int IDOfSelectedRow = -1;
		public int SelectedRowID
		{
			get
			{
				return IDOfSelectedRow;
			}
		}

		#endregion

		public PayrollPayRateListForm()
		{
			// Required for Windows Form Designer support.
			InitializeComponent();
			// Must run after InitializeComponent, because it uses the grid and the context menu
			// created there.
			Initialize();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void payrollPayRatesListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			Edit();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void Initialize()
		{
			// Configure ui.
			this.Text = "List of Payroll Pay Rates";
			payrollPayRatesListGrid.ContextMenu = listContextMenu;

			// Fetch data.
			Refresh();
		}

		private void Refresh()
		{
			// Load data.
			try
			{
				// Busy is cleared in finally even if loading or binding throws; ToggleControls is
				// then reached only when nothing was thrown.
				UI.ShowBusy(true);

				// Get the data.
				if(listOfPayrollPayRates == null)
				{
					listOfPayrollPayRates = new PayrollPayRateList();
				}
				else
				{
					listOfPayrollPayRates.Refresh();
				}

				// Bind to grid.
				payrollPayRatesListGrid.SetDataBinding(listOfPayrollPayRates.DataSet, "");

				// Format the grid to reflect user locale.
				payrollPayRatesListGrid.RootTable.Columns["Amount"].FormatString = Helper.GetDecimalFormatString();
				UI.SelectGridRowIndexByID(payrollPayRatesListGrid, IDOfSelectedRow);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			ToggleControls();
		}

		private void New()
		{
			// Passes the same -1 "no row" value; the grid refreshes only on OK, so cancelling
			// leaves it as it was.
			using(PayrollPayRateDetailForm dialog = new PayrollPayRateDetailForm(-1))
			{
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					IDOfSelectedRow = dialog.ID;
					Refresh();
				}
			}
		}

		private void Edit()
		{
			// Returns early on an empty list, where ToggleControls has already disabled the grid
			// and the buttons.
			if(listOfPayrollPayRates.Count < 1)
				return;

			IDOfSelectedRow = UI.GetIDColumnForBoundList(payrollPayRatesListGrid);
			if(IDOfSelectedRow != -1)
			{
				using(PayrollPayRateDetailForm dialog = new PayrollPayRateDetailForm(IDOfSelectedRow))
				{
					if(dialog.ShowDialog() == DialogResult.OK)
					{
						Refresh();
					}
				}
			}
		}

		private void Remove()
		{
			if(listOfPayrollPayRates.Count < 1)
				return;

			// Remove the selected item...
			IDOfSelectedRow = UI.GetIDColumnForBoundList(payrollPayRatesListGrid);
			if(IDOfSelectedRow != -1 && UI.ShowQueryDialog("Would you like to remove this payroll pay rate?") == DialogResult.Yes)
			{
				StringList errors = new StringList();
				// Failure is reported only by the return value, and the user sees one fixed
				// message whatever was added to errors.
				if(listOfPayrollPayRates.Remove( IDOfSelectedRow, ref errors ))
				{
					Refresh();
				}
				else
				{
					UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
				}
			}
		}

		/// <summary>
		/// A null list counts as zero items: the edit and remove buttons and the grid are disabled
		/// and the empty label is shown.
		/// </summary>
		private void ToggleControls()
		{
			// Set ui state...
			int itemCount = 0;
			if(listOfPayrollPayRates != null)
			{
				itemCount = listOfPayrollPayRates.Count;
			}

			// If there are items in the list, toggle edit/remove button.
			if(itemCount > 0)
			{
				editButton.Enabled = true;
				removeButton.Enabled = true;
				listEmptyLabel.Visible = false;
				payrollPayRatesListGrid.Enabled = true;
			}
			else
			{
				editButton.Enabled = false;
				removeButton.Enabled = false;
				payrollPayRatesListGrid.Enabled = false;
				listEmptyLabel.Visible = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Sits outside the disposing check, so the list is disposed on either path before the
			// bindings are cleared.
			if(listOfPayrollPayRates != null)
			{
				listOfPayrollPayRates.Dispose();
			}

			Cello.UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayrollPayRateListForm));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.contractPayRatesListGrid = new Janus.Windows.GridEX.GridEX();
			this.donelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.payrollPayRatesListGrid = new Janus.Windows.GridEX.GridEX();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.contractPayRatesListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.payrollPayRatesListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// contractPayRatesListGrid
			// 
			this.contractPayRatesListGrid.Location = new System.Drawing.Point(0, 0);
			this.contractPayRatesListGrid.Name = "contractPayRatesListGrid";
			this.contractPayRatesListGrid.Size = new System.Drawing.Size(400, 376);
			this.contractPayRatesListGrid.TabIndex = 0;
			// 
			// donelButton
			// 
			this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.donelButton.Location = new System.Drawing.Point(353, 251);
			this.donelButton.Name = "donelButton";
			this.donelButton.Size = new System.Drawing.Size(75, 23);
			this.donelButton.TabIndex = 4;
			this.donelButton.Text = "Close";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-23, 235);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(474, 8);
			this.divBox.TabIndex = 106;
			this.divBox.TabStop = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(358, 115);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(358, 84);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(358, 53);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(56, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(339, 32);
			this.headerLabel.TabIndex = 111;
			this.headerLabel.Text = "Enter the default details for this pay rate in the fields below.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 110;
			this.headerPictureBox.TabStop = false;
			// 
			// payrollPayRatesListGrid
			// 
			this.payrollPayRatesListGrid.AllowDrop = true;
			this.payrollPayRatesListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.payrollPayRatesListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.payrollPayRatesListGrid.AlternatingColors = true;
			this.payrollPayRatesListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.payrollPayRatesListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.payrollPayRatesListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			this.payrollPayRatesListGrid.ColumnAutoResize = true;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.payrollPayRatesListGrid.DesignTimeLayout = gridEXLayout1;
			this.payrollPayRatesListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.payrollPayRatesListGrid.EmptyRows = true;
			this.payrollPayRatesListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.payrollPayRatesListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.payrollPayRatesListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.payrollPayRatesListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.payrollPayRatesListGrid.GridLines = Janus.Windows.GridEX.GridLines.Both;
			this.payrollPayRatesListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.payrollPayRatesListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.payrollPayRatesListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.payrollPayRatesListGrid.GroupByBoxFormatStyle.BlendGradient = ((float)(0));
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.BlendGradient = ((float)(0));
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.payrollPayRatesListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.payrollPayRatesListGrid.GroupByBoxVisible = false;
			this.payrollPayRatesListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.payrollPayRatesListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.payrollPayRatesListGrid.GroupRowFormatStyle.BlendGradient = ((float)(0));
			this.payrollPayRatesListGrid.GroupTotals = Janus.Windows.GridEX.GroupTotals.Never;
			this.payrollPayRatesListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.payrollPayRatesListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
			this.payrollPayRatesListGrid.Location = new System.Drawing.Point(59, 54);
			this.payrollPayRatesListGrid.Name = "payrollPayRatesListGrid";
			this.payrollPayRatesListGrid.Size = new System.Drawing.Size(287, 171);
			this.payrollPayRatesListGrid.TabIndex = 0;
			this.payrollPayRatesListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((Janus.Windows.GridEX.ThemedArea.GridLinesUseControlColor | Janus.Windows.GridEX.ThemedArea.HeaderDrawFilterGroupIndicators) 
            | Janus.Windows.GridEX.ThemedArea.FocusCells) 
            | Janus.Windows.GridEX.ThemedArea.AlternatingRows)));
			this.payrollPayRatesListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.payrollPayRatesListGrid_RowDoubleClick);
			// 
			// listContextMenu
			// 
			this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.listContextMenuRemoveItem});
			// 
			// listContextMenuAddItem
			// 
			this.listContextMenuAddItem.Index = 0;
			this.listContextMenuAddItem.Text = "Add";
			this.listContextMenuAddItem.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// listContextMenuEditItem
			// 
			this.listContextMenuEditItem.Index = 2;
			this.listContextMenuEditItem.Text = "Edit";
			this.listContextMenuEditItem.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// listContextMenuRemoveItem
			// 
			this.listContextMenuRemoveItem.Index = 4;
			this.listContextMenuRemoveItem.Text = "Remove";
			this.listContextMenuRemoveItem.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(83, 80);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(250, 14);
			this.listEmptyLabel.TabIndex = 112;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// PayrollPayRateListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 282);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.payrollPayRatesListGrid);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.donelButton);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PayrollPayRateListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GlobalPayRateList";
			((System.ComponentModel.ISupportInitialize)(this.contractPayRatesListGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.payrollPayRatesListGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


	}
}
