namespace Cello
{
    partial class AgencyInvoiceListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX InvoiceGrid;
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
            this.InvoiceGrid = new Janus.Windows.GridEX.GridEX();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.InvoiceGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.InvoiceGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.InvoiceGrid.Bounds = new System.Drawing.Rectangle(12, 12, 596, 340);
            this.InvoiceGrid.Name = "InvoiceGrid";
            this.InvoiceGrid.TabIndex = 0;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(452, 364, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "Select";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(533, 364, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(620, 401);
            this.Controls.Add(this.InvoiceGrid);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "AgencyInvoiceListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agency Invoices";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
