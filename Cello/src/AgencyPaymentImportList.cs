/*
 * Base for lists that read a bank payment file into an in-memory BankPayments table and then match
 * each payment to an agency and, where found, an agency invoice. The constructor builds the table.
 * Add stores a payment with -1 and placeholder match fields. SetAgency fills a row's match.
 * DoAllocatingPaymentEvent forwards progress text to any subscriber. AreAgenciesValid reports
 * whether every row has an agency.
 */
using System;
using System.Data;

namespace Cello
{
    public abstract class AgencyPaymentImportList : DataObject
    {
        public enum BankFileImportTypes
        {
            BBM
        }

        /// <summary>
        /// Progress text for subclasses, where {0} is the current payment and {1} the total, e.g.
        /// "Allocating payment 3 of 10."
        /// </summary>
        protected const string TEXT_STATUS = "Allocating payment {0} of {1}.";
        /// <summary>
        /// Shown in the Agency column until SetAgency writes a real agency name.
        /// </summary>
        private const string AGENCY_NONSPECIFIED = "None";

        /// <summary>
        /// Populate the list with data from a file.
        /// </summary>
        /// <returns></returns>
        public abstract bool Import(string fileName, ref StringList errorList);

        /// <summary>
        /// Attempt to allocate each record to its document.
        /// </summary>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public abstract bool AllocatePayments(ref StringList errorList);


        #region Events

        public delegate void OnAllocatingPaymentDelegate(string status);
        public event OnAllocatingPaymentDelegate OnAllocatingPaymentEvent;

        #endregion


        /// <summary>
        /// The schema is built here so that rows can be added as soon as the object exists.
        /// </summary>
        public AgencyPaymentImportList()
        {
            Initialize();
        }

        ~AgencyPaymentImportList()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(true);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops, so the base dispose runs once.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            base.Dispose(isDisposing);

            disposed = true;
        }

        #region Methods

        private void Initialize()
        {
            AddTable("BankPayments");

            AddColumn("ID", typeof(int));
            AddColumn("Amount", typeof(decimal));
            AddColumn("AgencyID", typeof(int));
            AddColumn("Agency", typeof(string));
            AddColumn("AgencyInvoiceID", typeof(int));
            AddColumn("AgencyInvoiceReference", typeof(string));
            AddColumn("PaymentDate", typeof(DateTime));
            AddColumn("Description", typeof(string));
        }

        /// <summary>
        /// Add a record to the list.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="date"></param>
        /// <param name="description"></param>
        protected void Add(decimal amount, DateTime date, string description)
        {
            DataRow row = NewRow();
            // Count is the row count before this row is added, so IDs run 0, 1, 2 and match the
            // row index while rows are only appended; the third payment gets ID 2.
            row["ID"] = Count;
            row["Amount"] = amount;
            row["PaymentDate"] = date;
            row["Description"] = description;

            // Filled later...
            row["AgencyID"] = -1;
            row["Agency"] = AGENCY_NONSPECIFIED;
            // -1 is the unmatched marker: AreAgenciesValid treats AgencyID -1 as missing, and
            // SetAgency leaves the invoice fields alone when given -1.
            row["AgencyInvoiceID"] = -1;
            row["AgencyInvoiceReference"] = string.Empty;

            // Save
            AddNewRow(row);
        }

        /// <summary>
        /// With agencyID -1 the row is left untouched. Otherwise the ID and the looked-up agency
        /// name are written, and the invoice ID and its Reference follow only when agencyInvoiceID
        /// is not -1. So (5, -1) sets the agency but keeps the invoice at -1 with an empty
        /// reference.
        /// </summary>
        public void SetAgency(int rowIndex, int agencyID, int agencyInvoiceID)
        {
            // Don't bother updating the invoice reference...
            if (agencyID == -1)
                return;

            SetFieldValue(rowIndex, "AgencyID", agencyID);

            using (Agency ag = new Agency(agencyID))
            {
                SetFieldValue(rowIndex, "Agency", ag.GetName());
            }

            if (agencyInvoiceID != -1)
            {
                SetFieldValue(rowIndex, "AgencyInvoiceID", agencyInvoiceID);

                using (AgencyInvoice ai = new AgencyInvoice(agencyInvoiceID))
                {
                    SetFieldValue(rowIndex, "AgencyInvoiceReference", ai.GetFieldAsString("Reference"));
                }
            }
        }

        protected void DoAllocatingPaymentEvent(string status)
        {
            // The null check makes raising progress with no subscribers a no-op.
            if (OnAllocatingPaymentEvent != null)
                OnAllocatingPaymentEvent(status);
        }

        public bool AreAgenciesValid()
        {
            bool b = true;

            // Stops at the first row with AgencyID -1; an empty list returns true.
            for (int rowIndex = 0; rowIndex < Count; rowIndex++)
            {
                if (GetFieldAsInt(rowIndex, "AgencyID") == -1)
                {
                    b = false;
                    break;
                }
            }

            return b;
        }

        #endregion
    }
}
