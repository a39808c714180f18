namespace Cello
{
    partial class ReportPreviewForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox PreviewText;
        private Cello.StandardControls.ButtonControl PrintButton;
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
            this.PreviewText = new System.Windows.Forms.RichTextBox();
            this.PreviewText.ReadOnly = true;
            this.PrintButton = new Cello.StandardControls.ButtonControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.PreviewText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewText.Bounds = new System.Drawing.Rectangle(12, 12, 696, 480);
            this.PreviewText.Name = "PreviewText";
            this.PreviewText.TabIndex = 0;
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.Bounds = new System.Drawing.Rectangle(552, 504, 75, 25);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.TabIndex = 1;
            this.PrintButton.Text = "Print";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(633, 504, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(720, 541);
            this.Controls.Add(this.PreviewText);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "ReportPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
