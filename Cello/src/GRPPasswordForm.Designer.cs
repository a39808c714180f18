namespace Cello
{
    partial class GRPPasswordForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label QueryLabel;
        private Cello.StandardControls.TextControl PasswordControl;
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
            this.QueryLabel = new System.Windows.Forms.Label();
            this.PasswordControl = new Cello.StandardControls.TextControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.QueryLabel.Bounds = new System.Drawing.Rectangle(12, 12, 276, 60);
            this.QueryLabel.Name = "QueryLabel";
            this.QueryLabel.TabIndex = 0;
            this.PasswordControl.Label = "Password:";
            this.PasswordControl.IsPassword = true;
            this.PasswordControl.Bounds = new System.Drawing.Rectangle(12, 78, 276, 45);
            this.PasswordControl.Name = "PasswordControl";
            this.PasswordControl.TabIndex = 1;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 135, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 135, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 172);
            this.Controls.Add(this.QueryLabel);
            this.Controls.Add(this.PasswordControl);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GRPPasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Password";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
