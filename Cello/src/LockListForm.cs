/*
 * Shows a dialog listing the current locks in a grid bound to a LockList's DataSet, and removes
 * the selected lock after the user confirms. It also offers a button that deletes blank
 * Contractor, Agency and AccountsDatabaseLink records. The constructor builds the controls and
 * sets the warning text, then Initialize attaches the context menu and calls Refresh. Refresh
 * creates the LockList on its first call and reloads it on later calls, then rebinds the grid and
 * enables or disables the controls. As the grid loads each row, any row missing an object name has
 * it filled in from the list.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public class LockListForm : Cello.StandardControls.FormControl
    {
        #region Properties

        /// <summary>
        /// Holds whatever Remove last read from the grid, including -1 when no row was selected; it
        /// stays 0 until Remove gets past its empty-list check.
        /// </summary>
        public int SelectedRowID
        {
            get
            {
                return this.IDOfSelectedRow;
            }
        }

        #endregion
        
        #region Member Variables

        private LockList listOfLocks; 
        private System.ComponentModel.IContainer components;

        private int IDOfSelectedRow; 
        private PictureBox headerPictureBox;
        private Label label1;
        private StandardControls.ButtonControl cancelButton;
        private GroupBox divBox;
        private Janus.Windows.GridEX.GridEX lockListGrid;
        private StandardControls.ButtonControl removeButton;
        private ContextMenu listContextMenu;
        private MenuItem listContextMenuRemoveItem;
        private StandardControls.ButtonControl clearBlancksButton;
        private LinkLabel listEmptyLabel;

        #endregion
         
        #region Constructors

        public LockListForm()
        {
            InitializeComponent();
            // Replaces the static field's fixed wording with the configured plural names; being
            // static, the text is shared by every instance.
            MESSAGE_AREYOUSUREDELETEBLANKS = "This will delete all the blank " + Setting.Global.ContractorNamePlural + ", " + Setting.Global.AgencyNamePlural + " and Accounts links. Please make sure that there are no other users are adding a new item as this will cause unexpected consequences.";
            this.Initialize();
        }

        #endregion

        #region Event Handlers

        private void removeButton_Click(object sender, EventArgs e)
        {
            this.Remove();
        }

        private void lockListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            this.FormatRow(e);
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            this.Text = "List of Locks";
            // The menu's Remove item uses removeButton_Click, so right-click removal and the
            // button both go through Remove.
            this.lockListGrid.ContextMenu = this.listContextMenu;
            this.Refresh();
        }

        /// <summary>
        /// ShowBusy(false) sits in finally, so the busy state is cleared even if loading or binding
        /// throws.
        /// </summary>
        private void Refresh()
        {
            try
            {
                UI.ShowBusy(true);

                if (this.listOfLocks == null)
                {
                    this.listOfLocks = new LockList();
                }
                else
                {
                    this.listOfLocks.Refresh();
                }

                this.lockListGrid.SetDataBinding(this.listOfLocks.DataSet, string.Empty);
                this.ToggleControls();
            }
            finally
            {
                UI.ShowBusy(false);
            }
            this.ToggleControls();
        }

        private void Remove()
        {
            // An empty list returns at once, without reading the grid or asking the user.
            if (this.listOfLocks.Count < 1)
            {
                return;
            }

            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.lockListGrid);

            // A value of -1 means no row was selected, so the user is not asked.
            if (this.IDOfSelectedRow != -1)
            {
                if (UI.ShowQueryDialog("Would you like to remove this lock?") == System.Windows.Forms.DialogResult.Yes)
                {
                    // The list's bool result decides between reloading the grid and showing an
                    // error; the list is reloaded only on success.
                    if (this.listOfLocks.Remove(IDOfSelectedRow))
                    {
                        this.Refresh();
                    }
                    else
                    {
                        UI.ShowErrorDialog("Unable to remove the selected lock.");
                    }
                }
            }
        }

        private void ToggleControls()
        {
            // Count stays 0 when the list has not been created yet, which leads to the empty-list
            // state below.
            int count = 0;
            if (this.listOfLocks != null)
            {
                count = this.listOfLocks.Count;
            }

            if (count > 0)
            {
                this.removeButton.Enabled = true;
                this.listEmptyLabel.Visible = false;
                this.lockListGrid.Enabled = true;
            }
            else
            {
                this.removeButton.Enabled = false;
                // With no locks, the grid is disabled and the "no items" label is shown in its
                // place.
                this.lockListGrid.Enabled = false;
                this.listEmptyLabel.Visible = true;
            }
        }

        private void FormatRow(Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only rows with an empty ObjectName are filled in, using the row's Type and ObjectID;
            // the ObjectID text must parse as an integer.
            if (e.Row.Cells["ObjectName"].Text.ToString() == string.Empty)
            {
                int objectID = Convert.ToInt32(e.Row.Cells["ObjectID"].Text);
                string objectName = this.listOfLocks.GetObjectName(e.Row.Cells["Type"].Text, objectID);
                e.Row.Cells["ObjectName"].Text = objectName;
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The lock list is disposed and bindings cleared whatever the disposing flag, and both
            // happen before base.Dispose.
            if (this.listOfLocks != null)
            {
                this.listOfLocks.Dispose();
            }
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockListForm));
            Janus.Windows.GridEX.GridEXLayout lockListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.lockListGrid = new Janus.Windows.GridEX.GridEX();
            this.removeButton = new Cello.StandardControls.ButtonControl();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.clearBlancksButton = new Cello.StandardControls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 1;
            this.headerPictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(56, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Listed below are the items currently in use by Cello users. Click \'Remove\' to rel" +
                "ease a lock.";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(330, 278);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Done";
            // 
            // divBox
            // 
            this.divBox.Location = new System.Drawing.Point(-16, 262);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(436, 8);
            this.divBox.TabIndex = 0;
            this.divBox.TabStop = false;
            // 
            // lockListGrid
            // 
            this.lockListGrid.AllowDrop = true;
            this.lockListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.lockListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.False;
            this.lockListGrid.AlternatingColors = true;
            this.lockListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.lockListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.lockListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.lockListGrid.ColumnAutoResize = true;
            lockListGrid_DesignTimeLayout.LayoutString = resources.GetString("lockListGrid_DesignTimeLayout.LayoutString");
            this.lockListGrid.DesignTimeLayout = lockListGrid_DesignTimeLayout;
            this.lockListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.lockListGrid.EmptyRows = true;
            this.lockListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lockListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lockListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.lockListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lockListGrid.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.lockListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.lockListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.lockListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
            this.lockListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.lockListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.lockListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.lockListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
            this.lockListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.lockListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lockListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lockListGrid.GroupByBoxVisible = false;
            this.lockListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.lockListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.lockListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.lockListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.lockListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.lockListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.lockListGrid.Location = new System.Drawing.Point(60, 57);
            this.lockListGrid.Name = "lockListGrid";
            this.lockListGrid.Size = new System.Drawing.Size(342, 164);
            this.lockListGrid.TabIndex = 1;
            this.lockListGrid.TableSpacing = 0;
            this.lockListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.AllControls;
            this.lockListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.lockListGrid_LoadingRow);
            // 
            // removeButton
            // 
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(327, 229);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 4;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // listContextMenu
            // 
            this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuRemoveItem});
            // 
            // listContextMenuRemoveItem
            // 
            this.listContextMenuRemoveItem.Index = 0;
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
            this.listEmptyLabel.Location = new System.Drawing.Point(108, 81);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(250, 18);
            this.listEmptyLabel.TabIndex = 2;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // clearBlancksButton
            // 
            this.clearBlancksButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.clearBlancksButton.Location = new System.Drawing.Point(59, 227);
            this.clearBlancksButton.Name = "clearBlancksButton";
            this.clearBlancksButton.Size = new System.Drawing.Size(83, 37);
            this.clearBlancksButton.TabIndex = 3;
            this.clearBlancksButton.Text = "Clear Blank Records";
            this.clearBlancksButton.Click += new System.EventHandler(this.clearBlancksButton_Click);
            // 
            // LockListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 309);
            this.Controls.Add(this.clearBlancksButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.lockListGrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.headerPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LockListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LockListForm";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockListGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        static private string MESSAGE_AREYOUSUREDELETEBLANKS = "This will delete all the blank Contractors, Agencies and Accounts links. Please make sure that there are no other users are adding a new item as this will cause unexpected consequences.";

        private void clearBlancksButton_Click(object sender, EventArgs e)
        {
            // The three DeleteBlanks calls run in this order, and only after the user answers Yes.
            if (UI.ShowQueryDialog(MESSAGE_AREYOUSUREDELETEBLANKS) == System.Windows.Forms.DialogResult.Yes)
            {
                Contractor.DeleteBlanks();
                Agency.DeleteBlanks();
                AccountsDatabaseLink.DeleteBlanks();
            }
        }
    }
}
