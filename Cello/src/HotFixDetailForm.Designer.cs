namespace Cello
{
    partial class HotFixDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox ScriptTextBox;
        private Cello.StandardControls.ButtonControl RunButton;
        private Cello.StandardControls.ButtonControl SaveButton;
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
            this.ScriptTextBox = new System.Windows.Forms.TextBox();
            this.RunButton = new Cello.StandardControls.ButtonControl();
            this.SaveButton = new Cello.StandardControls.ButtonControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ScriptTextBox.Multiline = true;
            this.ScriptTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ScriptTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ScriptTextBox.Font = new System.Drawing.Font("Consolas", 9F);
            this.ScriptTextBox.Bounds = new System.Drawing.Rectangle(12, 12, 536, 280);
            this.ScriptTextBox.Name = "ScriptTextBox";
            this.ScriptTextBox.TabIndex = 0;
            this.RunButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RunButton.Bounds = new System.Drawing.Rectangle(311, 304, 75, 25);
            this.RunButton.Name = "RunButton";
            this.RunButton.TabIndex = 1;
            this.RunButton.Text = "Run";
            this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Bounds = new System.Drawing.Rectangle(392, 304, 75, 25);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(473, 304, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(560, 341);
            this.Controls.Add(this.ScriptTextBox);
            this.Controls.Add(this.RunButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "HotFixDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hot Fix";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
