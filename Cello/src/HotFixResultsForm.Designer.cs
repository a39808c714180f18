namespace Cello
{
    partial class HotFixResultsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label CountLabel;
        private Janus.Windows.GridEX.GridEX ResultsGrid;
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
            this.CountLabel = new System.Windows.Forms.Label();
            this.ResultsGrid = new Janus.Windows.GridEX.GridEX();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.CountLabel.Bounds = new System.Drawing.Rectangle(12, 12, 596, 20);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.TabIndex = 0;
            this.ResultsGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.ResultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsGrid.Bounds = new System.Drawing.Rectangle(12, 38, 596, 340);
            this.ResultsGrid.Name = "ResultsGrid";
            this.ResultsGrid.TabIndex = 1;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(533, 390, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(620, 427);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.ResultsGrid);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "HotFixResultsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hot Fix Results";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
