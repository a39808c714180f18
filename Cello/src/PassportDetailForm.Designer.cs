namespace Cello
{
    partial class PassportDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl NumberText;
        private Cello.StandardControls.DateControl IssueDate;
        private Cello.StandardControls.DateControl ExpiryDate;
        private Cello.StandardControls.TextControl IssuingOfficeText;
        private Cello.StandardControls.TextControl CountryText;
        private Cello.StandardControls.ButtonControl OKButton;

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
            this.NumberText = new Cello.StandardControls.TextControl();
            this.IssueDate = new Cello.StandardControls.DateControl();
            this.ExpiryDate = new Cello.StandardControls.DateControl();
            this.IssuingOfficeText = new Cello.StandardControls.TextControl();
            this.CountryText = new Cello.StandardControls.TextControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.NumberText.Label = "Passport number:";
            this.NumberText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.NumberText.Name = "NumberText";
            this.NumberText.TabIndex = 0;
            this.IssueDate.Label = "Issue date:";
            this.IssueDate.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.IssueDate.Name = "IssueDate";
            this.IssueDate.TabIndex = 1;
            this.ExpiryDate.Label = "Expiry date:";
            this.ExpiryDate.Bounds = new System.Drawing.Rectangle(12, 114, 276, 45);
            this.ExpiryDate.Name = "ExpiryDate";
            this.ExpiryDate.TabIndex = 2;
            this.IssuingOfficeText.Label = "Issuing office:";
            this.IssuingOfficeText.Bounds = new System.Drawing.Rectangle(12, 165, 276, 45);
            this.IssuingOfficeText.Name = "IssuingOfficeText";
            this.IssuingOfficeText.TabIndex = 3;
            this.CountryText.Label = "Country of issue:";
            this.CountryText.Bounds = new System.Drawing.Rectangle(12, 216, 276, 45);
            this.CountryText.Name = "CountryText";
            this.CountryText.TabIndex = 4;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(213, 273, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 310);
            this.Controls.Add(this.NumberText);
            this.Controls.Add(this.IssueDate);
            this.Controls.Add(this.ExpiryDate);
            this.Controls.Add(this.IssuingOfficeText);
            this.Controls.Add(this.CountryText);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassportDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Passport";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
