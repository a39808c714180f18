/*
 * Builds a SunAccounts invoice for direct billing from a list of billing items. Each item becomes
 * a pair of postings for the same amount with opposite IsCredit flags: one against the bank credit
 * account and one against the item's own credit account. Amounts are stored as absolute values,
 * and their sign is carried by IsCredit. Non-negative VAT amounts are then totalled, and if that
 * total is positive a matching VAT pair is added.
 */
using CrystalDecisions.Shared;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Cello.AccountsLink
{
    /// <summary>
    /// Class for interfacing with SunAccounts
    /// </summary>
    public partial class SunAccountsLink : AccountsLink
    {
        private SunInvoiceDetail GetDirectBilling(string InvoiceReference, decimal InvoiceCost, DirectBillingItemList BillingItemList, string controlGroup, string AgencyCostCentreCredit, string PaymentBankCredit, int AgencyInvoiceID, int CurrencyID)
        {
            // The currency is resolved to its ISO code once and then applied to every posting, VAT
            // lines included.
            string CurrencyCode = Helper.GetCurrencyISO(CurrencyID);

            SunInvoiceDetail Invoice = new SunInvoiceDetail
            {
                Reference = InvoiceReference,
                AgencyInvoiceID = AgencyInvoiceID,
                Description = "Invoice " + InvoiceReference,
                Value = InvoiceCost,
                BusinessUnit= GetFieldAsString("BusinessUnit")
            };

            foreach (dynamic BillingItem in BillingItemList.Items)
            {
                SunInvoiceItemDetail PostingDebit = new SunInvoiceItemDetail();
                PostingDebit.Description = BillingItem.Description;
                // Worked example: an Amount of 100 gives a bank-side debit of 100 and a credit of
                // 100 to the item's account. An Amount of -50 gives a bank-side credit of 50 and a
                // debit of 50 to the item's account.
                PostingDebit.Amount = BillingItem.Amount < 0 ? (BillingItem.Amount * -1) : BillingItem.Amount;
                PostingDebit.TransactionReference = InvoiceReference;
                PostingDebit.Account = PaymentBankCredit;
                PostingDebit.IsCredit = BillingItem.Amount < 0;
                PostingDebit.CurrencyCode = CurrencyCode;
                PostingDebit.ControlGroup = controlGroup;
                PostingDebit.CostCentre = AgencyCostCentreCredit;
                PostingDebit.RevenueType = BillingItem.RevenueType;
                Invoice.ItemList.Add(PostingDebit);

                SunInvoiceItemDetail PostingCredit = new SunInvoiceItemDetail();
                PostingCredit.Description = BillingItem.Description;
                PostingCredit.Amount = BillingItem.Amount < 0 ? (BillingItem.Amount * -1) : BillingItem.Amount;
                PostingCredit.TransactionReference = InvoiceReference;
                PostingCredit.Account = BillingItem.CreditAccount;
                PostingCredit.IsCredit = !(BillingItem.Amount < 0);
                PostingCredit.CurrencyCode = CurrencyCode;
                PostingCredit.ControlGroup = controlGroup;
                PostingCredit.CostCentre = AgencyCostCentreCredit;
                PostingCredit.RevenueType = BillingItem.RevenueType;
                Invoice.ItemList.Add(PostingCredit);
            }

            decimal TaxVat = 0;
            // Negative VAT values are skipped rather than netted, so items with VAT of 20, -5 and
            // 10 give a TaxVat of 30.
            foreach (dynamic BillingItem in BillingItemList.Items)
            {
                if (!(BillingItem.VAT < 0))
                {
                    TaxVat += BillingItem.VAT;
                }
            }

            // A zero total, including an empty item list, adds no VAT lines, leaving only the item
            // pairs.
            if (TaxVat > 0)
            {
                Invoice.ItemList.Add(new SunInvoiceItemDetail 
                { 
                    Description = "VAT", 
                    Amount = TaxVat, 
                    TransactionReference = InvoiceReference, 
                    Account = PaymentBankCredit, 
                    IsCredit = false, 
                    CurrencyCode = CurrencyCode,
                    ControlGroup = controlGroup,
                    CostCentre =AgencyCostCentreCredit,
                    RevenueType = "CREW"
                });

                // This credit mirrors the bank-side VAT debit above, so the two VAT postings
                // balance each other.
                Invoice.ItemList.Add(new SunInvoiceItemDetail
                {
                    Description = "VAT",
                    Amount = TaxVat,
                    TransactionReference = InvoiceReference,
                    Account = "23VAT",
                    IsCredit = true,
                    CurrencyCode = CurrencyCode,
                    ControlGroup = controlGroup,
                    CostCentre = AgencyCostCentreCredit,
                    RevenueType = "CREW"
                });
            }

            // The invoice Value is the InvoiceCost passed in; it is not recomputed from the
            // postings.
            return Invoice;
        }
    }
}
