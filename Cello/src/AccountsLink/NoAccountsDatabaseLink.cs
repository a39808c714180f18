/*
 * A do-nothing accounts link: each contractor, agency, invoice and payment operation returns true
 * without reading or writing any external accounts database and without adding to errorList. The
 * one exception is AgencyInvoiceExists, which reads the local AgencyInvoice record through
 * DataObject. Callers that branch on the bool result or inspect errorList therefore always see
 * success. NoAccountsDatabaseLinkList adds nothing to its base list.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace Cello.AccountsLink
{
    /// <summary>
    /// An AccountsLink where every override reports success, so the calling workflow carries on as
    /// if each accounts operation had worked.
    /// </summary>
    internal class NoAccountsDatabaseLink :
    AccountsLink
    {
        /// <summary>
        /// The ID is passed straight to the base constructor; nothing else is set up here.
        /// </summary>
        public NoAccountsDatabaseLink(int ID) : base(ID)
        {
        }

        /// <summary>
        /// No external database list is kept, so there is nothing to refresh.
        /// </summary>
        public override bool RefreshListOfExternalAccountsDatabases()
        {

            return true;

        }

        /// <summary>
        /// errorList is passed by ref but never assigned or appended to, so the caller's list comes
        /// back as it went in.
        /// </summary>
        public override bool ContractorSynchronize(int contractorID, ref StringList errorList)
        {

            return true;

        }

        public override bool ContractorRemove(int contractorID, ref StringList errorList)
        {

            return true;

        }

        /// <summary>
        /// Reports every contractor as already present in accounts, whatever the ID.
        /// </summary>
        protected override bool ContractorExistsInAccounts(int contractorID)
        {

            return true;

        }

        public override bool ContractorImport(bool updateIfAlreadyExists, ref StringList errorList)
        {

            return true;

        }

        public override bool CostCentreSynchronize(int contractID, string nameOfCostCentre, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencySynchronize(int agencyID, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyImport(bool updateIfAlreadyExists, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyAddressSynchronize(int agencyID, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyAddressRemove(int agencyAddressLinkID, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyPaymentCreate(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyPaymentUpdate(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyPaymentCreate(AgencyPayment agencyPayment, bool removed, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyPaymentPost(string reference, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyPaymentRemove(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyInvoiceCreate(int[] IDsOfTimesheets, string agencyInvoiceReference, DateTime invoiceDate, decimal AdminFee, decimal VAT, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyInvoiceCreate(int AgencyInvoiceID, string agencyInvoiceReference, DateTime date, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyInvoicePrint(string agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {

            return true;

        }

        public override bool AgencyInvoiceCreateCreditNote(int agencyInvoiceID, ref StringList errorList)
        {

            return true;

        }

        /// <summary>
        /// Takes every line field the base signature offers, ignores all of them and adds no line.
        /// </summary>
        protected override bool AgencyInvoiceAddLine(int IDOfInvoice, string reference, string contractorReference, AgencyInvoice.AgencyInvoiceTypes invoiceType, int lineNo, string agencyReference, DateTime date, string headerDetail, string nominalAccount, decimal value, decimal units, decimal rate, decimal VAT, string lineDetail, string dateOfTimesheet, string periodOfTimesheet, string currencySymbol, decimal currencyRate, decimal currencyUnitCost, bool currencyDefault, ref StringList errorList)
        {

            return true;

        }

        /// <summary>
        /// Accepts any nominal code, including null or empty, as valid.
        /// </summary>
        public override bool IsSalesLedgerNominalCodeValid(string nominalCode)
        {

            return true;

        }

        /// <summary>
        /// Returns whether the AgencyInvoice row found by reference has IsPosted set, not merely
        /// whether the row exists. A posted invoice gives true and an unposted one gives false.
        /// </summary>
        public override bool AgencyInvoiceExists(string reference)
        {
            // Starts false so the method returns false unless the IsPosted field reads true.
            bool IsPosted = false;

            // The using block disposes the DataObject once the field has been read, before the
            // result is returned.
            using (DataObject dataObject = new DataObject())
            {
                // The parameter must be added before OpenTable so the table is opened with the
                // reference as its filter.
                dataObject.AddParameter("@Reference", reference);

                dataObject.OpenTable("AgencyInvoice");

                // Only a true IsPosted value changes the result.
                if (dataObject.GetFieldAsBool("IsPosted")) IsPosted = true;
            }

            return IsPosted;

        }

        public override bool ContractorPaymentAddValues(ContractorPayment contractorPayment, ref StringList errorList)
        {

            return true;

        }

        public override bool ContractorPaymentAddValues(ArrayList BankAccountList, decimal CHAPSPayment, ContractorPayment contractorPayment, ref StringList errorList)
        {

            return true;

        }

        public override bool ContractorPaymentPost(int ContractorPaymentID, ref StringList errorList)
        {

            return true;

        }

    }

    /// <summary>
    /// An empty list type paired with the do-nothing link; all behaviour comes from
    /// AccountsDatabaseLinkList.
    /// </summary>
    internal class NoAccountsDatabaseLinkList :
    AccountsDatabaseLinkList
    {
        public NoAccountsDatabaseLinkList()
        {
        }
    }
}
