namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;

    /// <summary>
    ///  Represents a single contractor payment line, which handles all disk I/O for the corresponding DataRow.
    /// </summary>
    public partial class ContractorPaymentLine : DataObject
    {
        private int _PaymentID;
        private int _LineNo;

        private int _ContractorID;

        /// <summary>
        /// Gets the contractor payment lines ID.
        /// </summary>
        /// <value>The contractor payment ID.</value>
        public int ID
        {
            get { return _PaymentID; }
        }

        public int PaymentID
        {
            get { return _PaymentID; }
        }

        public int LineNo
        {
            get { return _LineNo; }
        }

        /// <summary>
        /// Constructs the payment line for the given payment and line number.
        /// </summary>
        /// <param name="PaymentIDIn">The contractor payment ID.</param>
        /// <param name="LineNoIn">The line number.</param>
        public ContractorPaymentLine(int PaymentIDIn, int LineNoIn) : base()
        {
            _PaymentID = PaymentIDIn;
            _LineNo = LineNoIn;

            Open();
        }

        /// <summary>
        /// Opens the TB context.
        /// </summary>
        /// <returns>True/False if the operation was successful.</returns>
        public override bool Open()
        {
            LoadContractorName(PaymentID);

            if (_PaymentID == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "Payment ID", nameOfQuery);

            AddParameter("ContractorPaymentID", PaymentID);
            AddParameter("Line", LineNo);
            return Open("ContractorPaymentLine_Get");
        }

        /// <summary>
        /// Validates the TB Context's entries.
        /// </summary>
        /// <param name="errorList">A Cello.StringList comprising the error messages.</param>
        /// <returns>Whether the TB Context fields have passed validation.</returns>
        public override bool Validate(ref StringList errorList)
        {
            return errorList.Count == 0;
        }

        /// <summary>
        /// Save the TB Context.
        /// </summary>
        /// <returns>Whether the audit was successfully saved.</returns>
        public bool Save(bool Pay, ref StringList errorList)
        {
            if (!Validate(ref errorList)) 
                return false;

            DataObject dataObject = new DataObject();

            dataObject.AddParameter("@ContractorPaymentID", PaymentID);
            dataObject.AddParameter("@Line", LineNo);
            dataObject.AddParameter("@BankAccountID", GetField("BankAccountID"));
            dataObject.AddParameter("@Value", GetField("Value"));
            dataObject.AddParameter("@RetainedValue", GetField("RetainedValue"));
            dataObject.AddParameter("@CHAPSLine", GetField("CHAPSLine"));
            dataObject.AddParameter("@FasterLine", GetField("FasterLine"));
            dataObject.AddParameter("@SentToAPI", GetField("SentToAPI"));
            dataObject.AddParameter("@APIError", GetField("APIError"));
            dataObject.AddParameter("@APIReference", GetField("APIReference"));

            if (GetFieldAsInt("BankAccountID") == 0 & Pay)
            {
                ChangeRetainedValue(GetFieldAsDecimal("Value"));
            }

            UpdateAudit();

            return dataObject.Execute("ContractorPaymentLine_Update");
        }


        /// <summary>
        /// Remove the selected manual entry.
        /// </summary>
        /// <returns>If the value has been removed succesfully</returns>
        public bool Remove(ref StringList errorList)
        {
            return Remove(ID);
        }

        public static bool Remove(int ID)
        {
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@ID", ID);
                return dataObject.Execute("ContractorPaymentLine_RemoveByID");
            }
        }

        private void LoadContractorName(int ContractorPaymentID)
        {
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@ContractorPaymentID", ContractorPaymentID);
                dataObject.Open("ContractorPayment_GetRelatedContractorByID");
                _ContractorID = dataObject.GetFieldAsInt("ID");
            }
        }

        private void ChangeRetainedValue(decimal ChangeValue)
        {
            using (DataObject dataObject = new DataObject())
            {
                dataObject.OpenTable("Contractor", _ContractorID);
                decimal MoneyRetained = dataObject.GetFieldAsDecimal("MoneyRetained");
                dataObject.SetFieldValue("MoneyRetained", ChangeValue + MoneyRetained);
                dataObject.AddParameter("MoneyRetained", ChangeValue + MoneyRetained);
                dataObject.Save();
            }
        }

        public static DataObject GetLinesFromAPIReference(string APIReference)
        {
            DataObject result = new DataObject();
            result.AddParameter("@APIReference", APIReference);
            result.Open("ContractorPaymentLine_GetFromAPIReference");
            return result;
        }

        public static DataObject GetLinesFromAPIReference(List<string> APIReferences)
        {
            DataObject result = new DataObject();
            result.AddParameter("@ListofIDs", string.Join(",", APIReferences));
            result.Open("ContractorPaymentLine_GetFromAPIReferenceList");
            return result;
        }
    }
}
