/*
 * Shows contractor payment analysis codes in a grid and lets the user add, edit and remove them
 * through buttons, a context menu or a row double-click. The constructor builds the controls, then
 * Initialize sets the title, attaches the context menu and loads the list. Each change goes
 * through a detail dialog or a confirmation, and then Refresh reloads the list, rebinds the grid
 * and reselects the row whose ID is held in IDOfSelectedRow. That field is the shared state that
 * carries the selection across reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Cello.StandardControls;

namespace Cello
{
    public class ContractorPaymentAnalysisCodeListForm : FormControl
    {
        private ContractorPaymentAccountsAnalysisCodeList     listOfAnalysisCodes;
        /// <summary>
        /// Stays 0 until set. New sets it from the detail form's ID, and Edit and Remove set it
        /// from the grid. A value of -1 from the grid lookup means no ID could be read.
        /// </summary>
        private int                         IDOfSelectedRow;
        private System.ComponentModel.IContainer components;
        private StandardControls.ButtonControl doneButton;
        private System.Windows.Forms.GroupBox divBox1;
        private System.Windows.Forms.Label analysisCodesHeaderLabel;
        private System.Windows.Forms.PictureBox analysisCodesPictureBox;
        private System.Windows.Forms.LinkLabel listEmptyLabel;
        private Janus.Windows.GridEX.GridEX analysisCodeListGrid;
        private StandardControls.ButtonControl removeButton;
        private StandardControls.ButtonControl addButton;
        private System.Windows.Forms.ContextMenu listContextMenu;
        private System.Windows.Forms.MenuItem listContextMenuAddItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem listContextMenuEditItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem listContextMenuRemoveItem;

        //----------------------------------------------------------------------
        //
        //
        // PUBLIC PROPERTIES
        //
        //
        //----------------------------------------------------------------------

        public int                  SelectedRowID
        {
            get
            {
                // Returns the ID that the last add, edit or remove recorded, or 0 if none has run.
                return IDOfSelectedRow;
            }
        }

        //----------------------------------------------------------------------
        //
        //
        // PUBLIC METHODS
        //
        //
        //----------------------------------------------------------------------

        public                      ContractorPaymentAnalysisCodeListForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Initialize uses the grid and context menu
            // that it creates.
            Initialize();
        }

        private void listContextMenuAddItem_Click(object sender, EventArgs e)
        {
            New();
        }

        private void analysisCodeListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            Edit();
        }

        private void listContextMenuEditItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void listContextMenuRemoveItem_Click(object sender, EventArgs e)
        {
            Remove();
        }

        //----------------------------------------------------------------------
        //
        //
        // PRIVATE METHODS
        //
        //
        //----------------------------------------------------------------------

        private void    Initialize()
        {
            
            try
            {
                UI.ShowBusy(true);

                // The title is built from the configured singular contractor name, so it changes
                // with that setting.
                Text = Setting.Global.ContractorNameSingular + " Payment Analysis Codes";
                analysisCodeListGrid.ContextMenu = listContextMenu;

                Refresh();
                ToggleControls();
            }
            finally
            {
                // The finally block clears the busy indicator even if loading the list throws.
                UI.ShowBusy(false);
            }
        }

        private void    Refresh()
        {
            try
            {
                UI.ShowBusy(true);

                // Instantiate or refresh the list of analysis codes...
                if (listOfAnalysisCodes == null)
                {
                    listOfAnalysisCodes = new ContractorPaymentAccountsAnalysisCodeList();
                }
                else
                {
                    listOfAnalysisCodes.Refresh();
                }

                // The grid is rebound on every refresh, so it shows the reloaded DataSet rather
                // than a stale one.
                analysisCodeListGrid.SetDataBinding(listOfAnalysisCodes.DataSet, string.Empty);
                // Keeps the changed row selected. For example, after adding a code whose detail
                // form reports ID 7, New sets IDOfSelectedRow to 7 and this selects that row.
                UI.SelectGridRowIndexByID(analysisCodeListGrid, IDOfSelectedRow);
            }
            finally
            {
                UI.ShowBusy(false);
            }

            // Runs after the busy indicator is cleared, so the Remove button and empty-list label
            // match the new count.
            ToggleControls();
        }

        private void    New()
        {
            // An ID of -1 opens the detail form for a new code. The list reloads only when the
            // dialog returns OK.
            using (ContractorPaymentAnalysisCodeDetailForm detailForm = new ContractorPaymentAnalysisCodeDetailForm(-1))
            {
                if (detailForm.ShowDialog() == DialogResult.OK)
                {
                    IDOfSelectedRow = detailForm.ID;
                    Refresh();
                }
            }
        }

        private void    Edit()
        {
            // With no rows there is nothing to edit, so the grid lookup is skipped.
            if (listOfAnalysisCodes.Count < 1)
            {
                return;
            }

            // Retrieve ID of selected analysis code...
            IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);

            if (IDOfSelectedRow != -1)
            {
                using (ContractorPaymentAnalysisCodeDetailForm detailForm = new ContractorPaymentAnalysisCodeDetailForm(IDOfSelectedRow))
                {
                    if (detailForm.ShowDialog() == DialogResult.OK)
                    {
                        // A cancelled dialog leaves the list as it is without reloading.
                        Refresh();
                    }
                }
            }
        }

        private void    Remove()
        {
            if (listOfAnalysisCodes.Count < 1)
            {
                return;
            }

            // Retrieve ID of selected analysis code...
            IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);

            // Removal needs both a readable ID and a Yes answer to the confirmation.
            if (IDOfSelectedRow != -1)
                if (UI.ShowQueryDialog("Would you like to remove this analysis code?") == DialogResult.Yes)
                {
                    // Remove the selected analysis code.
                    if (listOfAnalysisCodes.Remove(IDOfSelectedRow) == true)
                    {
                        Refresh();
                    }
                    else
                    {
                        // A false result from Remove is reported as the code being in use. The
                        // list is not reloaded in that case.
                        UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
                    }
                }
        }

        //
        // Enable/disable appropriate controls...
        //
        private void    ToggleControls()
        {
            // The count is treated as zero when the list has not been created yet.
            int itemCount = 0;

            if (listOfAnalysisCodes != null)
            {
                itemCount = listOfAnalysisCodes.Count;
            }

            // Only the Remove button and the empty-list label follow the count. The Add button and
            // the menu items are left unchanged.
            if (itemCount > 0)
            {
                removeButton.Enabled     = true;
                listEmptyLabel.Visible   = false;
            }
            else
            {
                removeButton.Enabled     = false;
                listEmptyLabel.Visible   = true;
            }
        }

        //----------------------------------------------------------------------
        //
        //
        // FRAMEWORK-GENERATED CODE
        //
        //
        //----------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Bindings are cleared and the list is disposed whether or not disposing is true,
            // before the base class disposes.
            UI.ClearDataBindings(this);

            if (listOfAnalysisCodes != null)
            {
                listOfAnalysisCodes.Dispose();
            }

            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Done carries DialogResult.OK, so clicking it closes the form when shown
        /// modally. Add and Remove share the context menu's click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorPaymentAnalysisCodeListForm));
            Janus.Windows.GridEX.GridEXLayout child_table_layout = new Janus.Windows.GridEX.GridEXLayout();
            doneButton = new StandardControls.ButtonControl();
            divBox1 = new System.Windows.Forms.GroupBox();
            analysisCodesHeaderLabel = new System.Windows.Forms.Label();
            analysisCodesPictureBox = new System.Windows.Forms.PictureBox();
            listEmptyLabel = new System.Windows.Forms.LinkLabel();
            analysisCodeListGrid = new Janus.Windows.GridEX.GridEX();
            removeButton = new StandardControls.ButtonControl();
            addButton = new StandardControls.ButtonControl();
            listContextMenu = new System.Windows.Forms.ContextMenu();
            listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(analysisCodesPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(analysisCodeListGrid)).BeginInit();
            SuspendLayout();
            //
            // doneButton
            //
            doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            doneButton.Location = new System.Drawing.Point(289, 281);
            doneButton.Name = "doneButton";
            doneButton.Size = new System.Drawing.Size(75, 23);
            doneButton.TabIndex = 3;
            doneButton.Text = "Done";
            //
            // divBox1
            //
            divBox1.Location = new System.Drawing.Point(-4, 265);
            divBox1.Name = "divBox1";
            divBox1.Size = new System.Drawing.Size(390, 8);
            divBox1.TabIndex = 8;
            divBox1.TabStop = false;
            //
            // analysisCodesHeaderLabel
            //
            analysisCodesHeaderLabel.Location = new System.Drawing.Point(60, 18);
            analysisCodesHeaderLabel.Name = "analysisCodesHeaderLabel";
            analysisCodesHeaderLabel.Size = new System.Drawing.Size(292, 26);
            analysisCodesHeaderLabel.TabIndex = 12;
            analysisCodesHeaderLabel.Text = "Specify the analysis codes for " + Cello.Setting.Global.ContractorNameSingular + " payment posted to the linked accounts database.";
            //
            // analysisCodesPictureBox
            //
            analysisCodesPictureBox.Image = (System.Drawing.Image)(resources.GetObject("analysisCodesPictureBox.Image"));
            analysisCodesPictureBox.InitialImage = null;
            analysisCodesPictureBox.Location = new System.Drawing.Point(19, 16);
            analysisCodesPictureBox.Name = "analysisCodesPictureBox";
            analysisCodesPictureBox.Size = new System.Drawing.Size(32, 32);
            analysisCodesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            analysisCodesPictureBox.TabIndex = 11;
            analysisCodesPictureBox.TabStop = false;
            //
            // listEmptyLabel
            //
            listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            listEmptyLabel.Location = new System.Drawing.Point(69, 84);
            listEmptyLabel.Name = "listEmptyLabel";
            listEmptyLabel.Size = new System.Drawing.Size(250, 18);
            listEmptyLabel.TabIndex = 17;
            listEmptyLabel.TabStop = true;
            listEmptyLabel.Text = "There are no items to display.";
            listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            //
            // analysisCodeListGrid
            //
            analysisCodeListGrid.AllowDrop = true;
            analysisCodeListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            analysisCodeListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.False;
            analysisCodeListGrid.AlternatingColors = true;
            analysisCodeListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
            analysisCodeListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            analysisCodeListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            analysisCodeListGrid.ColumnAutoResize = true;
            child_table_layout.LayoutString = resources.GetString("analysisCodeListGrid_DesignTimeLayout.LayoutString");
            analysisCodeListGrid.DesignTimeLayout = child_table_layout;
            analysisCodeListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            analysisCodeListGrid.EmptyRows = true;
            analysisCodeListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            analysisCodeListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            analysisCodeListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            analysisCodeListGrid.Font = new System.Drawing.Font("Verdana", 8.25f);
            analysisCodeListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            analysisCodeListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            analysisCodeListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            analysisCodeListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            analysisCodeListGrid.GroupByBoxFormatStyle.BlendGradient = 0f;
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0f;
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25f);
            analysisCodeListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            analysisCodeListGrid.GroupByBoxVisible = false;
            analysisCodeListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            analysisCodeListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            analysisCodeListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            analysisCodeListGrid.GroupRowFormatStyle.BlendGradient = 0f;
            analysisCodeListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            analysisCodeListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            analysisCodeListGrid.Location = new System.Drawing.Point(17, 60);
            analysisCodeListGrid.Name = "analysisCodeListGrid";
            analysisCodeListGrid.Size = new System.Drawing.Size(347, 164);
            analysisCodeListGrid.TabIndex = 0;
            analysisCodeListGrid.TableSpacing = 0;
            analysisCodeListGrid.ThemedAreas = (Janus.Windows.GridEX.ThemedArea)1015;
            analysisCodeListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.analysisCodeListGrid_RowDoubleClick);
            //
            // removeButton
            //
            removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            removeButton.Location = new System.Drawing.Point(289, 232);
            removeButton.Name = "removeButton";
            removeButton.Size = new System.Drawing.Size(75, 23);
            removeButton.TabIndex = 2;
            removeButton.Text = "Remove";
            removeButton.Click += new System.EventHandler(listContextMenuRemoveItem_Click);
            //
            // addButton
            //
            addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            addButton.Location = new System.Drawing.Point(208, 232);
            addButton.Name = "addButton";
            addButton.Size = new System.Drawing.Size(75, 23);
            addButton.TabIndex = 1;
            addButton.Text = "Add";
            addButton.Click += new System.EventHandler(listContextMenuAddItem_Click);
            //
            // listContextMenu
            //
            listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { listContextMenuAddItem, menuItem2, listContextMenuEditItem, menuItem4, listContextMenuRemoveItem });
            //
            // listContextMenuAddItem
            //
            listContextMenuAddItem.Index = 0;
            listContextMenuAddItem.Text = "Add";
            listContextMenuAddItem.Click += new System.EventHandler(this.listContextMenuAddItem_Click);
            //
            // menuItem2
            //
            menuItem2.Index = 1;
            menuItem2.Text = "-";
            //
            // listContextMenuEditItem
            //
            listContextMenuEditItem.Index = 2;
            listContextMenuEditItem.Text = "Edit";
            listContextMenuEditItem.Click += new System.EventHandler(this.listContextMenuEditItem_Click);
            //
            // menuItem4
            //
            menuItem4.Index = 3;
            menuItem4.Text = "-";
            //
            // listContextMenuRemoveItem
            //
            listContextMenuRemoveItem.Index = 4;
            listContextMenuRemoveItem.Text = "Remove";
            listContextMenuRemoveItem.Click += new System.EventHandler(listContextMenuRemoveItem_Click);
            //
            // ContractorPaymentAnalysisCodeListForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(380, 312);
            Controls.Add(addButton);
            Controls.Add(removeButton);
            Controls.Add(listEmptyLabel);
            Controls.Add(analysisCodeListGrid);
            Controls.Add(analysisCodesHeaderLabel);
            Controls.Add(analysisCodesPictureBox);
            Controls.Add(doneButton);
            Controls.Add(divBox1);
            Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ContractorPaymentAnalysisCodeListForm";
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ContractorPaymentAnalysisCodeForm";
            ((System.ComponentModel.ISupportInitialize)(analysisCodesPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(analysisCodeListGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
