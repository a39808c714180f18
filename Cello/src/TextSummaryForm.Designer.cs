namespace Cello
{
    partial class TextSummaryForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox SummaryTextBox;
        private Cello.StandardControls.ButtonControl OKButton;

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
            this.SummaryTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.SummaryTextBox.Multiline = true;
            this.SummaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SummaryTextBox.Bounds = new System.Drawing.Rectangle(12, 12, 336, 150);
            this.SummaryTextBox.Name = "SummaryTextBox";
            this.SummaryTextBox.TabIndex = 0;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(273, 174, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(360, 211);
            this.Controls.Add(this.SummaryTextBox);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextSummaryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
