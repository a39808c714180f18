namespace Cello
{
    partial class PaymentBatchForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label CountLabel;
        private Cello.StandardControls.DateControl TransactionDate;
        private Cello.StandardControls.DateControl PaymentDate;
        private Cello.StandardControls.TextControl FolderText;
        private System.Windows.Forms.Label ExportTypeLabel;
        private System.Windows.Forms.ComboBox ExportTypeCombo;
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
            this.CountLabel = new System.Windows.Forms.Label();
            this.TransactionDate = new Cello.StandardControls.DateControl();
            this.PaymentDate = new Cello.StandardControls.DateControl();
            this.FolderText = new Cello.StandardControls.TextControl();
            this.ExportTypeLabel = new System.Windows.Forms.Label();
            this.ExportTypeCombo = new System.Windows.Forms.ComboBox();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.CountLabel.Bounds = new System.Drawing.Rectangle(12, 12, 336, 20);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.TabIndex = 0;
            this.TransactionDate.Label = "Transaction date:";
            this.TransactionDate.Bounds = new System.Drawing.Rectangle(12, 38, 336, 45);
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.TabIndex = 1;
            this.PaymentDate.Label = "Payment date:";
            this.PaymentDate.Bounds = new System.Drawing.Rectangle(12, 89, 336, 45);
            this.PaymentDate.Name = "PaymentDate";
            this.PaymentDate.TabIndex = 2;
            this.FolderText.Label = "Bank file folder:";
            this.FolderText.Bounds = new System.Drawing.Rectangle(12, 140, 336, 45);
            this.FolderText.Name = "FolderText";
            this.FolderText.TabIndex = 3;
            this.FolderText.ShowButton = true;
            this.FolderText.ButtonClicked += new System.EventHandler(this.FolderText_ButtonClicked);
            this.ExportTypeLabel.Bounds = new System.Drawing.Rectangle(12, 191, 336, 16);
            this.ExportTypeLabel.Name = "ExportTypeLabel";
            this.ExportTypeLabel.Text = "Export type:";
            this.ExportTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExportTypeCombo.Bounds = new System.Drawing.Rectangle(12, 208, 336, 21);
            this.ExportTypeCombo.Name = "ExportTypeCombo";
            this.ExportTypeCombo.TabIndex = 6;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(192, 241, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "Process";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(273, 241, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(360, 278);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.TransactionDate);
            this.Controls.Add(this.PaymentDate);
            this.Controls.Add(this.FolderText);
            this.Controls.Add(this.ExportTypeLabel);
            this.Controls.Add(this.ExportTypeCombo);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaymentBatchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process Payments";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
