namespace Cello
{
    partial class NIExampleForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.NumberControl GrossNumber;
        private Cello.StandardControls.ComboControl PeriodCombo;
        private Cello.StandardControls.ButtonControl CalculateButton;
        private System.Windows.Forms.TextBox ResultTextBox;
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
            this.GrossNumber = new Cello.StandardControls.NumberControl();
            this.PeriodCombo = new Cello.StandardControls.ComboControl();
            this.CalculateButton = new Cello.StandardControls.ButtonControl();
            this.ResultTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.GrossNumber.Label = "Gross pay:";
            this.GrossNumber.Bounds = new System.Drawing.Rectangle(12, 12, 356, 45);
            this.GrossNumber.Name = "GrossNumber";
            this.GrossNumber.TabIndex = 0;
            this.PeriodCombo.Label = "Period:";
            this.PeriodCombo.Bounds = new System.Drawing.Rectangle(12, 63, 356, 45);
            this.PeriodCombo.Name = "PeriodCombo";
            this.PeriodCombo.TabIndex = 1;
            this.CalculateButton.Text = "Calculate";
            this.CalculateButton.Bounds = new System.Drawing.Rectangle(12, 114, 75, 25);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.TabIndex = 2;
            this.CalculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
            this.ResultTextBox.Multiline = true;
            this.ResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ResultTextBox.ReadOnly = true;
            this.ResultTextBox.Bounds = new System.Drawing.Rectangle(12, 145, 356, 110);
            this.ResultTextBox.Name = "ResultTextBox";
            this.ResultTextBox.TabIndex = 3;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(293, 267, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(380, 304);
            this.Controls.Add(this.GrossNumber);
            this.Controls.Add(this.PeriodCombo);
            this.Controls.Add(this.CalculateButton);
            this.Controls.Add(this.ResultTextBox);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NIExampleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NI Example";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
