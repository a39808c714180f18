/*
 * Edits one direct-billing record for a single agency and turns it into either an agency invoice
 * or a credit-note payment. Initialize must run first. It loads the agency's bank accounts into
 * selectable items, loads or creates the record through New, binds the header fields and combos,
 * and only then attaches the bank-account handler. AddLine, DeleteLine and ChangeOrder finish with
 * Refresh, and the line edit form does too when it returns OK; Refresh reloads the record's item
 * list and redraws the grid. The preset-text handlers share TextBoxMem and PresetTextMem so that
 * *month*, *unit* and *code* keep being substituted into the line description until the user types
 * over it. CreateInvoice validates the header and then raises InvoiceProcessed once the document
 * has been created.
 */
using Cello.StandardControls;
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using static Cello.Code;

namespace Cello
{
    public class DirectBillingDetailControl : UserControl
    {
        private class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }
            public int CurrencyID { get; set; }
            public decimal Rate { get; set; }
            public bool Default { get; set; }
        }

        /// <summary>
        /// Agency list bound to AgenciesComboControl. The combo only displays the current agency
        /// and is disabled.
        /// </summary>
        private AgencyList _AgencyList = new AgencyList();
        /// <summary>
        /// Holds the ID of the selected grid line, as read from the ID column, so the same line can
        /// be reselected after a Refresh.
        /// </summary>
        private int selectedRow;
        private Agency _Agency;
        private BankAccountList _BankAccountList;
        /// <summary>
        /// Source for AccountsLinkComboControl, bound in Initialize.
        /// </summary>
        private AccountsDatabaseLinkList _AccountsDatabaseLinkList = AccountsDatabaseLinkListFactory.GetClass();

        /// <summary>
        /// The record being edited. Initialize either loads it by ID or creates it through New, and
        /// every later method assumes it is set.
        /// </summary>
        private DirectBilling _DirectBilling;

        private const string CURRENCY_FORMAT = "#0.00";
        private BatchCodeList _BatchCode = new BatchCodeList(true);
        private PresetTextList _PresetText = new PresetTextList();
        /// <summary>
        /// Last text seen in the line description box. Compared with PresetTextMem to tell whether
        /// the user has edited the generated preset text.
        /// </summary>
        private string TextBoxMem;
        /// <summary>
        /// The preset text after its placeholders were last substituted. While the description box
        /// still equals it, month, unit and batch-code changes regenerate the description.
        /// </summary>
        private string PresetTextMem;
        /// <summary>
        /// Set only by New. Cancel uses it so that it removes a record only when this control
        /// created it.
        /// </summary>
        private bool ItemIsNew;

        /// <summary>
        /// Placeholder tokens used by TextChange. The values are overwritten there with the current
        /// month, units and batch-code text before substitution.
        /// </summary>
        private Dictionary<string, string> WildCards = new Dictionary<string, string>
            {
                 {"*month*", ""},
                 {"*unit*", ""},
                 {"*code*", ""}
            };

        /// <summary>
        /// Month names bound to MonthComboControl. The chosen name replaces *month* in line
        /// descriptions.
        /// </summary>
        private List<string> Months = new List<string>
            {
                  "January", "February", "March",
                  "April", "May", "June","July", "August",
                  "September", "October", "November", "December"
            };
        /// <summary>
        /// Bank-account choices built in Initialize. Key is an ExpandoObject carrying CurrencyID,
        /// Rate and Default, which are read in New, CreateInvoice, ValidateDB and the bank-account
        /// handler.
        /// </summary>
        List<SelectItem> comboboxitems;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton invoiceTypeRadioButton;
        private System.Windows.Forms.RadioButton creditNoteTypeRadioButton;
        private System.Windows.Forms.GroupBox detailsGroupBox;
        private System.Windows.Forms.GroupBox linesGroupBox;
        private System.Windows.Forms.Label timesLabel;
        private Janus.Windows.GridEX.GridEX linesListGrid;
        private Cello.StandardControls.ButtonControl deleteLineButton;
        private Cello.StandardControls.ButtonControl createInvoiceButton;
        private System.Windows.Forms.Label billingTypeLabel;
        private Cello.StandardControls.ButtonControl editLineButton;
        private Cello.StandardControls.ComboControl AgenciesComboControl;
        private Cello.StandardControls.TextControl AddressTextControl;
        private Cello.StandardControls.DateControl DateControl;
        private Cello.StandardControls.ComboControl AccountsLinkComboControl;
        private Cello.StandardControls.ComboControl BankAccountComboControl;
        private Cello.StandardControls.NumberControl RateNumberControl;
        private Cello.StandardControls.TextControl ReferenceTextControl;
        private Cello.StandardControls.TextControl DescriptionTextControl;
        private Cello.StandardControls.NumberControl DebtorDaysNumberControl;
        private Cello.StandardControls.TextControl LinesDescriptionTextControl;
        private Cello.StandardControls.ComboControl PresetTextComboControl;
        private Cello.StandardControls.ComboControl MonthComboControl;
        private Cello.StandardControls.ComboControl BatchCodeComboControl;
        private Cello.StandardControls.ComboControl VATRateComboControl;
        private Cello.StandardControls.NumberControl CostNumberControl;
        private Cello.StandardControls.NumberControl UnitsNumberControl;
        private Cello.StandardControls.ButtonIconControl EditPaymentNotesIconControl;
        private Cello.StandardControls.ButtonIconControl SavePaymentNotesIconControl;
        private Cello.StandardControls.LabelControl PaymentNotesLabelControl;
        private Cello.StandardControls.TextControl PaymentNotesTextControl;
        private Cello.StandardControls.ButtonIconControl AddLineIconControl;
        private Cello.StandardControls.ButtonIconControl LinesDownIconControl;
        private Cello.StandardControls.ButtonIconControl LinesUpIconControl;

        /// <summary>
        /// Raised by CreateInvoice after an invoice or credit-note payment has been created.
        /// </summary>
        public delegate void InvoiceProcessedDel();

        public event InvoiceProcessedDel InvoiceProcessed;

        /// <summary>
        /// A line can be added only when cost parses to a nonzero value, units parse to more than
        /// zero and the description is non-empty. For example, cost "-5.00" with units "2" passes,
        /// while cost "0.00" or units "0" fails. AddLine parses both fields with decimal.Parse, so
        /// this gate on the Add button keeps it from being called with text that does not parse.
        /// </summary>
        private bool IsLineReady
        {
            get
            {
                decimal decCost = new decimal();
                decimal decUnit = new decimal();
                return decimal.TryParse(CostNumberControl.Text, out decCost) &&
                decimal.TryParse(UnitsNumberControl.Text, out decUnit) &&
                 LinesDescriptionTextControl.Text.Length > 0 &&
                 decCost != decimal.Zero && decUnit > decimal.Zero;
            }
        }

        public DirectBillingDetailControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If AgencyIn is null, _Agency must already have been set by an earlier call, because
        /// _Agency.ID is used straight away. DirectBillingIDIn of -1 creates a new record; any
        /// other value loads that record.
        /// </summary>
        public void Initialize(ref Agency AgencyIn, int DirectBillingIDIn)
        {
            if (AgencyIn != null)
            {
                _Agency = AgencyIn;
            }

            _BankAccountList = new BankAccountList(0, _Agency.ID);
            comboboxitems = new List<SelectItem>();
            // Only accounts with a positive CurrencyID become choices. Each one is labelled with
            // the account name and currency symbol, and is flagged Default when its currency is
            // the default currency.
            for (int i = 0; i < _BankAccountList.Count; i++)
            {
                int accountid = _BankAccountList.GetFieldAsInt(i, "ID");
                int currencyid = _BankAccountList.GetFieldAsInt(i, "CurrencyID");
                if (currencyid > 0)
                {
                    var selected = currencyid == Helper.GetDefaultCurrencyID();

                    dynamic stuff = new System.Dynamic.ExpandoObject();
                    stuff.CurrencyID = currencyid;
                    stuff.Rate = Helper.GetCurrencyRate(currencyid);
                    stuff.Default = selected;

                    SelectItem item = new SelectItem
                    {
                        Text = _BankAccountList.GetFieldAsString(i, "Name")
                        + " - " + Helper.GetCurrencySymbol(currencyid),
                        Value = accountid,
                        Key = stuff
                    };

                    comboboxitems.Add(item);
                }
            }

            // add a comparer which sorts by custom property
            comboboxitems.Sort((x, y) => y.Key.Default.CompareTo(x.Key.Default));

            // comboboxitems must be filled before this point, because New takes its default bank
            // account, currency and rate from the first item.
            if (DirectBillingIDIn != -1)
            {
                _DirectBilling = new DirectBilling(DirectBillingIDIn);
            }
            else
            {
                New();
            }

            UI.BindObjectToControl(_DirectBilling, "Address", AddressTextControl);
            UI.BindObjectToControl(_DirectBilling, "Rate", RateNumberControl);
            UI.BindObjectToControl(_DirectBilling, "Reference", ReferenceTextControl);
            UI.BindObjectToControl(_DirectBilling, "Description", DescriptionTextControl);

            // The two radio buttons mirror the record's IsInvoice flag. Save writes it back from
            // the credit-note button.
            creditNoteTypeRadioButton.Checked = !_DirectBilling.GetFieldAsBool("IsInvoice");
            invoiceTypeRadioButton.Checked = _DirectBilling.GetFieldAsBool("IsInvoice");

            linesListGrid.SetDataBinding(_DirectBilling.ItemList.DataSet, "");

            AgenciesComboControl.DataSource = _AgencyList.DataSet;
            AgenciesComboControl.DisplayMember = _AgencyList.GetDataBindingName("Name");
            AgenciesComboControl.ValueMember = _AgencyList.GetDataBindingName("ID");
            AgenciesComboControl.SelectedValue = _Agency.ID;
            AgenciesComboControl.Enabled = false;//not allowe to change agency

            AccountsLinkComboControl.DataSource = _AccountsDatabaseLinkList.DataSet;
            AccountsLinkComboControl.DisplayMember = _AccountsDatabaseLinkList
                .GetDataBindingName("Description");
            AccountsLinkComboControl.ValueMember = _AccountsDatabaseLinkList.GetDataBindingName("ID");

            BankAccountComboControl.ManualBind(comboboxitems, -1);

            // Picks the initial bank account in one of three ways. If the record has a currency
            // but no bank account, it uses the accounts with that currency. If it has neither, it
            // sets value 0. Otherwise it shows the item whose value equals the stored bank account
            // ID.
            if (BankAccountComboControl.ItemList.Count > 0)
            {
                if (_DirectBilling.GetFieldAsInt("BankAccountID") == -1
                    && _DirectBilling.GetFieldAsInt("CurrencyID") != -1)
                {
                    // Each account matching the currency is selected in turn, and the loop stops
                    // at one flagged UseAsDefaultAccount. With two matching accounts and no
                    // default flag, the later one stays selected.
                    for (var j = 0; j < _BankAccountList.Count; j++)
                    {
                        if (_DirectBilling.GetFieldAsInt("CurrencyID")
                            == _BankAccountList.GetFieldAsInt(j, "CurrencyID"))
                        {
                            BankAccountComboControl.SelectedValue =
                                _BankAccountList.GetFieldAsInt(j, "ID");

                            if (_BankAccountList.GetFieldAsBool(j, "UseAsDefaultAccount"))
                                break;
                        }
                    }
                }
                else if (_DirectBilling.GetFieldAsInt("BankAccountID") == -1
                    && _DirectBilling.GetFieldAsInt("CurrencyID") == -1)
                {
                    BankAccountComboControl.SelectedValue = 0;
                }
                else
                {
                    foreach (SelectItem item in BankAccountComboControl.ItemList)
                    {
                        if (item.Value == _DirectBilling.GetFieldAsInt("BankAccountID"))
                        {
                            BankAccountComboControl.Text = item.Text;
                        }
                    }
                }
            }

            //add this here after default values are already loaded since it causes issues
            BankAccountComboControl.SelectionChanged += currencyComboBox_SelectedIndexChanged;

            PresetTextComboControl.DataSource = _PresetText.DataSet;
            PresetTextComboControl.DisplayMember = _PresetText.GetDataBindingName("Description");
            PresetTextComboControl.ValueMember = _PresetText.GetDataBindingName("ID");

            BatchCodeComboControl.DataSource = _BatchCode.DataSet;
            BatchCodeComboControl.DisplayMember = _BatchCode.GetDataBindingName("Description");
            BatchCodeComboControl.ValueMember = _BatchCode.GetDataBindingName("ID");

            // Binds the VAT-rate combo to the agency's rate list, showing Description and storing
            // ID into the agency's VatRateID.
            UI.BindObjectToControl(_Agency.ListOfVatRates, "Description", "ID", _Agency,
                "VatRateID", VATRateComboControl);

            // payment notes
            PaymentNotesTextControl.Text = _Agency.GetFieldAsString("PaymentNotes");

            MonthComboControl.ManualBind(Months);

            // The designer starts DateControl as a null date, so a new form defaults to today.
            if (DateControl.IsNullDate)
            {
                DateControl.Value = DateTime.Today;
            }

            if (MonthComboControl.SelectedValue == null)
            {
                MonthComboControl.Text = "January";
            }


            LinesDescriptionTextControl.Text = null;

            // Edit and Delete start enabled only when the grid has rows.
            // linesListGrid_SelectionChanged keeps them in step afterwards.
            editLineButton.Enabled = linesListGrid.GetRows().Length != 0;
            deleteLineButton.Enabled = linesListGrid.GetRows().Length != 0;
        }

        /// <summary>
        /// Substitutes the placeholders into the description, creates a DirectBillingItem for the
        /// record, then clears the inputs and reloads the grid. The cast of
        /// BatchCodeComboControl.SelectedValue requires a batch code to be selected.
        /// </summary>
        public void AddLine()
        {
            decimal Units = decimal.Parse(UnitsNumberControl.Text);
            decimal Cost = decimal.Parse(CostNumberControl.Text);


            // ReplaceString matches the tokens ignoring case, so "*Month*" typed by hand is
            // replaced as well.
            if (MonthComboControl.Text != null)
            {
                LinesDescriptionTextControl.Text =
                        ReplaceString(LinesDescriptionTextControl.Text, "*month*",
                        MonthComboControl.Text, StringComparison.CurrentCultureIgnoreCase);
            }

            if (UnitsNumberControl.Text != null)
            {
                LinesDescriptionTextControl.Text =
                        ReplaceString(LinesDescriptionTextControl.Text, "*unit*",
                        UnitsNumberControl.Text, StringComparison.CurrentCultureIgnoreCase);
            }

            if (BatchCodeComboControl.Text != null)
            {
                LinesDescriptionTextControl.Text =
                        ReplaceString(LinesDescriptionTextControl.Text, "*code*",
                        BatchCodeComboControl.Text, StringComparison.CurrentCultureIgnoreCase);
            }

            // If the VAT combo text is not a number, TryParse leaves VATRate at zero.
            decimal VATRate = new decimal();
            decimal.TryParse(VATRateComboControl.Text, out VATRate);
            DirectBillingItem dbl = new DirectBillingItem(_DirectBilling.ID, Units, Cost,
                LinesDescriptionTextControl.Text, (int)BatchCodeComboControl.SelectedValue, VATRate);

            LinesDescriptionTextControl.Text = "";
            CostNumberControl.Text = "0.00";
            UnitsNumberControl.Text = "0.00";

            LinesDescriptionTextControl.Focus();

            Refresh();
        }

        /// <summary>
        /// Does nothing when there are no lines or no grid row is selected, which
        /// GetIDColumnForBoundList reports as -1. Otherwise it removes the line by ID and reloads.
        /// </summary>
        public void DeleteLine()
        {
            if (_DirectBilling.ItemList.Count < 1)
            {
                return;
            }

            int id = UI.GetIDColumnForBoundList(linesListGrid);

            if (id == -1)
            {
                return;
            }

            StringList si = new StringList();
            _DirectBilling.ItemList.Remove(id, ref si);

            Refresh();
        }

        /// <summary>
        /// Creates a fresh record and marks it as new for Cancel. Bank account, currency and rate
        /// come from the first bank-account item, which the sort in Initialize puts among the
        /// default-currency accounts. With no items, the IDs stay -1 and the rate is 1.
        /// </summary>
        public void New()
        {
            int AgencyIn = _Agency.ID;
            int AccountsDatabaseLinkIDIn = _Agency.GetFieldAsInt("AccountsDatabaseLinkID");
            int BankAccountIDIn = -1;
            int CurrencyIDIn = -1;
            decimal decRate = decimal.One;
            if (comboboxitems.Count > 0)
            {
                BankAccountIDIn = comboboxitems[0].Value;
                CurrencyIDIn = comboboxitems[0].Key.CurrencyID;
                decRate = comboboxitems[0].Key.Rate;
                RateNumberControl.Text = decRate.ToString();
            }
            string referenceIn = AgencyInvoice.GenerateReference(_Agency.ID, false);
            string descriptionIn = "";

            string addressIn = string.Empty;
            // The first linked agency address is used when one exists. Otherwise the agency's own
            // Address field is used.
            using (AgencyAddressLinkList list = new AgencyAddressLinkList(_Agency.GetFieldAsInt("ID"), true))
            {
                if (list.Count > 0)
                {
                    addressIn = list.GetFieldAsString("Details");
                }
                else
                {
                    addressIn = _Agency.GetFieldAsString("Address");
                }
            }

            _DirectBilling = new DirectBilling(AgencyIn, 0, 0,
                AccountsDatabaseLinkIDIn, CurrencyIDIn, BankAccountIDIn, decRate,
                referenceIn, descriptionIn, addressIn, true);

            ItemIsNew = true;
        }

        /// <summary>
        /// The list must be reloaded before the grid redraws, or the grid would show the old rows.
        /// </summary>
        public override void Refresh()
        {
            // refresh the list from the db
            _DirectBilling.ItemList.Refresh();
            // refresh the grid from the _itemlist
            linesListGrid.Refresh();

            base.Refresh();
        }

        /// <summary>
        /// Does nothing when no agency is set.
        /// </summary>
        public void GenerateReference()
        {
            if (_Agency != null)
            {
                ReferenceTextControl.Text = AgencyInvoice.GenerateReference(_Agency.ID);
            }
        }

        /// <summary>
        /// Requires header validation to pass and at least one line. The invoice branch creates an
        /// AgencyInvoice and links its ID to the record. The credit-note branch creates an
        /// AgencyPayment for the total of the lines and undoes it if printing is not confirmed.
        /// </summary>
        public void CreateInvoice()
        {
            if (ValidateDB() && _DirectBilling.ItemCount > 0)
            {
                StringList si = new StringList();
                if (invoiceTypeRadioButton.Checked)
                {
                    int agencyInvoiceTypeCode = (int)CodeName.AgencyInvoiceStandardInvoice;
                    int bankAccountCurrencyIDIn = BankAccountComboControl.SelectedItem.Key.CurrencyID;
                    string invoiceAddressIn = _DirectBilling.GetFieldAsString("Address");
                    // Debtor days that fail to parse, or are negative, become 0. For example,
                    // "abc" and "-5" both give 0, and "30" stays 30.
                    Int32.TryParse(DebtorDaysNumberControl.Text, out int debtorDaysIn);
                    if (debtorDaysIn < 0) { debtorDaysIn = 0; }

                    int DocumentID = 0;
                    using (AgencyInvoice ai = new AgencyInvoice(
                        _Agency.GetFieldAsInt("ID"),
                        DateControl.Value,
                        agencyInvoiceTypeCode, ReferenceTextControl.Text,
                        invoiceAddressIn,
                        bankAccountCurrencyIDIn, debtorDaysIn))
                    {
                        _DirectBilling.SetFieldValue("AgencyInvoiceID", ai.ID);
                        DocumentID = ai.ID;
                    }

                    // Handlers run before AgencyInvoice.UpdateTotals, so they see the invoice
                    // before its totals are recalculated.
                    if (InvoiceProcessed != null)
                    {
                        InvoiceProcessed();
                    }

                    AgencyInvoice.UpdateTotals(DocumentID, false);
                }
                else
                {
                    UI.ShowBusy(true);
                    int CreditNoteDocumentID = -1;

                    using (AgencyPayment ap = new AgencyPayment(-1))
                    {
                        decimal debitAmount = decimal.Zero;
                        // The payment amount is the sum of cost × units + VAT for each line. For
                        // example, lines (10, 3, VAT 6) and (5, 2, VAT 2) give 36 + 12 = 48.
                        for (int j = 0; j < _DirectBilling.ItemList.Count; j++)
                        {
                            decimal decCost = _DirectBilling.ItemList.GetFieldAsDecimal(j, "Cost");
                            decimal decUnits = _DirectBilling.ItemList.GetFieldAsDecimal(j, "Units");
                            decimal decVat = _DirectBilling.ItemList.GetFieldAsDecimal(j, "VAT");
                            debitAmount += (decCost * decUnits + decVat);
                        }

                        int debitBankAccountCurrencyIDIn = BankAccountComboControl.SelectedItem.Key.CurrencyID;
                        // Taking the payment's ID here lets the code below remove it again if
                        // printing is rejected.
                        CreditNoteDocumentID = ap.ID;
                        _DirectBilling.SetFieldValue("AgencyPaymentID", ap.ID);
                        ap.SetFieldValue("AgencyID", _Agency.GetFieldAsInt("ID"));
                        ap.SetFieldValue("ReceivedDate", (SqlDateTime)DateControl.Value);
                        ap.SetFieldValue("Amount", debitAmount);
                        ap.SetFieldValue("CurrencyID", debitBankAccountCurrencyIDIn);
                        ap.Save(ref si);
                    }

                    UI.ShowBusy(false);
                    if (CreditNoteDocumentID != -1)
                    {
                        if (InvoiceProcessed != null)
                        {
                            InvoiceProcessed();
                        }

                        // If the report did not print or the user says it was wrong, the record's
                        // AgencyPaymentID is reset to 0 and saved before the payment is removed.
                        if (!PrintReport())
                        {
                            _DirectBilling.SetFieldValue("AgencyPaymentID", 0);
                            _DirectBilling.Save(ref si);
                            AgencyPayment.Remove(CreditNoteDocumentID, ref si);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing its message. The rate must be
        /// non-blank, parse as a decimal and be above zero, and a bank item with a value other than
        /// -1 must be selected. For example, "0" passes the first two checks and fails with "Rate
        /// must be greater than zero.".
        /// </summary>
        private bool ValidateDB()
        {
            decimal Rate = new decimal();
            bool valid = !string.IsNullOrWhiteSpace(RateNumberControl.Text);
            if (!valid)
            {
                UI.ShowMessageDialog("Rate must not be empty.");
                return valid;
            }

            valid = decimal.TryParse(RateNumberControl.Text, out Rate);
            if (!valid)
            {
                UI.ShowMessageDialog("Rate is not a valid decimal.");
                return valid;
            }

            valid = Rate > decimal.Zero;
            if (!valid)
            {
                UI.ShowMessageDialog("Rate must be greater than zero.");
                return valid;
            }

            valid = (BankAccountComboControl.SelectedItem != null
                && BankAccountComboControl.SelectedItem.Value != -1);
            if (!valid)
            {
                UI.ShowMessageDialog("No bank is currently selected.");
                return valid;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the report viewer reports success and the user then answers Yes.
        /// </summary>
        private bool PrintReport()
        {
            bool reportprinted = DirectBilling.ViewDirectBilling(_DirectBilling.ID);

            if (reportprinted)
            {
                DialogResult result =
                    UI.ShowQueryDialog("Did the report print out correctly?");
                if (result == DialogResult.Yes)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// IsInvoice is written from the radio buttons before saving, because the radio buttons are
        /// not data-bound.
        /// </summary>
        public void Save()
        {
            StringList si = new StringList();
            if (_DirectBilling != null)
            {
                _DirectBilling.SetFieldValue("IsInvoice", !creditNoteTypeRadioButton.Checked);
                _DirectBilling.Save(ref si);
            }
        }

        /// <summary>
        /// Removes the record only if New created it in this control, so cancelling never deletes a
        /// record that was loaded by ID.
        /// </summary>
        public void Cancel()
        {
            if (_DirectBilling != null && ItemIsNew)
            {
                StringList si = new StringList();
                _DirectBilling.Remove(ref si);
            }
        }

        /// <summary>
        /// Opens the batch-code editor modally and disposes it when it closes. codelistbutton_Click
        /// reloads the list afterwards.
        /// </summary>
        private void EditBatch()
        {
            using (BatchCodeListForm batcheditor = new BatchCodeListForm())
            {
                batcheditor.ShowDialog();
            }
        }

        private void EditListOfPresetText()
        {
            using (PresetTextEditor presedittext = new PresetTextEditor())
            {
                presedittext.ShowDialog();
            }
        }

        #region Events

        /// <summary>
        /// Replaces every occurrence of oldValue using the given comparison. previousIndex marks
        /// the end of the last match, so the text between matches is copied and then the remaining
        /// tail is appended. For example, "Fees for *MONTH* (*month*)" with "*month*" → "May",
        /// ignoring case, gives "Fees for May (May)". The search resumes after each match, so
        /// matches never overlap.
        /// </summary>
        public static string ReplaceString(string str, string oldValue, string newValue, StringComparison comparison)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int previousIndex = 0;
            int index = str.IndexOf(oldValue, comparison);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, comparison);
            }
            sb.Append(str.Substring(previousIndex));

            return sb.ToString();
        }

        /// <summary>
        /// Copies the chosen account, its currency and its rate onto the record and shows the rate.
        /// The rate box is locked for default-currency accounts and editable for the others.
        /// </summary>
        private void currencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BankAccountComboControl.SelectedItem != null)
            {
                SelectItem item = BankAccountComboControl.SelectedItem;
                _DirectBilling.SetFieldValue("BankAccountID", item.Value);
                _DirectBilling.SetFieldValue("CurrencyID", item.Key.CurrencyID);
                decimal decRate = item.Key.Rate;
                RateNumberControl.Text = decRate.ToCurrency();
                _DirectBilling.SetFieldValue("Rate", item.Key.Rate);
                RateNumberControl.Enabled = !item.Key.Default;
            }
        }

        private void addLineButton_Click(object sender, EventArgs e)
        {
            AddLine();
        }

        /// <summary>
        /// Replaces the current record with a new one through New.
        /// </summary>
        private void batchButton_Click(object sender, EventArgs e)
        {
            New();
        }

        /// <summary>
        /// Loads the agency for the selected ID when the selected value parses as an integer.
        /// </summary>
        private void agenciesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (int.TryParse(AgenciesComboControl.SelectedValue.ToString(), out int AgencyIDIn))
            {
                _Agency = new Agency(Convert.ToInt32(AgenciesComboControl.SelectedValue));
            }
        }

        /// <summary>
        /// Builds PresetTextMem from the preset combo's text, replacing the tokens case-sensitively
        /// with the current month, units and batch code. For example, "*unit* hours in *month*"
        /// with units "7.50" and month "May" becomes "7.50 hours in May".
        /// </summary>
        private void TextChange()
        {
            PresetTextMem = PresetTextComboControl.Text;
            WildCards["*month*"] = MonthComboControl.Text;
            WildCards["*unit*"] = UnitsNumberControl.Text;
            WildCards["*code*"] = BatchCodeComboControl.Text;
            PresetTextMem = PresetTextMem.Replace("*month*", WildCards["*month*"]);
            PresetTextMem = PresetTextMem.Replace("*code*", WildCards["*code*"]);
            PresetTextMem = PresetTextMem.Replace("*unit*", WildCards["*unit*"]);
        }

        /// <summary>
        /// Wired to both the description box and the cost box. It records the description text so
        /// the other handlers can tell whether it still equals the generated preset text.
        /// </summary>
        private void LineTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBoxMem = LinesDescriptionTextControl.Text;
            if (TextBoxMem == PresetTextMem)
            {
                //if the Text Box still contains the wild cards
                TextChange();
            }

            AddLineIconControl.Enabled = IsLineReady;
        }

        /// <summary>
        /// Wired to both the month and batch-code combos. Writing the regenerated text fires
        /// LineTextBox_TextChanged, which updates TextBoxMem to the same value, so regeneration
        /// continues on the next change.
        /// </summary>
        private void MonthBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TextBoxMem == PresetTextMem)
            {
                // if still preset text in the line text box  
                TextChange();
                LinesDescriptionTextControl.Text = PresetTextMem;
            }

            AddLineIconControl.Enabled = IsLineReady;
        }

        /// <summary>
        /// Same regeneration as MonthBox_SelectedIndexChanged, triggered by edits to the units.
        /// </summary>
        private void unitsTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxMem == PresetTextMem)
            {
                // if still preset text in the line text box  
                TextChange();
                LinesDescriptionTextControl.Text = PresetTextMem;
            }

            AddLineIconControl.Enabled = IsLineReady;
        }

        private void deleteLineButton_Click(object sender, EventArgs e)
        {
            DeleteLine();
        }

        private void createInvoiceButton_Click(object sender, EventArgs e)
        {
            CreateInvoice();
        }

        /// <summary>
        /// Both radio buttons call this handler, so the button caption and the large label follow
        /// whichever one is checked.
        /// </summary>
        private void InvoiceTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (invoiceTypeRadioButton.Checked)
            {
                createInvoiceButton.Text = "Batch Invoice";
                billingTypeLabel.Text = "Invoice";
            }
            else
            {
                createInvoiceButton.Text = "Print Credit Note";
                billingTypeLabel.Text = "Credit Note";
            }
        }

        private void editPaymentNotesButton_Click(object sender, EventArgs e)
        {
            PaymentNotesTextControl.Enabled = true;
        }

        /// <summary>
        /// Locks the notes box again and writes its text into the agency's PaymentNotes field.
        /// </summary>
        private void savePaymentsNoteButton_Click(object sender, EventArgs e)
        {
            PaymentNotesTextControl.Enabled = false;
            _Agency.SetFieldValue("PaymentNotes", PaymentNotesTextControl.Text);
        }

        /// <summary>
        /// After the editor closes, the batch codes are reloaded so that added or changed codes
        /// appear. Display and value members keep their earlier settings.
        /// </summary>
        private void codelistbutton_Click(object sender, EventArgs e)
        {
            EditBatch();

            _BatchCode = new BatchCodeList(true);
            BatchCodeComboControl.DataSource = _BatchCode.DataSet;
        }

        /// <summary>
        /// Fills the description only when it is blank, so a chosen preset never overwrites typed
        /// text. Setting Text fires LineTextBox_TextChanged first; PresetTextMem is then set to the
        /// same raw text, so the two match and later month or unit changes substitute the tokens.
        /// </summary>
        private void PresetTextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LinesDescriptionTextControl.Text.Trim() == "")
            {
                LinesDescriptionTextControl.Text =
                    PresetTextComboControl.SelectedItem.Text.ToString();
                PresetTextMem = PresetTextComboControl.Text;
            }
        }


        /// <summary>
        /// The finally block reloads the preset list even if the editor throws.
        /// </summary>
        private void PresetTextEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditListOfPresetText();
            }
            finally
            {
                PresetTextList temp = new PresetTextList();
                PresetTextComboControl.DataSource = temp.DataSet;
            }
        }

        /// <summary>
        /// Opens the line editor for the double-clicked line. On OK it reloads the grid and
        /// reselects that line by its ID.
        /// </summary>
        private void linesListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            selectedRow = UI.GetIDColumnForBoundList(linesListGrid);

            using (DirectBillingItemEditForm editLine =
                new DirectBillingItemEditForm(UI.GetIDColumnForBoundList(linesListGrid), _Agency))
            {
                if (editLine.ShowDialog() == DialogResult.OK)
                {
                    Refresh();
                    UI.SelectGridRowIndexByID(linesListGrid, selectedRow);
                }
            }
        }

        /// <summary>
        /// Same as a double-click, but returns early when there are no lines or no row is selected.
        /// </summary>
        private void editLineButton_Click(object sender, EventArgs e)
        {
            if (_DirectBilling.ItemList.Count < 1)
            {
                return;
            }

            selectedRow = UI.GetIDColumnForBoundList(linesListGrid);
            if (selectedRow == -1)
            {
                return;
            }

            using (DirectBillingItemEditForm editLine =
                new DirectBillingItemEditForm(UI.GetIDColumnForBoundList(linesListGrid), _Agency))
            {
                if (editLine.ShowDialog() == DialogResult.OK)
                {
                    Refresh();
                    UI.SelectGridRowIndexByID(linesListGrid, selectedRow);
                }
            }
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            ChangeOrder(-1);
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            ChangeOrder(1);
        }

        /// <summary>
        /// add is -1 for Up and 1 for Down. The line is loaded by its ID, reordered, and reselected
        /// by ID after the reload. Select puts focus back on the grid.
        /// </summary>
        private void ChangeOrder(int add)
        {
            selectedRow = UI.GetIDColumnForBoundList(linesListGrid);
            using (DirectBillingItem dbli = new DirectBillingItem(selectedRow))
            {
                dbli.ChangeOrder(add);
            }

            Refresh();

            linesListGrid.Select();
            UI.SelectGridRowIndexByID(linesListGrid, selectedRow);
        }

        /// <summary>
        /// Up is disabled on Order 1, and Down is disabled when Order equals the row count. For
        /// example, with 3 rows, the line at Order 3 can only move up. With no value, Order becomes
        /// 0, so Up stays enabled.
        /// </summary>
        private void linesListGrid_SelectionChanged(object sender, EventArgs e)
        {
            editLineButton.Enabled = linesListGrid.GetRows().Length != 0;
            deleteLineButton.Enabled = linesListGrid.GetRows().Length != 0;

            object Value = UI.GetColumnForBoundList(linesListGrid, "Order");

            if (Int32.TryParse(Value == null ? "0" : Value.ToString(), out int Order))
            {
                LinesUpIconControl.Enabled = Order != 1;
                LinesDownIconControl.Enabled = Order != linesListGrid.RowCount;
            }
        }

        private void vatRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void vatRateLabel_Click(object sender, EventArgs e)
        {
        }

        #endregion Events

        /// <summary>
        /// Opens the VAT code list on the current rate. Convert.ToInt32 gives 0 when nothing is
        /// selected. Afterwards it reloads and rebinds the rates, then selects the row picked in
        /// the form.
        /// </summary>
        private void EditListofVATRates()
        {
            // Prepare the search based on existing data...
            int id = Convert.ToInt32(VATRateComboControl.SelectedValue);
            using (CodeListForm f = new CodeListForm(CodeTypes.VatRate, id))
            {
                f.ShowDialog();
                RefreshListOfTitles();
                VATRateComboControl.SetValue(f.SelectedRowID);
            }
        }

        /// <summary>
        /// Reloads the agency's VAT rates and rebinds the combo to them, keeping the combo tied to
        /// the agency's VatRateID.
        /// </summary>
        private void RefreshListOfTitles()
        {
            _Agency.ListOfVatRates.Refresh(CodeTypes.VatRate);
            UI.BindObjectToControl(_Agency.ListOfVatRates, "Description", "ID",
                _Agency, "VatRateID", VATRateComboControl);
        }

        private void vatRateButton_Click(object sender, EventArgs e)
        {
            EditListofVATRates();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. It wires most handlers, but the bank-account handler is
        /// attached in Initialize instead. The Invoice radio button starts checked. DateControl
        /// starts as a null date, which Initialize replaces with today. The cost box shares the
        /// description's TextChanged handler, and the batch-code combo shares the month handler.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout linesListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectBillingDetailControl));
            this.invoiceTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.creditNoteTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.billingTypeLabel = new System.Windows.Forms.Label();
            this.linesGroupBox = new System.Windows.Forms.GroupBox();
            this.linesListGrid = new Janus.Windows.GridEX.GridEX();
            this.timesLabel = new System.Windows.Forms.Label();
            this.PaymentNotesTextControl = new Cello.StandardControls.TextControl();
            this.PaymentNotesLabelControl = new Cello.StandardControls.LabelControl();
            this.SavePaymentNotesIconControl = new Cello.StandardControls.ButtonIconControl();
            this.EditPaymentNotesIconControl = new Cello.StandardControls.ButtonIconControl();
            this.LinesDownIconControl = new Cello.StandardControls.ButtonIconControl();
            this.LinesUpIconControl = new Cello.StandardControls.ButtonIconControl();
            this.AddLineIconControl = new Cello.StandardControls.ButtonIconControl();
            this.UnitsNumberControl = new Cello.StandardControls.NumberControl();
            this.CostNumberControl = new Cello.StandardControls.NumberControl();
            this.VATRateComboControl = new Cello.StandardControls.ComboControl();
            this.BatchCodeComboControl = new Cello.StandardControls.ComboControl();
            this.PresetTextComboControl = new Cello.StandardControls.ComboControl();
            this.MonthComboControl = new Cello.StandardControls.ComboControl();
            this.LinesDescriptionTextControl = new Cello.StandardControls.TextControl();
            this.editLineButton = new Cello.StandardControls.ButtonControl();
            this.createInvoiceButton = new Cello.StandardControls.ButtonControl();
            this.deleteLineButton = new Cello.StandardControls.ButtonControl();
            this.DebtorDaysNumberControl = new Cello.StandardControls.NumberControl();
            this.DescriptionTextControl = new Cello.StandardControls.TextControl();
            this.ReferenceTextControl = new Cello.StandardControls.TextControl();
            this.RateNumberControl = new Cello.StandardControls.NumberControl();
            this.BankAccountComboControl = new Cello.StandardControls.ComboControl();
            this.AccountsLinkComboControl = new Cello.StandardControls.ComboControl();
            this.DateControl = new Cello.StandardControls.DateControl();
            this.AddressTextControl = new Cello.StandardControls.TextControl();
            this.AgenciesComboControl = new Cello.StandardControls.ComboControl();
            this.detailsGroupBox.SuspendLayout();
            this.linesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // invoiceTypeRadioButton
            // 
            this.invoiceTypeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.invoiceTypeRadioButton.Checked = true;
            this.invoiceTypeRadioButton.Location = new System.Drawing.Point(6, 19);
            this.invoiceTypeRadioButton.Name = "invoiceTypeRadioButton";
            this.invoiceTypeRadioButton.Size = new System.Drawing.Size(72, 24);
            this.invoiceTypeRadioButton.TabIndex = 0;
            this.invoiceTypeRadioButton.TabStop = true;
            this.invoiceTypeRadioButton.Text = "Invoice";
            this.invoiceTypeRadioButton.UseVisualStyleBackColor = true;
            this.invoiceTypeRadioButton.CheckedChanged += new System.EventHandler(this.InvoiceTypeRadioButton_CheckedChanged);
            // 
            // creditNoteTypeRadioButton
            // 
            this.creditNoteTypeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.creditNoteTypeRadioButton.Location = new System.Drawing.Point(84, 19);
            this.creditNoteTypeRadioButton.Name = "creditNoteTypeRadioButton";
            this.creditNoteTypeRadioButton.Size = new System.Drawing.Size(90, 24);
            this.creditNoteTypeRadioButton.TabIndex = 1;
            this.creditNoteTypeRadioButton.Text = "Credit Note";
            this.creditNoteTypeRadioButton.UseVisualStyleBackColor = true;
            this.creditNoteTypeRadioButton.CheckedChanged += new System.EventHandler(this.InvoiceTypeRadioButton_CheckedChanged);
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.detailsGroupBox.Controls.Add(this.DebtorDaysNumberControl);
            this.detailsGroupBox.Controls.Add(this.DescriptionTextControl);
            this.detailsGroupBox.Controls.Add(this.ReferenceTextControl);
            this.detailsGroupBox.Controls.Add(this.RateNumberControl);
            this.detailsGroupBox.Controls.Add(this.BankAccountComboControl);
            this.detailsGroupBox.Controls.Add(this.AccountsLinkComboControl);
            this.detailsGroupBox.Controls.Add(this.DateControl);
            this.detailsGroupBox.Controls.Add(this.AddressTextControl);
            this.detailsGroupBox.Controls.Add(this.AgenciesComboControl);
            this.detailsGroupBox.Controls.Add(this.billingTypeLabel);
            this.detailsGroupBox.Controls.Add(this.invoiceTypeRadioButton);
            this.detailsGroupBox.Controls.Add(this.creditNoteTypeRadioButton);
            this.detailsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(303, 522);
            this.detailsGroupBox.TabIndex = 0;
            this.detailsGroupBox.TabStop = false;
            this.detailsGroupBox.Text = "Details";
            // 
            // billingTypeLabel
            // 
            this.billingTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.billingTypeLabel.Location = new System.Drawing.Point(14, 483);
            this.billingTypeLabel.Name = "billingTypeLabel";
            this.billingTypeLabel.Size = new System.Drawing.Size(270, 45);
            this.billingTypeLabel.TabIndex = 11;
            this.billingTypeLabel.Text = "Invoice";
            this.billingTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linesGroupBox
            // 
            this.linesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linesGroupBox.Controls.Add(this.LinesDownIconControl);
            this.linesGroupBox.Controls.Add(this.LinesUpIconControl);
            this.linesGroupBox.Controls.Add(this.AddLineIconControl);
            this.linesGroupBox.Controls.Add(this.UnitsNumberControl);
            this.linesGroupBox.Controls.Add(this.CostNumberControl);
            this.linesGroupBox.Controls.Add(this.VATRateComboControl);
            this.linesGroupBox.Controls.Add(this.BatchCodeComboControl);
            this.linesGroupBox.Controls.Add(this.PresetTextComboControl);
            this.linesGroupBox.Controls.Add(this.MonthComboControl);
            this.linesGroupBox.Controls.Add(this.LinesDescriptionTextControl);
            this.linesGroupBox.Controls.Add(this.editLineButton);
            this.linesGroupBox.Controls.Add(this.createInvoiceButton);
            this.linesGroupBox.Controls.Add(this.deleteLineButton);
            this.linesGroupBox.Controls.Add(this.linesListGrid);
            this.linesGroupBox.Controls.Add(this.timesLabel);
            this.linesGroupBox.Location = new System.Drawing.Point(311, 3);
            this.linesGroupBox.Name = "linesGroupBox";
            this.linesGroupBox.Size = new System.Drawing.Size(605, 433);
            this.linesGroupBox.TabIndex = 1;
            this.linesGroupBox.TabStop = false;
            this.linesGroupBox.Text = "Lines";
            // 
            // linesListGrid
            // 
            this.linesListGrid.AllowDrop = true;
            this.linesListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.linesListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.linesListGrid.AlternatingColors = true;
            this.linesListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.linesListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = (Janus.Windows.GridEX.BackgroundGradientMode)1;
            this.linesListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linesListGrid.BorderStyle = (Janus.Windows.GridEX.BorderStyle)1;
            this.linesListGrid.ColumnAutoResize = true;
            linesListGrid_DesignTimeLayout.LayoutString = resources.GetString("linesListGrid_DesignTimeLayout.LayoutString");
            this.linesListGrid.DesignTimeLayout = linesListGrid_DesignTimeLayout;
            this.linesListGrid.EmptyRows = true;
            this.linesListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.linesListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.linesListGrid.FocusStyle = (Janus.Windows.GridEX.FocusStyle)1;
            this.linesListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.linesListGrid.GridLines = (Janus.Windows.GridEX.GridLines)1;
            this.linesListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.linesListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.linesListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = (Janus.Windows.GridEX.BackgroundGradientMode)2;
            this.linesListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.linesListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.linesListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.linesListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = (Janus.Windows.GridEX.BackgroundGradientMode)2;
            this.linesListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.linesListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.linesListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.linesListGrid.GroupByBoxVisible = false;
            this.linesListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.linesListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.linesListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.linesListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.linesListGrid.IncrementalSearchMode = (Janus.Windows.GridEX.IncrementalSearchMode)2;
            this.linesListGrid.Location = new System.Drawing.Point(8, 165);
            this.linesListGrid.Name = "linesListGrid";
            this.linesListGrid.Size = new System.Drawing.Size(591, 231);
            this.linesListGrid.TabIndex = 9;
            this.linesListGrid.ThemedAreas = (Janus.Windows.GridEX.ThemedArea)1015;
            this.linesListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.linesListGrid_RowDoubleClick);
            this.linesListGrid.SelectionChanged += new System.EventHandler(this.linesListGrid_SelectionChanged);
            // 
            // timesLabel
            // 
            this.timesLabel.AutoSize = true;
            this.timesLabel.Enabled = false;
            this.timesLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timesLabel.Location = new System.Drawing.Point(357, 129);
            this.timesLabel.Name = "timesLabel";
            this.timesLabel.Size = new System.Drawing.Size(11, 12);
            this.timesLabel.TabIndex = 6;
            this.timesLabel.Text = "x";
            // 
            // PaymentNotesTextControl
            // 
            this.PaymentNotesTextControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PaymentNotesTextControl.BackColor = System.Drawing.Color.Transparent;
            this.PaymentNotesTextControl.Binding = "";
            this.PaymentNotesTextControl.Enabled = false;
            this.PaymentNotesTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.PaymentNotesTextControl.HighlightField = true;
            this.PaymentNotesTextControl.Label = "";
            this.PaymentNotesTextControl.LabelHeight = 0;
            this.PaymentNotesTextControl.LabelWidth = 0;
            this.PaymentNotesTextControl.Location = new System.Drawing.Point(325, 467);
            this.PaymentNotesTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.PaymentNotesTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.PaymentNotesTextControl.MultiLine = true;
            this.PaymentNotesTextControl.Name = "PaymentNotesTextControl";
            this.PaymentNotesTextControl.Size = new System.Drawing.Size(591, 58);
            this.PaymentNotesTextControl.TabIndex = 5;
            // 
            // PaymentNotesLabelControl
            // 
            this.PaymentNotesLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PaymentNotesLabelControl.BackColor = System.Drawing.Color.Transparent;
            this.PaymentNotesLabelControl.Binding = "";
            this.PaymentNotesLabelControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.PaymentNotesLabelControl.Inline = true;
            this.PaymentNotesLabelControl.Label = "Payment Notes";
            this.PaymentNotesLabelControl.Location = new System.Drawing.Point(317, 440);
            this.PaymentNotesLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.PaymentNotesLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.PaymentNotesLabelControl.MultiLine = true;
            this.PaymentNotesLabelControl.Name = "PaymentNotesLabelControl";
            this.PaymentNotesLabelControl.Size = new System.Drawing.Size(110, 25);
            this.PaymentNotesLabelControl.TabIndex = 2;
            // 
            // SavePaymentNotesIconControl
            // 
            this.SavePaymentNotesIconControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SavePaymentNotesIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineSave;
            this.SavePaymentNotesIconControl.Location = new System.Drawing.Point(460, 439);
            this.SavePaymentNotesIconControl.Name = "SavePaymentNotesIconControl";
            this.SavePaymentNotesIconControl.Size = new System.Drawing.Size(21, 21);
            this.SavePaymentNotesIconControl.TabIndex = 4;
            this.SavePaymentNotesIconControl.Click += new System.EventHandler(this.savePaymentsNoteButton_Click);
            // 
            // EditPaymentNotesIconControl
            // 
            this.EditPaymentNotesIconControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditPaymentNotesIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineEdit;
            this.EditPaymentNotesIconControl.Location = new System.Drawing.Point(433, 439);
            this.EditPaymentNotesIconControl.Name = "EditPaymentNotesIconControl";
            this.EditPaymentNotesIconControl.Size = new System.Drawing.Size(21, 21);
            this.EditPaymentNotesIconControl.TabIndex = 3;
            this.EditPaymentNotesIconControl.Click += new System.EventHandler(this.editPaymentNotesButton_Click);
            // 
            // LinesDownIconControl
            // 
            this.LinesDownIconControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LinesDownIconControl.Enabled = false;
            this.LinesDownIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineDown;
            this.LinesDownIconControl.Location = new System.Drawing.Point(230, 402);
            this.LinesDownIconControl.Name = "LinesDownIconControl";
            this.LinesDownIconControl.Size = new System.Drawing.Size(23, 23);
            this.LinesDownIconControl.TabIndex = 13;
            this.LinesDownIconControl.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // LinesUpIconControl
            // 
            this.LinesUpIconControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LinesUpIconControl.Enabled = false;
            this.LinesUpIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineUp;
            this.LinesUpIconControl.Location = new System.Drawing.Point(203, 402);
            this.LinesUpIconControl.Name = "LinesUpIconControl";
            this.LinesUpIconControl.Size = new System.Drawing.Size(23, 23);
            this.LinesUpIconControl.TabIndex = 12;
            this.LinesUpIconControl.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // AddLineIconControl
            // 
            this.AddLineIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineAdd;
            this.AddLineIconControl.Location = new System.Drawing.Point(493, 123);
            this.AddLineIconControl.Name = "AddLineIconControl";
            this.AddLineIconControl.Size = new System.Drawing.Size(25, 25);
            this.AddLineIconControl.TabIndex = 8;
            this.AddLineIconControl.Click += new System.EventHandler(this.addLineButton_Click);
            // 
            // UnitsNumberControl
            // 
            this.UnitsNumberControl.BackColor = System.Drawing.Color.Transparent;
            this.UnitsNumberControl.Binding = "0.00";
            this.UnitsNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.UnitsNumberControl.Inline = true;
            this.UnitsNumberControl.Label = "Units:";
            this.UnitsNumberControl.LabelWidth = 50;
            this.UnitsNumberControl.Location = new System.Drawing.Point(371, 121);
            this.UnitsNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.UnitsNumberControl.Name = "UnitsNumberControl";
            this.UnitsNumberControl.Size = new System.Drawing.Size(116, 31);
            this.UnitsNumberControl.TabIndex = 7;
            this.UnitsNumberControl.TextChanged += new System.EventHandler(this.unitsTextBox_TextChanged);
            // 
            // CostNumberControl
            // 
            this.CostNumberControl.BackColor = System.Drawing.Color.Transparent;
            this.CostNumberControl.Binding = "0.00";
            this.CostNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.CostNumberControl.Inline = true;
            this.CostNumberControl.Label = "Cost";
            this.CostNumberControl.LabelWidth = 50;
            this.CostNumberControl.Location = new System.Drawing.Point(232, 121);
            this.CostNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.CostNumberControl.Name = "CostNumberControl";
            this.CostNumberControl.Size = new System.Drawing.Size(116, 31);
            this.CostNumberControl.TabIndex = 5;
            this.CostNumberControl.TextChanged += new System.EventHandler(this.LineTextBox_TextChanged);
            // 
            // VATRateComboControl
            // 
            this.VATRateComboControl.BackColor = System.Drawing.Color.Transparent;
            this.VATRateComboControl.Binding = "";
            this.VATRateComboControl.Label = "VAT Rate:";
            this.VATRateComboControl.Location = new System.Drawing.Point(8, 107);
            this.VATRateComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.VATRateComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.VATRateComboControl.Name = "VATRateComboControl";
            this.VATRateComboControl.SelectedValue = null;
            this.VATRateComboControl.ShowButton = true;
            this.VATRateComboControl.Size = new System.Drawing.Size(218, 45);
            this.VATRateComboControl.TabIndex = 4;
            this.VATRateComboControl.SelectionChanged += new System.EventHandler(this.vatRateComboBox_SelectedIndexChanged);
            this.VATRateComboControl.ButtonClicked += new System.EventHandler(this.vatRateButton_Click);
            // 
            // BatchCodeComboControl
            // 
            this.BatchCodeComboControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BatchCodeComboControl.BackColor = System.Drawing.Color.Transparent;
            this.BatchCodeComboControl.Binding = "";
            this.BatchCodeComboControl.Label = "Batch Code:";
            this.BatchCodeComboControl.Location = new System.Drawing.Point(232, 70);
            this.BatchCodeComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.BatchCodeComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.BatchCodeComboControl.Name = "BatchCodeComboControl";
            this.BatchCodeComboControl.SelectedValue = null;
            this.BatchCodeComboControl.ShowButton = true;
            this.BatchCodeComboControl.Size = new System.Drawing.Size(367, 45);
            this.BatchCodeComboControl.TabIndex = 3;
            this.BatchCodeComboControl.SelectionChanged += new System.EventHandler(this.MonthBox_SelectedIndexChanged);
            this.BatchCodeComboControl.ButtonClicked += new System.EventHandler(this.codelistbutton_Click);
            // 
            // PresetTextComboControl
            // 
            this.PresetTextComboControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PresetTextComboControl.BackColor = System.Drawing.Color.Transparent;
            this.PresetTextComboControl.Binding = "";
            this.PresetTextComboControl.Label = "Preset Text: (Optional)";
            this.PresetTextComboControl.Location = new System.Drawing.Point(348, 19);
            this.PresetTextComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.PresetTextComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.PresetTextComboControl.Name = "PresetTextComboControl";
            this.PresetTextComboControl.SelectedValue = null;
            this.PresetTextComboControl.ShowButton = true;
            this.PresetTextComboControl.Size = new System.Drawing.Size(251, 45);
            this.PresetTextComboControl.TabIndex = 2;
            this.PresetTextComboControl.SelectionChanged += new System.EventHandler(this.PresetTextBox_SelectedIndexChanged);
            this.PresetTextComboControl.ButtonClicked += new System.EventHandler(this.PresetTextEdit_Click);
            // 
            // MonthComboControl
            // 
            this.MonthComboControl.BackColor = System.Drawing.Color.Transparent;
            this.MonthComboControl.Binding = "";
            this.MonthComboControl.Label = "Month:";
            this.MonthComboControl.Location = new System.Drawing.Point(232, 19);
            this.MonthComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.MonthComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.MonthComboControl.Name = "MonthComboControl";
            this.MonthComboControl.SelectedValue = null;
            this.MonthComboControl.Size = new System.Drawing.Size(110, 45);
            this.MonthComboControl.TabIndex = 1;
            this.MonthComboControl.SelectionChanged += new System.EventHandler(this.MonthBox_SelectedIndexChanged);
            // 
            // LinesDescriptionTextControl
            // 
            this.LinesDescriptionTextControl.BackColor = System.Drawing.Color.Transparent;
            this.LinesDescriptionTextControl.Binding = "";
            this.LinesDescriptionTextControl.ErrorMessage = "Address: Field cannot be blank.";
            this.LinesDescriptionTextControl.Label = "Description:";
            this.LinesDescriptionTextControl.Location = new System.Drawing.Point(8, 19);
            this.LinesDescriptionTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.LinesDescriptionTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.LinesDescriptionTextControl.MultiLine = true;
            this.LinesDescriptionTextControl.Name = "LinesDescriptionTextControl";
            this.LinesDescriptionTextControl.Size = new System.Drawing.Size(218, 71);
            this.LinesDescriptionTextControl.TabIndex = 0;
            this.LinesDescriptionTextControl.TextChanged += new System.EventHandler(this.LineTextBox_TextChanged);
            // 
            // editLineButton
            // 
            this.editLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editLineButton.Location = new System.Drawing.Point(8, 402);
            this.editLineButton.Name = "editLineButton";
            this.editLineButton.Size = new System.Drawing.Size(88, 23);
            this.editLineButton.TabIndex = 10;
            this.editLineButton.Text = "Edit Line";
            this.editLineButton.UseVisualStyleBackColor = true;
            this.editLineButton.Click += new System.EventHandler(this.editLineButton_Click);
            // 
            // createInvoiceButton
            // 
            this.createInvoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.createInvoiceButton.Location = new System.Drawing.Point(482, 402);
            this.createInvoiceButton.Name = "createInvoiceButton";
            this.createInvoiceButton.Size = new System.Drawing.Size(117, 23);
            this.createInvoiceButton.TabIndex = 14;
            this.createInvoiceButton.Text = "Batch Invoice";
            this.createInvoiceButton.UseVisualStyleBackColor = true;
            this.createInvoiceButton.Click += new System.EventHandler(this.createInvoiceButton_Click);
            // 
            // deleteLineButton
            // 
            this.deleteLineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteLineButton.Location = new System.Drawing.Point(102, 402);
            this.deleteLineButton.Name = "deleteLineButton";
            this.deleteLineButton.Size = new System.Drawing.Size(88, 23);
            this.deleteLineButton.TabIndex = 11;
            this.deleteLineButton.Text = "Delete Line";
            this.deleteLineButton.UseVisualStyleBackColor = true;
            this.deleteLineButton.Click += new System.EventHandler(this.deleteLineButton_Click);
            // 
            // DebtorDaysNumberControl
            // 
            this.DebtorDaysNumberControl.BackColor = System.Drawing.Color.Transparent;
            this.DebtorDaysNumberControl.Binding = "30.00";
            this.DebtorDaysNumberControl.DecimalPlaces = 0;
            this.DebtorDaysNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.DebtorDaysNumberControl.Inline = true;
            this.DebtorDaysNumberControl.Label = "Rate:";
            this.DebtorDaysNumberControl.Location = new System.Drawing.Point(6, 449);
            this.DebtorDaysNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.DebtorDaysNumberControl.Name = "DebtorDaysNumberControl";
            this.DebtorDaysNumberControl.Size = new System.Drawing.Size(150, 31);
            this.DebtorDaysNumberControl.TabIndex = 10;
            // 
            // DescriptionTextControl
            // 
            this.DescriptionTextControl.BackColor = System.Drawing.Color.Transparent;
            this.DescriptionTextControl.Binding = "";
            this.DescriptionTextControl.ErrorMessage = "Address: Field cannot be blank.";
            this.DescriptionTextControl.Inline = true;
            this.DescriptionTextControl.Label = "Description:";
            this.DescriptionTextControl.Location = new System.Drawing.Point(6, 360);
            this.DescriptionTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.DescriptionTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.DescriptionTextControl.MultiLine = true;
            this.DescriptionTextControl.Name = "DescriptionTextControl";
            this.DescriptionTextControl.Size = new System.Drawing.Size(278, 83);
            this.DescriptionTextControl.TabIndex = 9;
            // 
            // ReferenceTextControl
            // 
            this.ReferenceTextControl.BackColor = System.Drawing.Color.Transparent;
            this.ReferenceTextControl.Binding = "";
            this.ReferenceTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.ReferenceTextControl.Inline = true;
            this.ReferenceTextControl.Label = "Reference:";
            this.ReferenceTextControl.Location = new System.Drawing.Point(6, 323);
            this.ReferenceTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.ReferenceTextControl.Name = "ReferenceTextControl";
            this.ReferenceTextControl.Size = new System.Drawing.Size(278, 31);
            this.ReferenceTextControl.TabIndex = 8;
            // 
            // RateNumberControl
            // 
            this.RateNumberControl.BackColor = System.Drawing.Color.Transparent;
            this.RateNumberControl.Binding = "0.00";
            this.RateNumberControl.DecimalPlaces = 4;
            this.RateNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.RateNumberControl.Inline = true;
            this.RateNumberControl.Label = "Rate:";
            this.RateNumberControl.Location = new System.Drawing.Point(6, 286);
            this.RateNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.RateNumberControl.Name = "RateNumberControl";
            this.RateNumberControl.Size = new System.Drawing.Size(278, 31);
            this.RateNumberControl.TabIndex = 7;
            // 
            // BankAccountComboControl
            // 
            this.BankAccountComboControl.BackColor = System.Drawing.Color.Transparent;
            this.BankAccountComboControl.Binding = "";
            this.BankAccountComboControl.Inline = true;
            this.BankAccountComboControl.Label = "Bank Account:";
            this.BankAccountComboControl.Location = new System.Drawing.Point(6, 249);
            this.BankAccountComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankAccountComboControl.Name = "BankAccountComboControl";
            this.BankAccountComboControl.SelectedValue = null;
            this.BankAccountComboControl.Size = new System.Drawing.Size(278, 31);
            this.BankAccountComboControl.SuppressEvents = false;
            this.BankAccountComboControl.TabIndex = 6;
            this.BankAccountComboControl.TextIsEditable = true;
            // 
            // AccountsLinkComboControl
            // 
            this.AccountsLinkComboControl.BackColor = System.Drawing.Color.Transparent;
            this.AccountsLinkComboControl.Binding = "";
            this.AccountsLinkComboControl.Inline = true;
            this.AccountsLinkComboControl.Label = "Accounts Link:";
            this.AccountsLinkComboControl.Location = new System.Drawing.Point(6, 212);
            this.AccountsLinkComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AccountsLinkComboControl.Name = "AccountsLinkComboControl";
            this.AccountsLinkComboControl.SelectedValue = null;
            this.AccountsLinkComboControl.Size = new System.Drawing.Size(278, 31);
            this.AccountsLinkComboControl.SuppressEvents = false;
            this.AccountsLinkComboControl.TabIndex = 5;
            // 
            // DateControl
            // 
            this.DateControl.BackColor = System.Drawing.Color.Transparent;
            this.DateControl.Binding = resources.GetObject("DateControl.Binding");
            this.DateControl.DateFormat = "dd MMMM yyyy";
            this.DateControl.HasTime = false;
            this.DateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DateControl.Inline = true;
            this.DateControl.IsNullDate = true;
            this.DateControl.Label = "Date:";
            this.DateControl.Location = new System.Drawing.Point(6, 175);
            this.DateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.DateControl.Name = "DateControl";
            this.DateControl.Size = new System.Drawing.Size(278, 31);
            this.DateControl.TabIndex = 4;
            this.DateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.DateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // AddressTextControl
            // 
            this.AddressTextControl.BackColor = System.Drawing.Color.Transparent;
            this.AddressTextControl.Binding = "";
            this.AddressTextControl.Inline = true;
            this.AddressTextControl.Label = "Address:";
            this.AddressTextControl.Location = new System.Drawing.Point(6, 86);
            this.AddressTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.AddressTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AddressTextControl.MultiLine = true;
            this.AddressTextControl.Name = "AddressTextControl";
            this.AddressTextControl.Size = new System.Drawing.Size(278, 83);
            this.AddressTextControl.TabIndex = 3;
            // 
            // AgenciesComboControl
            // 
            this.AgenciesComboControl.BackColor = System.Drawing.Color.Transparent;
            this.AgenciesComboControl.Binding = "";
            this.AgenciesComboControl.Inline = true;
            this.AgenciesComboControl.Label = "Agencies:";
            this.AgenciesComboControl.Location = new System.Drawing.Point(6, 49);
            this.AgenciesComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AgenciesComboControl.Name = "AgenciesComboControl";
            this.AgenciesComboControl.SelectedValue = null;
            this.AgenciesComboControl.Size = new System.Drawing.Size(278, 31);
            this.AgenciesComboControl.SuppressEvents = false;
            this.AgenciesComboControl.TabIndex = 2;
            // 
            // DirectBillingDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PaymentNotesTextControl);
            this.Controls.Add(this.PaymentNotesLabelControl);
            this.Controls.Add(this.SavePaymentNotesIconControl);
            this.Controls.Add(this.EditPaymentNotesIconControl);
            this.Controls.Add(this.linesGroupBox);
            this.Controls.Add(this.detailsGroupBox);
            this.Name = "DirectBillingDetailControl";
            this.Size = new System.Drawing.Size(919, 528);
            this.detailsGroupBox.ResumeLayout(false);
            this.linesGroupBox.ResumeLayout(false);
            this.linesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesListGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
