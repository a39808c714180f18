#region Imports

using System;
using System.Collections;

#endregion

namespace Cello
{
    /// <summary>Contains a list of bank payment export values</summary>
    /// <remarks>Cantains a number of BankPaymentExportValue objects which can be accessed to be output to a file or other export medium</remarks>
    public class BankPaymentValueList
    {
        /// <summary>
        /// Linear search by Name; the first match wins, so a duplicate name later in FieldArray is
        /// never returned. An unknown name gives an empty string with no padding, even when Length
        /// is set.
        /// </summary>
        public string GetFormattedValue(string Name, string FormatString, int Length, bool RightAligned)
        {
            foreach (BankPaymentExportValue currValue in FieldArray)
            {
                if (currValue.Name == Name)
                {
                    return currValue.GetFormattedValue(FormatString, Length, RightAligned);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Untyped list; every entry is expected to be a BankPaymentExportValue, since the lookup
        /// casts each item to that type in its foreach.
        /// </summary>
        public ArrayList FieldArray = new ArrayList();
    }

    /// <summary>Bank payment export values</summary>
    /// <remarks>These are the values required for any payment export and are passed to the bank scheme being used</remarks>
    public class BankPaymentExportValues : BankPaymentValueList
    {
        /// <summary>Basic constructor for this export values class</summary>
        /// <param name="GrossIn">Gross payment the a contract is being paid</param>
        /// <param name="FeeIn">Total Cello fee for this contractor</param>
        /// <param name="NettIn">This is the total net to a contractor (net contract to contractor i.e. gross - fee)</param>
        /// <param name="VatIn">This is the total VAT currently used for export</param>
        /// <param name="BankNameIn">The bank name for the contractor who is being paid</param>
        /// <param name="AccountNumberIn">The account number for the contractor who is being paid</param>
        /// <param name="AccountNameIn">The account name for the contractor who is being paid</param>
        /// <param name="AccountSortCodeIn">The sort code for the contractor who is being paid</param>
        /// <param name="ReferenceIn">Export payment reference used for payment export</param>
        /// <param name="AgencyNameIn">Name of the agency the contractor is paid under</param>
        /// <param name="DocumentDateIn">Date of the underlying documentation for the payment export</param>
        /// <param name="PayDateIn">Date the payment is to be paid from</param>
        /// <param name="IDReferenceIn">Export payment reference int he format of #0000</param>
        public BankPaymentExportValues(decimal GrossIn,
            decimal FeeIn,
            decimal NettIn,
            decimal VatIn,
            string BankNameIn,
            string AccountNumberIn,
            string AccountNameIn,
            string AccountSortCodeIn,
            string ReferenceIn,
            string AgencyNameIn,
            DateTime DocumentDateIn,
            DateTime PayDateIn,
            string IDReferenceIn)
        {
            // The public fields and FieldArray hold separate copies of the inputs, so changing a
            // field afterwards does not change what a name lookup returns.
            Gross = GrossIn;
            Fee = FeeIn;
            Nett = NettIn;
            Vat = VatIn;
            BankName = BankNameIn;
            AccountNumber = AccountNumberIn;
            AccountName = AccountNameIn;
            AccountSortCode = AccountSortCodeIn;
            Reference = ReferenceIn;
            AgencyName = AgencyNameIn;
            DocumentDate = DocumentDateIn;
            PayDate = PayDateIn;
            IDReference = IDReferenceIn;

            // these are the legacy field references which must be valid for anyone who is using these values
            // without specifying the field (i.e. an old style export class) until all classes are moved the unspecified field
            // access must remain
            FieldArray.Add(new BankPaymentExportValue(GrossIn, "Gross", "Gross"));
            FieldArray.Add(new BankPaymentExportValue(FeeIn, "Fee", "Fee"));
            FieldArray.Add(new BankPaymentExportValue(NettIn, "Nett", "Nett"));
            FieldArray.Add(new BankPaymentExportValue(VatIn, "Vat", "Vat"));
            FieldArray.Add(new BankPaymentExportValue(BankNameIn, "BankName", "BankName"));
            FieldArray.Add(new BankPaymentExportValue(AccountNumberIn, "AccountNumber", "AccountNumber"));
            FieldArray.Add(new BankPaymentExportValue(AccountNameIn, "AccountName", "AccountName"));
            FieldArray.Add(new BankPaymentExportValue(AccountSortCodeIn, "AccountSortCode", "AccountSortCode"));
            FieldArray.Add(new BankPaymentExportValue(ReferenceIn, "Reference", "Reference"));
            FieldArray.Add(new BankPaymentExportValue(AgencyNameIn, "AgencyName", "AgencyName"));
            FieldArray.Add(new BankPaymentExportValue(DocumentDateIn, "DocumentDate", "DocumentDate"));
            FieldArray.Add(new BankPaymentExportValue(PayDateIn, "PayDate", "PayDate"));
            FieldArray.Add(new BankPaymentExportValue(IDReferenceIn, "IDReference", "IDReference"));
        }

        /// <summary>Basic constructor for this export values class</summary>
        /// <param name="GrossIn">Gross payment the a contract is being paid</param>
        /// <param name="FeeIn">Total Cello fee for this contractor</param>
        /// <param name="NettIn">This is the total net to a contractor (net contract to contractor i.e. gross - fee)</param>
        /// <param name="VatIn">This is the total VAT currently used for export</param>
        /// <param name="BankNameIn">The bank name for the contractor who is being paid</param>
        /// <param name="AccountNumberIn">The account number for the contractor who is being paid</param>
        /// <param name="AccountNameIn">The account name for the contractor who is being paid</param>
        /// <param name="AccountSortCodeIn">The sort code for the contractor who is being paid</param>
        /// <param name="ReferenceIn">Export payment reference used for payment export</param>
        /// <param name="AgencyNameIn">Name of the agency the contractor is paid under</param>
        /// <param name="AgencyReferenceIn">Agency reference for the agency the contractor is paid under</param>
        /// <param name="DocumentDateIn">Date of the underlying documentation for the payment export</param>
        /// <param name="PayDateIn">Date the payment is to be paid from</param>
        /// <param name="IDReferenceIn">Export payment reference int he format of #0000</param>
        public BankPaymentExportValues(decimal GrossIn,
            decimal FeeIn,
            decimal NettIn,
            decimal VatIn,
            string BankNameIn,
            string AccountNumberIn,
            string AccountNameIn,
            string AccountSortCodeIn,
            string ReferenceIn,
            string AgencyNameIn,
            string AgencyReferenceIn,
            DateTime DocumentDateIn,
            DateTime PayDateIn,
            string IDReferenceIn,
            string PayerAccountNumberIn,
            string PayerAccountSortCodeIn)
        {
            Gross = GrossIn;
            Fee = FeeIn;
            Nett = NettIn;
            Vat = VatIn;
            BankName = BankNameIn;
            AccountNumber = AccountNumberIn;
            AccountName = AccountNameIn;
            AccountSortCode = AccountSortCodeIn;
            Reference = ReferenceIn;
            AgencyName = AgencyNameIn;
            AgencyReference = AgencyReferenceIn;
            DocumentDate = DocumentDateIn;
            PayDate = PayDateIn;
            IDReference = IDReferenceIn;
            PayerAccountNumber = PayerAccountNumberIn;
            PayerSortCode = PayerAccountSortCodeIn;

            // these are the legacy field references which must be valid for anyone who is using these values
            // without specifying the field (i.e. an old style export class) until all classes are moved the unspecified field
            // access must remain
            FieldArray.Add(new BankPaymentExportValue(GrossIn, "Gross", "Gross"));
            FieldArray.Add(new BankPaymentExportValue(FeeIn, "Fee", "Fee"));
            FieldArray.Add(new BankPaymentExportValue(NettIn, "Nett", "Nett"));
            FieldArray.Add(new BankPaymentExportValue(VatIn, "Vat", "Vat"));
            FieldArray.Add(new BankPaymentExportValue(BankNameIn, "BankName", "BankName"));
            FieldArray.Add(new BankPaymentExportValue(AccountNumberIn, "AccountNumber", "AccountNumber"));
            FieldArray.Add(new BankPaymentExportValue(AccountNameIn, "AccountName", "AccountName"));
            FieldArray.Add(new BankPaymentExportValue(AccountSortCodeIn, "AccountSortCode", "AccountSortCode"));
            FieldArray.Add(new BankPaymentExportValue(ReferenceIn, "Reference", "Reference"));
            FieldArray.Add(new BankPaymentExportValue(AgencyNameIn, "AgencyName", "AgencyName"));
            // Only this constructor adds AgencyReference and the payer account fields to the
            // lookup list; exports built from the other constructors get an empty string for those
            // names.
            FieldArray.Add(new BankPaymentExportValue(AgencyReferenceIn, "AgencyReference", "AgencyReference"));
            FieldArray.Add(new BankPaymentExportValue(DocumentDateIn, "DocumentDate", "DocumentDate"));
            FieldArray.Add(new BankPaymentExportValue(PayDateIn, "PayDate", "PayDate"));
            FieldArray.Add(new BankPaymentExportValue(IDReferenceIn, "IDReference", "IDReference"));
            // The payer sort code is listed under the name PayerAccountSortCode, while the public
            // field is PayerSortCode.
            FieldArray.Add(new BankPaymentExportValue(PayerAccountNumberIn, "PayerAccountNumber", "PayerAccountNumber"));
            FieldArray.Add(new BankPaymentExportValue(PayerAccountSortCodeIn, "PayerAccountSortCode", "PayerAccountSortCode"));
        }

        /// <summary>Advanced constructor for this export values class</summary>
        /// <param name="GrossIn">Gross payment the a contract is being paid</param>
        /// <param name="FeeIn">Total Cello fee for this contractor</param>
        /// <param name="NettIn">This is the total net to a contractor (net contract to contractor i.e. gross - fee)</param>
        /// <param name="VatIn">This is the total VAT currently used for export</param>
        /// <param name="BankNameIn">The bank name for the contractor who is being paid</param>
        /// <param name="AccountNumberIn">The account number for the contractor who is being paid</param>
        /// <param name="AccountNameIn">The account name for the contractor who is being paid</param>
        /// <param name="AccountSortCodeIn">The sort code for the contractor who is being paid</param>
        /// <param name="AccountRoutingIn">The routing number for the contractor who is being paid</param>
        /// <param name="BankAddress1In">The first piece of the contractor's bank address who is being paid</param>
        /// <param name="BankAddress2In">The second piece of the contractor's bank address who is being paid</param>
        /// <param name="ReferenceIn">Export payment reference used for payment export</param>
        /// <param name="AgencyNameIn">Name of the agency the contractor is paid under</param>
        /// <param name="DocumentDateIn">Date of the underlying documentation for the payment export</param>
        /// <param name="PayDateIn">Date the payment is to be paid from</param>
        /// <param name="IDReferenceIn">Export payment reference int he format of #0000</param>
        /// <param name="CurrencyIDIn">The ID of the currency which the payment is being paid in</param>
        public BankPaymentExportValues(
            decimal GrossIn,
            decimal FeeIn,
            decimal NettIn,
            decimal VatIn,
            string BankNameIn,
            string AccountNumberIn,
            string AccountNameIn,
            string AccountSortCodeIn,
            string AccountRoutingIn,
            string BankAddress1In,
            string BankAddress2In,
            string ReferenceIn,
            string AgencyNameIn,
            DateTime DocumentDateIn,
            DateTime PayDateIn,
            string IDReferenceIn,
            int CurrencyIDIn)
        {
            Gross = GrossIn;
            Fee = FeeIn;
            Nett = NettIn;
            Vat = VatIn;
            BankName = BankNameIn;
            AccountNumber = AccountNumberIn;
            AccountName = AccountNameIn;
            AccountSortCode = AccountSortCodeIn;
            AccountRouting = AccountRoutingIn;
            BankAddress1 = BankAddress1In;
            BankAddress2 = BankAddress2In;
            Reference = ReferenceIn;
            AgencyName = AgencyNameIn;
            DocumentDate = DocumentDateIn;
            PayDate = PayDateIn;
            IDReference = IDReferenceIn;
            CurrencyID = CurrencyIDIn;

            // these are the legacy field references which must be valid for anyone who is using these values
            // without specifying the field (i.e. an old style export class) until all classes are moved the unspecified field
            // access must remain
            FieldArray.Add(new BankPaymentExportValue(GrossIn, "Gross", "Gross"));
            FieldArray.Add(new BankPaymentExportValue(FeeIn, "Fee", "Fee"));
            FieldArray.Add(new BankPaymentExportValue(NettIn, "Nett", "Nett"));
            FieldArray.Add(new BankPaymentExportValue(VatIn, "Vat", "Vat"));
            FieldArray.Add(new BankPaymentExportValue(BankNameIn, "BankName", "BankName"));
            FieldArray.Add(new BankPaymentExportValue(AccountNumberIn, "AccountNumber", "AccountNumber"));
            // The friendly name here is AccountNumber, not AccountName, so a caller showing
            // friendly names sees it twice.
            FieldArray.Add(new BankPaymentExportValue(AccountNameIn, "AccountName", "AccountNumber"));

            decimal tempDec;

            // Throws if AccountSortCodeIn is null. A sort code such as 20-00-00 becomes the
            // decimal 200000, which drops leading zeros. A non-numeric code adds no
            // AccountSortCode entry, so a lookup by that name returns an empty string.
            if (decimal.TryParse(AccountSortCodeIn.Replace("-", ""), out tempDec))
                FieldArray.Add(new BankPaymentExportValue(decimal.Parse(AccountSortCodeIn.Replace("-", "")), "AccountSortCode", "AccountSortCode"));

            FieldArray.Add(new BankPaymentExportValue(AccountRoutingIn, "AccountRouting", "AccountRouting"));
            FieldArray.Add(new BankPaymentExportValue(BankAddress1In, "BankAddress1", "BankAddress1"));
            FieldArray.Add(new BankPaymentExportValue(BankAddress2In, "BankAddress2", "BankAddress2"));
            FieldArray.Add(new BankPaymentExportValue(ReferenceIn, "Reference", "Reference"));
            FieldArray.Add(new BankPaymentExportValue(AgencyNameIn, "AgencyName", "AgencyName"));
            FieldArray.Add(new BankPaymentExportValue(DocumentDateIn, "DocumentDate", "DocumentDate"));
            FieldArray.Add(new BankPaymentExportValue(PayDateIn, "PayDate", "PayDate"));
            FieldArray.Add(new BankPaymentExportValue(IDReferenceIn, "IDReference", "IDReference"));
            FieldArray.Add(new BankPaymentExportValue(CurrencyIDIn, "CurrencyID", "CurrencyID"));
        }

        /// <summary>Advanced constructor for this export values class</summary>
        /// <param name="GrossIn">Gross payment the a contract is being paid</param>
        /// <param name="FeeIn">Total Cello fee for this contractor</param>
        /// <param name="NettIn">This is the total net to a contractor (net contract to contractor i.e. gross - fee)</param>
        /// <param name="VatIn">This is the total VAT currently used for export</param>
        /// <param name="BankNameIn">The bank name for the contractor who is being paid</param>
        /// <param name="AccountNumberIn">The account number for the contractor who is being paid</param>
        /// <param name="AccountNameIn">The account name for the contractor who is being paid</param>
        /// <param name="AccountSortCodeIn">The sort code for the contractor who is being paid</param>
        /// <param name="AccountRoutingIn">The routing number for the contractor who is being paid</param>
        /// <param name="BankAddress1In">The first piece of the contractor's bank address who is being paid</param>
        /// <param name="BankAddress2In">The second piece of the contractor's bank address who is being paid</param>
        /// <param name="ReferenceIn">Export payment reference used for payment export</param>
        /// <param name="AgencyNameIn">Name of the agency the contractor is paid under</param>
        /// <param name="DocumentDateIn">Date of the underlying documentation for the payment export</param>
        /// <param name="PayDateIn">Date the payment is to be paid from</param>
        /// <param name="IDReferenceIn">Export payment reference int he format of #0000</param>
        /// <param name="CurrencyIDIn">The ID of the currency which the payment is being paid in</param>
        /// <param name="BenName">string - the full name of the beneficiary.</param>
        /// <param name="BenAddress1">string - address</param>
        /// <param name="BenAddress2">string - address</param>
        /// <param name="PayerBankNameIn">string - name of payer's bank.</param>
        /// <param name="PayerBankAddress1">string - payer's bank address 1</param>
        /// <param name="PayerBankAddress2">string - payer's bank address 2</param>
        public BankPaymentExportValues(
            decimal GrossIn,
            decimal FeeIn,
            decimal NettIn,
            decimal VatIn,
            string BankNameIn,
            string AccountNumberIn,
            string AccountNameIn,
            string AccountSortCodeIn,
            string AccountRoutingIn,
            string BankAddress1In,
            string BankAddress2In,
            string ReferenceIn,
            string AgencyNameIn,
            int AgencyIDIn,
            DateTime DocumentDateIn,
            DateTime PayDateIn,
            string IDReferenceIn,
            int CurrencyIDIn,
            string BenName, string BenAddress1, string BenAddress2, string BenAddressCountry,
            string PayerBankNameIn, string PayerBankAddress1, string PayerBankAddress2, string PayerBankAddressCountry)
        {
            Gross = GrossIn;
            Fee = FeeIn;
            Nett = NettIn;
            Vat = VatIn;
            BankName = BankNameIn;
            AccountNumber = AccountNumberIn;
            AccountName = AccountNameIn;
            AccountSortCode = AccountSortCodeIn;
            AccountRouting = AccountRoutingIn;
            BankAddress1 = BankAddress1In;
            BankAddress2 = BankAddress2In;
            Reference = ReferenceIn;
            AgencyName = AgencyNameIn;
            DocumentDate = DocumentDateIn;
            PayDate = PayDateIn;
            IDReference = IDReferenceIn;
            CurrencyID = CurrencyIDIn;

            // These are friendly names that are easier to understand than the field names.
            // This data is displayed in the CSV exporter payment confirmation window.
            FieldArray.Add(new BankPaymentExportValue(GrossIn, "Gross", "Gross"));
            FieldArray.Add(new BankPaymentExportValue(FeeIn, "Fee", "Fee"));
            FieldArray.Add(new BankPaymentExportValue(NettIn, "Nett", "Nett"));
            FieldArray.Add(new BankPaymentExportValue(VatIn, "Vat", "Vat"));
            FieldArray.Add(new BankPaymentExportValue(BankNameIn, "BankName", "Bank Name"));
            FieldArray.Add(new BankPaymentExportValue(AccountNumberIn, "AccountNumber", "Payee Account No"));
            FieldArray.Add(new BankPaymentExportValue(AccountNameIn, "AccountName", "Payee Account Name"));

            // Same rules as the shorter advanced constructor: a null sort code throws, and a
            // non-numeric one is left out of the list.
            decimal tempDec;

            // Only add the payee account sort code if it is number-only so that SWIFT account numbers are NOT included.
            if (decimal.TryParse(AccountSortCodeIn.Replace("-", ""), out tempDec))
                FieldArray.Add(new BankPaymentExportValue(decimal.Parse(AccountSortCodeIn.Replace("-", "")), "AccountSortCode", "AccountSortCode"));

            FieldArray.Add(new BankPaymentExportValue(AccountRoutingIn, "AccountRouting", "Payee Account Routing No"));
            FieldArray.Add(new BankPaymentExportValue(BankAddress1In, "BankAddress1", "Payee Bank Address 1"));
            FieldArray.Add(new BankPaymentExportValue(BankAddress2In, "BankAddress2", "Payee Bank Address 2"));
            FieldArray.Add(new BankPaymentExportValue(ReferenceIn, "Reference", "Reference"));
            // The friendly name follows the agency wording in the workspace settings, so it
            // changes when that setting changes.
            FieldArray.Add(new BankPaymentExportValue(AgencyNameIn, "AgencyName", Setting.Global.AgencyNameSingular + " Name"));
            FieldArray.Add(new BankPaymentExportValue(AgencyIDIn, "AgencyID", Setting.Global.AgencyNameSingular + " ID"));
            FieldArray.Add(new BankPaymentExportValue(DocumentDateIn, "DocumentDate", "Document Date"));
            FieldArray.Add(new BankPaymentExportValue(PayDateIn, "PayDate", "Pay Date"));
            FieldArray.Add(new BankPaymentExportValue(IDReferenceIn, "IDReference", "ID Reference"));

            // Opens the currency record and disposes of it before the next line; the symbol is
            // stored as a string, so the record is not held open.
            using (Currency cur = new Currency(CurrencyIDIn))
                FieldArray.Add(new BankPaymentExportValue(cur.GetFieldAsString("Symbol"), "CurrencySymbol", "Currency Symbol"));

            // fields that are referenced in T6 CSV for the payee address (i.e. payment currently being exported).
            FieldArray.Add(new BankPaymentExportValue(BenName, "BenName", "BenName"));
            FieldArray.Add(new BankPaymentExportValue(BenAddress1, "BenAddress1", "BenAddress1"));
            FieldArray.Add(new BankPaymentExportValue(BenAddress2, "BenAddress2", "BenAddress2"));
            FieldArray.Add(new BankPaymentExportValue(BenAddressCountry, "BenAddressCountry", "BenAddressCountry"));

            // fields that are referenced in T6 CSV for the payer address (i.e. company bank account).
            FieldArray.Add(new BankPaymentExportValue(PayerBankNameIn, "PayerBankNameIn", "PayerBankNameIn"));
            FieldArray.Add(new BankPaymentExportValue(PayerBankAddress1, "PayerBankAddress1", "PayerBankAddress1"));
            FieldArray.Add(new BankPaymentExportValue(PayerBankAddress2, "PayerBankAddress2", "PayerBankAddress2"));
            FieldArray.Add(new BankPaymentExportValue(PayerBankAddressCountry, "PayerBankAddressCountry", "PayerBankAddressCountry"));
        }

        /// <summary>
        /// Leaves FieldArray empty, so every name lookup on this instance returns an empty string
        /// until entries are added.
        /// </summary>
        public BankPaymentExportValues()
        { }

        /// <summary>Gross payment to the contractor</summary>
        public decimal Gross;

        /// <summary>Cello fee for the contractor</summary>
        public decimal Fee;

        /// <summary>The net amount to the contractor (Gross - Fee)</summary>
        public decimal Nett;

        /// <summary>Net amount for the contract (pre rounding i.e. a contractor's slice of the invoice)</summary>
        public decimal NettContract;

        /// <summary>VAT for this payments (not used by Cello)</summary>
        public decimal Vat;

        /// <summary>The bank account to be used for the export (ID on InvoiceBank table)</summary>
        public int AccountID;

        /// <summary>
        /// Not set by any constructor; callers assign it after construction.
        /// </summary>
        public int BeneficiaryAccountID;

        /// <summary>Currency the payment is being made in</summary>
        public int CurrencyID;

        /// <summary>The currency of the bank account being used to pay</summary>
        public int AccountCurrencyID;

        /// <summary>The account of the payer</summary>
        public int PayerAccountID;

        /// <summary>The bank name of the account being exported to</summary>
        public string BankName = "";

        /// <summary>The account number of the account being exported to</summary>
        public string AccountNumber = "";

        /// <summary>The account name of the account being exported to</summary>
        public string AccountName = "";

        /// <summary>The iban the account which is being exported to</summary>
        public string AccountIBAN = "";

        /// <summary>The swift or bic number of the account which is being exported to</summary>
        public string AccountSwiftBIC = "";

        /// <summary>The sort code of the account which is being exported to</summary>
        public string AccountSortCode = "";

        /// <summary>The routing number of the account whcih is being exported to</summary>
        public string AccountRouting = "";

        /// <summary>The accountry of the account which is being exported to</summary>
        public string AccountCountry = "";

        /// <summary>Scheme friendly reference for the payment (used by the Bank to identify the payment)</summary>
        public string Reference = "";

        /// <summary>Whether a custom or dynamically created string is to be output to the export in special cases</summary>
        public bool UseCustomString;

        /// <summary>The beneficiary identifier.</summary>
        public string BeneficiaryID = "";

        /// <summary>The client secret for payment processing</summary>
        public string ClientSecret = "";

        /// <summary>The client id for payment processing</summary>
        public string ClientID = "";

        /// <summary>The remitter id for BACS payment processing</summary>
        public string RemitterID = "";

        /// <summary>The name of the agency the export is paying</summary>
        public string AgencyName = "";

        /// <summary>The agency reference of the agnecy the export is paying</summary>
        public string AgencyReference = "";

        /// <summary>The date of the underlying doucmentation</summary>
        public DateTime DocumentDate = DateTime.MinValue;

        /// <summary>The date the payment is to be made</summary>
        public DateTime PayDate = DateTime.MinValue;

        /// <summary>Export ID reference of the payment (Helps the agency understand it is not a valid payment without a checking call)</summary>
        public string IDReference = "";

        /// <summary>The agency name for the payment being paid (i.e. the yacht name supplied by the Crew Manager etc)</summary>
        public string AgencyYachtName = "";

        /// <summary>If a payment is foreign or domestic</summary>
        public bool IsForeign;

        /// <summary>The contractor payment ID for the payment which is being exporting</summary>
        public int ContractorPaymentID;

        /// <summary>If an implementation needs to store the line number in the exporting files this property can be used to store it</summary>
        public int LineNumber;

        /// <summary>First line of the bank address of the account which is being exported to</summary>
        public string BankAddress1 = "";

        /// <summary>Second line of the bank address of the account which is being exported to</summary>
        public string BankAddress2 = "";

        /// <summary>Third line of the bank address of the account which is being exported to</summary>
        public string BankAddress3 = "";

        /// <summary>Whether entered as part of an outgoing payment to use an intermediary bank (normally CHAPS only)</summary>
        public bool UseIntermediaryBank;

        /// <summary>The country of the bank account which is being exported to</summary>
        public string BankCountry = "";

        /// <summary>The bank reference for the export which is being exported to</summary>
        public string BankReference = "";

        /// <summary>The name of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryName = "";

        /// <summary>The forename of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryForename = "";

        /// <summary>The surname of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiarySurname = "";

        /// <summary>Address of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryAddress1 = "";

        /// <summary>Address 2 of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryAddress2 = "";

        /// <summary>Address 3 of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryAddress3 = "";

        /// <summary>Country code of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BeneficiaryCountry = "";

        /// <summary>The nationality of the bank [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BenificiaryNationality = "";

        /// <summary>The postcode of the bank] [passed as the intermediary bank address if Use Intermediary Bank option is selected]</summary>
        public string BenificiaryPostCode = "";

        /// <summary>Account name of the payer</summary>
        public string PayerAccountName = "";

        /// <summary>Account number of the payer</summary>
        public string PayerAccountNumber = "";

        /// <summary>IBAN of the payer</summary>
        public string PayerIBAN = "";

        /// <summary>Sort Code of the payer</summary>
        public string PayerSortCode = "";

        /// <summary>BIC/SWIFT of the payer</summary>
        public string PayerSWIFT = "";

        /// <summary>Address 1 of the payer</summary>
        public string PayerAddress1 = "";

        /// <summary>Address 2 of the payer</summary>
        public string PayerAddress2 = "";

        /// <summary>Country of the payer</summary>
        public string PayerCountry = "";

        /// <summary>
        /// The fields from here down are not set by any constructor and are not added to
        /// FieldArray, so name-based formatting cannot reach them.
        /// </summary>
        public int ChargeCurrencyID;
        public string PaymentProcessingClientCode = "";
        public string PaymentProcessingClientSecret = "";
        public string PaymentProcessingUserName = "";
        public string CustomFormatName = "";
        public string CustomFormatHeaderString = "";
        public string CustomFromatString = "";
        public string CustomFormatFooterString = "";
        public string ChargePayer = "";
        /// <summary>
        /// Defaults to -1 rather than 0, so an unset value can be told apart from the first format
        /// type.
        /// </summary>
        public int PayerBankFileFormatType = -1;
        public int PrepaidCardNo;
        public string CustToCust = "";
        public string AccoountNo = "";
        public string Error = "";
        public string CompanyName = "";
        public string IntNumberIban = "";
        public string IntAddress = "";
        public string IntCountry = "";
        public string IntBankName = "";
        public string IntState = "";
        public string IntSWIFTSortCode = "";
        public string IntZip = "";
        public string UserName = "";
        public string ClientCode = "";

        /// <summary>Account Number of the payer where a payment is being charged or fees are to be charged in a different account than the payment account</summary>
        public string ChargeAccountNo = "";
        public string ChargeSortCode = "";
    }

    /// <summary>
    /// Header or footer values for a whole export batch, built from the individual payment values.
    /// </summary>
    public class BankPaymentExportTotalValues : BankPaymentValueList
    {
        public BankPaymentExportTotalValues(BankPaymentExportValues[] ValueList)
        {
            // An empty array gives a count of 0 and a gross total of 0. A null array throws on
            // Length.
            FieldArray.Add(new BankPaymentExportValue(ValueList.Length, "PaymentCount", "PaymentCount"));
            // Taken when the totals are built, not from any payment's PayDate, so building them
            // again gives a different time.
            FieldArray.Add(new BankPaymentExportValue(DateTime.Now, "PaymentDateTime", "PaymentDateTime"));

            decimal grossTotal = 0;
            foreach (BankPaymentExportValues val in ValueList)
            {
                // Only Gross is totalled; for example, payments of 100.00 and 250.50 give a
                // PaymentGross of 350.50.
                grossTotal = grossTotal + val.Gross;
            }

            FieldArray.Add(new BankPaymentExportValue(grossTotal, "PaymentGross", "PaymentGross"));
        }
    }

    /// <summary>A single export field to be used during an export</summary>
    /// <remarks>Each value is storedin it's correct datatype but can be formatted using the inbuilt formatting method</remarks>
    public class BankPaymentExportValue
    {
        /// <summary>Basic Constructor for the class</summary>
        /// <param name="ValueIn">The value (datatype can be valid .net type)</param>
        /// <param name="NameIn">The name used to refer to the value in format/export string and in classes</param>
        /// <param name="FriendlyNameIn">Friendly name to be shown to user or used as reference in documentation</param>
        public BankPaymentExportValue(object ValueIn, string NameIn, string FriendlyNameIn)
        {
            Value = ValueIn;
            Name = NameIn;
            FriendlyName = FriendlyNameIn;
        }

        /// <summary>Dynamically formats to export of string necessary on import value</summary>
        /// <param name="FormatString">Format string to be applied to the datatype (.net valid)</param>
        /// <param name="Length">The length to be output (normally equals max chars available in most export systems)</param>
        /// <param name="RightAligned">if the output is to be right or left trimmed</param>
        /// <returns>String of aligned and formatted string exactly x chars in length defined by Length</returns>        
        public string GetFormattedValue(string FormatString,
            int Length,
            bool RightAligned)
        {
            string returnValue = string.Empty;
            char padChar = ' ';
            // With a blank format string the value is output unformatted, using spaces for padding
            // even for numbers. A null FormatString or Value throws.
            if (FormatString.Trim() == string.Empty)
            {
                returnValue = Value.ToString();
            }
            else
            {
                // The type must match exactly. A long or double falls to string.Format, which
                // expects a composite format such as "{0:0.00}" rather than "0.00".
                if (Value.GetType() == typeof(int))
                {
                    // Numbers are zero-padded; for example, 42 with format "0" and Length 6,
                    // right-aligned, gives "000042". Left-aligned it is padded with spaces instead,
                    // giving "42    ".
                    padChar = '0';
                    returnValue = Convert.ToInt32(Value).ToString(FormatString);
                }
                else if (Value.GetType() == typeof(decimal))
                {
                    padChar = '0';
                    returnValue = Convert.ToDecimal(Value).ToString(FormatString);
                }
                else if (Value.GetType() == typeof(DateTime))
                {
                    returnValue = Convert.ToDateTime(Value).ToString(FormatString);
                }
                else
                {
                    returnValue = string.Format(FormatString, Value);
                }
            }

            // The padding never truncates, so output longer than Length is left as it is. A Length
            // of 0 turns padding off.
            if (Length != 0)
            {
                if (RightAligned)
                {
                    returnValue = returnValue.PadLeft(Length, padChar);
                }
                else
                {
                    returnValue = returnValue.PadRight(Length, ' ');
                }
            }
            return returnValue;
        }

        #region Public Objects & Properties

        /// <summary>.net valid datatype of the value</summary>
        public object Value;

        /// <summary>Name of the value used by default in all format strings</summary>
        public string Name = string.Empty;

        /// <summary>Friendly name of the value which is not now used (reserved for future frontend application)</summary>
        public string FriendlyName = string.Empty;

        /// <summary>
        /// Not read by GetFormattedValue; the format string is always given by the caller.
        /// </summary>
        public string DefaultFormatString = "";

        #endregion
    }
}
