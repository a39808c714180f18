namespace Cello
{
    partial class QualificationDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.ComboControl TypeCombo;
        private Cello.StandardControls.TextControl ReferenceText;
        private Cello.StandardControls.TextControl ProviderText;
        private Cello.StandardControls.DateControl StartDate;
        private Cello.StandardControls.DateControl EndDate;
        private Cello.StandardControls.DateControl WarningDate;
        private Cello.StandardControls.TextControl DetailText;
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
            this.TypeCombo = new Cello.StandardControls.ComboControl();
            this.ReferenceText = new Cello.StandardControls.TextControl();
            this.ProviderText = new Cello.StandardControls.TextControl();
            this.StartDate = new Cello.StandardControls.DateControl();
            this.EndDate = new Cello.StandardControls.DateControl();
            this.WarningDate = new Cello.StandardControls.DateControl();
            this.DetailText = new Cello.StandardControls.TextControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.TypeCombo.Label = "Type:";
            this.TypeCombo.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.TypeCombo.Name = "TypeCombo";
            this.TypeCombo.TabIndex = 0;
            this.ReferenceText.Label = "Reference:";
            this.ReferenceText.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.TabIndex = 1;
            this.ProviderText.Label = "Provider:";
            this.ProviderText.Bounds = new System.Drawing.Rectangle(12, 114, 276, 45);
            this.ProviderText.Name = "ProviderText";
            this.ProviderText.TabIndex = 2;
            this.StartDate.Label = "Start date:";
            this.StartDate.Bounds = new System.Drawing.Rectangle(12, 165, 276, 45);
            this.StartDate.Name = "StartDate";
            this.StartDate.TabIndex = 3;
            this.EndDate.Label = "End date:";
            this.EndDate.Bounds = new System.Drawing.Rectangle(12, 216, 276, 45);
            this.EndDate.Name = "EndDate";
            this.EndDate.TabIndex = 4;
            this.WarningDate.Label = "Warning date:";
            this.WarningDate.Bounds = new System.Drawing.Rectangle(12, 267, 276, 45);
            this.WarningDate.Name = "WarningDate";
            this.WarningDate.TabIndex = 5;
            this.DetailText.Label = "Detail:";
            this.DetailText.MultiLine = true;
            this.DetailText.Bounds = new System.Drawing.Rectangle(12, 318, 276, 70);
            this.DetailText.Name = "DetailText";
            this.DetailText.TabIndex = 6;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 400, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 400, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 437);
            this.Controls.Add(this.TypeCombo);
            this.Controls.Add(this.ReferenceText);
            this.Controls.Add(this.ProviderText);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.WarningDate);
            this.Controls.Add(this.DetailText);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QualificationDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Qualification";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
