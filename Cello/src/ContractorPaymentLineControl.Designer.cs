namespace Cello
{
	partial class ContractorPaymentLineControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.ValueEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.CurrencyLabel = new System.Windows.Forms.Label();
			this.ChargeableCheckBox = new System.Windows.Forms.CheckBox();
			this.BankAccountList = new BankAccountListControl();
			this.SuspendLayout();
			// 
			// ValueEditBox
			// 
			this.ValueEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ValueEditBox.Location = new System.Drawing.Point(803, 28);
			this.ValueEditBox.Name = "ValueEditBox";
			this.ValueEditBox.Size = new System.Drawing.Size(79, 20);
			this.ValueEditBox.TabIndex = 1;
			this.ValueEditBox.Text = "0.00";
			this.ValueEditBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ValueEditBox.TextChanged += new System.EventHandler(this.ValueEditBox_TextChanged);
			// 
			// CurrencyLabel
			// 
			this.CurrencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CurrencyLabel.Location = new System.Drawing.Point(762, 31);
			this.CurrencyLabel.Name = "CurrencyLabel";
			this.CurrencyLabel.Size = new System.Drawing.Size(35, 17);
			this.CurrencyLabel.TabIndex = 2;
			this.CurrencyLabel.Text = "CUR";
			this.CurrencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChargeableCheckBox
			// 
			this.ChargeableCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ChargeableCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.ChargeableCheckBox.BackColor = System.Drawing.Color.LawnGreen;
			this.ChargeableCheckBox.Checked = true;
			this.ChargeableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChargeableCheckBox.Location = new System.Drawing.Point(761, 3);
			this.ChargeableCheckBox.Name = "ChargeableCheckBox";
			this.ChargeableCheckBox.Size = new System.Drawing.Size(121, 22);
			this.ChargeableCheckBox.TabIndex = 7;
			this.ChargeableCheckBox.Text = "Bank Charge 0";
			this.ChargeableCheckBox.UseVisualStyleBackColor = false;
			this.ChargeableCheckBox.Visible = false;
			this.ChargeableCheckBox.CheckedChanged += new System.EventHandler(this.ChargeableCheckBox_CheckedChanged);
			// 
			// BankAccountList
			// 
			this.BankAccountList.Amount = 0;
			this.BankAccountList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BankAccountList.BankCharge = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.BankAccountList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BankAccountList.Category = "";
			this.BankAccountList.Location = new System.Drawing.Point(3, 3);
			this.BankAccountList.Name = "BankAccountList";
			this.BankAccountList.SelectedID = 0;
			this.BankAccountList.Size = new System.Drawing.Size(752, 47);
			this.BankAccountList.TabIndex = 3;
			this.BankAccountList.AccountChanged += new System.EventHandler(this.BankAccountList_AccountChanged);
			// 
			// ContractorPaymentLineControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.BankAccountList);
			this.Controls.Add(this.ChargeableCheckBox);
			this.Controls.Add(this.CurrencyLabel);
			this.Controls.Add(this.ValueEditBox);
			this.Name = "ContractorPaymentLineControl";
			this.Size = new System.Drawing.Size(885, 55);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Janus.Windows.GridEX.EditControls.NumericEditBox ValueEditBox;
		private System.Windows.Forms.Label CurrencyLabel;
		private BankAccountListControl BankAccountList;
		private System.Windows.Forms.CheckBox ChargeableCheckBox;
	}
}
