namespace Cello
{
    partial class AgencyRankAddForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.SimpleListControl ItemsList;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl closeButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ItemsList = new Cello.StandardControls.SimpleListControl();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ItemsList.Bounds = new System.Drawing.Rectangle(12, 12, 249, 260);
            this.ItemsList.Name = "ItemsList";
            this.ItemsList.TabIndex = 0;
            this.ItemsList.ItemSelected += new System.EventHandler(this.ItemsList_ItemSelected);
            this.AddButton.Text = "Add";
            this.AddButton.Bounds = new System.Drawing.Rectangle(273, 12, 75, 25);
            this.AddButton.Name = "AddButton";
            this.AddButton.TabIndex = 1;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(273, 284, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(360, 321);
            this.Controls.Add(this.ItemsList);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgencyRankAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Ranks";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
