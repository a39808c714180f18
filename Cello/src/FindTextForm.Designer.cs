namespace Cello
{
    partial class FindTextForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl FindText;
        private System.Windows.Forms.Label NotesLabel;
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
            this.FindText = new Cello.StandardControls.TextControl();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.FindText.Label = "Find:";
            this.FindText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.FindText.Name = "FindText";
            this.FindText.TabIndex = 0;
            this.NotesLabel.Bounds = new System.Drawing.Rectangle(12, 63, 276, 34);
            this.NotesLabel.Name = "NotesLabel";
            this.NotesLabel.TabIndex = 1;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 109, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 109, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 146);
            this.Controls.Add(this.FindText);
            this.Controls.Add(this.NotesLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindTextForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
