namespace Cello
{
    partial class QualificationListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.QualificationListGridControl Qualifications;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl EditButton;
        private Cello.StandardControls.ButtonControl RemoveButton;
        private Cello.StandardControls.ButtonControl closeButton;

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
            this.Qualifications = new Cello.QualificationListGridControl();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.EditButton = new Cello.StandardControls.ButtonControl();
            this.RemoveButton = new Cello.StandardControls.ButtonControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.Qualifications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Qualifications.Bounds = new System.Drawing.Rectangle(12, 12, 596, 320);
            this.Qualifications.Name = "Qualifications";
            this.Qualifications.TabIndex = 0;
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Bounds = new System.Drawing.Rectangle(290, 344, 75, 25);
            this.AddButton.Name = "AddButton";
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.Bounds = new System.Drawing.Rectangle(371, 344, 75, 25);
            this.EditButton.Name = "EditButton";
            this.EditButton.TabIndex = 2;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveButton.Bounds = new System.Drawing.Rectangle(452, 344, 75, 25);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(533, 344, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(620, 381);
            this.Controls.Add(this.Qualifications);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "QualificationListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Qualifications";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
