/*
 * A Windows Forms user control that shows one contractor's timesheets for one tax year in a Janus
 * GridEX grid and lets the user add, edit and remove them. Initialize must run first: it stores
 * the contractor ID and tax year, relabels and formats columns, then builds the
 * ContractorTimesheetList and binds its DataSet to the grid. The buttons, the context menu items
 * and a row double-click all lead to New, Edit and Remove. Those call Refresh after a dialog
 * returns OK or after a removal. Refresh reloads the list, reselects the last edited row and
 * resets the button states through ToggleControls, while FormatRow fills display-only cells as
 * each row loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Cello
{
	public class ContractorTimesheetListControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until Initialize runs. NoOfTimesheets and Dispose test for that, but Refresh,
		/// ToggleControls, Edit and Remove read it directly, so Initialize must come first.
		/// </summary>
		private ContractorTimesheetList listOfContractorTimesheets;
		/// <summary>
		/// Set by Edit to the timesheet ID it opened, so that the following Refresh can reselect
		/// that row in the grid.
		/// </summary>
		private int IDOfSelectedRow;
		private int IDOfParentContractor;
		private int taxYear;
		private System.ComponentModel.IContainer components;

		public int SelectedRowID
		{
			get { return IDOfSelectedRow; }
		}
		
		public int ID
		{
			get { return IDOfParentContractor; }
		}

		/// <summary>
		/// The setter only stores the value; the list picks it up on the next Refresh.
		/// </summary>
		public int TaxYear
		{
			get { return taxYear; }
			set { taxYear = value; }
		}

		/// <summary>
		/// Returns 0 before Initialize has created the list.
		/// </summary>
		public int NoOfTimesheets
		{
			get
			{
				if (listOfContractorTimesheets != null)
					return listOfContractorTimesheets.NoOfTimesheets;
				else
					return 0;
			}
		}

		public ContractorTimesheetListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void contractorTimesheetListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			FormatRow(e);
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void contractorTimesheetListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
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
		
		#region Inititialize
		/// <summary>
		/// Sets up columns and binding before any data is loaded. ToggleControls then sets the
		/// empty label and the Edit and Remove buttons from the loaded count.
		/// </summary>
		public void Initialize(int parentContractorID, int taxYear)
		{
			IDOfParentContractor = parentContractorID;
			this.taxYear = taxYear;
			contractorTimesheetListGrid.ContextMenu = listContextMenu;

			foreach (GridEXColumn column in contractorTimesheetListGrid.RootTable.Columns)
			{
				// Compared in lower case, so a caption of "Agency" or "AGENCY" is replaced by the
				// configured singular agency name.
				if (column.Caption.ToLower() == "agency") column.Caption = Setting.Global.AgencyNameSingular;
			}

			contractorTimesheetListGrid.RootTable.Columns["Cost"].FormatString = Helper.GetDecimalFormatString();

			listOfContractorTimesheets = new ContractorTimesheetList(parentContractorID, taxYear);
			contractorTimesheetListGrid.SetDataBinding(listOfContractorTimesheets.DataSet, string.Empty);
			
			// Configure the state of this control.
			ToggleControls();
		}
		#endregion

		#region Refresh
		/// <summary>
		/// Copies the stored taxYear into the list before reloading, so a value set through TaxYear
		/// only takes effect here.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				listOfContractorTimesheets.TaxYear = taxYear;
				listOfContractorTimesheets.Refresh();
				int rowIndex = UI.SelectGridRowIndexByID(contractorTimesheetListGrid, IDOfSelectedRow);

				// If a row was previously selected, force control focus.
				if (IDOfSelectedRow != -1) contractorTimesheetListGrid.Focus();

				// Configure the state of this control.
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		#endregion
		
		#region ToggleControls
		/// <summary>
		/// Disabling the whole control for security is never undone in this method. The empty-list
		/// check still runs either way, so the label and buttons follow the row count even while
		/// the control is disabled.
		/// </summary>
		private void ToggleControls()
		{
			if (Security.IsDisabledTimesheets)
			{
				this.Enabled = false;
			}

			// Empty List.
			if (listOfContractorTimesheets.Count < 1)
			{
				emptyContractorTimesheetLabel.Visible = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;
			}
			// List with 1 or more items
			else
			{
				emptyContractorTimesheetLabel.Visible = false;
				editButton.Enabled = true;
				removeButton.Enabled = true;
			}
		}
		#endregion

		#region HighlightSelectedRow
		/// <summary>
		/// Unlike Refresh, this focuses the grid only when the ID was actually found in it.
		/// </summary>
		private void HighlightSelectedRow()
		{
			int rowIndex = UI.SelectGridRowIndexByID(contractorTimesheetListGrid, IDOfSelectedRow);

			// If a valid row to highlight was found, force control focus.
			if (rowIndex != -1) contractorTimesheetListGrid.Focus();
		}
		#endregion

		#region GetSelectedRows
		/// <summary>
		/// Collects the bound data row of each checked grid row; Remove reads each entry as a
		/// DataRowView.
		/// </summary>
		private ArrayList GetSelectedRows()
		{
			ArrayList rows = new ArrayList();
			GridEXRow[] checkedRows = contractorTimesheetListGrid.GetCheckedRows();

			// Get a collection of checked rows.
			foreach (GridEXRow row in checkedRows)
			{
				if (row.IsChecked)
				{
					rows.Add(row.DataRow);
				}
			}

			return rows;
		}
		#endregion

		#region FormatGridRow
		/// <summary>
		/// A cell is filled only while it is blank, so text already present is kept. The tax year
		/// text comes from Helper.GetFullTaxYear applied to the integer TaxYear column, and the
		/// status text is the enum name for the Status ordinal.
		/// </summary>
		private void FormatRow(RowLoadEventArgs e)
		{
			// Change the tax year display to include the financial period labels.
			if (e.Row.Cells["TimesheetTaxYear"].Text.ToString() == string.Empty)
			{
				e.Row.Cells["TimesheetTaxYear"].Text = Helper.GetFullTaxYear(Convert.ToInt32(e.Row.Cells["TaxYear"].Value));
			}

			// Change the timesheet status to its friendly text equivalent.
			if (e.Row.Cells["TimesheetStatus"].Text.ToString() == string.Empty)
			{
				Timesheet.StatusViewTypes viewType = Timesheet.GetStatusTypeFromOrdinal(Convert.ToInt32(e.Row.Cells["Status"].Value));
				e.Row.Cells["TimesheetStatus"].Text = viewType.ToString();
			}
		}
		#endregion

		/// <summary>
		/// A timesheet can only be added when the contractor has bank accounts. The -1 passed to
		/// the detail form takes the place of an existing timesheet ID.
		/// </summary>
		private void New()
		{
			if (CheckBankAccounts())
			{
				using (TimesheetDetailForm dialog = new TimesheetDetailForm(-1, IDOfParentContractor))
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						Refresh();
					}
				}
			}
			else
			{
				MessageBox.Show(string.Format("There are currently no active bank accounts for this {0}.", Setting.Global.ContractorNameSingular), "No Active Accounts", MessageBoxButtons.OK);
			}
		}
		
		/// <summary>
		/// A failed Open counts as no accounts. When Open succeeds, any count other than 0 passes:
		/// a count of 2 gives true and 0 gives false. If the count is left at its starting -1, that
		/// also gives true.
		/// </summary>
		private bool CheckBankAccounts()
		{
			int recordCount = -1;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorID", IDOfParentContractor);
				data.AddParameter("@Result", -1, ParameterDirection.Output);

				if (data.Open("BankAccount_GetCountForContractor", ref recordCount))
				{
					if (recordCount != 0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}

		#region Edit
		/// <summary>
		/// Takes the highlighted row's ID and records it for Refresh. It refuses to continue if
		/// another lock exists, then takes its own lock for the current user while the dialog is
		/// open.
		/// </summary>
		private void Edit()
		{
			if (listOfContractorTimesheets.Count < 1)
			{
				return;
			}
			else
			{
				int timesheetID = UI.GetIDColumnForBoundList(contractorTimesheetListGrid);
				IDOfSelectedRow = timesheetID;

				// Ensure no one else has locked this row.
				if (Lock.DoesLockExistForItem(Lock.LockTypes.Timesheet, timesheetID))
				{
					UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
					return;
				}

				if (IDOfSelectedRow != -1)
				{
					Lock lockObject = null;
					try
					{
						// Create lock.
						lockObject = new Lock(Lock.LockTypes.Timesheet, Security.User.GetFieldAsInt("ID"), timesheetID, DateTime.Now);

						using (TimesheetDetailForm dialog = new TimesheetDetailForm(timesheetID))
						{
							if (dialog.ShowDialog() == DialogResult.OK)
							{
								Refresh();
							}
						}
					}
					finally
					{
						// Remove lock and dispose object.
						if (lockObject != null)
						{
							lockObject.Remove();
							lockObject.Dispose();
						}
					}
				}
			}
		}
		#endregion

		#region Remove
		/// <summary>
		/// Checked rows take priority over the highlighted row. Several checked rows share one
		/// confirmation and one Refresh after all of them are removed.
		/// </summary>
		private void Remove()
		{
			if (listOfContractorTimesheets.Count < 1)
			{
				return;
			}

			// Check for check marked rows.
			ArrayList rowCollection = GetSelectedRows();

			if (rowCollection.Count > 0)
			{
				// Confirm removal with the user.
				if (UI.ShowQueryDialog(Timesheet.QUERY_REMOVETIMESHEETS) ==	DialogResult.No)
				{
					return;
				}

				// Remove rows.
				foreach (DataRowView selRow in rowCollection)
				{
					// Get the timesheet ID.
					int timesheetID = Convert.ToInt32(selRow["ID"]);

					// Remove.
					RemoveTimesheet(timesheetID);
				}

				Refresh();
			}
			// Use the highlighted row.
			else
			{
				// Confirm removal with the user.
				if (UI.ShowQueryDialog(Timesheet.QUERY_REMOVETIMESHEET) == DialogResult.Yes)
				{
					// Get the currently highlighted rows ID.
					int timesheetID = UI.GetIDColumnForBoundList(contractorTimesheetListGrid);

					// Remove.
					RemoveTimesheet(timesheetID);

					Refresh();
				}
			}
		}
		#endregion

		/// <summary>
		/// Each removal that fails shows its own error dialog. With several checked rows, the user
		/// may therefore see one dialog per failure.
		/// </summary>
		private void RemoveTimesheet(int timesheetID)
		{
			if (listOfContractorTimesheets.Count < 1)
			{
				return;
			}

			int currentTimesheetID = timesheetID;

			// Remove timesheet.
			if (currentTimesheetID != -1)
			{
				try
				{
					UI.ShowBusy(true);

					StringList removeFailureDetails = new StringList();
					
					if (listOfContractorTimesheets.Remove(currentTimesheetID, ref removeFailureDetails) == false)
					{
						// The \r\r puts the failure reasons below the message, separated by a
						// blank line.
						UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + removeFailureDetails.Text);
					}
				}
				finally
				{
					UI.ShowBusy(false);
				}
			}
		}

		#region Events
		private void addButton_EnabledChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The timesheet list is disposed and the bindings cleared whether disposing is true or
		/// false; only the designer components depend on the flag.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When the parent contractor list is disposed, regardless of if it is disposed naturally through the
			// garbage collector or through the ListControl.Clear() method we must dispose of the supporting list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (listOfContractorTimesheets != null)
			{
				listOfContractorTimesheets.Dispose();
			}
			
			// Clear all controls data bindings.
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout contractorTimesheetListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorTimesheetListControl));
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.contractorTimesheetListGrid = new Janus.Windows.GridEX.GridEX();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.emptyContractorTimesheetLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.contractorTimesheetListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(398, 219);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(322, 219);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(246, 219);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.EnabledChanged += new System.EventHandler(this.addButton_EnabledChanged);
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// contractorTimesheetListGrid
			// 
			this.contractorTimesheetListGrid.AllowDrop = true;
			this.contractorTimesheetListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.contractorTimesheetListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorTimesheetListGrid.AlternatingColors = true;
			this.contractorTimesheetListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.contractorTimesheetListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.contractorTimesheetListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.contractorTimesheetListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			contractorTimesheetListGrid_DesignTimeLayout.LayoutString = resources.GetString("contractorTimesheetListGrid_DesignTimeLayout.LayoutString");
			this.contractorTimesheetListGrid.DesignTimeLayout = contractorTimesheetListGrid_DesignTimeLayout;
			this.contractorTimesheetListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.contractorTimesheetListGrid.EmptyRows = true;
			this.contractorTimesheetListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.contractorTimesheetListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.contractorTimesheetListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.contractorTimesheetListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorTimesheetListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.contractorTimesheetListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorTimesheetListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorTimesheetListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.contractorTimesheetListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorTimesheetListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.contractorTimesheetListGrid.GroupByBoxVisible = false;
			this.contractorTimesheetListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorTimesheetListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorTimesheetListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.contractorTimesheetListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorTimesheetListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
			this.contractorTimesheetListGrid.Location = new System.Drawing.Point(2, 2);
			this.contractorTimesheetListGrid.Name = "contractorTimesheetListGrid";
			this.contractorTimesheetListGrid.Size = new System.Drawing.Size(466, 211);
			this.contractorTimesheetListGrid.TabIndex = 0;
			this.contractorTimesheetListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(((Janus.Windows.GridEX.ThemedArea.FilterBar | Janus.Windows.GridEX.ThemedArea.CellStyles) 
            | Janus.Windows.GridEX.ThemedArea.ControlClient)));
			this.contractorTimesheetListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.contractorTimesheetListGrid_LoadingRow);
			this.contractorTimesheetListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorTimesheetListGrid_RowDoubleClick);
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
			// emptyContractorTimesheetLabel
			// 
			this.emptyContractorTimesheetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.emptyContractorTimesheetLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyContractorTimesheetLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emptyContractorTimesheetLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyContractorTimesheetLabel.Location = new System.Drawing.Point(9, 29);
			this.emptyContractorTimesheetLabel.Name = "emptyContractorTimesheetLabel";
			this.emptyContractorTimesheetLabel.Size = new System.Drawing.Size(370, 13);
			this.emptyContractorTimesheetLabel.TabIndex = 109;
			this.emptyContractorTimesheetLabel.Text = "No items to display in this list.";
			this.emptyContractorTimesheetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.emptyContractorTimesheetLabel.UseMnemonic = false;
			// 
			// ContractorTimesheetListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.emptyContractorTimesheetLabel);
			this.Controls.Add(this.contractorTimesheetListGrid);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ContractorTimesheetListControl";
			this.Size = new System.Drawing.Size(468, 245);
			((System.ComponentModel.ISupportInitialize)(this.contractorTimesheetListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Controls
		private Cello.StandardControls.ButtonControl removeButton;
		private Cello.StandardControls.ButtonControl editButton;
		private Cello.StandardControls.ButtonControl addButton;
		private Janus.Windows.GridEX.GridEX contractorTimesheetListGrid;
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuAddItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
		private System.Windows.Forms.Label emptyContractorTimesheetLabel;
		#endregion

	}
}
