using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class EndDateDetailForm
    {
        private System.ComponentModel.IContainer components;

        private StandardControls.ButtonControl OkButton;
        private StandardControls.ButtonControl ExitButton;
        private StandardControls.TextControl keyControl;
        private Label messageLabel;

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
            this.keyControl = new Cello.StandardControls.TextControl();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // keyControl
            // 
            this.keyControl.BackColor = System.Drawing.Color.Transparent;
            this.keyControl.Label = "Licence Key";
            this.keyControl.Location = new System.Drawing.Point(12, 12);
            this.keyControl.Name = "keyControl";
            this.keyControl.Size = new System.Drawing.Size(300, 45);
            this.keyControl.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(156, 117);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(237, 117);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 2;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // EndDateDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Text = "Licence Key";
            this.ClientSize = new System.Drawing.Size(324, 152);
            this.ControlBox = false;
            this.messageLabel.Location = new System.Drawing.Point(12, 63);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(300, 40);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.keyControl);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EndDateDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
