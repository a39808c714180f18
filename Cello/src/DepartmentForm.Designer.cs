namespace Cello
{
    partial class DepartmentForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.DepartmentControl Departments;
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
            this.Departments = new Cello.DepartmentControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.Departments.AutoScroll = true;
            this.Departments.Bounds = new System.Drawing.Rectangle(12, 12, 496, 320);
            this.Departments.Name = "Departments";
            this.Departments.TabIndex = 0;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(352, 344, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(433, 344, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(520, 381);
            this.Controls.Add(this.Departments);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DepartmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Departments";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
