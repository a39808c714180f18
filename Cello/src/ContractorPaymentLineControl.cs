/*
 * A WinForms line control for one contractor payment line. It shows a bank-account picker, an
 * amount box, a currency label and a toggle for a bank charge. LoadAccountList reads the line's
 * state from a ContractorPaymentLine record, and Save writes it back. LoadAccountList must run
 * before Save, because it creates that record object. Amount edits, account changes and charge
 * toggles all raise ValueChanged, so the parent can recompute totals. A selected ID of 0 is
 * treated as a retained line, whose amount is kept as Retained.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public partial class ContractorPaymentLineControl : UserControl
	{
		private BankAccountList _AccountList;
		private int _ContractorPaymentID, _LineNo;
		private ContractorPaymentLine _PaymentLine;
		private decimal _BankCharge, _Value, _Retained;
		private List<int> _OtherSelectedIDs;
		public int CurrencyID;

		public event EventHandler ValueChanged;

		public decimal BankCharge
		{
			// Returns the stored charge only when the toggle is checked and the selected ID is not
			// -1; otherwise returns 0, so Total leaves the charge out.
			get
			{
				if (ChargeableCheckBox.Checked)
				{
					if (this.BankAccountList.SelectedID != -1)
						return _BankCharge;
				}
				return 0;
			}
			set 
			{
				_BankCharge = value;

				// -1 is stored as 0, so the label reads zero and the toggle is hidden.
				if (value == -1)
				{
					_BankCharge = 0;
				}

				ChargeableCheckBox.Text = String.Format("Bank Charge {0}", _BankCharge.ToCurrency());
				ChargeableCheckBox.Visible = _BankCharge != 0;

				// Reading AccountSelected also shows or hides the amount box and the currency
				// label.
				if (!AccountSelected)
					ChargeableCheckBox.Visible = false;
			}
		}

		public decimal Value
		{
			// With no account selected this returns 0. Otherwise it parses the box text, and
			// unparsable text leaves _Value at 0.
			get { if (!this.BankAccountList.ItemSelected) return 0; decimal.TryParse(ValueEditBox.Text, out _Value); return _Value; }
			set { _Value = value; ValueEditBox.Text = _Value.ToCurrency(); }
		}

		public decimal Total
		{
			get { return Value + BankCharge; }
		}

		public decimal Retained
		{
			// Unlike Value, this still reads the box when no item is selected and SelectedID is 0.
			get { if (!this.BankAccountList.ItemSelected && this.BankAccountList.SelectedID != 0) return 0; decimal.TryParse(ValueEditBox.Text, out _Retained); return _Retained; }
			set { _Retained = value; ValueEditBox.Text = _Retained.ToCurrency(); }
		}

		public bool AccountSelected
		{
			get { CurrencyLabel.Visible = this.BankAccountList.ItemSelected; ValueEditBox.Visible = this.BankAccountList.ItemSelected; return this.BankAccountList.ItemSelected; }
		}

		public int SelectedID
		{
			get { return this.BankAccountList.SelectedID; }
		}

		public List<int> OtherSelectedIDs
		{
			get
			{
				// The cast throws unless the grandparent is a ContractorPaymentSplitDetailForm.
				// Remove drops only the first copy of this line's ID, leaving the IDs picked on
				// other lines.
				_OtherSelectedIDs = ((ContractorPaymentSplitDetailForm)this.Parent.Parent).SelectedIDs.ToList();
				_OtherSelectedIDs.Remove(SelectedID);
				return _OtherSelectedIDs;
			}
		}

		public string CurrencySymbol
		{
			get { return CurrencyLabel.Text; }
			set { CurrencyLabel.Text = value; }
		}

		public ContractorPaymentLineControl()
		{
			InitializeComponent();
		}

		public void LoadAccountList(BankAccountList AccountList, int ContractorPaymentID, int LineNo)
		{
			_ContractorPaymentID = ContractorPaymentID;
			_LineNo = LineNo;

			this._AccountList = AccountList;
			// CurrencyID is passed here, so it must be set before this call.
			this.BankAccountList.LoadAccountList(AccountList, CurrencyID);

			_PaymentLine = new ContractorPaymentLine(_ContractorPaymentID, _LineNo);

			this.BankAccountList.SelectedID = _PaymentLine.GetFieldAsInt("BankAccountID");

			// For a nonzero ID, the stored amount becomes Value and the stored CHAPSLine flag
			// decides the prepaid charge. For ID 0, it becomes Retained and the list's Charge flag
			// decides.
			if (this.BankAccountList.SelectedID != 0)
			{
				Value = _PaymentLine.GetFieldAsDecimal("Value");

				if (this.BankAccountList.IsPrepaidCard)
				{
					if (_PaymentLine.GetFieldAsBool("CHAPSLine"))
						BankCharge = Helper.GetCurrencyPrepaidCardCharge(CurrencyID);
					else
						BankCharge = 0;
				}

			}
			else
			{
				Retained = _PaymentLine.GetFieldAsDecimal("Value");

				if (this.BankAccountList.IsPrepaidCard)
				{
					if (this.BankAccountList.Charge)
						BankCharge = Helper.GetCurrencyPrepaidCardCharge(CurrencyID);
					else
						BankCharge = 0;
				}
			}
		}

		public bool Save(bool Pay)
		{
			_PaymentLine.SetFieldValue("BankAccountID", this.BankAccountList.SelectedID);
			_PaymentLine.SetFieldValue("Value", Value);

			// A retained amount is recorded only when paying a line whose ID is 0; every other
			// case writes 0.
			if (Pay && SelectedID == 0)
				_PaymentLine.SetFieldValue("RetainedValue", Retained);
			else
				_PaymentLine.SetFieldValue("RetainedValue", 0);

			// CHAPSLine receives the charge amount, and the API fields are reset to false or
			// empty.
			_PaymentLine.SetFieldValue("CHAPSLine", BankCharge);
            _PaymentLine.SetFieldValue("FasterLine", false);
            _PaymentLine.SetFieldValue("SentToAPI", false);
            _PaymentLine.SetFieldValue("APIError", string.Empty);
            _PaymentLine.SetFieldValue("APIReference", string.Empty);

            StringList Errors = new StringList();

			// Any errors collected by Save are dropped; only the boolean result is returned.
			return _PaymentLine.Save(Pay, ref Errors);
		}

		#region Events

		private void ValueEditBox_TextChanged(object sender, EventArgs e)
		{
			decimal CurrentValue;
			CurrentValue = 0;

			if (decimal.TryParse(ValueEditBox.Text, out CurrentValue))
			{
				Value = CurrentValue;

				// On a retained line, Retained is kept equal to Value.
				if (this.BankAccountList.SelectedID == 0)
					Retained = Value;
			}
			else
			{
				// Non-empty text that fails to parse leaves both values unchanged, but
				// ValueChanged still fires below.
				if (string.IsNullOrEmpty(ValueEditBox.Text))
					Value = 0;
			}

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void BankAccountList_AccountChanged(object sender, EventArgs e)
		{
			// For prepaid cards the box takes the list's amount, which runs
			// ValueEditBox_TextChanged when the text changes.
			if (this.BankAccountList.IsPrepaidCard)
				ValueEditBox.Text = this.BankAccountList.Amount.ToString();

			BankCharge = this.BankAccountList.BankCharge;

			if (ValueChanged != null)
                ValueChanged(this, e);
		}

		private void ChargeableCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Green marks the charge as applied.
			if (ChargeableCheckBox.Checked)
				ChargeableCheckBox.BackColor = Color.LawnGreen;
			else
				ChargeableCheckBox.BackColor = SystemColors.Control;

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		#endregion
	}
}
