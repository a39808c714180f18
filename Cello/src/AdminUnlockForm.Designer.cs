namespace Cello
{
    partial class AdminUnlockForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label MessageLabel;
        private Cello.StandardControls.TextControl PasswordText;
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
            this.MessageLabel = new System.Windows.Forms.Label();
            this.PasswordText = new Cello.StandardControls.TextControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.MessageLabel.Bounds = new System.Drawing.Rectangle(12, 12, 396, 110);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.TabIndex = 0;
            this.PasswordText.Label = "Password:";
            this.PasswordText.IsPassword = true;
            this.PasswordText.Bounds = new System.Drawing.Rectangle(12, 128, 396, 45);
            this.PasswordText.Name = "PasswordText";
            this.PasswordText.TabIndex = 1;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(252, 185, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(333, 185, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(420, 222);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.PasswordText);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminUnlockForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Admin";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
