namespace Cello
{
    partial class ContractorDocumentsForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.QualificationListGridControl Documents;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl EditButton;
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
            this.Documents = new Cello.QualificationListGridControl();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.EditButton = new Cello.StandardControls.ButtonControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.Documents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Documents.Bounds = new System.Drawing.Rectangle(12, 12, 596, 320);
            this.Documents.Name = "Documents";
            this.Documents.TabIndex = 0;
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Bounds = new System.Drawing.Rectangle(371, 344, 75, 25);
            this.AddButton.Name = "AddButton";
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.Bounds = new System.Drawing.Rectangle(452, 344, 75, 25);
            this.EditButton.Name = "EditButton";
            this.EditButton.TabIndex = 2;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(533, 344, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(620, 381);
            this.Controls.Add(this.Documents);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "ContractorDocumentsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documents";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
