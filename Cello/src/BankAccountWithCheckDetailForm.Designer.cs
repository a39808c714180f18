namespace Cello
{
    partial class BankAccountWithCheckDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.ComboControl BankCombo;
        private Cello.StandardControls.TextControl NameText;
        private Cello.StandardControls.TextControl NumberText;
        private Cello.StandardControls.TextControl ReferenceText;
        private Cello.StandardControls.TextControl IBANText;
        private Cello.StandardControls.TextControl SWIFTText;
        private Cello.StandardControls.ComboControl CurrencyCombo;
        private Cello.StandardControls.CodeSelectControl CategoryCodeSelect;
        private System.Windows.Forms.CheckBox DefaultCheckBox;
        private Cello.StandardControls.ButtonControl CheckButton;
        private Cello.StandardControls.ButtonControl CustomFormatButton;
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
            this.BankCombo = new Cello.StandardControls.ComboControl();
            this.NameText = new Cello.StandardControls.TextControl();
            this.NumberText = new Cello.StandardControls.TextControl();
            this.ReferenceText = new Cello.StandardControls.TextControl();
            this.IBANText = new Cello.StandardControls.TextControl();
            this.SWIFTText = new Cello.StandardControls.TextControl();
            this.CurrencyCombo = new Cello.StandardControls.ComboControl();
            this.CategoryCodeSelect = new Cello.StandardControls.CodeSelectControl();
            this.DefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.CheckButton = new Cello.StandardControls.ButtonControl();
            this.CustomFormatButton = new Cello.StandardControls.ButtonControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.BankCombo.Label = "Bank:";
            this.BankCombo.Bounds = new System.Drawing.Rectangle(12, 12, 296, 45);
            this.BankCombo.Name = "BankCombo";
            this.BankCombo.TabIndex = 0;
            this.NameText.Label = "Account name:";
            this.NameText.Required = true;
            this.NameText.ErrorMessage = "Account name Field cannot be blank.";
            this.NameText.Bounds = new System.Drawing.Rectangle(12, 63, 296, 45);
            this.NameText.Name = "NameText";
            this.NameText.TabIndex = 1;
            this.NumberText.Label = "Account number:";
            this.NumberText.Bounds = new System.Drawing.Rectangle(12, 114, 296, 45);
            this.NumberText.Name = "NumberText";
            this.NumberText.TabIndex = 2;
            this.ReferenceText.Label = "Reference:";
            this.ReferenceText.Bounds = new System.Drawing.Rectangle(12, 165, 296, 45);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.TabIndex = 3;
            this.IBANText.Label = "IBAN:";
            this.IBANText.Bounds = new System.Drawing.Rectangle(12, 216, 296, 45);
            this.IBANText.Name = "IBANText";
            this.IBANText.TabIndex = 4;
            this.SWIFTText.Label = "SWIFT:";
            this.SWIFTText.Bounds = new System.Drawing.Rectangle(12, 267, 296, 45);
            this.SWIFTText.Name = "SWIFTText";
            this.SWIFTText.TabIndex = 5;
            this.CurrencyCombo.Label = "Currency:";
            this.CurrencyCombo.Bounds = new System.Drawing.Rectangle(12, 318, 296, 45);
            this.CurrencyCombo.Name = "CurrencyCombo";
            this.CurrencyCombo.TabIndex = 6;
            this.DefaultCheckBox.Text = "Default account";
            this.CategoryCodeSelect.Label = "Category:";
            this.CategoryCodeSelect.CodeType = Code.CodeTypes.Category;
            this.CategoryCodeSelect.ShowButton = true;
            this.CategoryCodeSelect.Bounds = new System.Drawing.Rectangle(12, 369, 296, 45);
            this.CategoryCodeSelect.Name = "CategoryCodeSelect";
            this.CategoryCodeSelect.TabIndex = 7;
            this.DefaultCheckBox.Bounds = new System.Drawing.Rectangle(12, 420, 296, 24);
            this.DefaultCheckBox.Name = "DefaultCheckBox";
            this.DefaultCheckBox.TabIndex = 7;
            this.CheckButton.Text = "Check";
            this.CheckButton.Bounds = new System.Drawing.Rectangle(12, 450, 90, 25);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.TabIndex = 8;
            this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
            this.CustomFormatButton.Text = "Custom Format";
            this.CustomFormatButton.Bounds = new System.Drawing.Rectangle(108, 450, 100, 25);
            this.CustomFormatButton.Name = "CustomFormatButton";
            this.CustomFormatButton.TabIndex = 9;
            this.CustomFormatButton.Click += new System.EventHandler(this.CustomFormatButton_Click);
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(152, 487, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 10;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(233, 487, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(320, 524);
            this.Controls.Add(this.BankCombo);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.NumberText);
            this.Controls.Add(this.ReferenceText);
            this.Controls.Add(this.IBANText);
            this.Controls.Add(this.SWIFTText);
            this.Controls.Add(this.CurrencyCombo);
            this.Controls.Add(this.CategoryCodeSelect);
            this.Controls.Add(this.DefaultCheckBox);
            this.Controls.Add(this.CheckButton);
            this.Controls.Add(this.CustomFormatButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAccountWithCheckDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bank Account";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
