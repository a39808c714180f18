/*
 * Lists batch codes from a BatchCodeList in a Janus GridEX grid. Users can add codes, edit them by
 * row double-click or the context menu, and remove them. The host must call Initialize, which
 * attaches the context menu and calls Refresh. Refresh creates or reloads the list, binds the grid
 * and reselects the row matching IDOfSelectedRow. New, Edit and Remove set IDOfSelectedRow, open
 * BatchCodeDetailForm or ask for confirmation, and call Refresh after a change; ToggleControls
 * then sets the Remove button and empty label from the row count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;
using Janus.Windows.GridEX;

namespace Cello
{
    /// <summary>
    /// User control class for managing batch codes.
    /// </summary>
    public class BatchCodeListControl : UserControl
    {
        /// <summary>
        /// Null until Initialize runs. Edit and Remove read its Count without a null check, so
        /// Initialize must be called before any of their handlers can fire.
        /// </summary>
        private BatchCodeList listOfAnalysisCodes;
        /// <summary>
        /// Starts at 0. Edit and Remove set it from the grid selection, New sets it from the saved
        /// record, and Refresh uses it to reselect that row.
        /// </summary>
        private int IDOfSelectedRow;
        private IContainer components;

        private ButtonControl addButton;
        private ButtonControl removeButton;
        private LinkLabel listEmptyLabel;
        private GridEX analysisCodeListGrid;
        private Label analysisCodesHeaderLabel;
        private ContextMenu listContextMenu;
        private MenuItem listContextMenuAddItem;
        private MenuItem menuItem2;
        private MenuItem listContextMenuEditItem;
        private MenuItem menuItem4;
        private MenuItem listContextMenuRemoveItem;

        #region Constructor & Dispose
        /// <summary>
        /// Constructor for the control.
        /// </summary>
        public BatchCodeListControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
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
            base.Dispose(disposing);
        }
        #endregion

        #region Properties, Get/Set Methods
        public int SelectedRowID
        {
            get { return IDOfSelectedRow; }
        }
        #endregion

        #region Control Event Handles
        private void analysisCodeListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            Edit();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            New();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void listContextMenuAddItem_Click(object sender, EventArgs e)
        {
            New();
        }

        private void listContextMenuEditItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void listContextMenuRemoveItem_Click(object sender, EventArgs e)
        {
            Remove();
        }
        #endregion

        #region Private Methods
        #region Initialise
        /// <summary>
        /// Public entry point for the host, since the constructor only builds the controls. The
        /// context menu is attached to the grid here, not in InitializeComponent.
        /// </summary>
        public void Initialize()
        {
            try
            {
                UI.ShowBusy(true);

                //INIT THE CONTEXT MENU
                this.analysisCodeListGrid.ContextMenu = this.listContextMenu;

                // Calls the private Refresh below, which loads and binds data rather than
                // repainting.
                Refresh();
                ToggleControls();
            }
            finally
            {
                UI.ShowBusy(false);
            }
            
        }
        #endregion

        #region Create, Edit & Remove Records
        private void Refresh()
        {
            try
            {
                UI.ShowBusy(true);

                //create the changes list
                if (listOfAnalysisCodes == null)
                    listOfAnalysisCodes = new BatchCodeList();
                else
                    listOfAnalysisCodes.Refresh();

                // Binds the whole DataSet with an empty data member. The grid's layout comes from
                // the resource string that InitializeComponent sets.
                this.analysisCodeListGrid.SetDataBinding(listOfAnalysisCodes.DataSet, string.Empty);
                // Reselects the row for IDOfSelectedRow after each reload, so an added or edited
                // code stays selected.
                UI.SelectGridRowIndexByID(analysisCodeListGrid, IDOfSelectedRow);
            }
            finally
            {
                UI.ShowBusy(false);
            }

            ToggleControls();
        }

        private void New()
        {
            // -1 is passed when adding. On OK, the new record's ID is kept so Refresh can select
            // it.
            using (BatchCodeDetailForm f = new BatchCodeDetailForm(-1))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.IDOfSelectedRow = f.ID;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// A -1 from GetIDColumnForBoundList means there is no row to open. The list reloads only
        /// if the detail dialog returns OK.
        /// </summary>
        private void Edit()
        {
            //no items found?
            if (listOfAnalysisCodes.Count < 1)
                return;

            //get the ID of the selected item
            IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);

            //open the batch code details
            if (IDOfSelectedRow != -1)
            {
                using (BatchCodeDetailForm f = new BatchCodeDetailForm(IDOfSelectedRow))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                        Refresh();
                }
            }
        }
        private void Remove()
        {
            //no items found?
            if (listOfAnalysisCodes.Count < 1)
                return;

            //get the ID of the selected item
            IDOfSelectedRow = UI.GetIDColumnForBoundList(analysisCodeListGrid);
            
            //exit if the row wasn't found
            if (IDOfSelectedRow == -1)
                return;

            // Stops unless the user answers Yes. A false result from Remove gets a fixed message
            // about linked entries, not a reason from the list.
            if (UI.ShowQueryDialog("Would you like to remove this analysis code?") != DialogResult.Yes)
                return;

            //remove the item and refresh if OK
            if (listOfAnalysisCodes.Remove(IDOfSelectedRow) == true)
                Refresh();
            else
                UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
        }
        #endregion
        #region Toggle Control
        /// <summary>
        /// Only Remove and the empty label depend on the count, and a null list counts as 0. For
        /// example, with 0 codes Remove is disabled and the label shows; Add always stays enabled.
        /// </summary>
        private void ToggleControls()
        {
            int count = listOfAnalysisCodes != null ? listOfAnalysisCodes.Count : 0;

            removeButton.Enabled = count > 0;
            listEmptyLabel.Visible = count == 0;
        }
        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout analysisCodeListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchCodeListControl));
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.analysisCodeListGrid = new Janus.Windows.GridEX.GridEX();
            this.analysisCodesHeaderLabel = new System.Windows.Forms.Label();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.addButton = new Cello.StandardControls.ButtonControl();
            this.removeButton = new Cello.StandardControls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.analysisCodeListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // listEmptyLabel
            // 
            this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Location = new System.Drawing.Point(158, 225);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(274, 12);
            this.listEmptyLabel.TabIndex = 23;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // analysisCodeListGrid
            // 
            this.analysisCodeListGrid.AllowDrop = true;
            this.analysisCodeListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.analysisCodeListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.analysisCodeListGrid.AlternatingColors = true;
            this.analysisCodeListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.analysisCodeListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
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
            this.analysisCodeListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.analysisCodeListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.analysisCodeListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.analysisCodeListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.analysisCodeListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.analysisCodeListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.analysisCodeListGrid.GroupByBoxVisible = false;
            this.analysisCodeListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.analysisCodeListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.analysisCodeListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.analysisCodeListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.analysisCodeListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.analysisCodeListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.analysisCodeListGrid.Location = new System.Drawing.Point(9, 39);
            this.analysisCodeListGrid.Name = "analysisCodeListGrid";
            this.analysisCodeListGrid.Size = new System.Drawing.Size(577, 428);
            this.analysisCodeListGrid.TabIndex = 18;
            this.analysisCodeListGrid.TableSpacing = 0;
            this.analysisCodeListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.HeaderSelectionCells|Janus.Windows.GridEX.ThemedArea.FilterRow|Janus.Windows.GridEX.ThemedArea.GroupRows|Janus.Windows.GridEX.ThemedArea.GroupByBox;
            this.analysisCodeListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.analysisCodeListGrid_RowDoubleClick);

            // 
            // analysisCodesHeaderLabel
            // 
            this.analysisCodesHeaderLabel.Location = new System.Drawing.Point(9, 15);
            this.analysisCodesHeaderLabel.Name = "analysisCodesHeaderLabel";
            this.analysisCodesHeaderLabel.Size = new System.Drawing.Size(577, 21);
            this.analysisCodesHeaderLabel.TabIndex = 22;
            this.analysisCodesHeaderLabel.Text = "Batch codes identify the type of pay rates to enabling cost centre reporting.";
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
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(430, 474);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 25);
            this.addButton.TabIndex = 19;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(511, 474);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 25);
            this.removeButton.TabIndex = 20;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // BatchCodeListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.analysisCodeListGrid);
            this.Controls.Add(this.analysisCodesHeaderLabel);
            this.Name = "BatchCodeListControl";
            this.Size = new System.Drawing.Size(589, 501);
            ((System.ComponentModel.ISupportInitialize)(this.analysisCodeListGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
