namespace Cello
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Cello.StandardControls;
    
    public class ContractorTaxRateListControl : System.Windows.Forms.UserControl
    {
        private ContractorTaxRateList listOfContractorTaxRates;
        private int IDOfSelectedRow;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX contractorTaxRatesListGrid;
        private ButtonControl removeButton;
        private ButtonControl editButton;
        private ButtonControl addButton;
        private System.Windows.Forms.ContextMenu listContextMenu;
        private System.Windows.Forms.MenuItem listContextMenuAddItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem listContextMenuEditItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem listContextMenuRemoveItem;  
        private System.Windows.Forms.Label listEmptyLabel;

        public ContractorTaxRateListControl()
        {
            InitializeComponent();
        }
        
        #region Standard Control Events
            
        private void addButton_Click(object sender, EventArgs e)
        {
            this.New();
        }
        
        private void contractorTaxRatesListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            this.Edit();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            this.Remove();
        }

        #endregion
        
        #region Public Functions
        
        public void Initialize(int parentContractorID)
        {
            // Associate the context menu with the grid.
            this.contractorTaxRatesListGrid.ContextMenu = this.listContextMenu;

            this.listOfContractorTaxRates = new ContractorTaxRateList(parentContractorID);
            this.contractorTaxRatesListGrid.SetDataBinding(this.listOfContractorTaxRates.DataSet, this.listOfContractorTaxRates.QueryName);
            this.ToggleControls();
        }
        
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy(true);
                
                this.listOfContractorTaxRates.Refresh();  
                UI.SelectGridRowIndexByID(this.contractorTaxRatesListGrid, this.IDOfSelectedRow);
                if (this.IDOfSelectedRow != -1)//if there's an ID to set focus on
                {
                  contractorTaxRatesListGrid.Focus();
                }
                this.ToggleControls();
            }
            finally
            {
              UI.ShowBusy(false);
            }
        }
        
        #endregion
        
        #region Public Properties
        
        public int SelectedRowID
        {
            get
            {
                return this.IDOfSelectedRow;
            }
        }
        
        #endregion

        #region Private Functions
        
        private void ToggleControls()
        {
            int listCount = 0;//how many rows are there
            if (this.listOfContractorTaxRates != null)
            {
              listCount = this.listOfContractorTaxRates.Count;
            }
            if (listCount > 0)
            {
              this.editButton.Enabled = true;
              this.removeButton.Enabled = true;
              this.listEmptyLabel.Visible = false;
              this.contractorTaxRatesListGrid.Enabled = true;
            }
            else
            {
              this.editButton.Enabled = false;
              this.removeButton.Enabled = false;
              this.contractorTaxRatesListGrid.Enabled = false;
              this.listEmptyLabel.Visible = true;
            }
        }
        
        #endregion

        #region Public Methods
        
        public void New()
        {
            using(ContractorTaxRateDetailForm newContractorTaxRateFrm = new ContractorTaxRateDetailForm(-1, this.listOfContractorTaxRates.ID))
            {
              if(newContractorTaxRateFrm.ShowDialog() == DialogResult.OK)
              {
                this.IDOfSelectedRow = newContractorTaxRateFrm.ID;
                this.Refresh();
              }
            }
        }
        
        public void Edit()
        {
            if(this.listOfContractorTaxRates.Count < 1) return;
            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.contractorTaxRatesListGrid);
            
            using(ContractorTaxRateDetailForm editForm = new ContractorTaxRateDetailForm(this.IDOfSelectedRow))
            {
              if(editForm.ShowDialog() == DialogResult.OK)
              {
                 this.Refresh();
              }
            }
        }
        
        public void Remove()
        {
            if(this.listOfContractorTaxRates.Count < 1) return;
            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.contractorTaxRatesListGrid);
            
            if(this.IDOfSelectedRow != -1)
            {
                if(UI.ShowQueryDialog("Would you like to remove this tax rate") == DialogResult.Yes)
                {
                  if(this.listOfContractorTaxRates.Remove(this.IDOfSelectedRow))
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
        #endregion
    
        #region IDisposable Implementation
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            if(this.listOfContractorTaxRates != null)
            {
              this.listOfContractorTaxRates.Dispose();
            }

            UI.ClearDataBindings(this);
            
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout contractorTaxRatesListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorTaxRateListControl));
            this.contractorTaxRatesListGrid = new Janus.Windows.GridEX.GridEX();
            this.removeButton = new Cello.StandardControls.ButtonControl();
            this.editButton = new Cello.StandardControls.ButtonControl();
            this.addButton = new Cello.StandardControls.ButtonControl();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.listEmptyLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(contractorTaxRatesListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // contractorTaxRatesListGrid
            // 
            this.contractorTaxRatesListGrid.AllowDrop = true;
            this.contractorTaxRatesListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.contractorTaxRatesListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorTaxRatesListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Empty;
            this.contractorTaxRatesListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.contractorTaxRatesListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.contractorTaxRatesListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.contractorTaxRatesListGrid.ColumnAutoResize = true;
            contractorTaxRatesListGrid_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.contractorTaxRatesListGrid.DesignTimeLayout = contractorTaxRatesListGrid_DesignTimeLayout;
            this.contractorTaxRatesListGrid.EmptyRows = true;
            this.contractorTaxRatesListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.contractorTaxRatesListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.contractorTaxRatesListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.contractorTaxRatesListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            this.contractorTaxRatesListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.contractorTaxRatesListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.contractorTaxRatesListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorTaxRatesListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contractorTaxRatesListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.contractorTaxRatesListGrid.GroupByBoxVisible = false;
            this.contractorTaxRatesListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.contractorTaxRatesListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.contractorTaxRatesListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.contractorTaxRatesListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.contractorTaxRatesListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorTaxRatesListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.contractorTaxRatesListGrid.Location = new System.Drawing.Point(2, 2);
            this.contractorTaxRatesListGrid.Name = "contractorTaxRatesListGrid";
            this.contractorTaxRatesListGrid.Size = new System.Drawing.Size(241, 152);
            this.contractorTaxRatesListGrid.TabIndex = 0;
            this.contractorTaxRatesListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.BackgroundAreas;
            this.contractorTaxRatesListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorTaxRatesListGrid_RowDoubleClick);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(253, 64);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(70, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Location = new System.Drawing.Point(253, 33);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(70, 23);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(254, 2);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(70, 23);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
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
            this.listEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.listEmptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Location = new System.Drawing.Point(3, 33);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(228, 13);
            this.listEmptyLabel.TabIndex = 107;
            this.listEmptyLabel.Text = "No items to display in this list.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.UseMnemonic = false;
            // 
            // ContractorTaxRateListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.contractorTaxRatesListGrid);
            this.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContractorTaxRateListControl";
            this.Size = new System.Drawing.Size(325, 157);
            ((System.ComponentModel.ISupportInitialize)(contractorTaxRatesListGrid)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        #endregion
    }
}
