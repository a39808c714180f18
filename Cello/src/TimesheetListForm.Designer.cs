namespace Cello
{
    partial class TimesheetListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX TimesheetGrid;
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
            this.TimesheetGrid = new Janus.Windows.GridEX.GridEX();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.TimesheetGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.TimesheetGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TimesheetGrid.Bounds = new System.Drawing.Rectangle(12, 12, 596, 340);
            this.TimesheetGrid.Name = "TimesheetGrid";
            this.TimesheetGrid.TabIndex = 0;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(533, 364, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(620, 401);
            this.Controls.Add(this.TimesheetGrid);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "TimesheetListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timesheets";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
