#pragma warning disable 109

using Cello.StandardControls;
namespace Cello
{
	partial class AgencyPaymentAllocationForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.paymentsGroupBox = new System.Windows.Forms.GroupBox();
			this.agencyPaymentListGrid = new Cello.StandardControls.GridControl();
			this.importButton = new Cello.StandardControls.ButtonControl();
			this.PaymentHeaderLabel = new System.Windows.Forms.Label();
			this.addPaymentButton = new Cello.StandardControls.ButtonControl();
			this.removePaymentButton = new Cello.StandardControls.ButtonControl();
			this.divGroupBox = new System.Windows.Forms.GroupBox();
			this.invoicesGroupBox = new System.Windows.Forms.GroupBox();
			this.agencyInvociesListGrid = new Cello.StandardControls.GridControl();
			this.allocateButton = new Cello.StandardControls.ButtonControl();
			this.InvoiceNoteLabel = new System.Windows.Forms.Label();
			this.InvoiceHeaderLabel = new System.Windows.Forms.Label();
			this.doneButton = new Cello.StandardControls.ButtonControl();
			this.headerPanel.SuspendLayout();
			this.paymentsGroupBox.SuspendLayout();
			this.invoicesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.White;
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Controls.Add(this.divBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(1018, 57);
			this.headerPanel.TabIndex = 0;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header2Label.ForeColor = System.Drawing.Color.Black;
			this.header2Label.Location = new System.Drawing.Point(59, 30);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(467, 27);
			this.header2Label.TabIndex = 9;
			this.header2Label.Text = "Allocate payments received against Yacht invoices.";
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.Black;
			this.headerLabel.Location = new System.Drawing.Point(58, 3);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(468, 31);
			this.headerLabel.TabIndex = 8;
			this.headerLabel.Text = "Yacht payment allocation";
			// 
			// divBox
			// 
			this.divBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.divBox.Location = new System.Drawing.Point(0, 54);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(1018, 3);
			this.divBox.TabIndex = 1;
			this.divBox.TabStop = false;
			// 
			// paymentsGroupBox
			// 
			this.paymentsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.paymentsGroupBox.Controls.Add(this.agencyPaymentListGrid);
			this.paymentsGroupBox.Controls.Add(this.importButton);
			this.paymentsGroupBox.Controls.Add(this.PaymentHeaderLabel);
			this.paymentsGroupBox.Controls.Add(this.addPaymentButton);
			this.paymentsGroupBox.Controls.Add(this.removePaymentButton);
			this.paymentsGroupBox.Location = new System.Drawing.Point(8, 63);
			this.paymentsGroupBox.Name = "paymentsGroupBox";
			this.paymentsGroupBox.Size = new System.Drawing.Size(547, 340);
			this.paymentsGroupBox.TabIndex = 1;
			this.paymentsGroupBox.TabStop = false;
			this.paymentsGroupBox.Text = "Payments received";
			// 
			// agencyPaymentListGrid
			// 
			this.agencyPaymentListGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.agencyPaymentListGrid.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.agencyPaymentListGrid.DataMember = "";
			this.agencyPaymentListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.agencyPaymentListGrid.Location = new System.Drawing.Point(15, 76);
			this.agencyPaymentListGrid.Name = "agencyPaymentListGrid";
			this.agencyPaymentListGrid.SelectedID = -1;
			this.agencyPaymentListGrid.ShowMenuClick1ItemContext = false;
			this.agencyPaymentListGrid.ShowMenuClick4ItemContext = false;
			this.agencyPaymentListGrid.ShowMenuClick5ItemContext = false;
			this.agencyPaymentListGrid.Size = new System.Drawing.Size(519, 215);
			this.agencyPaymentListGrid.TabIndex = 6;
			// 
			// importButton
			// 
			this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.importButton.Location = new System.Drawing.Point(322, 308);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(62, 25);
			this.importButton.TabIndex = 9;
			this.importButton.Text = "Import";
			this.importButton.Visible = false;
			this.importButton.Click += new System.EventHandler(this.importButton_Click);
			// 
			// PaymentHeaderLabel
			// 
			this.PaymentHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PaymentHeaderLabel.Location = new System.Drawing.Point(15, 27);
			this.PaymentHeaderLabel.Name = "PaymentHeaderLabel";
			this.PaymentHeaderLabel.Size = new System.Drawing.Size(519, 46);
			this.PaymentHeaderLabel.TabIndex = 8;
			this.PaymentHeaderLabel.Text = "Highlight a payment in the list below, and then allocate amounts against the rela" +
                "ted invoices on the right.";
			// 
			// addPaymentButton
			// 
			this.addPaymentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addPaymentButton.Enabled = false;
			this.addPaymentButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addPaymentButton.Location = new System.Drawing.Point(391, 308);
			this.addPaymentButton.Name = "addPaymentButton";
			this.addPaymentButton.Size = new System.Drawing.Size(62, 25);
			this.addPaymentButton.TabIndex = 1;
			this.addPaymentButton.Text = "Add";
			this.addPaymentButton.Click += new System.EventHandler(this.addPaymentButton_Click);
			// 
			// removePaymentButton
			// 
			this.removePaymentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removePaymentButton.Enabled = false;
			this.removePaymentButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removePaymentButton.Location = new System.Drawing.Point(459, 308);
			this.removePaymentButton.Name = "removePaymentButton";
			this.removePaymentButton.Size = new System.Drawing.Size(75, 25);
			this.removePaymentButton.TabIndex = 2;
			this.removePaymentButton.Text = "Remove";
			this.removePaymentButton.Click += new System.EventHandler(this.removePaymentButton_Click);
			// 
			// divGroupBox
			// 
			this.divGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.divGroupBox.Location = new System.Drawing.Point(0, 420);
			this.divGroupBox.Name = "divGroupBox";
			this.divGroupBox.Size = new System.Drawing.Size(1019, 3);
			this.divGroupBox.TabIndex = 2;
			this.divGroupBox.TabStop = false;
			// 
			// invoicesGroupBox
			// 
			this.invoicesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.invoicesGroupBox.Controls.Add(this.agencyInvociesListGrid);
			this.invoicesGroupBox.Controls.Add(this.allocateButton);
			this.invoicesGroupBox.Controls.Add(this.InvoiceNoteLabel);
			this.invoicesGroupBox.Controls.Add(this.InvoiceHeaderLabel);
			this.invoicesGroupBox.Location = new System.Drawing.Point(561, 63);
			this.invoicesGroupBox.Name = "invoicesGroupBox";
			this.invoicesGroupBox.Size = new System.Drawing.Size(445, 340);
			this.invoicesGroupBox.TabIndex = 2;
			this.invoicesGroupBox.TabStop = false;
			this.invoicesGroupBox.Text = "Outstanding invoices";
			// 
			// agencyInvociesListGrid
			// 
			this.agencyInvociesListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.agencyInvociesListGrid.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.agencyInvociesListGrid.DataMember = "";
			this.agencyInvociesListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.agencyInvociesListGrid.Location = new System.Drawing.Point(13, 76);
			this.agencyInvociesListGrid.Name = "agencyInvociesListGrid";
			this.agencyInvociesListGrid.SelectedID = -1;
			this.agencyInvociesListGrid.ShowAddItemContext = false;
			this.agencyInvociesListGrid.ShowDeleteItemContext = false;
			this.agencyInvociesListGrid.ShowEditItemContext = false;
			this.agencyInvociesListGrid.ShowMenuClick1ItemContext = false;
			this.agencyInvociesListGrid.ShowMenuClick4ItemContext = false;
			this.agencyInvociesListGrid.ShowMenuClick5ItemContext = false;
			this.agencyInvociesListGrid.Size = new System.Drawing.Size(419, 213);
			this.agencyInvociesListGrid.TabIndex = 10;
			// 
			// allocateButton
			// 
			this.allocateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.allocateButton.Enabled = false;
			this.allocateButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.allocateButton.Location = new System.Drawing.Point(356, 308);
			this.allocateButton.Name = "allocateButton";
			this.allocateButton.Size = new System.Drawing.Size(75, 25);
			this.allocateButton.TabIndex = 4;
			this.allocateButton.Text = "Allocate";
			this.allocateButton.Click += new System.EventHandler(this.allocateButton_Click);
			// 
			// InvoiceNoteLabel
			// 
			this.InvoiceNoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.InvoiceNoteLabel.Location = new System.Drawing.Point(10, 292);
			this.InvoiceNoteLabel.Name = "InvoiceNoteLabel";
			this.InvoiceNoteLabel.Size = new System.Drawing.Size(355, 39);
			this.InvoiceNoteLabel.TabIndex = 6;
			this.InvoiceNoteLabel.Text = "Note the invoices list will only show unallocated invoices that are in the same c" +
                "urrency as the selected payment.";
			// 
			// InvoiceHeaderLabel
			// 
			this.InvoiceHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.InvoiceHeaderLabel.Location = new System.Drawing.Point(10, 26);
			this.InvoiceHeaderLabel.Name = "InvoiceHeaderLabel";
			this.InvoiceHeaderLabel.Size = new System.Drawing.Size(421, 47);
			this.InvoiceHeaderLabel.TabIndex = 9;
			this.InvoiceHeaderLabel.Text = "Double click on an invoice below to make an allocation for the selected payment o" +
                "n the left.";
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(924, 431);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 5;
			this.doneButton.Text = "Done";
			// 
			// AgencyPaymentAllocationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1018, 462);
			this.ControlBox = false;
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.invoicesGroupBox);
			this.Controls.Add(this.divGroupBox);
			this.Controls.Add(this.paymentsGroupBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AgencyPaymentAllocationForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AgencyPaymentMatchForm";
			this.headerPanel.ResumeLayout(false);
			this.paymentsGroupBox.ResumeLayout(false);
			this.invoicesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.GroupBox paymentsGroupBox;
		private ButtonControl removePaymentButton;
		private ButtonControl addPaymentButton;
		private System.Windows.Forms.GroupBox divGroupBox;
		private System.Windows.Forms.GroupBox invoicesGroupBox;
		private ButtonControl doneButton;
		private ButtonControl allocateButton;
		private System.Windows.Forms.Label PaymentHeaderLabel;
		private System.Windows.Forms.Label InvoiceNoteLabel;
		private System.Windows.Forms.Label InvoiceHeaderLabel;
        private GridControl agencyPaymentListGrid;
        private GridControl agencyInvociesListGrid;
        private ButtonControl importButton;
	}
}
#pragma warning restore 109
