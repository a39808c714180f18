namespace Cello
{
    partial class DocumentsStatusDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel DocumentsPanel;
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
            this.DocumentsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.DocumentsPanel.AutoScroll = true;
            this.DocumentsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.DocumentsPanel.WrapContents = false;
            this.DocumentsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DocumentsPanel.Bounds = new System.Drawing.Rectangle(12, 12, 296, 460);
            this.DocumentsPanel.Name = "DocumentsPanel";
            this.DocumentsPanel.TabIndex = 0;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(152, 484, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(233, 484, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(320, 521);
            this.Controls.Add(this.DocumentsPanel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "DocumentsStatusDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documents Received";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
