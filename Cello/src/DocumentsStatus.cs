/*
 * Holds one contractor's document-checklist record and keeps it in step with the database through
 * stored procedures. The constructor asks whether a record exists for the contractor, creates one
 * with New if it does not, and then loads it with Open. Save sends every flag and its date from
 * the loaded row to an update procedure, and Remove deletes the record. Each of these helper calls
 * builds its own short-lived DataObject and disposes it in a finally block, so the connection
 * state of this instance is used only by Open.
 */
using System;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;

namespace Cello
{
    class DocumentsStatus : DataObject
    {
        //---------------------------------------------------------------
        #region Private Members
        //---------------------------------------------------------------
        int IDOfContractor;
        /// <summary>
        /// Assigned only when New creates a record. For a record that already existed, this keeps
        /// its default of 0.
        /// </summary>
        int IDOfDocument;
        #endregion
        //---------------------------------------------------------------
        #region Public Properties
        //---------------------------------------------------------------
        public int ID { get { return IDOfDocument; } }
        #endregion

        //---------------------------------------------------------------
        #region Constructor
        //---------------------------------------------------------------
        public DocumentsStatus(int IDOfContractor)
        {
            // The field must be set before Open runs, because Open reads it rather than the
            // constructor argument.
            this.IDOfContractor = IDOfContractor;
            // IsContractorDocExists also returns false when its query fails, so a failed check
            // falls into the create branch below.
            if (IsContractorDocExists(IDOfContractor))
            {
                NewlyCreated = false;
                Open();
            }
            else       //Doesn't exists
            {
                NewlyCreated = true;
                // If New fails it returns -1, which is stored here. Open still runs, because it
                // loads by contractor ID, not by this value.
                IDOfDocument = New(IDOfContractor);
                Open();
            }
        }

        /// <summary>
        /// The finalizer takes the false path of the two-step dispose pattern, used when no
        /// explicit Dispose call was made.
        /// </summary>
        ~DocumentsStatus()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already cleaned up, so the finalizer is told not to run
            // Dispose(false) again later.
            GC.SuppressFinalize(this);
        }
        #endregion

        //---------------------------------------------------------------
        #region Overrided Methods
        //---------------------------------------------------------------
        public override bool Open()
        {
            // Guards against loading without a contractor key. The exception is built by the
            // shared Log helper with this type and method for context.
            if (IDOfContractor == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "ContractorID", nameOfQuery);

            // The parameter is added to this instance's own list, so each call to Open adds
            // another @ContractorID to it.
            AddParameter("@ContractorID", IDOfContractor);
            // Loads the row that the GetFieldAs readers in Save later read from.
            return Open("DocumentsStatus_GetByID");
        }

        public override bool Save(ref StringList errorList)
        {
            // Uses a separate DataObject so the update parameters do not mix with the
            // @ContractorID already added to this instance by Open.
            DataObject obj = new DataObject();

            try
            {
                // The update is keyed by contractor ID, the same key Open used, not by
                // IDOfDocument.
                obj.AddParameter("@ContractorID", IDOfContractor, ParameterDirection.Input);
                // Each checklist item is sent as a pair, a bool flag followed by its date, both
                // read from the current loaded row. Every parameter name must match the parameter
                // of DocumentsStatus_UpdateByID exactly. Adding an item means adding both lines
                // here and the matching column and procedure parameter.
                obj.AddParameter("@ReceivedTrustDoc", GetFieldAsBool("ReceivedTrustDoc"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedTrustDocDate", GetFieldAsDateTime("ReceivedTrustDocDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedTrustDoc", GetFieldAsBool("SignedTrustDoc"), ParameterDirection.Input);
                obj.AddParameter("@SignedTrustDocDate", GetFieldAsDateTime("SignedTrustDocDate"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedTrustDoc", GetFieldAsBool("WitnessedTrustDoc"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedTrustDocDate", GetFieldAsDateTime("WitnessedTrustDocDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedTrustDoc", GetFieldAsBool("OriginalReturnedTrustDoc"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedTrustDocDate", GetFieldAsDateTime("OriginalReturnedTrustDocDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedTrustDoc", GetFieldAsBool("OriginalPlacedTrustDoc"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedTrustDocDate", GetFieldAsDateTime("OriginalPlacedTrustDocDate"), ParameterDirection.Input);
                obj.AddParameter("@RequiredPartnershipDoc", GetFieldAsBool("RequiredPartnershipDoc"), ParameterDirection.Input);
                obj.AddParameter("@RequiredPartnershipDocDate", GetFieldAsDateTime("RequiredPartnershipDocDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedByAgency", GetFieldAsBool("SignedByAgency"), ParameterDirection.Input);
                obj.AddParameter("@SignedByAgencyDate", GetFieldAsDateTime("SignedByAgencyDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedByContractor", GetFieldAsBool("SignedByContractor"), ParameterDirection.Input);
                obj.AddParameter("@SignedByContractorDate", GetFieldAsDateTime("SignedByContractorDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedPartnership", GetFieldAsBool("OriginalReturnedPartnership"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedPartnershipDate", GetFieldAsDateTime("OriginalReturnedPartnershipDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedPartnership", GetFieldAsBool("OriginalPlacedPartnership"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedPartnershipDate", GetFieldAsDateTime("OriginalPlacedPartnershipDate"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedAntiMoneyLaundering", GetFieldAsBool("ReceivedAntiMoneyLaundering"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedAntiMoneyLaunderingDate", GetFieldAsDateTime("ReceivedAntiMoneyLaunderingDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedAntiMoneyLaundering", GetFieldAsBool("SignedAntiMoneyLaundering"), ParameterDirection.Input);
                obj.AddParameter("@SignedAntiMoneyLaunderingDate", GetFieldAsDateTime("SignedAntiMoneyLaunderingDate"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedAntiMoneyLaundering", GetFieldAsBool("WitnessedAntiMoneyLaundering"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedAntiMoneyLaunderingDate", GetFieldAsDateTime("WitnessedAntiMoneyLaunderingDate"), ParameterDirection.Input);
                obj.AddParameter("@DatedAntiMoneyLaundering", GetFieldAsBool("DatedAntiMoneyLaundering"), ParameterDirection.Input);
                obj.AddParameter("@DatedAntiMoneyLaunderingDate", GetFieldAsDateTime("DatedAntiMoneyLaunderingDate"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedTrustDeed", GetFieldAsBool("ReceivedTrustDeed"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedTrustDeedDate", GetFieldAsDateTime("ReceivedTrustDeedDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedTrustDeed", GetFieldAsBool("SignedTrustDeed"), ParameterDirection.Input);
                obj.AddParameter("@SignedTrustDeedDate", GetFieldAsDateTime("SignedTrustDeedDate"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedTrustDeed", GetFieldAsBool("WitnessedTrustDeed"), ParameterDirection.Input);
                obj.AddParameter("@WitnessedTrustDeedDate", GetFieldAsDateTime("WitnessedTrustDeedDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedTrustDeed", GetFieldAsBool("OriginalReturnedTrustDeed"), ParameterDirection.Input);
                obj.AddParameter("@OriginalReturnedTrustDeedDate", GetFieldAsDateTime("OriginalReturnedTrustDeedDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedTrustDeed", GetFieldAsBool("OriginalPlacedTrustDeed"), ParameterDirection.Input);
                obj.AddParameter("@OriginalPlacedTrustDeedDate", GetFieldAsDateTime("OriginalPlacedTrustDeedDate"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedIdentifDoc", GetFieldAsBool("ReceivedIdentifDoc"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedIdentifDocDate", GetFieldAsDateTime("ReceivedIdentifDocDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedIdentifDoc", GetFieldAsBool("SignedIdentifDoc"), ParameterDirection.Input);
                obj.AddParameter("@SignedIdentifDocDate", GetFieldAsDateTime("SignedIdentifDocDate"), ParameterDirection.Input);
                obj.AddParameter("@InDateIdentifDoc", GetFieldAsBool("InDateIdentifDoc"), ParameterDirection.Input);
                obj.AddParameter("@InDateIdentifDocDate", GetFieldAsDateTime("InDateIdentifDocDate"), ParameterDirection.Input);
                obj.AddParameter("@CertifiedIdentifDoc", GetFieldAsBool("CertifiedIdentifDoc"), ParameterDirection.Input);
                obj.AddParameter("@CertifiedIdentifDocDate", GetFieldAsDateTime("CertifiedIdentifDocDate"), ParameterDirection.Input);
                obj.AddParameter("@CertificationSigned", GetFieldAsBool("CertificationSigned"), ParameterDirection.Input);
                obj.AddParameter("@CertificationSignedDate", GetFieldAsDateTime("CertificationSignedDate"), ParameterDirection.Input);
                obj.AddParameter("@CertificationDated", GetFieldAsBool("CertificationDated"), ParameterDirection.Input);
                obj.AddParameter("@CertificationDatedDate", GetFieldAsDateTime("CertificationDatedDate"), ParameterDirection.Input);
                obj.AddParameter("@MatchSignature", GetFieldAsBool("MatchSignature"), ParameterDirection.Input);
                obj.AddParameter("@MatchSignatureDate", GetFieldAsDateTime("MatchSignatureDate"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedTaxDoc", GetFieldAsBool("ReceivedTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@ReceivedTaxDocDate", GetFieldAsDateTime("ReceivedTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@SignedTaxDoc", GetFieldAsBool("SignedTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@SignedTaxDocDate", GetFieldAsDateTime("SignedTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@DatedTaxDoc", GetFieldAsBool("DatedTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@DatedTaxDocDate", GetFieldAsDateTime("DatedTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@DeliveredTaxDoc", GetFieldAsBool("DeliveredTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@DeliveredTaxDocDate", GetFieldAsDateTime("DeliveredTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@CopyPlacedTaxDoc", GetFieldAsBool("CopyPlacedTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@CopyPlacedTaxDocDate", GetFieldAsDateTime("CopyPlacedTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@RevenueTaxDoc", GetFieldAsBool("RevenueTaxDoc"), ParameterDirection.Input);
                obj.AddParameter("@RevenueTaxDocDate", GetFieldAsDateTime("RevenueTaxDocDate"), ParameterDirection.Input);
                obj.AddParameter("@OriginalAddressVerif1", GetFieldAsBool("OriginalAddressVerif1"), ParameterDirection.Input);
                obj.AddParameter("@OriginalAddressVerif1Date", GetFieldAsDateTime("OriginalAddressVerif1Date"), ParameterDirection.Input);
                obj.AddParameter("@CopyAddressVerif1", GetFieldAsBool("CopyAddressVerif1"), ParameterDirection.Input);
                obj.AddParameter("@CopyAddressVerif1Date", GetFieldAsDateTime("CopyAddressVerif1Date"), ParameterDirection.Input);
                obj.AddParameter("@SignedAddressVerif1", GetFieldAsBool("SignedAddressVerif1"), ParameterDirection.Input);
                obj.AddParameter("@SignedAddressVerif1Date", GetFieldAsDateTime("SignedAddressVerif1Date"), ParameterDirection.Input);
                obj.AddParameter("@DatedAddressVerif1", GetFieldAsBool("DatedAddressVerif1"), ParameterDirection.Input);
                obj.AddParameter("@DatedAddressVerif1Date", GetFieldAsDateTime("DatedAddressVerif1Date"), ParameterDirection.Input);
                obj.AddParameter("@OriginalAddressVerif2", GetFieldAsBool("OriginalAddressVerif2"), ParameterDirection.Input);
                obj.AddParameter("@OriginalAddressVerif2Date", GetFieldAsDateTime("OriginalAddressVerif2Date"), ParameterDirection.Input);
                obj.AddParameter("@CopyAddressVerif2", GetFieldAsBool("CopyAddressVerif2"), ParameterDirection.Input);
                obj.AddParameter("@CopyAddressVerif2Date", GetFieldAsDateTime("CopyAddressVerif2Date"), ParameterDirection.Input);
                obj.AddParameter("@SignedAddressVerif2", GetFieldAsBool("SignedAddressVerif2"), ParameterDirection.Input);
                obj.AddParameter("@SignedAddressVerif2Date", GetFieldAsDateTime("SignedAddressVerif2Date"), ParameterDirection.Input);
                obj.AddParameter("@DatedAddressVerif2", GetFieldAsBool("DatedAddressVerif2"), ParameterDirection.Input);
                obj.AddParameter("@DatedAddressVerif2Date", GetFieldAsDateTime("DatedAddressVerif2Date"), ParameterDirection.Input);
                obj.AddParameter("@InDateAddressVerif", GetFieldAsBool("InDateAddressVerif"), ParameterDirection.Input);
                obj.AddParameter("@InDateAddressVerifDate", GetFieldAsDateTime("InDateAddressVerifDate"), ParameterDirection.Input);
                obj.AddParameter("@MatchedAddressVerif", GetFieldAsBool("MatchedAddressVerif"), ParameterDirection.Input);
                obj.AddParameter("@MatchedAddressVerifDate", GetFieldAsDateTime("MatchedAddressVerifDate"), ParameterDirection.Input);
                obj.AddParameter("@ComplementValidation", GetFieldAsBool("ComplementValidation"), ParameterDirection.Input);
                obj.AddParameter("@ComplementValidationDate", GetFieldAsDateTime("ComplementValidationDate"), ParameterDirection.Input);
                obj.AddParameter("@CV", GetFieldAsBool("CV"), ParameterDirection.Input);
                obj.AddParameter("@CVDate", GetFieldAsDateTime("CVDate"), ParameterDirection.Input);
                obj.AddParameter("@PersonalDetails", GetFieldAsBool("PersonalDetails"), ParameterDirection.Input);
                obj.AddParameter("@PersonalDetailsDate", GetFieldAsDateTime("PersonalDetailsDate"), ParameterDirection.Input);
                obj.AddParameter("@TaxOfficeDetails", GetFieldAsBool("TaxOfficeDetails"), ParameterDirection.Input);
                obj.AddParameter("@TaxOfficeDetailsDate", GetFieldAsDateTime("TaxOfficeDetailsDate"), ParameterDirection.Input);
                // A failed update returns false at once. The finally block still disposes obj
                // before the method leaves.
                if (!obj.Execute("DocumentsStatus_UpdateByID"))
                    return false;
            }
            finally
            {
                // Runs on success, on an early return and on an exception alike, so the helper
                // object is never left undisposed.
                obj.Dispose();
            }

            // Reached only after Execute reports success.
            return true;
        }
        #endregion

        //---------------------------------------------------------------
        #region Public Methods
        //---------------------------------------------------------------
        public int New(int contractorID)
        {
            // Creates the record for a contractor and returns its new ID, or -1 when the insert
            // does not succeed.
            DataObject obj = new DataObject();

            try
            {
                obj.AddParameter("@ContractorID", contractorID);
                // The output parameter starts at -1, so the procedure is expected to supply the
                // new ID through it.
                obj.AddParameter("@ID", -1, ParameterDirection.Output);
                int id = -1;
                // This Open overload takes id by reference. Its value is returned only when the
                // call reports success.
                if (obj.Open("DocumentsStatus_Add", ref id))
                    return id;
            }
            finally
            {
                obj.Dispose();
            }
            // Reached when Open returns false. For example, a failed insert gives -1, which the
            // constructor stores as IDOfDocument.
            return -1;
        }

        /// <summary>
        /// Static so the constructor can call it before the record is loaded. It uses its own
        /// DataObject and never touches instance state.
        /// </summary>
        public static bool IsContractorDocExists(int contractorID)
        {
            DataObject obj = new DataObject();

            try
            {
                obj.AddParameter("@ContractorID", contractorID);
                // A bool output parameter starting at false, which
                // DocumentsStatus_IsContractorDocsExists fills with the answer.
                obj.AddParameter("@Result", false, ParameterDirection.Output);
                bool found = false;
                // Returns the value that the Open overload places in found, but only when Open
                // succeeds.
                if (obj.Open("DocumentsStatus_IsContractorDocsExists", ref found))
                    return found;
            }
            finally
            {
                obj.Dispose();
            }
            // A failed query gives the same false as "no record", which leads the constructor to
            // create one.
            return false;
        }

        /// <summary>
        /// Deletes the record by contractor ID and returns the result of Execute directly.
        /// </summary>
        public bool Remove(ref StringList errorList)
        {
            DataObject obj = new DataObject();

            try
            {
                obj.AddParameter("@ContractorID", IDOfContractor, ParameterDirection.Input);
                return obj.Execute("DocumentsStatus_RemoveByID");
            }
            finally
            {
                // Disposes the helper after the return value has been computed, whether Execute
                // returned or threw.
                obj.Dispose();
            }
        }
        #endregion
    }
}
