/*
 * Builds one Sun invoice detail for a contractor payment run, with ledger lines taken from a
 * dynamic list of payment rows. Each row adds a debit of net pay to the salary account and a
 * credit of gross pay plus employer NI to the bank account. When either NI amount is positive, a
 * third debit line carries the combined NI to a fixed account.
 */
#region

using System.Windows.Forms;

#endregion

namespace Cello.AccountsLink
{
    /// <summary>
    ///     The accounts link class for Sun
    /// </summary>
    public partial class SunAccountsLink : AccountsLink
    {
        #region Create Accounts Items

        private SunInvoiceDetail GetContractorPayments(string InvoiceReference, decimal InvoiceCost, DataObject PaymentList, string controlGroup, string AgencyCostCentreCredit, string SalaryDebit, string PaymentBankDebit, int AgencyInvoiceID, int CurrencyID, string RevenueType)
        {
            // The salary debit account serves both as the per-row debit account and as the
            // header's suspense, reporting and transaction amount account.
            var account = SalaryDebit;
            // The ISO currency code is looked up once and shared by every line.
            var currency = Helper.GetCurrencyISO(CurrencyID);
            var doubleEntryAccount = SalaryDebit;

            //Create Invoice
            var accountsItem = new SunInvoiceDetail
            {
                Reference = InvoiceReference,
                AgencyInvoiceID = AgencyInvoiceID,
                Description = "Crew Payment " + InvoiceReference,
                Value = InvoiceCost,
                BusinessUnit = GetFieldAsString("BusinessUnit"),
                SuspenseAccount = doubleEntryAccount,
                ReportingAccount = doubleEntryAccount,
                TransactionAmountAccount = doubleEntryAccount
            };

            foreach (dynamic dr in PaymentList.Items)
            {

                // Null NI values are set to zero on the row itself, so the input rows are changed
                // and the sums and comparison below work on numbers.
                if ((dr.EmployerNI == null)) dr.EmployerNI = 0;
                if ((dr.EmployeeNI == null)) dr.EmployeeNI = 0;

                accountsItem.ItemList.Add(new SunInvoiceItemDetail
                {
                    Description = dr.ContractorRef,
                    Amount = dr.Net,
                    TransactionReference = InvoiceReference,
                    Account = account,
                    IsCredit = false,
                    CurrencyCode = currency,
                    ControlGroup = controlGroup,
                    CostCentre = AgencyCostCentreCredit,
                    RevenueType = RevenueType
                });

                // Example: gross 1000 and employer NI 100 give a credit of 1100.
                accountsItem.ItemList.Add(new SunInvoiceItemDetail
                {
                    Description = dr.ContractorRef,
                    Amount = dr.Gross + dr.EmployerNI,
                    TransactionReference = InvoiceReference,
                    Account = PaymentBankDebit,
                    IsCredit = true,
                    CurrencyCode = currency,
                    ControlGroup = controlGroup,
                    CostCentre = AgencyCostCentreCredit,
                    RevenueType = RevenueType
                });

                // Example: employee NI 80 and employer NI 100 give a debit of 180; with both zero,
                // no line is added.
                if (dr.EmployeeNI > 0 || dr.EmployerNI > 0)
                {


                    accountsItem.ItemList.Add(new SunInvoiceItemDetail
                    {
                        Description = dr.ContractorRef + " eeSS/erSS",
                        Amount = dr.EmployeeNI + dr.EmployerNI,
                        TransactionReference = InvoiceReference,
                        Account = "39CLIENTAC",
                        IsCredit = false,
                        CurrencyCode = currency,
                        ControlGroup = controlGroup,
                        CostCentre = AgencyCostCentreCredit,
                        RevenueType = RevenueType
                    });
                }
            }




            // An empty payment list returns a header with no lines, and Value is always
            // InvoiceCost, not a sum of the lines.
            return accountsItem;
        }
        #endregion
    }
}
