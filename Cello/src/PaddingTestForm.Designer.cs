namespace Cello
{
    partial class PaddingTestForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl ValueText;
        private Cello.StandardControls.NumberControl LengthNumber;
        private Cello.StandardControls.ButtonControl TestButton;
        private System.Windows.Forms.Label ResultLabel;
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
            this.ValueText = new Cello.StandardControls.TextControl();
            this.LengthNumber = new Cello.StandardControls.NumberControl();
            this.TestButton = new Cello.StandardControls.ButtonControl();
            this.ResultLabel = new System.Windows.Forms.Label();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ValueText.Label = "Value:";
            this.ValueText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.ValueText.Name = "ValueText";
            this.ValueText.TabIndex = 0;
            this.LengthNumber.Label = "Length:";
            this.LengthNumber.DecimalPlaces = 0;
            this.LengthNumber.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.LengthNumber.Name = "LengthNumber";
            this.LengthNumber.TabIndex = 1;
            this.TestButton.Text = "Test";
            this.TestButton.Bounds = new System.Drawing.Rectangle(12, 114, 75, 25);
            this.TestButton.Name = "TestButton";
            this.TestButton.TabIndex = 2;
            this.TestButton.Click += new System.EventHandler(this.TestButton_Click);
            this.ResultLabel.Bounds = new System.Drawing.Rectangle(12, 145, 276, 34);
            this.ResultLabel.Name = "ResultLabel";
            this.ResultLabel.TabIndex = 3;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(213, 191, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(300, 228);
            this.Controls.Add(this.ValueText);
            this.Controls.Add(this.LengthNumber);
            this.Controls.Add(this.TestButton);
            this.Controls.Add(this.ResultLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaddingTestForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Padding Test";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
