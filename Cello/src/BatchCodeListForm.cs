/*
 * Shows batch codes in a grid and lets the user add, edit and remove them through buttons, a
 * context menu and row double-click. Each of these actions goes through New, Edit or Remove. After
 * each successful change they call Refresh, which rebinds the grid, reselects the row whose ID is
 * in IDOfSelectedRow and runs ToggleControls again. That ID is the state the actions share: New
 * sets it from the detail form, while Edit and Remove read it from the grid. The list object is
 * created on the first Refresh and disposed with the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace Cello
{
	public class BatchCodeListForm : Cello.StandardControls.FormControl
	{
		BatchCodeList listOfAnalysisCodes;
		/// <summary>
		/// ID of the last row acted on, used to reselect that row after the grid is rebound; Edit
		/// and Remove treat -1 as no selected row.
		/// </summary>
		int IDOfSelectedRow;

		public int SelectedRowID {get{return this.IDOfSelectedRow;}}

		private System.ComponentModel.Container components = null;
		private Cello.StandardControls.ButtonControl doneButton;
		private System.Windows.Forms.GroupBox divBox1;
		private System.Windows.Forms.Label analysisCodesHeaderLabel;
		private System.Windows.Forms.PictureBox analysisCodesPictureBox;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
		private Janus.Windows.GridEX.GridEX analysisCodeListGrid;
		private Cello.StandardControls.ButtonControl removeButton;
		private Cello.StandardControls.ButtonControl addButton;
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuAddItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;

		#region Constructor
		
		public BatchCodeListForm()
		{
			this.InitializeComponent();
			this.Initialize();
		}

		#endregion		

		#region Controls event handling

		private void listContextMenuAddItem_Click(object sender, System.EventArgs e)
		{
			this.New();
		}

		private void analysisCodeListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			this.Edit();
		}

		private void listContextMenuEditItem_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void listContextMenuRemoveItem_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}

		#endregion

		#region Private functions
		
		private void Initialize()
		{
			try
			{
				UI.ShowBusy(true);
				analysisCodeListGrid.ContextMenu = listContextMenu;
				this.Refresh();
				this.ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
                // The first call creates the list and later calls reload the same instance, so the
                // grid and Dispose always refer to one object.
                if (listOfAnalysisCodes == null)
                {
                    listOfAnalysisCodes = new BatchCodeList();
                }
                else
                {
                    listOfAnalysisCodes.Refresh();
                }
				analysisCodeListGrid.SetDataBinding(listOfAnalysisCodes.DataSet, string.Empty);
                // Runs after SetDataBinding so the newly added or edited item is selected again in
                // the rebound rows.
                UI.SelectGridRowIndexByID(analysisCodeListGrid, this.IDOfSelectedRow);
            }
			finally
			{
				UI.ShowBusy(false);
			}
			// Runs after the busy indicator clears, so the Remove button and the empty label match
			// the new count.
			this.ToggleControls();
		}
        
		private void New()
		{
			// The detail form is opened with -1, the value this form uses for no row; on OK its ID
			// is kept so Refresh selects the new item.
			using (BatchCodeDetailForm batchCodeForm = new BatchCodeDetailForm(-1))
            {
                if (batchCodeForm.ShowDialog() == DialogResult.OK)
                {
                    this.IDOfSelectedRow = batchCodeForm.ID;
                    this.Refresh();
                }
            }
		}

		private void Edit()
		{
			// An empty list leaves nothing to open, so the call is ignored.
			if(listOfAnalysisCodes.Count < 1) {return;}

			// The ID is stored before the dialog opens so Refresh can reselect the same row
			// afterwards.
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);
			if(this.IDOfSelectedRow != -1)
			{
                using (BatchCodeDetailForm batchCodeForm = new BatchCodeDetailForm(this.IDOfSelectedRow))
                {
                    if (batchCodeForm.ShowDialog() == DialogResult.OK)
                    {
                        this.Refresh();
                    }
                }
			}
		}

		private void Remove()
		{
			if(listOfAnalysisCodes.Count < 1) {return;}

			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);
			if(this.IDOfSelectedRow != -1)
			{
				if(UI.ShowQueryDialog("Would you like to remove this analysis code?") == DialogResult.Yes)
				{
					// A false result is shown as an error, saying the item is linked to database
					// entries, and the grid is left unrefreshed.
					if(listOfAnalysisCodes.Remove(this.IDOfSelectedRow))
					{
						this.Refresh();
					}
					else 
					{
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
					}
				}
			}
		}

		private void ToggleControls()
		{
			int listCount = 0;
			// The null check covers calls made before the list exists; a count of zero disables
			// Remove and shows the empty-list label over the grid.
			if(listOfAnalysisCodes != null) {listCount = listOfAnalysisCodes.Count;}
			
			if(listCount > 0)
			{
				removeButton.Enabled = true;
				listEmptyLabel.Visible = false;
			}
			else
			{
				removeButton.Enabled = false;
				listEmptyLabel.Visible = true;
			}
		}		
		#endregion
        
		#region Dispose and Designer generated code
        
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Bindings are cleared and the list is disposed on every call, not only when disposing
			// is true.
			UI.ClearDataBindings(this);
			if(this.listOfAnalysisCodes != null) {this.listOfAnalysisCodes.Dispose();}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchCodeListForm));
			Janus.Windows.GridEX.GridEXLayout analysisCodeListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.doneButton = new Cello.StandardControls.ButtonControl();
			this.divBox1 = new System.Windows.Forms.GroupBox();
			this.analysisCodesHeaderLabel = new System.Windows.Forms.Label();
			this.analysisCodesPictureBox = new System.Windows.Forms.PictureBox();
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.analysisCodeListGrid = new Janus.Windows.GridEX.GridEX();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.analysisCodesPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.analysisCodeListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(676, 608);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 3;
			this.doneButton.Text = "Done";
			// 
			// divBox1
			// 
			this.divBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.divBox1.Location = new System.Drawing.Point(-4, 592);
			this.divBox1.Name = "divBox1";
			this.divBox1.Size = new System.Drawing.Size(777, 8);
			this.divBox1.TabIndex = 8;
			this.divBox1.TabStop = false;
			// 
			// analysisCodesHeaderLabel
			// 
			this.analysisCodesHeaderLabel.Location = new System.Drawing.Point(60, 18);
			this.analysisCodesHeaderLabel.Name = "analysisCodesHeaderLabel";
			this.analysisCodesHeaderLabel.Size = new System.Drawing.Size(292, 26);
			this.analysisCodesHeaderLabel.TabIndex = 12;
			this.analysisCodesHeaderLabel.Text = "Batch codes identify the type of pay rates to enabling cost centre reporting.";
			// 
			// analysisCodesPictureBox
			// 
			this.analysisCodesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("analysisCodesPictureBox.Image")));
			this.analysisCodesPictureBox.InitialImage = null;
			this.analysisCodesPictureBox.Location = new System.Drawing.Point(19, 16);
			this.analysisCodesPictureBox.Name = "analysisCodesPictureBox";
			this.analysisCodesPictureBox.Size = new System.Drawing.Size(32, 32);
			this.analysisCodesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.analysisCodesPictureBox.TabIndex = 11;
			this.analysisCodesPictureBox.TabStop = false;
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(69, 84);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(250, 18);
			this.listEmptyLabel.TabIndex = 17;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// analysisCodeListGrid
			// 
			this.analysisCodeListGrid.AllowDrop = true;
			this.analysisCodeListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.analysisCodeListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.False;
			this.analysisCodeListGrid.AlternatingColors = true;
			this.analysisCodeListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.analysisCodeListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
			this.analysisCodeListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.analysisCodeListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.analysisCodeListGrid.ColumnAutoResize = true;
			analysisCodeListGrid_DesignTimeLayout.LayoutString = resources.GetString("analysisCodeListGrid_DesignTimeLayout.LayoutString");
			this.analysisCodeListGrid.DesignTimeLayout = analysisCodeListGrid_DesignTimeLayout;
			this.analysisCodeListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.analysisCodeListGrid.EmptyRows = true;
			this.analysisCodeListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.analysisCodeListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.analysisCodeListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.analysisCodeListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.analysisCodeListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
			this.analysisCodeListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.analysisCodeListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.analysisCodeListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.analysisCodeListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.analysisCodeListGrid.GroupByBoxVisible = false;
			this.analysisCodeListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.analysisCodeListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.analysisCodeListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
			this.analysisCodeListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.analysisCodeListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
			this.analysisCodeListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWithPartialMatch;
			this.analysisCodeListGrid.Location = new System.Drawing.Point(17, 60);
			this.analysisCodeListGrid.Name = "analysisCodeListGrid";
			this.analysisCodeListGrid.Size = new System.Drawing.Size(734, 491);
			this.analysisCodeListGrid.TabIndex = 0;
			this.analysisCodeListGrid.TableSpacing = 0;
			this.analysisCodeListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((Janus.Windows.GridEX.ThemedArea.Headers | Janus.Windows.GridEX.ThemedArea.GroupByBox) 
				| Janus.Windows.GridEX.ThemedArea.ControlBorder) 
				| Janus.Windows.GridEX.ThemedArea.CellsFixedAreas)));
			this.analysisCodeListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.analysisCodeListGrid_RowDoubleClick);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(676, 559);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.TabIndex = 2;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.listContextMenuRemoveItem_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(595, 559);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.listContextMenuAddItem_Click);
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
			this.listContextMenuAddItem.Click += new System.EventHandler(this.listContextMenuAddItem_Click);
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
			this.listContextMenuEditItem.Click += new System.EventHandler(this.listContextMenuEditItem_Click);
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
			this.listContextMenuRemoveItem.Click += new System.EventHandler(this.listContextMenuRemoveItem_Click);
			// 
			// BatchCodeListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 639);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.analysisCodeListGrid);
			this.Controls.Add(this.analysisCodesHeaderLabel);
			this.Controls.Add(this.analysisCodesPictureBox);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BatchCodeListForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Batch Codes";
			((System.ComponentModel.ISupportInitialize)(this.analysisCodesPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.analysisCodeListGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
