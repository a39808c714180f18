namespace Cello
{
    partial class BankExportViewDetailsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ExportValuesBankControl = new System.Windows.Forms.TabControl();
            this.CloseButton = new Cello.StandardControls.ButtonControl();
            this.ViewButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // ExportValuesBankControl
            // 
            this.ExportValuesBankControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExportValuesBankControl.Location = new System.Drawing.Point(12, 12);
            this.ExportValuesBankControl.Name = "ExportValuesBankControl";
            this.ExportValuesBankControl.SelectedIndex = 0;
            this.ExportValuesBankControl.Size = new System.Drawing.Size(660, 344);
            this.ExportValuesBankControl.TabIndex = 0;
            this.ExportValuesBankControl.SelectedIndexChanged += new System.EventHandler(this.ExportValuesBankControl_SelectedIndexChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(597, 362);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // ViewButton
            // 
            this.ViewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewButton.Location = new System.Drawing.Point(516, 362);
            this.ViewButton.Name = "ViewButton";
            this.ViewButton.Size = new System.Drawing.Size(75, 23);
            this.ViewButton.TabIndex = 2;
            this.ViewButton.Text = "View File";
            this.ViewButton.UseVisualStyleBackColor = true;
            this.ViewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // BankExportViewDetailsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.CloseButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(684, 394);
            this.ControlBox = false;
            this.Controls.Add(this.ViewButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ExportValuesBankControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 410);
            this.Name = "BankExportViewDetailsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BankExportViewDetailsForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl ExportValuesBankControl;
        private Cello.StandardControls.ButtonControl CloseButton;
        private Cello.StandardControls.ButtonControl ViewButton;
    }
}
