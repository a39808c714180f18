namespace Cello
{
    partial class TimesheetDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl ReferenceText;
        private Cello.StandardControls.DateControl PayDate;
        private Cello.StandardControls.ComboControl ContractorCombo;
        private Cello.StandardControls.ComboControl ContractCombo;
        private Janus.Windows.GridEX.GridEX ItemsGrid;
        private Cello.StandardControls.ComboControl PayRateCombo;
        private Cello.StandardControls.NumberControl UnitsNumber;
        private Cello.StandardControls.ButtonControl AddItemButton;
        private Cello.StandardControls.ButtonControl RemoveItemButton;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ReferenceText = new Cello.StandardControls.TextControl();
            this.PayDate = new Cello.StandardControls.DateControl();
            this.ContractorCombo = new Cello.StandardControls.ComboControl();
            this.ContractCombo = new Cello.StandardControls.ComboControl();
            this.ItemsGrid = new Janus.Windows.GridEX.GridEX();
            this.PayRateCombo = new Cello.StandardControls.ComboControl();
            this.UnitsNumber = new Cello.StandardControls.NumberControl();
            this.AddItemButton = new Cello.StandardControls.ButtonControl();
            this.RemoveItemButton = new Cello.StandardControls.ButtonControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ReferenceText.Label = "Reference:";
            this.ReferenceText.Required = true;
            this.ReferenceText.ErrorMessage = "Reference Field cannot be blank.";
            this.ReferenceText.Bounds = new System.Drawing.Rectangle(12, 12, 220, 45);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.TabIndex = 0;
            this.ContractorCombo.Label = "Contractor:";
            this.ContractorCombo.Bounds = new System.Drawing.Rectangle(240, 12, 228, 45);
            this.ContractorCombo.Name = "ContractorCombo";
            this.ContractorCombo.TabIndex = 0;
            this.ContractorCombo.SelectionChanged += new System.EventHandler(this.ContractorCombo_SelectionChanged);
            this.PayDate.Label = "Pay date:";
            this.PayDate.Bounds = new System.Drawing.Rectangle(12, 63, 456, 45);
            this.PayDate.Name = "PayDate";
            this.PayDate.TabIndex = 1;
            this.ContractCombo.Label = "Contract:";
            this.ContractCombo.Bounds = new System.Drawing.Rectangle(12, 114, 456, 45);
            this.ContractCombo.Name = "ContractCombo";
            this.ContractCombo.TabIndex = 2;
            this.ContractCombo.SelectionChanged += new System.EventHandler(this.ContractCombo_SelectionChanged);
            this.ItemsGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.ItemsGrid.Bounds = new System.Drawing.Rectangle(12, 165, 456, 160);
            this.ItemsGrid.Name = "ItemsGrid";
            this.ItemsGrid.TabIndex = 3;
            this.PayRateCombo.Label = "Pay rate:";
            this.PayRateCombo.Bounds = new System.Drawing.Rectangle(12, 331, 220, 45);
            this.PayRateCombo.Name = "PayRateCombo";
            this.PayRateCombo.TabIndex = 4;
            this.UnitsNumber.Label = "Units:";
            this.UnitsNumber.Bounds = new System.Drawing.Rectangle(240, 372, 90, 45);
            this.UnitsNumber.Name = "UnitsNumber";
            this.UnitsNumber.TabIndex = 5;
            this.AddItemButton.Text = "Add";
            this.AddItemButton.Bounds = new System.Drawing.Rectangle(340, 388, 60, 25);
            this.AddItemButton.Name = "AddItemButton";
            this.AddItemButton.TabIndex = 6;
            this.AddItemButton.Click += new System.EventHandler(this.AddItemButton_Click);
            this.RemoveItemButton.Text = "Remove";
            this.RemoveItemButton.Bounds = new System.Drawing.Rectangle(406, 388, 62, 25);
            this.RemoveItemButton.Name = "RemoveItemButton";
            this.RemoveItemButton.TabIndex = 7;
            this.RemoveItemButton.Click += new System.EventHandler(this.RemoveItemButton_Click);
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(312, 425, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(393, 425, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(480, 462);
            this.Controls.Add(this.ReferenceText);
            this.Controls.Add(this.ContractorCombo);
            this.Controls.Add(this.PayDate);
            this.Controls.Add(this.ContractCombo);
            this.Controls.Add(this.ItemsGrid);
            this.Controls.Add(this.PayRateCombo);
            this.Controls.Add(this.UnitsNumber);
            this.Controls.Add(this.AddItemButton);
            this.Controls.Add(this.RemoveItemButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimesheetDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timesheet";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
