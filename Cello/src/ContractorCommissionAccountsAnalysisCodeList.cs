  using System.Windows.Forms;

  namespace Cello
  {
    #region class ContractorCommissionAccountsAnalysisCodeList

    /// <summary>
    ///   Summary description for ContractorListAnalysisCodeList.
    /// </summary>
    public class ContractorCommissionAccountsAnalysisCodeList : DataObject
    {
      /// <summary>
      /// {0} is filled with the analysis code that was rejected.
      /// </summary>
      public const string ERROR_INVALIDCODE = "'{0}' is not a valid purchase ledger analysis code.";

      public enum ContractorCommissionPostTypes
      {
        Invoice,
        CreditNote,
        Payment
      }

      #region ContractorListAnalysisCodeList
      /// <summary>
      ///   Constructs all Contractorss.
      /// </summary>
      public ContractorCommissionAccountsAnalysisCodeList()
      {
        Open();
      }
      #endregion ContractorListAnalysisCodeList

      #region Open

      /// <summary>
      ///   Retrieves all rows from the analysis code table in the database.
      /// </summary>
      public override bool Open()
      {
        // Rows come back ordered by the Description column.
        return Open("ContractorCommAccAnalysisCode_List", "Description");
      }
      #endregion Open

      #region Refresh
      /// <summary>
      ///   Refreshes all tables in dataset.  This method should be used sparingly due to it's performance impact.
      /// </summary>
      /// <returns>
      ///   true if success
      /// </returns>
      public override bool Refresh()
      {
        // There are no parameters, so nothing has to be rebuilt before the base refresh.
        return base.Refresh();
      }
      #endregion Refresh

      #region Remove
      /// <summary>
      ///   Remove the ContractorListAnalysisCode.
      /// </summary>
      public bool Remove(int ID)
      {
        // This always returns false and removes nothing; single codes are removed through
        // ContractorCommissionAccountsAnalysisCode.Remove.
        return false;
      }
      #endregion Remove

    }
    #endregion class ContractorListAnalysisCodeList
  }
