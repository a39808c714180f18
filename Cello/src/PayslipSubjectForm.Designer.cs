namespace Cello
{
    partial class PayslipSubjectForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl ValueText;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ValueText = new Cello.StandardControls.TextControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ValueText.Label = "Text:";
            this.ValueText.Bounds = new System.Drawing.Rectangle(12, 12, 336, 45);
            this.ValueText.Name = "ValueText";
            this.ValueText.TabIndex = 0;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(192, 69, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(273, 69, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(360, 106);
            this.Controls.Add(this.ValueText);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayslipSubjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payslip Settings";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
