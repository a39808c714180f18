namespace Cello
{
    partial class PrepaidCardDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl NameText;
        private Cello.StandardControls.TextControl NumberText;
        private Cello.StandardControls.DateControl ExpiryDate;
        private Cello.StandardControls.ComboControl CurrencyCombo;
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
            this.NumberText = new Cello.StandardControls.TextControl();
            this.ExpiryDate = new Cello.StandardControls.DateControl();
            this.CurrencyCombo = new Cello.StandardControls.ComboControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.NameText.Label = "Name on card:";
            this.NameText.Required = true;
            this.NameText.ErrorMessage = "Name on card Field cannot be blank.";
            this.NameText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.NameText.Name = "NameText";
            this.NameText.TabIndex = 0;
            this.NumberText.Label = "Card number:";
            this.NumberText.Required = true;
            this.NumberText.ErrorMessage = "Card number Field cannot be blank.";
            this.NumberText.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.NumberText.Name = "NumberText";
            this.NumberText.TabIndex = 1;
            this.ExpiryDate.Label = "Expiry date:";
            this.ExpiryDate.Bounds = new System.Drawing.Rectangle(12, 114, 276, 45);
            this.ExpiryDate.Name = "ExpiryDate";
            this.ExpiryDate.TabIndex = 2;
            this.CurrencyCombo.Label = "Currency:";
            this.CurrencyCombo.Bounds = new System.Drawing.Rectangle(12, 165, 276, 45);
            this.CurrencyCombo.Name = "CurrencyCombo";
            this.CurrencyCombo.TabIndex = 3;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 222, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 222, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 259);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.NumberText);
            this.Controls.Add(this.ExpiryDate);
            this.Controls.Add(this.CurrencyCombo);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrepaidCardDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prepaid Card";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
