  using System;

  namespace Cello
  {
    #region ContractorCommissionAccountsAnalysisCode class

    internal class ContractorCommissionAccountsAnalysisCode : DataObject
    {
      public const string QUERY_REMOVEANALYSISCODE = "Would you like to remove this analysis code?";
      public const string ERROR_CANTDELETEANALYSISCODE = "This item cannot be removed because it is associated with entries in your database.";

      //An enumerated type to represent codes from comm
      public enum ContractorCommissionValueTypes
      {
        Payment,
        Barrister,
        Agency,
        Introducer,
        Sales
      }

      ///An integer to represent the ID of the ContractorListAnalysisCode.
      private int IDOfContractorCommissionAccountsAnalysisCode;
      /// A getter that will return the ID of the ContractorListAnalysisCode.
      public int ID
      {
        get
        {
          return IDOfContractorCommissionAccountsAnalysisCode;
        }
      }
      /// <summary>
      ///   Constructs a AnalysisCode object.
      /// </summary>
      /// <param name="ID">
      ///   The new member ID which is to be associated with this codes.
      /// </param>
      public ContractorCommissionAccountsAnalysisCode(int ID)
      {
        // An ID of -1 means a new row is inserted at once and its generated ID is used from then
        // on.
        if (ID == -1)
        {
          NewlyCreated = true;
          this.IDOfContractorCommissionAccountsAnalysisCode = this.New();
        }
        else
        {
          NewlyCreated = false;
          this.IDOfContractorCommissionAccountsAnalysisCode = ID;
        }
        // If New failed, the ID stays -1 and Open throws.
        Open();
      }

      public ContractorCommissionAccountsAnalysisCode(ContractorCommissionValueTypes contractorPaymentValueTypes)
      {
        int analysingCodeCommissionsPostID = -1;
        // The commission Code is found by the enum member name, so renaming a member changes which
        // code is looked up.
        using (Code code = new Code(Code.CodeTypes.Commission, contractorPaymentValueTypes.ToString()))
        {
          analysingCodeCommissionsPostID = code.ID;
        }
        // This checks the ID property, which still holds the field's default value here, not the
        // looked-up code ID.
        if (ID == -1)
        {
          throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "ID", nameOfQuery);
        }

        int analysisCodeEntryID = -1;
        using (DataObject dataObject = new DataObject())
        {
          dataObject.AddParameter("@ID", analysingCodeCommissionsPostID);
          dataObject.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
          // The output @Result is read into analysisCodeEntryID; it stays -1 when no analysis code
          // row exists for the commission.
          dataObject.Open("ContractorCommAccAnalysisCode_GetIDByCommissionID", ref analysisCodeEntryID);
        }

        if (analysisCodeEntryID == -1)
        {
          throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "analysisCodeEntryID", nameOfQuery);
        }

        NewlyCreated = false;
        this.IDOfContractorCommissionAccountsAnalysisCode = analysisCodeEntryID;
        Open();

      }

      /// <summary>
      ///   Retrieves the analysis code row from the database.
      /// </summary>
      public override bool Open()
      {
        // -1 marks an object with no database row yet, so no fetch is attempted.
        if (IDOfContractorCommissionAccountsAnalysisCode == -1)
        {
          throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfContractorCommissionAccountsAnalysisCode", nameOfQuery);
        }

        AddParameter("@ID", IDOfContractorCommissionAccountsAnalysisCode);
        return Open("ContractorCommAccAnalysisCode_GetByID");
      }

      /// <summary>
      ///   Validate the ContractorListAnalysisCode's data.
      /// </summary>
      /// <param name="errorList">
      ///   The StringList with which to report any ContractorListAnalysisCode status messages for the user.
      /// </param>
      public override bool Validate(ref StringList errorList)
      {
        errorList.Clear();
        bool valid = true;
        // CommissionID must be a positive ID, so 0 or any negative value counts as blank.
        if (this.GetFieldAsInt("CommissionID") < 1)
        {
          errorList.Add("Payment value: Field cannot be blank.");
          valid = false;
        }
        if (this.GetFieldAsString("AnalysisCode").Trim().Length == 0)
        {
          errorList.Add("Analysis code: Field cannot be blank.");
          valid = false;
        }
        // isValidated records the outcome of the last run; errorList is cleared first, so it holds
        // only that run's messages.
        this.isValidated = valid;
        return valid;
      }

      /// <summary>
      ///   Saves the ContractorListAnalysisCode's object data to the database.
      /// </summary>
      /// <param name="errorList">
      ///   The StringList with which to report any options status messages for the user.
      /// </param>
      public override bool Save(ref StringList errorList)
      {
        if (!Validate(ref errorList))
        {
          return false;
        }
        using (DataObject dataObject = new DataObject())
        {
          dataObject.AddParameter("@ID", this.IDOfContractorCommissionAccountsAnalysisCode);
          // Values are passed as the fields currently hold them, with no conversion; IsNegative is
          // not validated.
          dataObject.AddParameter("@CommissionID", this.GetField("CommissionID"));
          dataObject.AddParameter("@AnalysisCode", this.GetField("AnalysisCode"));
          dataObject.AddParameter("@IsNegative", this.GetField("IsNegative"));

          return dataObject.Execute("ContractorCommAccAnalysisCode_UpdateByID");
        }
      }

      /// <summary>
      ///   Creates a new row in the database, associated with this object.
      /// </summary>
      public override int New()
      {

        using (DataObject dataObject = new DataObject())
        {
          dataObject.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
          int newID = -1;
          // The output @ID is read back as the new key; on failure -1 is returned and the
          // constructor's Open then throws.
          if (dataObject.Open("ContractorCommAccAnalysisCode_Add", ref newID))
          {//The insert was successfull.
            return newID;
          }
          return -1;//The insert failed, return -1
        }
      }

      /// <summary>
      ///   Removes a ContractorListAnalysisCode from the database.
      /// </summary>
      public override bool Remove()
      {
        using (DataObject dataObject = new DataObject())
        {
          dataObject.AddParameter("@ID", this.IDOfContractorCommissionAccountsAnalysisCode, System.Data.ParameterDirection.Input);
          return dataObject.Execute("ContractorCommAccAnalysisCode_RemoveByID");
        }
      }

    }
    #endregion ContractorListAnalysisCode class

  }
