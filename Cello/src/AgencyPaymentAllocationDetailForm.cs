/*
 * Sets how much of an agency payment is allocated to one agency invoice. One constructor starts a
 * new allocation from a payment ID and an invoice ID; the other loads an existing allocation and
 * reads both IDs from it. Both then call Initialize, which binds the Amount field to the number
 * control and calls DisplayTotals to show what is left on the invoice and in the payment. OK runs
 * Save, which validates and stores the allocation, and Cancel removes a newly created one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// Summary description for PaymentAllocationDetailForm.
	/// </summary>
    public class AgencyPaymentAllocationDetailForm : Cello.StandardControls.FormControl
	{
		// The (fully qualified) type we want to bind to.
		private AgencyPaymentAllocation PaymentAllocation { get; set; }
        /// <summary>
        /// DisplayTotals uses both IDs to load the invoice and payment it reports on.
        /// </summary>
        private int                IDOfAgencyInvoice { get; set; }
        private int                IDOfAgencyPayment { get; set; }

		public int ID { get; set; }


		/// <summary>
        /// Creates a new detail form for an existing payment with the allocation defaulted to one of the specified invoices amount.
        /// </summary>
        /// <param name="agencyInvoiceID">ID of the invoice to select.</param>
        /// <param name="agencyPaymentID">ID of the payment to use.</param>
        public AgencyPaymentAllocationDetailForm(int agencyInvoiceID, int agencyPaymentID)
        {
			// Required for Windows Form Designer support
			InitializeComponent();

            PaymentAllocation = new AgencyPaymentAllocation(agencyPaymentID, agencyInvoiceID);
			// ID is read back from the allocation object, so it reflects whatever ID the new
			// record was given.
			ID = PaymentAllocation.ID;

            IDOfAgencyInvoice = agencyInvoiceID;
            IDOfAgencyPayment = agencyPaymentID;
            Initialize();
        }

        /// <summary>
        /// Creates a new detail form for an existing payment allocation.
        /// </summary>
        /// <param name="ID">ID of the payment allocation to edit.</param>
        public AgencyPaymentAllocationDetailForm(int ID)
        {
			// Required for Windows Form Designer support
			InitializeComponent();

            this.ID = ID;
            PaymentAllocation = new AgencyPaymentAllocation(ID);
            // An existing allocation carries its own invoice and payment IDs, so they come from
            // the record rather than from the caller.
            IDOfAgencyInvoice = PaymentAllocation.GetFieldAsInt("AgencyInvoiceID");
            IDOfAgencyPayment = PaymentAllocation.GetFieldAsInt("AgencyPaymentID");
            Initialize();
        }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label HeaderLabel;
		private System.Windows.Forms.Label AllocationAmountLabel;
		private System.Windows.Forms.Label InvoiceAmountLabel;
		private Cello.StandardControls.ButtonControl OKButton;
		private Cello.StandardControls.ButtonControl ExitButton;
		private System.Windows.Forms.GroupBox BottomDivBox;
        private System.Windows.Forms.Label RemainingCostofInvoiceLabel;
        private System.Windows.Forms.Label RemainingAmountofPaymentLabel;
        private System.Windows.Forms.Label RemainingOutstandingLabel;
        private Cello.StandardControls.NumberControl AllocationAmountNumber;

		#region Private Methods

		private void Initialize()
		{
			this.Text = Setting.Global.AgencyNameSingular + " Payment Allocation";

			try
			{
				UI.BindObjectToControl(PaymentAllocation, "Amount", AllocationAmountNumber);

                DisplayTotals();				
            }
			finally
			{
				UI.ShowBusy(false);
			}
		}

        /// <summary>
        /// Displays the information the user may need to complete the allocation.
        /// </summary>
        private void DisplayTotals()
        {
            // Show the remaining, unallocated cost of the invoice.
            decimal remainingInvoiceCost = GetRemainingCostOfAgencyInvoice();
            RemainingCostofInvoiceLabel.Text = Helper.GetDecimalAsFormattedCurrencyString(remainingInvoiceCost);

            // Show the remaining unallocated amount in the payment.
			decimal remainingPaymentCost = GetRemainingAmountOfAgencyPayment();
            RemainingAmountofPaymentLabel.Text = "(max. " + remainingPaymentCost.ToCurrency() + ")";

			// For a new allocation where the remaining payment covers the invoice, default to the remaining
            // unallocated cost of the invoice.
			if (this.PaymentAllocation.NewlyCreated && remainingPaymentCost >= remainingInvoiceCost)
			{
				this.PaymentAllocation.SetFieldValue("Amount", remainingInvoiceCost);
			}
        }

        /// <summary>
        /// Returns the remaining and unallocated cost of the invoice.
        /// </summary>
        /// <returns></returns>
        private decimal GetRemainingCostOfAgencyInvoice()
        {
            using (AgencyInvoice inv = new AgencyInvoice(IDOfAgencyInvoice))
            {
                // Each call loads the invoice afresh and disposes it, so the figure reflects the
                // stored data at that moment.
                return inv.CalculateUnpaidAmount();
            }
        }

        /// <summary>
        /// Returns the remaining and unallocated amount of the payment.
        /// </summary>
        /// <returns></returns>
        private decimal GetRemainingAmountOfAgencyPayment()
        {
			// Need to know how much is left in this payment.
            using (AgencyPayment payment = new AgencyPayment(IDOfAgencyPayment))
            {
                return payment.CalculateRemainingAmount();
            }
        }
		
		/// <summary>
		/// A failure at either step shows the collected messages and sets DialogResult to None.
		/// That keeps the dialog open even though the OK button carries DialogResult OK.
		/// </summary>
		public void Save()
		{
			StringList errs = new StringList();

			UI.ShowBusy(true);

			try
			{
				if (!PaymentAllocation.Validate(ref errs))
				{
					UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errs.Text);
					DialogResult = DialogResult.None;
					return;
				}
				
				// Save
				if (!PaymentAllocation.Save(ref errs))
				{
					UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errs.Text);
					DialogResult = DialogResult.None;	
					return;
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		
			// OK is set only after both validation and save succeed.
			DialogResult = DialogResult.OK;
		}

		private void Cancel()
		{
			// Cleanup.
			if (PaymentAllocation.NewlyCreated)
			{
				// Only new allocations are removed; cancelling an existing one leaves it as it
				// was.
				PaymentAllocation.RemoveNew();
			}
		}
		
		#endregion
	

		#region Event Handlers
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void ExitButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}
		#endregion


		#region Framework designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			// Detatch event handlers and data bindings.
			if (PaymentAllocation != null) 
			{
				// The allocation is disposed and the bindings cleared whether or not disposing is
				// true.
				PaymentAllocation.Dispose();
			}
			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.AllocationAmountLabel = new System.Windows.Forms.Label();
            this.InvoiceAmountLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.BottomDivBox = new System.Windows.Forms.GroupBox();
            this.RemainingCostofInvoiceLabel = new System.Windows.Forms.Label();
            this.RemainingAmountofPaymentLabel = new System.Windows.Forms.Label();
            this.RemainingOutstandingLabel = new System.Windows.Forms.Label();
            this.AllocationAmountNumber = new Cello.StandardControls.NumberControl();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Location = new System.Drawing.Point(12, 18);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(382, 32);
            this.HeaderLabel.TabIndex = 15;
            this.HeaderLabel.Text = "Enter an amount to allocate against this Yacht invoice.";
            // 
            // AllocationAmountLabel
            // 
            this.AllocationAmountLabel.Location = new System.Drawing.Point(13, 96);
            this.AllocationAmountLabel.Name = "AllocationAmountLabel";
            this.AllocationAmountLabel.Size = new System.Drawing.Size(251, 18);
            this.AllocationAmountLabel.TabIndex = 34;
            this.AllocationAmountLabel.Text = "Amount to allocate:";
            this.AllocationAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InvoiceAmountLabel
            // 
            this.InvoiceAmountLabel.Location = new System.Drawing.Point(12, 67);
            this.InvoiceAmountLabel.Name = "InvoiceAmountLabel";
            this.InvoiceAmountLabel.Size = new System.Drawing.Size(252, 18);
            this.InvoiceAmountLabel.TabIndex = 36;
            this.InvoiceAmountLabel.Text = "Remaining unallocated cost of invoice:";
            this.InvoiceAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(236, 196);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ExitButton.Location = new System.Drawing.Point(319, 196);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 2;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // BottomDivBox
            // 
            this.BottomDivBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomDivBox.Location = new System.Drawing.Point(0, 181);
            this.BottomDivBox.Name = "BottomDivBox";
            this.BottomDivBox.Size = new System.Drawing.Size(407, 8);
            this.BottomDivBox.TabIndex = 49;
            this.BottomDivBox.TabStop = false;
            // 
            // RemainingCostofInvoiceLabel
            // 
            this.RemainingCostofInvoiceLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.RemainingCostofInvoiceLabel.Location = new System.Drawing.Point(270, 67);
            this.RemainingCostofInvoiceLabel.Name = "RemainingCostofInvoiceLabel";
            this.RemainingCostofInvoiceLabel.Size = new System.Drawing.Size(124, 18);
            this.RemainingCostofInvoiceLabel.TabIndex = 50;
            this.RemainingCostofInvoiceLabel.Text = "00,000.00";
            this.RemainingCostofInvoiceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RemainingAmountofPaymentLabel
            // 
            this.RemainingAmountofPaymentLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.RemainingAmountofPaymentLabel.Location = new System.Drawing.Point(270, 124);
            this.RemainingAmountofPaymentLabel.Name = "RemainingAmountofPaymentLabel";
            this.RemainingAmountofPaymentLabel.Size = new System.Drawing.Size(124, 18);
            this.RemainingAmountofPaymentLabel.TabIndex = 51;
            this.RemainingAmountofPaymentLabel.Text = "00,000.00";
            this.RemainingAmountofPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RemainingOutstandingLabel
            // 
            this.RemainingOutstandingLabel.Location = new System.Drawing.Point(13, 124);
            this.RemainingOutstandingLabel.Name = "RemainingOutstandingLabel";
            this.RemainingOutstandingLabel.Size = new System.Drawing.Size(251, 18);
            this.RemainingOutstandingLabel.TabIndex = 52;
            this.RemainingOutstandingLabel.Text = "Remaining outstanding:";
            this.RemainingOutstandingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AllocationAmountNumber
            // 
            this.AllocationAmountNumber.BackColor = System.Drawing.Color.Transparent;
            this.AllocationAmountNumber.Binding = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.AllocationAmountNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.AllocationAmountNumber.Inline = true;
            this.AllocationAmountNumber.Label = "";
            this.AllocationAmountNumber.LabelHeight = 0;
            this.AllocationAmountNumber.LabelWidth = 0;
            this.AllocationAmountNumber.Location = new System.Drawing.Point(259, 90);
            this.AllocationAmountNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.AllocationAmountNumber.Name = "AllocationAmountNumber";
            this.AllocationAmountNumber.Size = new System.Drawing.Size(135, 31);
            this.AllocationAmountNumber.TabIndex = 53;
            // 
            // AgencyPaymentAllocationDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(406, 228);
            this.ControlBox = false;
            this.Controls.Add(this.AllocationAmountNumber);
            this.Controls.Add(this.RemainingOutstandingLabel);
            this.Controls.Add(this.RemainingAmountofPaymentLabel);
            this.Controls.Add(this.RemainingCostofInvoiceLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.BottomDivBox);
            this.Controls.Add(this.InvoiceAmountLabel);
            this.Controls.Add(this.AllocationAmountLabel);
            this.Controls.Add(this.HeaderLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgencyPaymentAllocationDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AgencyPaymentAllocationDetailForm";
            this.ResumeLayout(false);

		}
		#endregion
		
	}
}
