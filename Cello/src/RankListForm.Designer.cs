namespace Cello
{
    partial class RankListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.RankListControl Ranks;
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
            this.Ranks = new Cello.RankListControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.Ranks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Ranks.Bounds = new System.Drawing.Rectangle(12, 12, 496, 360);
            this.Ranks.Name = "Ranks";
            this.Ranks.TabIndex = 0;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Bounds = new System.Drawing.Rectangle(433, 384, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.AcceptButton = this.closeButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(520, 421);
            this.Controls.Add(this.Ranks);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "RankListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ranks";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
