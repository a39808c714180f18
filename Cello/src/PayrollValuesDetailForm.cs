/*
 * Edits the payroll figures of one ContractorPayment in a modal dialog. The constructor stores the
 * payment, and Open then sets Gross from the payment's gross cost and binds the five numeric boxes
 * to the fields of the same names. Moving into the net box fills Net from gross, tax and employee
 * NI when the box is blank. OK writes Net back, validates, and keeps the dialog open if there are
 * errors, while Cancel rolls back the payment's changes.
 */
using System;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms;
using Cello.StandardControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock; 
namespace Cello
{
	/// <summary>
	/// Payroll Values detail form
	/// </summary>
	public class PayrollValuesDetailForm : Cello.StandardControls.FormControl
	{		
		#region variables

		private ContractorPayment contractorPayment;
		#endregion
		#region interface properties
		public ContractorPayment ContractorPayment
		{
			get
			{
				return contractorPayment;
			}			
		}

		#endregion
		#region constructors
		public PayrollValuesDetailForm(ContractorPayment contractorPayment)
		{			
			InitializeComponent();

			// The field must be set before Open, because Open reads it and binds to it.
			this.contractorPayment = contractorPayment;			

			Open();
		}							
		#endregion
		#region event handling
		private void netPayEditBox_Enter(object sender, System.EventArgs e)
		{
			CalculateNet();
		}
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of Cancel closes the dialog, and this call only rolls back
			// edits made through the bindings.
			contractorPayment.CancelChanges();
		}
		#endregion
		#region functions
		//opens the form
		private void Open()
		{
			// Gross is overwritten every time the form opens, so any stored Gross is replaced by
			// the cost-derived figure before the binding displays it.
			contractorPayment.SetFieldValue("Gross", contractorPayment.GetGrossCost());
			//binding
			UI.BindObjectToControl(contractorPayment, "Gross", grossEditBox);
			UI.BindObjectToControl(contractorPayment, "Tax", taxEditBox);
			UI.BindObjectToControl(contractorPayment, "EmployeeNI", employeeNIEditBox);
			UI.BindObjectToControl(contractorPayment, "EmployerNI", employerNIEditBox);
			UI.BindObjectToControl(contractorPayment, "Net", netPayEditBox);			
		}
		//calculate the net salary
		private void CalculateNet()
		{
			//only if net is empty
			if (netPayEditBox.Text.Trim() != String.Empty) return;
			
			//forcing the binding to write values back into the object
			UI.UpdateDataBoundControl(grossEditBox);
			// Bound values can lag behind typed text until the binding writes back, so without
			// these calls the calculation would read older figures from the object. Employer NI is
			// not written back here because it is not an input to the calculation.
			UI.UpdateDataBoundControl(taxEditBox);
			UI.UpdateDataBoundControl(employeeNIEditBox);
			//calculate the difference between gross and the big 2
			decimal gross = contractorPayment.GetFieldAsDecimal("Gross");
			decimal tax = contractorPayment.GetFieldAsDecimal("Tax");
			decimal employeeNi = contractorPayment.GetFieldAsDecimal("EmployeeNI");
			decimal net = contractorPayment.CalculateNet(gross, tax, employeeNi);
			//update field with new Net
			contractorPayment.SetFieldValue("Net", net);
			// Both the field and the box are set, so the box shows the new Net at once and the
			// write-back in Save carries the same value.
			netPayEditBox.Text = net.ToString();
		}
		private void Save()
		{
			//force binding to write back to the object						
			UI.UpdateDataBoundControl(netPayEditBox);

			//run validation
			StringList errors = new StringList();
			// The messages collected in errors are appended below the fixed heading of the error
			// dialog.
			if (!contractorPayment.ValidateFromUserValues(ref errors))
			{
				//display the errors and cancel dialog close action
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r"+errors.Text);
				// The OK button's own DialogResult of OK would close the form after this click, so
				// None keeps it open for the user to correct the fields.
				this.DialogResult = DialogResult.None;
				return;
			}
			//dialog result closes form automatically
			this.DialogResult = DialogResult.OK;
		}		

		//releasing resources
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region designer integration
		//the component container for this form
		private System.ComponentModel.IContainer components;
		private StandardControls.ButtonControl OKButton;
		private StandardControls.ButtonControl cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label taxLabel;
		private System.Windows.Forms.Label employeeNILabel;
		private System.Windows.Forms.Label employerNILabel;
		private System.Windows.Forms.Label netPayLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox taxEditBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox employeeNIEditBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox employerNIEditBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox netPayEditBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox grossEditBox;
		private System.Windows.Forms.Label grossLabel;
		
		//required for design support
		private void InitializeComponent()
		{			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayrollValuesDetailForm));
			this.OKButton = new StandardControls.ButtonControl();
			this.cancelButton = new StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.taxLabel = new System.Windows.Forms.Label();
			this.employeeNILabel = new System.Windows.Forms.Label();
			this.employerNILabel = new System.Windows.Forms.Label();
			this.netPayLabel = new System.Windows.Forms.Label();
			this.taxEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.employeeNIEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.employerNIEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.netPayEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.grossEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.grossLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(135, 267);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(218, 267);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-18, 251);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 50;
			this.divBox.TabStop = false;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 51;
			this.headerPictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(56, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(242, 32);
			this.headerLabel.TabIndex = 52;
			this.headerLabel.Text = "Enter the payroll values for this " + Setting.Global.ContractorNameSingular + " payment into the fields below.";
			// 
			// taxLabel
			// 
			this.taxLabel.AutoSize = true;
			this.taxLabel.Location = new System.Drawing.Point(56, 104);
			this.taxLabel.Name = "taxLabel";
			this.taxLabel.Size = new System.Drawing.Size(40, 17);
			this.taxLabel.TabIndex = 54;
			this.taxLabel.Text = "Tax:";
			// 
			// employeeNILabel
			// 
			this.employeeNILabel.AutoSize = true;
			this.employeeNILabel.Location = new System.Drawing.Point(57, 153);
			this.employeeNILabel.Name = "employeeNILabel";
			this.employeeNILabel.Size = new System.Drawing.Size(101, 17);
			this.employeeNILabel.TabIndex = 56;
			this.employeeNILabel.Text = "Employee NI:";
			// 
			// employerNILabel
			// 
			this.employerNILabel.AutoSize = true;
			this.employerNILabel.Location = new System.Drawing.Point(166, 153);
			this.employerNILabel.Name = "employerNILabel";
			this.employerNILabel.Size = new System.Drawing.Size(99, 17);
			this.employerNILabel.TabIndex = 58;
			this.employerNILabel.Text = "Employer NI:";
			// 
			// netPayLabel
			// 
			this.netPayLabel.AutoSize = true;
			this.netPayLabel.Location = new System.Drawing.Point(56, 201);
			this.netPayLabel.Name = "netPayLabel";
			this.netPayLabel.Size = new System.Drawing.Size(67, 17);
			this.netPayLabel.TabIndex = 60;
			this.netPayLabel.Text = "Net Pay:";
			// 
			// taxEditBox
			// 
			this.taxEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.taxEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.taxEditBox.FormatString = "#,##0.00#";
			this.taxEditBox.Location = new System.Drawing.Point(60, 123);
			this.taxEditBox.Name = "taxEditBox";
			this.taxEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Blank_NullValue;
			this.taxEditBox.Size = new System.Drawing.Size(81, 24);
			this.taxEditBox.TabIndex = 1;
			this.taxEditBox.Text = "0.00";
			this.taxEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.taxEditBox.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            131072})));
			// 
			// employeeNIEditBox
			// 
			this.employeeNIEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.employeeNIEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.employeeNIEditBox.FormatString = "#,##0.00#";
			this.employeeNIEditBox.Location = new System.Drawing.Point(61, 172);
			this.employeeNIEditBox.Name = "employeeNIEditBox";
			this.employeeNIEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Blank_NullValue;
			this.employeeNIEditBox.Size = new System.Drawing.Size(81, 24);
			this.employeeNIEditBox.TabIndex = 2;
			this.employeeNIEditBox.Text = "0.00";
			this.employeeNIEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.employeeNIEditBox.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            131072})));
			// 
			// employerNIEditBox
			// 
			this.employerNIEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.employerNIEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.employerNIEditBox.FormatString = "#,##0.00#";
			this.employerNIEditBox.Location = new System.Drawing.Point(169, 172);
			this.employerNIEditBox.Name = "employerNIEditBox";
			this.employerNIEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Blank_NullValue;
			this.employerNIEditBox.Size = new System.Drawing.Size(81, 24);
			this.employerNIEditBox.TabIndex = 3;
			this.employerNIEditBox.Text = "0.00";
			this.employerNIEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.employerNIEditBox.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            131072})));
			// 
			// netPayEditBox
			// 
			this.netPayEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.netPayEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.netPayEditBox.FormatString = "#,##0.00#";
			this.netPayEditBox.Location = new System.Drawing.Point(59, 220);
			this.netPayEditBox.Name = "netPayEditBox";
			this.netPayEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Blank_NullValue;
			this.netPayEditBox.Size = new System.Drawing.Size(81, 24);
			this.netPayEditBox.TabIndex = 4;
			this.netPayEditBox.Text = "0.00";
			this.netPayEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.netPayEditBox.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            131072})));
			this.netPayEditBox.Enter += new System.EventHandler(this.netPayEditBox_Enter);
			// 
			// grossEditBox
			// 
			this.grossEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.grossEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.grossEditBox.FormatString = "#,##0.00#";
			this.grossEditBox.Location = new System.Drawing.Point(60, 75);
			this.grossEditBox.Name = "grossEditBox";
			this.grossEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Blank_NullValue;
			this.grossEditBox.Size = new System.Drawing.Size(81, 24);
			this.grossEditBox.TabIndex = 0;
			this.grossEditBox.Text = "0.00";
			this.grossEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.grossEditBox.Value = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            131072})));
			// 
			// grossLabel
			// 
			this.grossLabel.AutoSize = true;
			this.grossLabel.Location = new System.Drawing.Point(56, 56);
			this.grossLabel.Name = "grossLabel";
			this.grossLabel.Size = new System.Drawing.Size(104, 17);
			this.grossLabel.TabIndex = 62;
			this.grossLabel.Text = "Gross Salary:";
			// 
			// PayrollValuesDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(309, 298);
			this.Controls.Add(this.grossEditBox);
			this.Controls.Add(this.grossLabel);
			this.Controls.Add(this.netPayEditBox);
			this.Controls.Add(this.employerNIEditBox);
			this.Controls.Add(this.employeeNIEditBox);
			this.Controls.Add(this.taxEditBox);
			this.Controls.Add(this.netPayLabel);
			this.Controls.Add(this.employerNILabel);
			this.Controls.Add(this.employeeNILabel);
			this.Controls.Add(this.taxLabel);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PayrollValuesDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PayrollValuesDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}				
		#endregion	
	}
}
