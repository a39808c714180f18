namespace Cello
{
    partial class DirectBillingItemEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl DescriptionText;
        private Cello.StandardControls.NumberControl UnitsNumber;
        private Cello.StandardControls.NumberControl CostNumber;
        private Cello.StandardControls.NumberControl VatRateNumber;
        private Cello.StandardControls.ComboControl BatchCodeCombo;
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
            this.DescriptionText = new Cello.StandardControls.TextControl();
            this.UnitsNumber = new Cello.StandardControls.NumberControl();
            this.CostNumber = new Cello.StandardControls.NumberControl();
            this.VatRateNumber = new Cello.StandardControls.NumberControl();
            this.BatchCodeCombo = new Cello.StandardControls.ComboControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.DescriptionText.Label = "Description:";
            this.DescriptionText.Required = true;
            this.DescriptionText.ErrorMessage = "Description Field cannot be blank.";
            this.DescriptionText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.DescriptionText.Name = "DescriptionText";
            this.DescriptionText.TabIndex = 0;
            this.UnitsNumber.Label = "Units:";
            this.UnitsNumber.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.UnitsNumber.Name = "UnitsNumber";
            this.UnitsNumber.TabIndex = 1;
            this.CostNumber.Label = "Cost:";
            this.CostNumber.Bounds = new System.Drawing.Rectangle(12, 114, 276, 45);
            this.CostNumber.Name = "CostNumber";
            this.CostNumber.TabIndex = 2;
            this.VatRateNumber.Label = "VAT rate %:";
            this.VatRateNumber.Bounds = new System.Drawing.Rectangle(12, 165, 276, 45);
            this.VatRateNumber.Name = "VatRateNumber";
            this.VatRateNumber.TabIndex = 3;
            this.BatchCodeCombo.Label = "Batch code:";
            this.BatchCodeCombo.Bounds = new System.Drawing.Rectangle(12, 216, 276, 45);
            this.BatchCodeCombo.Name = "BatchCodeCombo";
            this.BatchCodeCombo.TabIndex = 4;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 273, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 273, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 310);
            this.Controls.Add(this.DescriptionText);
            this.Controls.Add(this.UnitsNumber);
            this.Controls.Add(this.CostNumber);
            this.Controls.Add(this.VatRateNumber);
            this.Controls.Add(this.BatchCodeCombo);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirectBillingItemEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Direct Billing Line";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
