namespace Cello
{
   internal class CurrentContractPayRateList : DataObject
   {
      private int IDOfContract;
      private int IDOfContractor;
      private int IDOfParentClient;
      private System.Data.SqlTypes.SqlDateTime date;

      /// <summary>
      /// Get the contract ID associated with these pay rates
      /// </summary>
      public int ContractID
      {
         get
         {
            return IDOfContract;
         }

         set
         {
            IDOfContract = value;
         }
      }

      /// <summary>
      /// Get the contractor ID associated with these pay rates
      /// </summary>
      public int ContractorID
      {
         get
         {
            return IDOfContractor;
         }

         set
         {
            IDOfContractor = value;
         }
      }

      /// <summary>
      /// Get the ID of the parent client of the contract associated with these pay rates
      /// </summary>
      public int ClientID
      {
         get
         {
            return IDOfParentClient;
         }

         set
         {
            IDOfParentClient = value;
         }
      }

      public System.Data.SqlTypes.SqlDateTime Date
      {
         get
         {
            return date;
         }

         set
         {
            date = value;
         }
      }

      /// <summary>
      /// This class of contract pay rates holds list of all the pay rates for the substitutes
      /// currently available for the given contract and its associated contractors, valid for the date specified.
      /// </summary>
      public CurrentContractPayRateList(int ContractorID, int ContractID, System.Data.SqlTypes.SqlDateTime date)
      {
         // The constructor takes the contractor ID first and the contract ID second, the reverse
         // of the field order; callers passing them positionally must keep that order.
         IDOfContract = ContractID;
         IDOfContractor = ContractorID;
         this.date = date;

         // The parent client ID is read once here from the contract record, so ClientID does not
         // follow later changes to ContractID.
         Contract _Contract = new Contract(IDOfContract);
         IDOfParentClient = _Contract.GetFieldAsInt("ClientID");
         _Contract.Dispose();

         // Loading runs inside the constructor, so setting ContractID, ContractorID or Date
         // afterwards has no effect until Open or Refresh is called again.
         Open();
      }

      /// <summary>
      /// Populates the list with all ContractPayRates associated with the Contract for the contractor, valid for the date.
      /// </summary>
      public override bool Open()
      {
         // The three parameters must be added before the query runs; the list is sorted by the
         // "Name" column.
         AddParameter("@ContractID", IDOfContract);
         AddParameter("@ContractorID", IDOfContractor);
         AddParameter("@Date", date);

         Open("ContractPayRate_ListCurrentByContractID", "Name");
         return true;
      }

      /// <summary>
      /// Same as Open()
      /// </summary>
      public override bool Refresh()
      {
         return base.Refresh();
      }

      /// <summary>
      /// Removes the specified ContractPayRate.
      /// </summary>
      public bool Remove(int ID, ref StringList errorList)
      {
         // The pay rate object is disposed even when Remove fails or throws.
         using (ContractPayRate _ContractPayRate = new ContractPayRate(ID))
         {
            return _ContractPayRate.Remove(ref errorList);
         }
      }
   }
}
