/*
 * Builds a Sun invoice object for one invoice by turning timesheet rows and employer social
 * security rows into pairs of ledger lines with opposite sides. Each timesheet row adds a payment
 * bank line and a line against the row's credit account. VATable rows add a VAT pair, and the
 * first row also carries a single admin fee pair. Each social security row then adds a pair
 * against its employer SS credit account. Every line shares the invoice reference, control group
 * and agency cost centre, while currency and revenue type come from the row that produced it.
 */
using System;
using System.ServiceModel.Syndication;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Net.Mail;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace Cello.AccountsLink
{
    public partial class SunAccountsLink : AccountsLink
    {
        /// <summary>
        /// The header Value is InvoiceCost exactly as passed in, not a sum of the lines built here,
        /// and BusinessUnit is read once from this link's own field.
        /// </summary>
        private SunInvoiceDetail GetInvoice(string InvoiceReference, decimal InvoiceCost, DataObject TimesheetList, DataObject TimesheetSocialSecurityList, string controlGroup, string AgencyCostCentreCredit, string PaymentBankCredit, int AgencyInvoiceID, decimal AdminFee)
        {
            string CurrencyISO;
            SunInvoiceDetail NewInvoice = new SunInvoiceDetail() { Reference = InvoiceReference, AgencyInvoiceID = AgencyInvoiceID, Description = "Invoice " + InvoiceReference, Value = InvoiceCost, BusinessUnit = GetFieldAsString("BusinessUnit") };
            // Keeps the admin fee pair to one per invoice. It is added inside the first timesheet
            // pass so it can take that row's currency and revenue type, which means an empty
            // TimesheetList yields no admin fee lines even when AdminFee is above zero.
            bool AdminFeesDone = false;
            foreach (dynamic TimesheetItem in TimesheetList.Items)
            {
                Decimal Amount;
                // Currency is looked up per row, so one invoice can hold lines in more than one
                // currency.
                CurrencyISO = Helper.GetCurrencyISO(TimesheetItem.CurrencyID);
                // Credit the Agent
                SunInvoiceItemDetail Item = new SunInvoiceItemDetail();
                Item.Description = TimesheetItem.Description;
                // The amount is always stored as a positive value and the sign of Cost moves into
                // IsCredit instead. For example, Cost -150 gives Amount 150 with the bank line as
                // a credit, while Cost 150 gives Amount 150 with the bank line as a debit.
                Amount = TimesheetItem.Cost < 0 ? TimesheetItem.Cost * -1 : TimesheetItem.Cost;
                Item.Amount = Amount;
                Item.TransactionReference = InvoiceReference;
                Item.Account = PaymentBankCredit;
                Item.IsCredit = TimesheetItem.Cost < 0 ? true : false;
                Item.CurrencyCode = CurrencyISO;
                Item.ControlGroup = controlGroup;
                Item.CostCentre = AgencyCostCentreCredit;
                Item.RevenueType = TimesheetItem.RevenueType;
                NewInvoice.ItemList.Add(Item);

                // Debit to the Revenue Account
                Item = new SunInvoiceItemDetail();
                Item.Description = TimesheetItem.Description;
                Amount = TimesheetItem.Cost < 0 ? TimesheetItem.Cost * -1 : TimesheetItem.Cost;
                Item.Amount = Amount;
                Item.TransactionReference = InvoiceReference;
                Item.Account = TimesheetItem.CreditAccount;
                // This side is the reverse of the bank line's side, so each pair nets to zero.
                Item.IsCredit = TimesheetItem.Cost < 0 ? false : true;
                Item.CurrencyCode = CurrencyISO;
                Item.ControlGroup = controlGroup;
                Item.CostCentre = AgencyCostCentreCredit;
                Item.RevenueType = TimesheetItem.RevenueType;
                NewInvoice.ItemList.Add(Item);

                // VAT lines use the VAT value as given and fixed sides: a bank debit and a VAT
                // account credit, whatever the sign of Cost.
                if (TimesheetItem.IsVATable)
                {
                    // Credit the Agent for VAT
                    Item = new SunInvoiceItemDetail();
                    Item.Description = TimesheetItem.Description;
                    Item.Amount = TimesheetItem.VAT;
                    Item.TransactionReference = InvoiceReference;
                    Item.Account = PaymentBankCredit;
                    Item.IsCredit = false;
                    Item.CurrencyCode = CurrencyISO;
                    Item.ControlGroup = controlGroup;
                    Item.CostCentre = AgencyCostCentreCredit;
                    Item.RevenueType = TimesheetItem.RevenueType;
                    NewInvoice.ItemList.Add(Item);

                    // Debit the Revenue Account for VAT
                    Item = new SunInvoiceItemDetail();
                    Item.Description = TimesheetItem.Description;
                    Item.Amount = TimesheetItem.VAT;
                    Item.TransactionReference = InvoiceReference;
                    Item.Account = TimesheetItem.VATAccount;
                    Item.IsCredit = true;
                    Item.CurrencyCode = CurrencyISO;
                    Item.ControlGroup = controlGroup;
                    Item.CostCentre = AgencyCostCentreCredit;
                    Item.RevenueType = TimesheetItem.RevenueType;
                    NewInvoice.ItemList.Add(Item);
                }
                // Add any admin fees
                if (AdminFee > 0 && !AdminFeesDone)
                {
                    Item = new SunInvoiceItemDetail();
                    Item.Description = "Admin Fees";
                    Amount = AdminFee;
                    Item.Amount = Amount;
                    Item.TransactionReference = InvoiceReference;
                    Item.Account = PaymentBankCredit;
                    Item.IsCredit = false;
                    Item.CurrencyCode = CurrencyISO;
                    Item.ControlGroup = controlGroup;
                    Item.CostCentre = AgencyCostCentreCredit;
                    Item.RevenueType = TimesheetItem.RevenueType;
                    NewInvoice.ItemList.Add(Item);

                    // Debit to the Revenue Account
                    Item = new SunInvoiceItemDetail();
                    Item.Description = "Admin Fees";
                    Amount = AdminFee;
                    Item.Amount = Amount;
                    Item.TransactionReference = InvoiceReference;
                    // The credit side of the admin fee goes to this fixed account, not to an
                    // account taken from the timesheet row.
                    Item.Account = "80101";
                    Item.IsCredit = true;
                    Item.CurrencyCode = CurrencyISO;
                    Item.ControlGroup = controlGroup;
                    Item.CostCentre = AgencyCostCentreCredit;
                    Item.RevenueType = TimesheetItem.RevenueType;
                    NewInvoice.ItemList.Add(Item);
                    // Set only after both lines are added, so every later timesheet row skips this
                    // block.
                    AdminFeesDone = true;
                }
            }
            // Social security pairs always follow all timesheet lines in ItemList and do not
            // depend on the admin fee or VAT logic.
            foreach (dynamic TimesheetItem in TimesheetSocialSecurityList.Items)
            {
                CurrencyISO = Helper.GetCurrencyISO(TimesheetItem.CurrencyID);
                // Credit the Agent
                SunInvoiceItemDetail Item = new SunInvoiceItemDetail();
                // The suffix marks these lines in the ledger, since they reuse the row reference
                // rather than a timesheet description.
                Item.Description = TimesheetItem.Reference + " erSS";
                // EmployerSS is used as given, with the bank line always a debit and the SS credit
                // line always a credit.
                Decimal Amount = TimesheetItem.EmployerSS;
                Item.Amount = Amount;
                Item.TransactionReference = InvoiceReference;
                Item.Account = PaymentBankCredit;
                Item.IsCredit = false;
                Item.CurrencyCode = CurrencyISO;
                Item.ControlGroup = controlGroup;
                Item.CostCentre = AgencyCostCentreCredit;
                Item.RevenueType = TimesheetItem.EmployerSSRevenueType;
                NewInvoice.ItemList.Add(Item);

                // Debit to the Revenue Account
                Item = new SunInvoiceItemDetail();
                Item.Description = TimesheetItem.Reference + " erSS";
                Amount = TimesheetItem.EmployerSS;
                Item.Amount = Amount;
                Item.TransactionReference = InvoiceReference;
                Item.Account = TimesheetItem.EmployerSSCredit;
                Item.IsCredit = true;
                Item.CurrencyCode = CurrencyISO;
                Item.ControlGroup = controlGroup;
                Item.CostCentre = AgencyCostCentreCredit;
                Item.RevenueType = TimesheetItem.EmployerSSRevenueType;
                NewInvoice.ItemList.Add(Item);
            }
            // With both lists empty, the invoice still returns with its header set and an empty
            // ItemList.
            return NewInvoice;
        }
    }
}
