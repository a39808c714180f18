namespace Cello
{
    partial class ContractorPaymentSplitDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel LinesPanel;
        private System.Windows.Forms.Label TotalsLabel;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;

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
            this.LinesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.TotalsLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.LinesPanel.AutoScroll = true;
            this.LinesPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.LinesPanel.WrapContents = false;
            this.LinesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LinesPanel.Bounds = new System.Drawing.Rectangle(12, 12, 536, 320);
            this.LinesPanel.Name = "LinesPanel";
            this.LinesPanel.TabIndex = 0;
            this.TotalsLabel.Bounds = new System.Drawing.Rectangle(12, 338, 536, 20);
            this.TotalsLabel.Name = "TotalsLabel";
            this.TotalsLabel.TabIndex = 1;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(392, 370, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "Pay";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(473, 370, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(560, 407);
            this.Controls.Add(this.LinesPanel);
            this.Controls.Add(this.TotalsLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "ContractorPaymentSplitDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payment";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
