using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class UserResetPasswordForm
    {
        private System.ComponentModel.IContainer components;

        private StandardControls.ButtonControl OkButton;
        private StandardControls.ButtonControl ExitButton;
        private StandardControls.TextControl oldPasswordControl;
        private StandardControls.TextControl passwordControl;
        private StandardControls.TextControl confirmPasswordControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OkButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.oldPasswordControl = new Cello.StandardControls.TextControl();
            this.passwordControl = new Cello.StandardControls.TextControl();
            this.confirmPasswordControl = new Cello.StandardControls.TextControl();
            this.SuspendLayout();
            // 
            // oldPasswordControl
            // 
            this.oldPasswordControl.BackColor = System.Drawing.Color.Transparent;
            this.oldPasswordControl.Label = "Old Password";
            this.oldPasswordControl.IsPassword = true;
            this.oldPasswordControl.Location = new System.Drawing.Point(12, 12);
            this.oldPasswordControl.Name = "oldPasswordControl";
            this.oldPasswordControl.Size = new System.Drawing.Size(300, 45);
            this.oldPasswordControl.TabIndex = 0;
            // 
            // passwordControl
            // 
            this.passwordControl.BackColor = System.Drawing.Color.Transparent;
            this.passwordControl.Label = "New Password";
            this.passwordControl.IsPassword = true;
            this.passwordControl.Location = new System.Drawing.Point(12, 63);
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.Size = new System.Drawing.Size(300, 45);
            this.passwordControl.TabIndex = 1;
            // 
            // confirmPasswordControl
            // 
            this.confirmPasswordControl.BackColor = System.Drawing.Color.Transparent;
            this.confirmPasswordControl.Label = "Confirm Password";
            this.confirmPasswordControl.IsPassword = true;
            this.confirmPasswordControl.Location = new System.Drawing.Point(12, 114);
            this.confirmPasswordControl.Name = "confirmPasswordControl";
            this.confirmPasswordControl.Size = new System.Drawing.Size(300, 45);
            this.confirmPasswordControl.TabIndex = 2;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(156, 173);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(237, 173);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 4;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // UserResetPasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(324, 208);
            this.ControlBox = false;
            this.Controls.Add(this.oldPasswordControl);
            this.Controls.Add(this.passwordControl);
            this.Controls.Add(this.confirmPasswordControl);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UserResetPasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.ResumeLayout(false);
        }
    }
}
