/*
 * A user control that lists ranks in a GridEX grid and lets the user add, edit, remove and search
 * them. Initialize stores the starting rank and agency IDs and calls Refresh. Refresh binds the
 * grid from a RankList, which is created on the first bind and refreshed in place afterwards, then
 * enables or disables the controls by row count. Add, edit and remove each go through a dialog or
 * confirmation and call Refresh when they succeed, so the grid shows the change. Initialize must
 * run before any button is used, because listOfRanks stays null until the first bind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using Janus.Windows.GridEX;

namespace Cello
{
	public class RankListControl : UserControl
	{

		/// <summary>
		/// Bound to the grid as a DataSet; null until the first BindGrid, then reused and refreshed
		/// rather than rebuilt.
		/// </summary>
		private RankList listOfRanks;

		private StandardControls.ButtonControl GroupButton;
		private GridEX RankGrid;
		private StandardControls.ButtonControl findButton;
		private StandardControls.ButtonControl removeButton;
		private StandardControls.ButtonControl editButton;
		private StandardControls.ButtonControl addButton;
		private System.ComponentModel.IContainer components;

		public int SelectedRowID {
			get {
				return IDOfSelectedRow;
			}
		}
		/// <summary>
		/// Starts as the rankID given to Initialize; New sets it to the added rank's ID and Remove
		/// to the row being removed.
		/// </summary>
		int IDOfSelectedRow;


		public int AgencyID {
			get {
				return _AgencyID;
			}
		}
		/// <summary>
		/// Stays -1 until Initialize supplies an agency; New uses the agency rank form only when
		/// this is above 0.
		/// </summary>
		int _AgencyID = -1;

		#region Constructors
		public RankListControl()
		{
			InitializeComponent();
		}
#endregion

		private void editButton_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.New();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();

		}

		private void findButton_Click(object sender, System.EventArgs e)
		{
			using (FindTextForm frm = new FindTextForm())
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					Find(frm.TextToFind);
				}
			}

		}


		/// <summary>
		/// Both IDs default to -1; this performs the first bind, which the edit and remove paths
		/// depend on.
		/// </summary>
		public void Initialize(int rankID = -1, int agencyID = -1)
		{
			IDOfSelectedRow = rankID;
			_AgencyID = agencyID;
			this.Text = "List of Ranks";
			Refresh();
		}

		/// <summary>
		/// The busy indicator is cleared in finally even if binding throws, and ToggleControls runs
		/// after binding so it sees the new row count.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				BindGrid();

			}
			finally
			{
				UI.ShowBusy(false);

			}
			ToggleControls();
		}

		private void New()
		{
			// With agency ranks enabled and a real agency, the grid refreshes whatever that dialog
			// returns; otherwise a new rank (ID -1) is created in the detail form and the grid
			// refreshes only on OK.
			if (Setting.Global.EnableAgencyRank && _AgencyID > 0)
			{
				using (AgencyRankAddForm frm = new AgencyRankAddForm(_AgencyID))
				{
					frm.ShowDialog();
					Refresh();
				}
			}
			else
			{


				using (RankDetailForm frm = new RankDetailForm(-1, _AgencyID))
				{
					if (frm.ShowDialog() == DialogResult.OK)
					{
						IDOfSelectedRow = frm.ID;
						Refresh();
					}
				}
			}
		}

		private void Edit()
		{
			// An empty list has nothing to edit.
			if (listOfRanks.Count < 1) { return; }
			// -1 means no row is selected, so no dialog opens.
			int ID = UI.GetIDColumnForBoundList(RankGrid);
			if (ID != -1)
			{
				using (RankDetailForm frm = new RankDetailForm(ID, this.AgencyID))
				{
					if (frm.ShowDialog() == DialogResult.OK)
					{
						Refresh();
						BindGrid();
					}
				}
			}

		}


		private void Remove()
		{
			if (listOfRanks.Count < 1)
			{ return; }
			IDOfSelectedRow = UI.GetIDColumnForBoundList(RankGrid);

			StringList List = new StringList();
			if (IDOfSelectedRow != -1)
			{

				// A rank still in use is refused before the user is asked to confirm.
				if (CheckRankIsUsed(IDOfSelectedRow))
				{
					UI.ShowErrorDialog("This rank is currently in use");
					return;
				}

				if (UI.ShowQueryDialog("Would you like to remove this rank?") == DialogResult.Yes)
				{
					// On failure Remove fills List with the reasons, which are appended to the
					// error dialog text.
					if (listOfRanks.Remove(IDOfSelectedRow, ref List))
					{
						this.Refresh();
					}
					else
					{
						UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + List.Text);
					}
				}
			}
		}


		/// <summary>
		/// count is passed by ref to Open for the Rank_CheckUse procedure; a returned count of 3
		/// gives true and 0 gives false.
		/// </summary>
		bool CheckRankIsUsed(int ID)
		{
			int count = 0;
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("ID", ID);
				dataObject.AddParameter("Count", count, ParameterDirection.Output);
				dataObject.Open("Rank_CheckUse", ref count);
			}

			return count > 0;

		}
		/// <summary>
		/// Edit and remove need a row to act on, so they and the grid are disabled when the list is
		/// empty.
		/// </summary>
		private void ToggleControls()
		{
			if (listOfRanks.Count > 0)
			{
				editButton.Enabled = true;
				removeButton.Enabled = true;
				RankGrid.Enabled = true;
			}
			else
			{
				editButton.Enabled = false;
				removeButton.Enabled = false;
				RankGrid.Enabled = false;
			}

		}

		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);
				GridEXColumn Name = this.RankGrid.RootTable.Columns["Name"];
				// Searches the Name column with a Like match on the entered text; Select then
				// moves focus to the grid.
				this.RankGrid.Find(Name, ConditionOperator.Like, textToFind, 0, 1);
				RankGrid.Select();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void BindGrid()
		{
			if (listOfRanks == null)
			{
				listOfRanks = new RankList(_AgencyID, -1);
			}
			else
			{
				listOfRanks.Refresh();
			}
			RankGrid.DataSource = listOfRanks.DataSet;
		}

		private void RankGrid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			Edit();
		}

		private void GroupButton_Click(object sender, EventArgs e)
		{
			// Flips the group-by box between shown and hidden on each click.
			RankGrid.GroupByBoxVisible = !RankGrid.GroupByBoxVisible;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Janus.Windows.GridEX.GridEXLayout RankGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RankListControl));
			this.GroupButton = new Cello.StandardControls.ButtonControl();
			this.RankGrid = new Janus.Windows.GridEX.GridEX();
			this.findButton = new Cello.StandardControls.ButtonControl();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			((System.ComponentModel.ISupportInitialize)(this.RankGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// GroupButton
			// 
			this.GroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.GroupButton.Location = new System.Drawing.Point(722, 127);
			this.GroupButton.Name = "GroupButton";
			this.GroupButton.Size = new System.Drawing.Size(70, 25);
			this.GroupButton.TabIndex = 26;
			this.GroupButton.Text = "Group";
			this.GroupButton.Click += new System.EventHandler(this.GroupButton_Click);
			// 
			// RankGrid
			// 
			this.RankGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.RankGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.RankGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.Column;
			RankGrid_DesignTimeLayout.LayoutString = resources.GetString("RankGrid_DesignTimeLayout.LayoutString");
			this.RankGrid.DesignTimeLayout = RankGrid_DesignTimeLayout;
			this.RankGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.RankGrid.GroupByBoxVisible = false;
			this.RankGrid.Location = new System.Drawing.Point(3, 3);
			this.RankGrid.Name = "RankGrid";
			this.RankGrid.Size = new System.Drawing.Size(713, 403);
			this.RankGrid.TabIndex = 25;
			this.RankGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.RankGrid_RowDoubleClick);
			// 
			// findButton
			// 
			this.findButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.findButton.Location = new System.Drawing.Point(722, 98);
			this.findButton.Name = "findButton";
			this.findButton.Size = new System.Drawing.Size(70, 25);
			this.findButton.TabIndex = 23;
			this.findButton.Text = "Find";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(722, 67);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 25);
			this.removeButton.TabIndex = 22;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(722, 36);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 25);
			this.editButton.TabIndex = 21;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(722, 5);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 25);
			this.addButton.TabIndex = 20;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// RankListControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.GroupButton);
			this.Controls.Add(this.RankGrid);
			this.Controls.Add(this.findButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Name = "RankListControl";
			this.Size = new System.Drawing.Size(802, 417);
			((System.ComponentModel.ISupportInitialize)(this.RankGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
