using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class UserLoginForm
    {
        private System.ComponentModel.IContainer components;

        private StandardControls.ButtonControl OkButton;
        private StandardControls.ButtonControl ExitButton;
        private StandardControls.TextControl userNameControl;
        private StandardControls.TextControl passwordControl;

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
            this.userNameControl = new Cello.StandardControls.TextControl();
            this.passwordControl = new Cello.StandardControls.TextControl();
            this.SuspendLayout();
            // 
            // userNameControl
            // 
            this.userNameControl.BackColor = System.Drawing.Color.Transparent;
            this.userNameControl.Label = "User Name";
            this.userNameControl.Location = new System.Drawing.Point(12, 12);
            this.userNameControl.Name = "userNameControl";
            this.userNameControl.Size = new System.Drawing.Size(300, 45);
            this.userNameControl.TabIndex = 0;
            // 
            // passwordControl
            // 
            this.passwordControl.BackColor = System.Drawing.Color.Transparent;
            this.passwordControl.Label = "Password";
            this.passwordControl.IsPassword = true;
            this.passwordControl.Location = new System.Drawing.Point(12, 63);
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.Size = new System.Drawing.Size(300, 45);
            this.passwordControl.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(156, 122);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(237, 122);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 3;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // UserLoginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Text = "Login";
            this.ClientSize = new System.Drawing.Size(324, 157);
            this.ControlBox = false;
            this.Controls.Add(this.userNameControl);
            this.Controls.Add(this.passwordControl);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UserLoginForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
