namespace Cello.AccountsLink
{
    public partial class SunAccountsLink : AccountsLink
    {
        /// <summary>
        /// Returns a Sun Accounts-formatted payment voucher for a direct billing invoice.
        /// Voucher consists of a debit on the supplied debit ledger and a credit to the supplied credit ledger.
        /// </summary>
        /// <param name="AgencyCostCentreCredit">The cost centre used on both lines</param>
        /// <param name="PaymentBankDebit">The debit line ledger (Account)</param>
        /// <param name="PaymentBankCredit">The credit line ledger (dropdown - Account)</param>
        private SunInvoiceDetail GetDirectBillingPayment(string InvoiceReference, decimal InvoiceCost, DirectBillingItemList BillingItemList, 
            string controlGroup, string AgencyCostCentreCredit, string PaymentBankDebit, string PaymentBankCredit, int CurrencyID)
        {
            string strCurrencyISO = Helper.GetCurrencyISO(CurrencyID);

            decimal fltAmount = 0;
            string strDesc = "Payment " + InvoiceReference;
            
            // Items are read as dynamic, so Amount and VAT are bound at runtime and a missing
            // member throws only when the loop reaches it. An empty list gives a zero amount on
            // both lines.
            foreach (dynamic item in BillingItemList.Items)
            {
                fltAmount += item.Amount;
                // Only positive tax is added. Amount 100 with VAT -5 gives 100, and with VAT 20
                // gives 120.
                if (item.VAT > 0)
                    fltAmount += item.VAT;
            }

            var detail = new SunInvoiceDetail()
            {
                Reference = InvoiceReference,
                Description = strDesc,
                Value = (decimal)InvoiceCost,
                BusinessUnit = GetFieldAsString("BusinessUnit"),
            };

            detail.ItemList.Add(new SunInvoiceItemDetail()
            {
                Description = "Invoice Payment",
                Amount = (decimal)fltAmount,
                TransactionReference = strDesc,
                Account = PaymentBankDebit,
                IsCredit = false,
                CurrencyCode = strCurrencyISO,
                ControlGroup = controlGroup,
                CostCentre = AgencyCostCentreCredit,
                RevenueType = "CREW",
            });

            // This line mirrors the debit in amount, currency, cost centre and control group,
            // differing only in account and IsCredit, which keeps the voucher balanced.
            detail.ItemList.Add(new SunInvoiceItemDetail()
            {
                Description = "Invoice Payment",
                Amount = (decimal)fltAmount,
                TransactionReference = strDesc,
                Account = PaymentBankCredit,
                IsCredit = true,
                CurrencyCode = strCurrencyISO,
                ControlGroup = controlGroup,
                CostCentre = AgencyCostCentreCredit,
                RevenueType = "CREW",
            });

            return detail;
        }
    }
}
