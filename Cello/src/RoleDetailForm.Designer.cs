namespace Cello
{
    partial class RoleDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl NameText;
        private Cello.StandardControls.ComboControl AgenciesCombo;
        private Cello.StandardControls.ComboControl ContractorsCombo;
        private Cello.StandardControls.ComboControl TimesheetsCombo;
        private Cello.StandardControls.ComboControl AgencyInvoicesCombo;
        private Cello.StandardControls.ComboControl AgencyPaymentsCombo;
        private Cello.StandardControls.ComboControl ContractorPaymentsCombo;
        private Cello.StandardControls.ComboControl IntroducersCombo;
        private Cello.StandardControls.ComboControl SystemCombo;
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
            this.NameText = new Cello.StandardControls.TextControl();
            this.AgenciesCombo = new Cello.StandardControls.ComboControl();
            this.ContractorsCombo = new Cello.StandardControls.ComboControl();
            this.TimesheetsCombo = new Cello.StandardControls.ComboControl();
            this.AgencyInvoicesCombo = new Cello.StandardControls.ComboControl();
            this.AgencyPaymentsCombo = new Cello.StandardControls.ComboControl();
            this.ContractorPaymentsCombo = new Cello.StandardControls.ComboControl();
            this.IntroducersCombo = new Cello.StandardControls.ComboControl();
            this.SystemCombo = new Cello.StandardControls.ComboControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.NameText.Label = "Name:";
            this.NameText.Required = true;
            this.NameText.ErrorMessage = "Name Field cannot be blank.";
            this.NameText.Bounds = new System.Drawing.Rectangle(12, 12, 296, 45);
            this.NameText.Name = "NameText";
            this.NameText.TabIndex = 0;
            this.AgenciesCombo.Label = "Agencies:";
            this.AgenciesCombo.Bounds = new System.Drawing.Rectangle(12, 63, 296, 45);
            this.AgenciesCombo.Name = "AgenciesCombo";
            this.AgenciesCombo.TabIndex = 1;
            this.ContractorsCombo.Label = "Contractors:";
            this.ContractorsCombo.Bounds = new System.Drawing.Rectangle(12, 114, 296, 45);
            this.ContractorsCombo.Name = "ContractorsCombo";
            this.ContractorsCombo.TabIndex = 2;
            this.TimesheetsCombo.Label = "Timesheets:";
            this.TimesheetsCombo.Bounds = new System.Drawing.Rectangle(12, 165, 296, 45);
            this.TimesheetsCombo.Name = "TimesheetsCombo";
            this.TimesheetsCombo.TabIndex = 3;
            this.AgencyInvoicesCombo.Label = "Agency invoices:";
            this.AgencyInvoicesCombo.Bounds = new System.Drawing.Rectangle(12, 216, 296, 45);
            this.AgencyInvoicesCombo.Name = "AgencyInvoicesCombo";
            this.AgencyInvoicesCombo.TabIndex = 4;
            this.AgencyPaymentsCombo.Label = "Agency payments:";
            this.AgencyPaymentsCombo.Bounds = new System.Drawing.Rectangle(12, 267, 296, 45);
            this.AgencyPaymentsCombo.Name = "AgencyPaymentsCombo";
            this.AgencyPaymentsCombo.TabIndex = 5;
            this.ContractorPaymentsCombo.Label = "Contractor payments:";
            this.ContractorPaymentsCombo.Bounds = new System.Drawing.Rectangle(12, 318, 296, 45);
            this.ContractorPaymentsCombo.Name = "ContractorPaymentsCombo";
            this.ContractorPaymentsCombo.TabIndex = 6;
            this.IntroducersCombo.Label = "Introducers:";
            this.IntroducersCombo.Bounds = new System.Drawing.Rectangle(12, 369, 296, 45);
            this.IntroducersCombo.Name = "IntroducersCombo";
            this.IntroducersCombo.TabIndex = 7;
            this.SystemCombo.Label = "System:";
            this.SystemCombo.Bounds = new System.Drawing.Rectangle(12, 420, 296, 45);
            this.SystemCombo.Name = "SystemCombo";
            this.SystemCombo.TabIndex = 8;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(152, 477, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(233, 477, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(320, 514);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.AgenciesCombo);
            this.Controls.Add(this.ContractorsCombo);
            this.Controls.Add(this.TimesheetsCombo);
            this.Controls.Add(this.AgencyInvoicesCombo);
            this.Controls.Add(this.AgencyPaymentsCombo);
            this.Controls.Add(this.ContractorPaymentsCombo);
            this.Controls.Add(this.IntroducersCombo);
            this.Controls.Add(this.SystemCombo);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Role";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
