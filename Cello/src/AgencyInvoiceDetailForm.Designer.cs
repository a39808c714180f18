namespace Cello
{
    partial class AgencyInvoiceDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.AgencyInvoiceDetailControl InvoiceDetail;
        private Cello.StandardControls.ComboControl FormatCombo;
        private Cello.StandardControls.DateControl InvoiceDate;
        private Cello.StandardControls.NumberControl DebtorDaysNumber;
        private System.Windows.Forms.CheckBox DetailedCheckBox;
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
            this.InvoiceDetail = new Cello.AgencyInvoiceDetailControl();
            this.FormatCombo = new Cello.StandardControls.ComboControl();
            this.InvoiceDate = new Cello.StandardControls.DateControl();
            this.DebtorDaysNumber = new Cello.StandardControls.NumberControl();
            this.DetailedCheckBox = new System.Windows.Forms.CheckBox();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.InvoiceDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.InvoiceDetail.Bounds = new System.Drawing.Rectangle(12, 12, 696, 360);
            this.InvoiceDetail.Name = "InvoiceDetail";
            this.InvoiceDetail.TabIndex = 0;
            this.FormatCombo.Label = "Invoice per:";
            this.FormatCombo.Bounds = new System.Drawing.Rectangle(12, 378, 220, 45);
            this.FormatCombo.Name = "FormatCombo";
            this.FormatCombo.TabIndex = 1;
            this.InvoiceDate.Label = "Invoice date:";
            this.InvoiceDate.Bounds = new System.Drawing.Rectangle(240, 378, 160, 45);
            this.InvoiceDate.Name = "InvoiceDate";
            this.InvoiceDate.TabIndex = 2;
            this.DebtorDaysNumber.Label = "Debtor days:";
            this.DebtorDaysNumber.DecimalPlaces = 0;
            this.DebtorDaysNumber.Bounds = new System.Drawing.Rectangle(408, 378, 110, 45);
            this.DebtorDaysNumber.Name = "DebtorDaysNumber";
            this.DebtorDaysNumber.TabIndex = 3;
            this.DetailedCheckBox.Text = "Detailed";
            this.DetailedCheckBox.Bounds = new System.Drawing.Rectangle(530, 396, 100, 24);
            this.DetailedCheckBox.Name = "DetailedCheckBox";
            this.DetailedCheckBox.TabIndex = 4;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(552, 435, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "Create";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(633, 435, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Close";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(720, 472);
            this.Controls.Add(this.InvoiceDetail);
            this.Controls.Add(this.FormatCombo);
            this.Controls.Add(this.InvoiceDate);
            this.Controls.Add(this.DebtorDaysNumber);
            this.Controls.Add(this.DetailedCheckBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "AgencyInvoiceDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agency Invoice";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
