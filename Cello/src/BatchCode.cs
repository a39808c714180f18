namespace Cello
{
    using System;
    using System.Data;
    using System.Reflection;

    /// <summary>
    /// The Analysis Code that is appled to payment detail entries.
    /// </summary>
    public class BatchCode : DataObject
    {
        /// <summary>
        /// Message: Removal confirmation.
        /// </summary>
        public const string QUERY_REMOVEANALYSISCODE = "Would you like to remove this analysis code?";

        /// <summary>
        /// Message: Removal restricted. 
        /// </summary>
        public const string ERROR_CANTDELETEANALYSISCODE = "This item cannot be removed because it is associated with entries in your database.";

        /// <summary>
        /// The analysisCode ID
        /// </summary>
        private int IDOfBatchCode;

        /// <summary>
        /// Gets the analysisCode ID.
        /// </summary>
        /// <value>The analysisCode ID.</value>
        public int ID
        {
            get { return IDOfBatchCode; }
        }

        /// <summary>
        /// Constructor from a ID if -1 is passed then a new analysis code is created.
        /// </summary>
        /// <param name="ID">The ID.</param>
        public BatchCode(int ID) : base()
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfBatchCode = New();
            }
            else
            {
                NewlyCreated = false;
                IDOfBatchCode = ID;
            }
            Open();
        }

        public BatchCode(ContractorPaymentValueTypes contractorPaymentValueTypes) : base()
        {
            int ID = -1;
            using (Code ExasisCode = new Code(Code.CodeTypes.PaymentValue, contractorPaymentValueTypes.ToString()))
            {
                ID = ExasisCode.ID;
            }

            if (ID == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "ID", nameOfQuery);
            }

            int analysisCodeEntryID = -1;
            DataObject dataObject = new DataObject();
            try
            {
                dataObject.AddParameter("@ID", ID);
                dataObject.AddParameter("@Result", -1, ParameterDirection.Output);
                dataObject.Open("BatchCode_GetIDByPaymentValueID", ref analysisCodeEntryID);
            }
            finally
            {
                dataObject.Dispose();
            }

            if(analysisCodeEntryID == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "analysisCodeEntryID", nameOfQuery);
            }

            NewlyCreated = false;
            IDOfBatchCode = analysisCodeEntryID;

            Open();
        }
        
        /// <summary>
        /// Opens the TB context.
        /// </summary>
        /// <returns>True/False if the operation was successful.</returns>
        public override bool Open()
        {
            if (IDOfBatchCode == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "IDOfBatchCode", nameOfQuery);

            AddParameter("@ID", IDOfBatchCode);
            return Open("BatchCode_GetByID");
        }

        /// <summary>
        /// Validates the TB Context's entries.
        /// </summary>
        /// <param name="errorList">A Cello.StringList comprising the error messages.</param>
        /// <returns>Whether the TB Context fields have passed validation.</returns>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
            bool valid = true;

            if (GetFieldAsString("Description").Trim().Length == 0)
            {
                errorList.Add("Description: Field cannot be blank.");
                valid = false;
            }

            if (GetFieldAsString("Code").Trim().Length == 0)
            {
                errorList.Add("Code: Field cannot be blank.");
                valid = false;
            }

            isValidated = valid;
            return valid;
        }

        /// <summary>
        /// Save the TB Context.
        /// </summary>
        /// <returns>Whether the audit was successfully saved.</returns>
        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) return false;

            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", IDOfBatchCode);
                DO.AddParameter("@Code", GetField("Code"));
                DO.AddParameter("@Description", GetField("Description"));
                DO.AddParameter("@IsSystem", GetField("IsSystem"));
                DO.AddParameter("@AnalysisCode", GetField("AnalysisCode"));
                DO.AddParameter("@BatchTypeID", GetField("BatchTypeID"));

                UpdateAudit();

                return DO.Execute("BatchCode_UpdateByID");
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// Create a New Analysis Code in the database.
        /// </summary>
        /// <returns>The ID of the new analysisCode</returns>
        public override int New()
        {
            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", -1, ParameterDirection.Output);

                int analysisCodeIDIn = -1;
                if (DO.Open("BatchCode_Add", ref analysisCodeIDIn))
                {
                    return analysisCodeIDIn;
                }

                return -1;
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// Delete the analysis code from the database.
        /// </summary>
        /// <returns>Whether the record was removed successfully.</returns>
        public override bool Remove()
        {
            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", IDOfBatchCode, ParameterDirection.Input);
                return DO.Execute("BatchCode_RemoveByID");
            }
            finally
            {
                DO.Dispose();
            }
        }

        public enum BatchTypes
        {
            None = 0,
            Revenue = 1,
            Remuneration = 2,
            Banks = 3,
            MaltaSSer = 4,
            MaltaSSee = 5,
            AdminFee = 6,
            SchemeEE = 7,
            SchemeER = 8
        }

        public enum ContractorPaymentValueTypes
        {
            BankCharge = 0,
            CorporationTax = 1,
            Dividend = 2,
            PAYE = 3,
            Payment = 4,
            Salary = 5,
            ShareValue = 6
        }
    }
}
