/*
 * A Windows Forms user control that shows one contractor's contracts in a Janus GridEX grid bound
 * to a ContractList dataset. Adding, editing and removing go through ContractDetailForm dialogs or
 * a confirmation prompt. Initialize must run first: it builds the list, binds the grid, loads any
 * saved layout and applies security, and every other method reads the list it creates.
 * IDOfSelectedRow carries the chosen contract's ID from the dialog methods into Refresh, which
 * reselects that row after reloading. SaveGridLayout writes the grid layout to an XML file in the
 * user settings folder, and Initialize reads it back.
 */
#region Using Directives
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Web.Services.Description;
using System.Windows.Forms;
using Cello.StandardControls;
using Janus.Windows.GridEX;
#endregion

namespace Cello
{
	public class ContractorContractListControl : System.Windows.Forms.UserControl
	{
		#region Variables

		private ContractList listOfContractorContracts;
		/// <summary>
		/// Set by New, Edit and Remove and read by Refresh; -1 is treated as no selection. It
		/// starts at 0, not -1, so a Refresh before any selection still focuses the grid.
		/// </summary>
		private int IDOfSelectedRow;
		private int IDOfParentContractor;
		private Contractor ParentContractor;
		/// <summary>
		/// Base name of the layout file; Initialize and SaveGridLayout both build the
		/// settings-folder path from it, so the two must agree.
		/// </summary>
		private const string FILE_CONTRACTLIST = "ContractList";
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuAddItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
		private ButtonControl removeButton;
		private ButtonControl editButton;
		private ButtonControl addButton;
		private Janus.Windows.GridEX.GridEX contractorContractsListGrid;
		private System.ComponentModel.IContainer components;
		private Label emptyContractLabel;
		private ButtonControl CustomizeButton;

		#endregion

		#region Properties

		public int SelectedRowID
		{
			get { return IDOfSelectedRow; }
		}

		public int ID
		{
			get { return IDOfParentContractor; }
		}

		public Contractor Contractor
		{
			get { return ParentContractor; }
		}

		#endregion
		/// <summary>
		/// Pairs handed to UI.UpdateGridCaptions after Customize resets captions. The first three
		/// pair a descriptive name with a user field, and the rest pair each user field, date,
		/// value and flag column with itself.
		/// </summary>
		private Dictionary<string, string> columnCaptions = new Dictionary<string, string>() {{"Repatriation", "UserField1"},
			{"Notes", "UserField2"},
			{"Comments", "UserField3"},
			{"UserField4", "UserField4"},
			{"UserField5", "UserField5"},
			{"UserField6", "UserField6"},
			{"UserField7", "UserField7"},
			{"UserField8", "UserField8"},
			{"UserField9", "UserField9"},
			{"UserField10", "UserField10"},
			{"UserDate01", "UserDate01"},
			{"UserDate02", "UserDate02"},
			{"UserDate03", "UserDate03"},
			{"UserDate04", "UserDate04"},
			{"UserDate05", "UserDate05"},
			{"UserDate06", "UserDate06"},
			{"UserDate07", "UserDate07"},
			{"UserDate08", "UserDate08"},
			{"UserDate09", "UserDate09"},
			{"UserDate10", "UserDate10"},
			{"UserValue01", "UserValue01"},
			{"UserValue02", "UserValue02"},
			{"UserValue03", "UserValue03"},
			{"UserValue04", "UserValue04"},
			{"UserValue05", "UserValue05"},
			{"UserValue06", "UserValue06"},
			{"UserValue07", "UserValue07"},
			{"UserValue08", "UserValue08"},
			{"UserValue09", "UserValue09"},
			{"UserValue10", "UserValue10"},
			{"UserFlag01", "UserFlag01"},
			{"UserFlag02", "UserFlag02"},
			{"UserFlag03", "UserFlag03"},
			{"UserFlag04", "UserFlag04"},
			{"UserFlag05", "UserFlag05"},
			{"UserFlag06", "UserFlag06"},
			{"UserFlag07", "UserFlag07"},
			{"UserFlag08", "UserFlag08"},
			{"UserFlag09", "UserFlag09"},
			{"UserFlag10", "UserFlag10"},
	};

		public ContractorContractListControl()
		{
			InitializeComponent();
		}

		#region Public Methods

		/// <summary>
		/// Shared by the Add button and the context menu Add item; ContractEdited is raised after
		/// the dialog closes whether it was confirmed or cancelled.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
			OnContractEdit(e);
		}

		/// <summary>
		/// Double-clicking a row behaves like the Edit button, including raising ContractEdited on
		/// cancel.
		/// </summary>
		private void contractorContractsListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			Edit();
			OnContractEdit(e);
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
			OnContractEdit(e);
		}

		/// <summary>
		/// Removal does not raise ContractEdited.
		/// </summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Must be called before any other member, since Refresh, ToggleControls, New, Edit and
		/// Remove all dereference the list created here.
		/// </summary>
		public void Initialize(int parentContractorID, ref Contractor parentContractor)
		{
			// set module variables
			IDOfParentContractor = parentContractorID;
			ParentContractor = parentContractor;

			// create contract list and bind it
			listOfContractorContracts = new ContractList(parentContractorID, false, false);
			// Binds the grid to the list's DataSet, with QueryName as the data member naming the
			// table.
			contractorContractsListGrid.SetDataBinding(listOfContractorContracts.DataSet, listOfContractorContracts.QueryName);

			// customize layout
			string FilePath = Helper.GetUserSettingsFolder() + @"\" + FILE_CONTRACTLIST + ".xml";
			// A saved layout replaces the designer layout; without one, the columns are set to
			// auto-resize.
			if (Helper.DoesFileExist(FilePath))
			{
				FileStream FileContents = new FileStream(FilePath, FileMode.Open);
				contractorContractsListGrid.LoadLayoutFile(FileContents);
				FileContents.Close();
			}
			else
			{
				// autosize columns the first time we load, otherwise, load saved setting
				contractorContractsListGrid.ColumnAutoResize = false;
				contractorContractsListGrid.ColumnAutoResize = true;
			}

			contractorContractsListGrid.ContextMenu = listContextMenu;

			// change the agency column names
			foreach (GridEXColumn GridColumn in contractorContractsListGrid.RootTable.Columns)
			{
				// The match ignores case, so "Agency" and "AGENCY" are both relabelled. It runs
				// after the layout load, so a saved caption is overwritten each time.
				if (GridColumn.Caption.ToLower() == "agency")
				{
					GridColumn.Caption = Setting.Global.AgencyNameSingular;
				}
			}

			// enable/disable off controls
			ToggleControls();

			// security-based stuff
			if (!Security.CanRemoveContractors)
				removeButton.Enabled = false;
			// Adding is gated by the edit permission; the Edit button and context menu items are
			// not changed here.
			if (!Security.CanEditContractors)
				addButton.Enabled = false;
		}

		/// <summary>
		/// Reloads the list, then reselects the remembered ID. The finally block clears the busy
		/// indicator even if the reload throws.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				UI.ShowBusy(true);

				// generate new contract list and set filter
				listOfContractorContracts.Refresh();
				UI.SelectGridRowIndexByID(contractorContractsListGrid, IDOfSelectedRow);
				if (IDOfSelectedRow != -1)
				{
					// be sure to focus the grid it selection was made so prompt for unsaved/saved states is proper
					contractorContractsListGrid.Focus();
				}

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Shows the overlay label only for an empty list: with 0 contracts it is visible, and with
		/// 1 or more it is hidden.
		/// </summary>
		private void ToggleControls()
		{
			if (listOfContractorContracts.Count < 1)
			{
				emptyContractLabel.Visible = true;
			}
			else
			{
				emptyContractLabel.Visible = false;
			}
		}

		/// <summary>
		/// Opens the detail dialog with -1 as the contract ID and the list's ID. On any result
		/// other than OK, nothing is changed or refreshed.
		/// </summary>
		public void New()
		{
			// create new contract detail form
			using (ContractDetailForm ContractDetailForm = new ContractDetailForm(-1, listOfContractorContracts.ID))
			{
				// show the form, if not canceled update data and view, otherwise ignore any selection and refresh view
				if (ContractDetailForm.ShowDialog() == DialogResult.OK)
				{
					// Remembering the new contract's ID lets the following Refresh select it.
					// Before refreshing, the contractor held from Initialize gets MultiCurr set if
					// it now has a multi-currency contract.
					IDOfSelectedRow = ContractDetailForm.ID;

					//If the new contract is a Multi-currency contract, MultiCurr needs to be set to true
					if (Cello.Contractor.HasMultiCurrencyContract(IDOfParentContractor))
						ParentContractor.SetFieldValue("MultiCurr", true);

					Refresh();
				}
			}
		}

		public void Edit()
		{
			// With an empty list, this returns at once and leaves IDOfSelectedRow unchanged.
			if (listOfContractorContracts.Count < 1)
			{
				return;
			}
			// check what is selected
			IDOfSelectedRow = UI.GetIDColumnForBoundList(contractorContractsListGrid);
			// A -1 from the grid means no row is selected, so no dialog opens.
			if (IDOfSelectedRow != -1)
			{
				// create new contract detail form
				using (ContractDetailForm ContractDetailForm = new ContractDetailForm(IDOfSelectedRow, IDOfParentContractor))
				{
					// show the form, if not canceled update data and view, otherwise ignore any selection and refresh view
					if (ContractDetailForm.ShowDialog() == DialogResult.OK)
					{
						Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Asks for confirmation and then calls ContractList.Remove, which fills ErrorStringList on
		/// failure. The reasons are shown after the heading and two carriage returns.
		/// </summary>
		public void Remove()
		{
			if (listOfContractorContracts.Count < 1)
			{
				return;
			}
			// check what is selected
			IDOfSelectedRow = UI.GetIDColumnForBoundList(contractorContractsListGrid);
			if (IDOfSelectedRow != -1)
			{
				// error string list
				StringList ErrorStringList = new StringList();

				// continue yes no
				DialogResult DialogResult = UI.ShowQueryDialog("Would you like to remove this bank contract?");
				if (DialogResult == DialogResult.Yes)
				{
					// remove relevant item(s)				
					if (listOfContractorContracts.Remove(IDOfSelectedRow, ref ErrorStringList))
					{
						// After a successful removal, Refresh tries to reselect the removed ID.
						Refresh();
					}
					else
					{
						UI.ShowErrorDialog("This action could not be completed for the following reason(s):" + "\r\r" + ErrorStringList.Text);
					}
				}
			}
		}

		/// <summary>
		/// Clears the live grid's filter so the saved layout carries none. FileMode.Create
		/// overwrites any earlier layout file.
		/// </summary>
		public void SaveGridLayout()
		{
			try
			{
				UI.ShowBusy(true);

				// remove any filters
				contractorContractsListGrid.RootTable.RemoveFilter();
				contractorContractsListGrid.RootTable.FilterCondition = null;

				FileStream FileContents = new FileStream(Helper.GetUserSettingsFolder() + @"\" + FILE_CONTRACTLIST + ".xml", FileMode.Create);
				contractorContractsListGrid.SaveLayoutFile(FileContents);
				FileContents.Close();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#endregion
		#region Events

		public event EventHandler ContractEdited;

		/// <summary>
		/// Virtual so derived controls can intercept; the null check skips raising the event when
		/// nobody subscribed.
		/// </summary>
		protected virtual void OnContractEdit(EventArgs e)
		{
			if (ContractEdited != null)
				ContractEdited(this, e);
		}

		/// <summary>
		/// Makes the grid's columns match table 0 of the dataset, then opens the field chooser.
		/// Example: dataset columns A, B and grid columns A, C give B added hidden, A's caption
		/// reset to "A", and C removed.
		/// </summary>
		private void CustomizeButton_Click(object sender, EventArgs e)
		{
			List<string> Columns = new List<string>();
			List<string> Removables = new List<string>();

			DataSet DataSet = (DataSet)listOfContractorContracts.DataSet;
			for (int i = 0; i < DataSet.Tables[0].Columns.Count; i++)
			{
				string Key = DataSet.Tables[0].Columns[i].ColumnName;

				if (!contractorContractsListGrid.RootTable.Columns.Contains(Key))
				{
					// wasn't there before, so add it and hide it
					contractorContractsListGrid.RootTable.Columns.Add(Key, ColumnType.Text, EditType.NoEdit);
					contractorContractsListGrid.RootTable.Columns[Key].Visible = false;

				}
				else
				{
					// its there, so make sure we keep the caption just in case it was renamed
					contractorContractsListGrid.RootTable.Columns[Key].Caption = Key;

				}

				// add to list of existing columns
				Columns.Add(Key);
			}

			// remove any columns not found in list
			for (int j = 0; j < contractorContractsListGrid.RootTable.Columns.Count; j++)
			{
				// Keys are collected first and removed in a second loop, because removing inside
				// this index loop would shift indexes and skip columns.
				if (!Columns.Contains(contractorContractsListGrid.RootTable.Columns[j].Key))
				{
					Removables.Add(contractorContractsListGrid.RootTable.Columns[j].Key);
				}
			}

			foreach (string Key in Removables)
			{
				contractorContractsListGrid.RootTable.Columns.Remove(Key);
			}

			// Must follow the loop above, because that loop resets every existing column's caption
			// to its raw name.
			UpdateUserFields();
			ShowFieldChooser();
		}

		private void UpdateUserFields()
		{
			UI.UpdateGridCaptions(contractorContractsListGrid, columnCaptions);
		}

		private void ShowFieldChooser()
		{
			contractorContractsListGrid.ShowFieldChooser(this.ParentForm);
		}
		#endregion
		#region Housekeeping

		/// <summary>
		/// The contract list is disposed and bindings cleared on every call, whether or not
		/// disposing is true; designer components are disposed only when it is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			if (listOfContractorContracts != null)
			{
				listOfContractorContracts.Dispose();
			}

			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}



		/// <summary>
		/// Designer-generated setup. The context menu items reuse the button click handlers, and
		/// the grid's design-time layout string is loaded from the control's resources.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout contractorContractsListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorContractListControl));
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.emptyContractLabel = new System.Windows.Forms.Label();
			this.CustomizeButton = new Cello.StandardControls.ButtonControl();
			this.contractorContractsListGrid = new Janus.Windows.GridEX.GridEX();
			((System.ComponentModel.ISupportInitialize)(this.contractorContractsListGrid)).BeginInit();
			this.SuspendLayout();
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
			// removeButton
			// 
			this.removeButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(397, 219);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 18;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(321, 219);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 17;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(245, 219);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 16;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// emptyContractLabel
			// 
			this.emptyContractLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyContractLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyContractLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emptyContractLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyContractLabel.Location = new System.Drawing.Point(9, 79);
			this.emptyContractLabel.Name = "emptyContractLabel";
			this.emptyContractLabel.Size = new System.Drawing.Size(372, 13);
			this.emptyContractLabel.TabIndex = 108;
			this.emptyContractLabel.Text = "No items to display in this list.";
			this.emptyContractLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.emptyContractLabel.UseMnemonic = false;
			// 
			// CustomizeButton
			// 
			this.CustomizeButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CustomizeButton.BackgroundImage = global::Cello.Properties.Resources.customise;
			this.CustomizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.CustomizeButton.Location = new System.Drawing.Point(3, 219);
			this.CustomizeButton.Name = "CustomizeButton";
			this.CustomizeButton.Size = new System.Drawing.Size(93, 23);
			this.CustomizeButton.TabIndex = 109;
			this.CustomizeButton.Text = "Customize";
			this.CustomizeButton.UseVisualStyleBackColor = true;
			this.CustomizeButton.Click += new System.EventHandler(this.CustomizeButton_Click);
			// 
			// contractorContractsListGrid
			// 
			this.contractorContractsListGrid.AllowDrop = true;
			this.contractorContractsListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.contractorContractsListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorContractsListGrid.AlternatingColors = true;
			this.contractorContractsListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.contractorContractsListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.contractorContractsListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.contractorContractsListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			contractorContractsListGrid_DesignTimeLayout.LayoutString = resources.GetString("contractorContractsListGrid_DesignTimeLayout.LayoutString");
			this.contractorContractsListGrid.DesignTimeLayout = contractorContractsListGrid_DesignTimeLayout;
			this.contractorContractsListGrid.EmptyRows = true;
			this.contractorContractsListGrid.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ExitCell;
			this.contractorContractsListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.contractorContractsListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.contractorContractsListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Line;
			this.contractorContractsListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorContractsListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.contractorContractsListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorContractsListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorContractsListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.BackwardDiagonal;
			this.contractorContractsListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.BackwardDiagonal;
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorContractsListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.contractorContractsListGrid.GroupByBoxVisible = false;
			this.contractorContractsListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.contractorContractsListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.contractorContractsListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.contractorContractsListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.contractorContractsListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.contractorContractsListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorContractsListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.OnTyping;
			this.contractorContractsListGrid.Location = new System.Drawing.Point(3, 0);
			this.contractorContractsListGrid.Name = "contractorContractsListGrid";
			this.contractorContractsListGrid.Size = new System.Drawing.Size(464, 213);
			this.contractorContractsListGrid.TabIndex = 110;
			this.contractorContractsListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(1015));
			this.contractorContractsListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorContractsListGrid_RowDoubleClick);
			// 
			// ContractorContractListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.contractorContractsListGrid);
			this.Controls.Add(this.CustomizeButton);
			this.Controls.Add(this.emptyContractLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ContractorContractListControl";
			this.Size = new System.Drawing.Size(470, 242);
			((System.ComponentModel.ISupportInitialize)(this.contractorContractsListGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
