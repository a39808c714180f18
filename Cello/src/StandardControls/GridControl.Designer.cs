using DevExpress.XtraGrid.Views.Grid;

namespace Cello.StandardControls {
    partial class GridControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DevExpress.XtraGrid.GridControl InnerGridControl;
        public GridView GridMainView;
        private System.Windows.Forms.Label EmptyGridLabel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.InnerGridControl = new DevExpress.XtraGrid.GridControl();
            this.GridMainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.EmptyGridLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.InnerGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridMainView)).BeginInit();
            this.SuspendLayout();
            // 
            // InnerGridControl
            // 
            this.InnerGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerGridControl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InnerGridControl.Location = new System.Drawing.Point(0, 0);
            this.InnerGridControl.MainView = this.GridMainView;
            this.InnerGridControl.Name = "InnerGridControl";
            this.InnerGridControl.Size = new System.Drawing.Size(1129, 649);
            this.InnerGridControl.TabIndex = 0;
            this.InnerGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridMainView});
            // 
            // GridMainView
            // 
            this.GridMainView.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridMainView.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.GridMainView.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.GridMainView.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.GridMainView.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.DetailTip.Options.UseFont = true;
            this.GridMainView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.Empty.Options.UseFont = true;
            this.GridMainView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.EvenRow.Options.UseFont = true;
            this.GridMainView.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FilterCloseButton.Options.UseFont = true;
            this.GridMainView.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FilterPanel.Options.UseFont = true;
            this.GridMainView.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FixedLine.Options.UseFont = true;
            this.GridMainView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FocusedCell.Options.UseFont = true;
            this.GridMainView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FocusedRow.Options.UseFont = true;
            this.GridMainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.FooterPanel.Options.UseFont = true;
            this.GridMainView.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.GroupButton.Options.UseFont = true;
            this.GridMainView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.GroupPanel.Options.UseFont = true;
            this.GridMainView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.GroupRow.Options.UseFont = true;
            this.GridMainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridMainView.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.HideSelectionRow.Options.UseFont = true;
            this.GridMainView.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.HorzLine.Options.UseFont = true;
            this.GridMainView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.OddRow.Options.UseFont = true;
            this.GridMainView.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.Preview.Options.UseFont = true;
            this.GridMainView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.Row.Options.UseFont = true;
            this.GridMainView.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.RowSeparator.Options.UseFont = true;
            this.GridMainView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.SelectedRow.Options.UseFont = true;
            this.GridMainView.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.TopNewRow.Options.UseFont = true;
            this.GridMainView.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.VertLine.Options.UseFont = true;
            this.GridMainView.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridMainView.Appearance.ViewCaption.Options.UseFont = true;
            this.GridMainView.GridControl = this.InnerGridControl;
            this.GridMainView.Name = "GridMainView";
            this.GridMainView.OptionsBehavior.Editable = false;
            this.GridMainView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.GridMainView.OptionsView.EnableAppearanceEvenRow = true;
            this.GridMainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridMainView_RowClick);
            this.GridMainView.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.GridMainView_ColumnWidthChanged);
            this.GridMainView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridMainView_RowCellStyle);
            this.GridMainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridMainView_PopupMenuShowing);
            this.GridMainView.HideCustomizationForm += new System.EventHandler(this.GridMainView_HideCustomizationForm);
            this.GridMainView.ColumnChanged += new System.EventHandler(this.GridMainView_ColumnChanged);
            this.GridMainView.ColumnPositionChanged += new System.EventHandler(this.GridMainView_ColumnPositionChanged);
            this.GridMainView.RowCountChanged += new System.EventHandler(this.GridMainView_RowCountChanged);
            // 
            // EmptyGridLabel
            // 
            this.EmptyGridLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyGridLabel.BackColor = System.Drawing.SystemColors.Window;
            this.EmptyGridLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyGridLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.EmptyGridLabel.Location = new System.Drawing.Point(-3, 124);
            this.EmptyGridLabel.Name = "EmptyGridLabel";
            this.EmptyGridLabel.Size = new System.Drawing.Size(1132, 13);
            this.EmptyGridLabel.TabIndex = 107;
            this.EmptyGridLabel.Text = "No items to display in this list.";
            this.EmptyGridLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EmptyGridLabel.UseMnemonic = false;
            // 
            // GridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EmptyGridLabel);
            this.Controls.Add(this.InnerGridControl);
            this.Name = "GridControl";
            this.Size = new System.Drawing.Size(1129, 649);
            this.Resize += new System.EventHandler(this.GridControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.InnerGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridMainView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
