/*
 * Shows one bank account, loaded by the ID given to the constructor, as an editing dialog: its
 * text fields are bound to text boxes, its bank is shown by name and its currency as a label.
 * Initialize loads the account and its Currency into fields that Refresh, EditBank, ShowBankName,
 * Save and Cancel then share. Choosing a bank goes through BankListForm and writes the chosen ID
 * into the account's BankID. OK validates and then saves the account, Cancel removes a record that
 * was newly created, and Dispose releases the account and clears the bindings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// Summary description for BankAccountSystemDetailform.
	/// </summary>
	public class BankAccountSystemDetailForm : Cello.StandardControls.FormControl
	{
		#region Class Scope Declarations
		// Object Scope
		private const string CURRENCY_LABEL = "Currency: {0} - {1}";

		// FK
		private BankAccountSystem bankAccount;
		/// <summary>
		/// Loaded once in Initialize from the account's CurrencyID; it is read only to build the
		/// currency label and to be refreshed.
		/// </summary>
		private Currency AccountCurrency;

		// Form Scope
		private int IDOfBankAccount;

		#endregion

		#region GUI Code

		#region Constructors Etc.

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.TextBox accountNumberTextBox;
		private System.Windows.Forms.Label accountNumberLabel;
		private System.Windows.Forms.TextBox accountNameTextBox;
		private System.Windows.Forms.Label accountNameLabel;
		private Cello.StandardControls.ButtonControl OKButton;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.TextBox SWIFTTextBox;
		private System.Windows.Forms.Label SWIFTLabel;
		private System.Windows.Forms.TextBox referenceTextBox;
		private System.Windows.Forms.Label referenceLabel;
		private System.Windows.Forms.TextBox bankTextBox;
		private Cello.StandardControls.ButtonControl bankButton;
		private System.Windows.Forms.Label bankLabel;
		private System.Windows.Forms.Label currencyLabel;
		private System.Windows.Forms.TextBox IBANTextBox;
		private System.Windows.Forms.Label IBANLabel;
		private System.Windows.Forms.TextBox salesAnalysisTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox purchaseAnalysisTextBox;
		private System.Windows.Forms.Label label2;
		private Cello.StandardControls.ButtonControl cancelButton;
		/// <summary>
		/// The account is loaded from this ID only in the constructor, so setting ID afterwards
		/// changes the stored value but does not reload the form.
		/// </summary>
		public int ID
		{
			get
			{
				return IDOfBankAccount;
			}
			set
			{
				IDOfBankAccount = value;
			}
		}

		/// <summary>
		/// The ID is stored first because Initialize reads it, and InitializeComponent must run
		/// before Initialize so the text boxes exist when the fields are bound to them.
		/// </summary>
		public BankAccountSystemDetailForm(int ID)
		{
			IDOfBankAccount = ID;

			InitializeComponent();
			Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The form owns the account object it created in Initialize and releases it here.
				if(bankAccount != null)
				{
					bankAccount.Dispose();
				}
				// Runs after the account is disposed; the bindings made in Initialize all refer to
				// that account.
				UI.ClearDataBindings(this);
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Forms Designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankAccountSystemDetailForm));
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.bankLabel = new System.Windows.Forms.Label();
			this.accountNumberTextBox = new System.Windows.Forms.TextBox();
			this.accountNumberLabel = new System.Windows.Forms.Label();
			this.accountNameTextBox = new System.Windows.Forms.TextBox();
			this.accountNameLabel = new System.Windows.Forms.Label();
			this.OKButton = new Cello.StandardControls.ButtonControl();
			this.cancelButton = new Cello.StandardControls.ButtonControl();
			this.headerLabel = new System.Windows.Forms.Label();
			this.SWIFTTextBox = new System.Windows.Forms.TextBox();
			this.SWIFTLabel = new System.Windows.Forms.Label();
			this.referenceTextBox = new System.Windows.Forms.TextBox();
			this.referenceLabel = new System.Windows.Forms.Label();
			this.bankTextBox = new System.Windows.Forms.TextBox();
			this.bankButton = new Cello.StandardControls.ButtonControl();
			this.currencyLabel = new System.Windows.Forms.Label();
			this.IBANTextBox = new System.Windows.Forms.TextBox();
			this.IBANLabel = new System.Windows.Forms.Label();
			this.salesAnalysisTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.purchaseAnalysisTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 0;
			this.headerPictureBox.TabStop = false;
			// 
			// bankLabel
			// 
			this.bankLabel.AutoSize = true;
			this.bankLabel.Location = new System.Drawing.Point(56, 56);
			this.bankLabel.Name = "bankLabel";
			this.bankLabel.Size = new System.Drawing.Size(78, 13);
			this.bankLabel.TabIndex = 29;
			this.bankLabel.Text = "Bank Name:";
			// 
			// accountNumberTextBox
			// 
			this.accountNumberTextBox.Location = new System.Drawing.Point(56, 173);
			this.accountNumberTextBox.MaxLength = 8;
			this.accountNumberTextBox.Name = "accountNumberTextBox";
			this.accountNumberTextBox.Size = new System.Drawing.Size(215, 21);
			this.accountNumberTextBox.TabIndex = 3;
			// 
			// accountNumberLabel
			// 
			this.accountNumberLabel.AutoSize = true;
			this.accountNumberLabel.Location = new System.Drawing.Point(56, 154);
			this.accountNumberLabel.Name = "accountNumberLabel";
			this.accountNumberLabel.Size = new System.Drawing.Size(106, 13);
			this.accountNumberLabel.TabIndex = 34;
			this.accountNumberLabel.Text = "Account Number:";
			// 
			// accountNameTextBox
			// 
			this.accountNameTextBox.Location = new System.Drawing.Point(56, 124);
			this.accountNameTextBox.Name = "accountNameTextBox";
			this.accountNameTextBox.Size = new System.Drawing.Size(215, 21);
			this.accountNameTextBox.TabIndex = 2;
			// 
			// accountNameLabel
			// 
			this.accountNameLabel.AutoSize = true;
			this.accountNameLabel.Location = new System.Drawing.Point(56, 105);
			this.accountNameLabel.Name = "accountNameLabel";
			this.accountNameLabel.Size = new System.Drawing.Size(94, 13);
			this.accountNameLabel.TabIndex = 33;
			this.accountNameLabel.Text = "Account Name:";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(207, 400);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 10;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(287, 400);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(56, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(219, 32);
			this.headerLabel.TabIndex = 12;
			this.headerLabel.Text = "Enter the bank account details for the company in the fields below.";
			// 
			// SWIFTTextBox
			// 
			this.SWIFTTextBox.Location = new System.Drawing.Point(54, 276);
			this.SWIFTTextBox.Name = "SWIFTTextBox";
			this.SWIFTTextBox.Size = new System.Drawing.Size(105, 21);
			this.SWIFTTextBox.TabIndex = 5;
			// 
			// SWIFTLabel
			// 
			this.SWIFTLabel.AutoSize = true;
			this.SWIFTLabel.Location = new System.Drawing.Point(54, 257);
			this.SWIFTLabel.Name = "SWIFTLabel";
			this.SWIFTLabel.Size = new System.Drawing.Size(85, 13);
			this.SWIFTLabel.TabIndex = 46;
			this.SWIFTLabel.Text = "BIC (SWIFT):";
			// 
			// referenceTextBox
			// 
			this.referenceTextBox.Location = new System.Drawing.Point(205, 276);
			this.referenceTextBox.MaxLength = 18;
			this.referenceTextBox.Name = "referenceTextBox";
			this.referenceTextBox.Size = new System.Drawing.Size(105, 21);
			this.referenceTextBox.TabIndex = 6;
			// 
			// referenceLabel
			// 
			this.referenceLabel.AutoSize = true;
			this.referenceLabel.Location = new System.Drawing.Point(205, 257);
			this.referenceLabel.Name = "referenceLabel";
			this.referenceLabel.Size = new System.Drawing.Size(70, 13);
			this.referenceLabel.TabIndex = 50;
			this.referenceLabel.Text = "Reference:";
			// 
			// bankTextBox
			// 
			this.bankTextBox.Location = new System.Drawing.Point(56, 75);
			this.bankTextBox.Name = "bankTextBox";
			this.bankTextBox.ReadOnly = true;
			this.bankTextBox.Size = new System.Drawing.Size(187, 21);
			this.bankTextBox.TabIndex = 0;
			// 
			// bankButton
			// 
			this.bankButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bankButton.Location = new System.Drawing.Point(247, 74);
			this.bankButton.Name = "bankButton";
			this.bankButton.Size = new System.Drawing.Size(24, 23);
			this.bankButton.TabIndex = 1;
			this.bankButton.Text = "...";
			this.bankButton.Click += new System.EventHandler(this.bankButton_Click);
			// 
			// currencyLabel
			// 
			this.currencyLabel.AutoSize = true;
			this.currencyLabel.Location = new System.Drawing.Point(53, 370);
			this.currencyLabel.Name = "currencyLabel";
			this.currencyLabel.Size = new System.Drawing.Size(65, 13);
			this.currencyLabel.TabIndex = 54;
			this.currencyLabel.Text = "Currency:";
			// 
			// IBANTextBox
			// 
			this.IBANTextBox.Location = new System.Drawing.Point(56, 222);
			this.IBANTextBox.MaxLength = 28;
			this.IBANTextBox.Name = "IBANTextBox";
			this.IBANTextBox.Size = new System.Drawing.Size(213, 21);
			this.IBANTextBox.TabIndex = 4;
			// 
			// IBANLabel
			// 
			this.IBANLabel.AutoSize = true;
			this.IBANLabel.Location = new System.Drawing.Point(56, 203);
			this.IBANLabel.Name = "IBANLabel";
			this.IBANLabel.Size = new System.Drawing.Size(41, 13);
			this.IBANLabel.TabIndex = 59;
			this.IBANLabel.Text = "IBAN:";
			// 
			// salesAnalysisTextBox
			// 
			this.salesAnalysisTextBox.Location = new System.Drawing.Point(54, 326);
			this.salesAnalysisTextBox.MaxLength = 18;
			this.salesAnalysisTextBox.Name = "salesAnalysisTextBox";
			this.salesAnalysisTextBox.Size = new System.Drawing.Size(105, 21);
			this.salesAnalysisTextBox.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(54, 307);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 13);
			this.label1.TabIndex = 61;
			this.label1.Text = "Sales Bank Analysis:";
			// 
			// purchaseAnalysisTextBox
			// 
			this.purchaseAnalysisTextBox.Location = new System.Drawing.Point(205, 326);
			this.purchaseAnalysisTextBox.MaxLength = 18;
			this.purchaseAnalysisTextBox.Name = "purchaseAnalysisTextBox";
			this.purchaseAnalysisTextBox.Size = new System.Drawing.Size(105, 21);
			this.purchaseAnalysisTextBox.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(205, 307);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(148, 13);
			this.label2.TabIndex = 63;
			this.label2.Text = "Purchase Bank Analysis:";
			// 
			// BankAccountSystemDetailForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(386, 441);
			this.ControlBox = false;
			this.Controls.Add(this.purchaseAnalysisTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.salesAnalysisTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.IBANTextBox);
			this.Controls.Add(this.IBANLabel);
			this.Controls.Add(this.currencyLabel);
			this.Controls.Add(this.bankButton);
			this.Controls.Add(this.bankTextBox);
			this.Controls.Add(this.referenceTextBox);
			this.Controls.Add(this.referenceLabel);
			this.Controls.Add(this.SWIFTTextBox);
			this.Controls.Add(this.SWIFTLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.accountNumberTextBox);
			this.Controls.Add(this.accountNumberLabel);
			this.Controls.Add(this.accountNameTextBox);
			this.Controls.Add(this.accountNameLabel);
			this.Controls.Add(this.bankLabel);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BankAccountSystemDetailForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Company Bank Account Details";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Event Handlers

		private void bankLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

		}

		private void bankButton_Click(object sender, System.EventArgs e)
		{
			EditBank();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The Cancel button's own DialogResult closes the form after this handler, so Cancel
			// only has to tidy up the record.
			Cancel();
		}

		#endregion

		#endregion

		#region Methods

		private void Initialize()
		{
			// On first call both fields are still null, so this only toggles the busy cursor.
			Refresh();

			try
			{
				UI.ShowBusy(true);
				// The account is loaded before any binding or currency lookup, since each of those
				// reads fields from it; an ID of a new record is handled by BankAccountSystem, not
				// here.
				bankAccount = new BankAccountSystem(IDOfBankAccount);

				ShowBankName();

				// Save reads no control itself, so edits made in these text boxes reach the
				// account only through these bindings.
				UI.BindObjectToControl(bankAccount, "Name", this.accountNameTextBox);
				UI.BindObjectToControl(bankAccount, "Number", this.accountNumberTextBox);
				UI.BindObjectToControl(bankAccount, "Reference", this.referenceTextBox);
				UI.BindObjectToControl(bankAccount, "IBAN", this.IBANTextBox);
				UI.BindObjectToControl(bankAccount,"SWIFT", this.SWIFTTextBox);
				UI.BindObjectToControl(bankAccount,"SalesAnalysis", this.salesAnalysisTextBox);
				UI.BindObjectToControl(bankAccount,"PurchaseAnalysis", this.purchaseAnalysisTextBox);

				// The currency comes from the account's CurrencyID and is only displayed; this
				// form has no control to change it.
				AccountCurrency = new Currency(bankAccount.GetFieldAsInt("CurrencyID"));
				string sSymbol = AccountCurrency.GetFieldAsString("Symbol");
				string sDescription = AccountCurrency.GetFieldAsString("Description");
				// Example: symbol "£" and description "Pound" give "Currency: £ - Pound".
				currencyLabel.Text =  string.Format(CURRENCY_LABEL, sSymbol, sDescription);
			}
			finally
			{
				// The busy cursor is turned off here even when loading the account or currency
				// throws.
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Reloads the account and currency only if they already exist; it never creates either of
		/// them.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);

				if(bankAccount != null)
				{
					bankAccount.Refresh();
				}

				if(AccountCurrency != null)
				{
					AccountCurrency.Refresh();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void EditBank()
		{
			// The current BankID is passed to the list dialog, and the using block disposes that
			// dialog once it closes, whatever result it returns.
			using(BankListForm ab = new BankListForm(bankAccount.GetFieldAsInt("BankID")))
			{
				if(ab.ShowDialog() == DialogResult.OK)
				{
					// A dialog closed with OK but no row selected reports -1; the current bank is
					// then kept.
					if(ab.SelectedRowID != -1)
					{
						bankAccount.SetFieldValue("BankID",ab.SelectedRowID);
						// The read-only bank box is refreshed here so that it matches the newly
						// chosen BankID.
						ShowBankName();
					}
				}
			}
		}

		private void ShowBankName()
		{
			// For example, a BankID of 12 loads bank 12 and shows its full name in the box.
			int nBankID = bankAccount.GetFieldAsInt("BankID");
			// A BankID of -1 means no bank is linked and shows a placeholder instead of a name.
			if(nBankID != -1)
			{
				Bank b = new Bank(nBankID);
				bankTextBox.Text =  b.GetFullName();
				// The Bank is used only to read its name and is disposed straight away.
				b.Dispose();
			}
			else
			{
				bankTextBox.Text = "None specified.";
			}
		}

		private void Save()
		{
			// The list is passed by ref so Validate can add messages to it; its Text is then
			// appended to the error shown to the user.
			StringList errors = new StringList();
			if(!bankAccount.Validate(ref errors))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// Resetting DialogResult keeps the dialog open, because the OK button's own
				// DialogResult would otherwise close it.
				this.DialogResult = DialogResult.None;
				return;
			}
			// Errors from Save are shown and keep the dialog open; otherwise it closes with OK.
			errors = new StringList();
			if(!bankAccount.Save(ref errors))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				this.DialogResult = DialogResult.None;
				return;
			}
			// Set explicitly so that a successful save closes the dialog with OK.
			this.DialogResult = DialogResult.OK;
		}

		private void Cancel()
		{
			// A record created for this dialog is removed on cancel so no empty account is left
			// behind; existing records are left as loaded.
			if(bankAccount.NewlyCreated)
			{
				// The record is removed here while the object is still open; Dispose releases the
				// object later, when the form is disposed.
				bankAccount.Remove();
			}
		}


		#endregion

	}
}
