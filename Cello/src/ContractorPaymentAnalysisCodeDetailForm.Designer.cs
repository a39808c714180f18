namespace Cello
{
    partial class ContractorPaymentAnalysisCodeDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.ComboControl PaymentValueCombo;
        private Cello.StandardControls.TextControl AnalysisCodeText;
        private System.Windows.Forms.CheckBox IsNegativeCheckBox;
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
            this.PaymentValueCombo = new Cello.StandardControls.ComboControl();
            this.AnalysisCodeText = new Cello.StandardControls.TextControl();
            this.IsNegativeCheckBox = new System.Windows.Forms.CheckBox();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.PaymentValueCombo.Label = "Payment value:";
            this.PaymentValueCombo.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.PaymentValueCombo.Name = "PaymentValueCombo";
            this.PaymentValueCombo.TabIndex = 0;
            this.AnalysisCodeText.Label = "Analysis code:";
            this.AnalysisCodeText.Required = true;
            this.AnalysisCodeText.ErrorMessage = "Analysis code Field cannot be blank.";
            this.AnalysisCodeText.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.AnalysisCodeText.Name = "AnalysisCodeText";
            this.AnalysisCodeText.TabIndex = 1;
            this.IsNegativeCheckBox.Text = "Post as a negative value";
            this.IsNegativeCheckBox.Bounds = new System.Drawing.Rectangle(12, 114, 276, 24);
            this.IsNegativeCheckBox.Name = "IsNegativeCheckBox";
            this.IsNegativeCheckBox.TabIndex = 2;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 150, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 150, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 187);
            this.Controls.Add(this.PaymentValueCombo);
            this.Controls.Add(this.AnalysisCodeText);
            this.Controls.Add(this.IsNegativeCheckBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractorPaymentAnalysisCodeDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Code";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
