using System;
using System.Windows.Forms;
namespace Cello
{
	public partial class UserDefaultsForm
	{
		private System.ComponentModel.IContainer components;

        private StandardControls.ButtonControl OkButton;
        private StandardControls.ButtonControl ExitButton;
        private GroupBox defaultsGroupBox;
        private StandardControls.ComboControl contractorStatusFilterCustomComboBox;
        private StandardControls.ComboControl timesheetStatusFilterCustomComboBox;
        private StandardControls.ComboControl agencyStatusFilterCustomComboBox;
        private StandardControls.ComboControl agencyPaymentStatusFilterCustomComboBox;
        private StandardControls.ComboControl contractorPaymentStatusFilterCustomComboBox;
        private StandardControls.ComboControl agencyInvoiceStatusFilterCustomComboBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.OkButton = new StandardControls.ButtonControl();
            this.ExitButton = new StandardControls.ButtonControl();
            this.defaultsGroupBox = new System.Windows.Forms.GroupBox();
            this.contractorPaymentStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.agencyInvoiceStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.agencyStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.agencyPaymentStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.timesheetStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.contractorStatusFilterCustomComboBox = new StandardControls.ComboControl();
            this.defaultsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(270, 372);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(351, 372);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 2;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // defaultsGroupBox
            // 
            this.defaultsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultsGroupBox.Controls.Add(this.contractorPaymentStatusFilterCustomComboBox);
            this.defaultsGroupBox.Controls.Add(this.agencyInvoiceStatusFilterCustomComboBox);
            this.defaultsGroupBox.Controls.Add(this.agencyStatusFilterCustomComboBox);
            this.defaultsGroupBox.Controls.Add(this.agencyPaymentStatusFilterCustomComboBox);
            this.defaultsGroupBox.Controls.Add(this.timesheetStatusFilterCustomComboBox);
            this.defaultsGroupBox.Controls.Add(this.contractorStatusFilterCustomComboBox);
            this.defaultsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.defaultsGroupBox.Name = "defaultsGroupBox";
            this.defaultsGroupBox.Size = new System.Drawing.Size(414, 354);
            this.defaultsGroupBox.TabIndex = 0;
            this.defaultsGroupBox.TabStop = false;
            this.defaultsGroupBox.Text = "Defaults";
            // 
            // contractorPaymentStatusFilterCustomComboBox
            // 
            this.contractorPaymentStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.contractorPaymentStatusFilterCustomComboBox.Binding = "";
            this.contractorPaymentStatusFilterCustomComboBox.Label = "Contractor Payment Status Filter";
            this.contractorPaymentStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 295);
            this.contractorPaymentStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.contractorPaymentStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractorPaymentStatusFilterCustomComboBox.Name = "contractorPaymentStatusFilterCustomComboBox";
            this.contractorPaymentStatusFilterCustomComboBox.SelectedValue = null;
            this.contractorPaymentStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.contractorPaymentStatusFilterCustomComboBox.TabIndex = 5;
            // 
            // agencyInvoiceStatusFilterCustomComboBox
            // 
            this.agencyInvoiceStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.agencyInvoiceStatusFilterCustomComboBox.Binding = "";
            this.agencyInvoiceStatusFilterCustomComboBox.Label = "Agency Invoice Status Filter";
            this.agencyInvoiceStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 241);
            this.agencyInvoiceStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.agencyInvoiceStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyInvoiceStatusFilterCustomComboBox.Name = "agencyInvoiceStatusFilterCustomComboBox";
            this.agencyInvoiceStatusFilterCustomComboBox.SelectedValue = null;
            this.agencyInvoiceStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.agencyInvoiceStatusFilterCustomComboBox.TabIndex = 4;
            // 
            // agencyStatusFilterCustomComboBox
            // 
            this.agencyStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.agencyStatusFilterCustomComboBox.Binding = "";
            this.agencyStatusFilterCustomComboBox.Label = "Agency Status Filter";
            this.agencyStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 25);
            this.agencyStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.agencyStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyStatusFilterCustomComboBox.Name = "agencyStatusFilterCustomComboBox";
            this.agencyStatusFilterCustomComboBox.SelectedValue = null;
            this.agencyStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.agencyStatusFilterCustomComboBox.TabIndex = 0;
            // 
            // agencyPaymentStatusFilterCustomComboBox
            // 
            this.agencyPaymentStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.agencyPaymentStatusFilterCustomComboBox.Binding = "";
            this.agencyPaymentStatusFilterCustomComboBox.Label = "Agency Payment Status Filter";
            this.agencyPaymentStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 187);
            this.agencyPaymentStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.agencyPaymentStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyPaymentStatusFilterCustomComboBox.Name = "agencyPaymentStatusFilterCustomComboBox";
            this.agencyPaymentStatusFilterCustomComboBox.SelectedValue = null;
            this.agencyPaymentStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.agencyPaymentStatusFilterCustomComboBox.TabIndex = 3;
            // 
            // timesheetStatusFilterCustomComboBox
            // 
            this.timesheetStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.timesheetStatusFilterCustomComboBox.Binding = "";
            this.timesheetStatusFilterCustomComboBox.Label = "Timesheet Status Filter";
            this.timesheetStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 133);
            this.timesheetStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.timesheetStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.timesheetStatusFilterCustomComboBox.Name = "timesheetStatusFilterCustomComboBox";
            this.timesheetStatusFilterCustomComboBox.SelectedValue = null;
            this.timesheetStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.timesheetStatusFilterCustomComboBox.TabIndex = 2;
            // 
            // contractorStatusFilterCustomComboBox
            // 
            this.contractorStatusFilterCustomComboBox.BackColor = System.Drawing.Color.Transparent;
            this.contractorStatusFilterCustomComboBox.Binding = "";
            this.contractorStatusFilterCustomComboBox.Label = "Contractor Status Filter";
            this.contractorStatusFilterCustomComboBox.Location = new System.Drawing.Point(6, 79);
            this.contractorStatusFilterCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.contractorStatusFilterCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractorStatusFilterCustomComboBox.Name = "contractorStatusFilterCustomComboBox";
            this.contractorStatusFilterCustomComboBox.SelectedValue = null;
            this.contractorStatusFilterCustomComboBox.Size = new System.Drawing.Size(400, 45);
            this.contractorStatusFilterCustomComboBox.TabIndex = 1;
            // 
            // UserDefaultsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(438, 407);
            this.ControlBox = false;
            this.Controls.Add(this.defaultsGroupBox);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.Name = "UserDefaultsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Defaults";
            this.defaultsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
