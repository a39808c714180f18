/*
 * Prompts for a script name in a modal dialog. Save sets DialogResult.OK and Cancel sets
 * DialogResult.Cancel, which closes the dialog. The caller then reads Value after ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public class HotfixSaveForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Reads and writes the text box directly each time, so after closing it returns whatever
        /// was last typed.
        /// </summary>
        public string Value
        {
            get { return NameText.Text; }
            set { NameText.Text = value; }
        }
        public HotfixSaveForm()
        {
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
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
            this.NameText = new Cello.StandardControls.TextControl();
            this.SuspendLayout();
            //
            //OkButton
            //
            this.OkButton.Location = new System.Drawing.Point(122, 58);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "Save";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            //
            //ExitButton
            //
            this.ExitButton.Location = new System.Drawing.Point(203, 58);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 25);
            this.ExitButton.TabIndex = 1;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.CancelButton_Click);
            //
            //NameText
            //
            this.NameText.BackColor = System.Drawing.Color.Transparent;
            this.NameText.Binding = "";
            this.NameText.ErrorMessage = "Label Text Field cannot be blank.";
            this.NameText.Label = "Script Name";
            this.NameText.Location = new System.Drawing.Point(12, 6);
            this.NameText.MaximumSize = new System.Drawing.Size(0, 0);
            this.NameText.MinimumSize = new System.Drawing.Size(110, 31);
            this.NameText.Name = "NameText";
            this.NameText.Size = new System.Drawing.Size(266, 45);
            this.NameText.TabIndex = 4;
            //
            //HotfixSaveForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 93);
            this.ControlBox = false;
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(306, 132);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(306, 132);
            this.Name = "HotfixSaveForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Hotfix";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        private StandardControls.ButtonControl OkButton;

        private StandardControls.ButtonControl ExitButton;

        private StandardControls.TextControl NameText;

    }
}
