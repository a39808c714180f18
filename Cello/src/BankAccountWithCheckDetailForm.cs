/*
 * Edits one bank account whose fields are bound to the controls, and creates a new account when ID
 * is -1. The read-only SWIFT box follows the bank combo. Check validates the IBAN and BIC, or else
 * the UK account number and sort code, and lists the details that come back. OK validates and
 * saves and keeps the dialog open on errors; Cancel removes a new account.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a contractor's or agency's bank account, with a check of the account number, sort
    /// code or IBAN through the bank validation service when it is turned on.
    /// </summary>
    public partial class BankAccountWithCheckDetailForm : StandardControls.FormControl
    {
        BankAccount bankAccount;

        public int ID { get { return bankAccount.ID; } }

        public BankAccountWithCheckDetailForm(int contractorID, int agencyID, int ID)
        {
            InitializeComponent();
            // A new account is made for the given contractor and agency; an existing one is opened
            // by ID and the two owner IDs go unused.
            bankAccount = ID == -1 ? new BankAccount(contractorID, agencyID, true, false) : new BankAccount(ID);
            UI.BindObjectToControl(new BankList(), "Name", "ID", bankAccount, "BankID", BankCombo);
            UI.BindObjectToControl(bankAccount, "Name", NameText);
            UI.BindObjectToControl(bankAccount, "Number", NumberText);
            UI.BindObjectToControl(bankAccount, "Reference", ReferenceText);
            UI.BindObjectToControl(bankAccount, "IBAN", IBANText);
            // The SWIFT code is the bank's, shown for the chosen bank.
            SWIFTText.Enabled = false;
            BankCombo.SelectionChanged += (s, e) => ShowSWIFT(BankCombo.SelectedValue);
            ShowSWIFT(bankAccount.GetField("BankID"));
            UI.BindObjectToControl(new CurrencyList(), "Description", "ID", bankAccount, "CurrencyID", CurrencyCombo);
            CategoryCodeSelect.Bind(bankAccount, "CategoryID");
            UI.BindObjectToControl(bankAccount, "UseAsDefaultAccount", DefaultCheckBox);
            // Check is usable only when the global UseBankValidation setting is on.
            CheckButton.Enabled = Setting.Global.GetFieldAsBool("UseBankValidation");
        }

        void ShowSWIFT(object bankID)
        {
            // Only a positive int ID looks up a bank; null, DBNull or 0 clears the box.
            SWIFTText.Binding = bankID is int id && id > 0 ? new Bank(id).GetFieldAsString("SWIFT") : string.Empty;
        }

        private void CheckButton_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            BankValidation validation = new BankValidationBrimeTro();
            Bank bank = bankAccount.GetBank();
            // No bank, or a bank without a SWIFT, gives an empty string, which skips the BIC
            // check.
            string swift = bank == null ? string.Empty : bank.GetFieldAsString("SWIFT").Trim();
            bool valid;
            string[] details;
            // An IBAN is checked with the bank's BIC, when it has one; otherwise the account number
            // with the bank's sort code.
            if (IBANText.Text.Trim() != string.Empty)
            {
                // A failed IBAN check skips the BIC check, and an empty swift counts as passing
                // it.
                valid = validation.ValidateIBAN(IBANText.Text, ref result) && (swift == string.Empty || validation.ValidateBic(swift, ref result));
                details = new[] { "name1", "address1", "address2", "location", "country", "bic" };
            }
            else
            {
                valid = validation.ValidateUK(NumberText.Text, bank == null ? string.Empty : bank.GetFieldAsString("SortCode"), ref result);
                details = new[] { "bankname", "printbranchname", "printaddr1", "printaddr2", "printtown", "printpcode1", "printpcode2", "bicbank", "bicbranch" };
            }
            string text = string.Empty;
            // Each non-empty detail found in result goes on its own line, in the order listed;
            // missing keys are skipped.
            foreach (string key in details)
                if (result != null && result.ContainsKey(key) && result[key] != string.Empty)
                    text += "\r" + result[key];
            if (valid)
                UI.ShowMessageDialog("The bank details are valid.\r" + text);
            else
                UI.ShowWarningDialog("The bank details could not be validated." + (result != null && result.ContainsKey("result") ? "\r" + result["result"] : string.Empty));
        }

        private void CustomFormatButton_Click(object sender, EventArgs e)
        {
            using (BankAccountCustomFormatForm form = new BankAccountCustomFormatForm(ID, bankAccount.GetFieldAsString("CustomFormat"), ref bankAccount))
            {
                // Only OK copies the custom format and its flag to the account, which is saved
                // later by OK on this form.
                if (form.ShowDialog() != DialogResult.OK) return;
                bankAccount.SetFieldValue("CustomFormat", form.CustomString);
                bankAccount.SetFieldValue("UseCustomFormatString", form.HasCustomString);
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // HasErrors from the form's controls short-circuits, so nothing is saved then; None
            // keeps the dialog open for corrections.
            if (HasErrors || !bankAccount.Validate(ref errors) || !bankAccount.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // NewlyCreated with a positive ID marks a row made for this form, which cancelling
            // removes; an existing account is not removed.
            if (bankAccount.NewlyCreated && bankAccount.ID > 0) bankAccount.Remove();
        }
    }
}
