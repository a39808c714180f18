namespace Cello
{
    partial class PayRateListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.PayRateListControl PayRates;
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
            this.PayRates = new Cello.PayRateListControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.PayRates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PayRates.Bounds = new System.Drawing.Rectangle(12, 12, 596, 360);
            this.PayRates.Name = "PayRates";
            this.PayRates.TabIndex = 0;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(533, 384, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(620, 421);
            this.Controls.Add(this.PayRates);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "PayRateListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pay Rates";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
