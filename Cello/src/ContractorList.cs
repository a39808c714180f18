  using System;
  using System.Data;




  namespace Cello
  {
    #region class ContractorList

    /// <summary>
    ///   Summary description for ContractorList.
    /// </summary>
    public class ContractorList : DataObject
    {
      #region Fields
      //Is this a restricted ContractorList
      private bool restricted;
      private bool allContracts;
      private int agencyIdFilter;
      private AgencyList listOfAgencies;
      /// <summary>
      /// Defaults to the Active status name; both constructors overwrite it before the first Open.
      /// </summary>
      private string status = Contractor.StatusViewTypes.Active.ToString();
      #endregion Fields

      /// <summary>
      /// Assign status to filter the ContractorList
      /// </summary>
      public string Status
      {
        get
        {
          return status;
        }
        set
        {
          status = value;
        }
      }

      /// <summary>
      /// Include all contracts in the ContractorList
      /// </summary>
      public bool AllContracts
      {
        get
        {
          return allContracts;
        }
        set
        {
          allContracts = value;
        }
      }

      /// <summary>
      /// Assign an agency to filter the ContractorList
      /// </summary>
      public int AgencyIdFilter
      {
        get
        {
          return agencyIdFilter;
        }
        set
        {
          agencyIdFilter = value;
        }
      }

      /// <summary>
      /// The list of agencies, created on first use
      /// </summary>
      public AgencyList ListOfAgencies
      {
        get
        {
          if (listOfAgencies == null)
          {
            listOfAgencies = new AgencyList();
          }
          return listOfAgencies;
        }
      }

      #region constructor
      /// <summary>
      ///   Constructs all Contractorss.
      /// </summary>
      public ContractorList(string filterStatus)
      {
        // Open runs inside the constructor, so any filter set through the properties afterwards
        // only applies after Refresh.
        status = filterStatus;
        Open();
      }

      /// <summary>
      ///   Construct ContractorList
      /// </summary>
      public ContractorList(string filterStatus, bool Restricted)
      {
        // Restricted must be set before Open, because Open picks the stored procedure from it.
        status = filterStatus;
        restricted = Restricted;
        Open();
      }
      #endregion constructor

      #region Open
      /// <summary>
      ///   Retrieves all rows from the Contractor table in the database.
      /// </summary>
      public override bool Open()
      {

        #region Stored Procedure Parameter Settings

        // Parameters are added before the branch, so the restricted procedure receives these four
        // plus @DepartmentID.
        AddParameter("@Status", status);
        AddParameter("@AgencyID", agencyIdFilter);
        AddParameter("@AllContracts", allContracts);
        // Crew-only users get a narrower list on both procedures, whatever the other filters are.
        AddParameter("@OnlyCrew", Security.CanOnlyViewCrew);

        #endregion Stored Procedure Parameter Settings



        //Perform a normal Select for custom reports
        if (!restricted)
        {
          return Open("Contractor_List");
        }
        //Calls a Select that will return a user's department 
        //\\and filter all other agencies users don't need to see
        else
        {
          //Determine what Department user belongs to [Every user has one]
          int UserDepartment = Security.User.GetFieldAsInt("DepartmentID");
          // The department is read from the current user on every call, so a department change is
          // seen by the next Open or Refresh.
          AddParameter("@DepartmentID", UserDepartment);
          return Open("Contractor_RestrictedList");
        }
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
        // Parameters are cleared first, so the five parameters are not added a second time on top
        // of those from Open.
        Parameters.Clear();
        AddParameter("@Status", status);
        AddParameter("@AgencyID", agencyIdFilter);
        AddParameter("@AllContracts", allContracts);
        AddParameter("@OnlyCrew", Security.CanOnlyViewCrew);
        // This branch must match Open, otherwise the restricted procedure would run without
        // @DepartmentID.
        if (restricted)
        {
          AddParameter("@DepartmentID", Security.User.GetFieldAsInt("DepartmentID"));
        }
        return base.Refresh();
      }

      #endregion Refresh

      #region Remove
      /// <summary>
      ///   Remove the Contractor.
      /// </summary>
      public bool Remove(int ID, ref StringList errorList)
      {
        // Disposal happens even when Remove fails; errors come back through errorList.
        using (Contractor contractor = new Contractor(ID)) return contractor.Remove(ref errorList);
      }
      #endregion Remove

      #region AreTheFieldsTheSame
      /// <summary>
      ///   Return true or false if the column captions match the UserSort settings in Setting.Global.
      /// </summary>
      public bool AreTheFieldsTheSame()
      {
        // All ten columns are checked even after a mismatch; any single difference makes the
        // result false.
        bool fieldsAreTheSame = true;
        //Get string field values from Setting.Global
        string Contractor1 = Setting.Global.GetFieldAsString("UserSort1").Trim();
        string Contractor2 = Setting.Global.GetFieldAsString("UserSort2").Trim();
        string Contractor3 = Setting.Global.GetFieldAsString("UserSort3").Trim();
        string Contractor4 = Setting.Global.GetFieldAsString("UserSort4").Trim();
        string Contractor5 = Setting.Global.GetFieldAsString("UserSort5").Trim();
        string Contractor6 = Setting.Global.GetFieldAsString("UserSort6").Trim();
        string Contractor7 = Setting.Global.GetFieldAsString("UserSort7").Trim();
        string Contractor8 = Setting.Global.GetFieldAsString("UserSort8").Trim();
        string Contractor9 = Setting.Global.GetFieldAsString("UserSort9").Trim();
        string Contractor10 = Setting.Global.GetFieldAsString("UserSort10").Trim();
        //The ContractorList datatable
        DataTable idTable = dataSet.Tables[nameOfQuery];
        //Go through the Datasets to see if the fields are the same
        if (idTable.Columns["UserSort1"].Caption != Contractor1)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort2"].Caption != Contractor2)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort3"].Caption != Contractor3)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort4"].Caption != Contractor4)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort5"].Caption != Contractor5)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort6"].Caption != Contractor6)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort7"].Caption != Contractor7)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort8"].Caption != Contractor8)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort9"].Caption != Contractor9)
        {
          fieldsAreTheSame = false;
        }
        if (idTable.Columns["UserSort10"].Caption != Contractor10)
        {
          fieldsAreTheSame = false;
        }

        return fieldsAreTheSame;
      }
      #endregion AreTheFieldsTheSame

      #region DataSet
      public override object DataSet
      {
        get
        {
          Setting setting = Setting.Global;

          DataTable dataTable = dataSet.Tables[nameOfQuery];

          // With a sort field the sortable DefaultView of the list table is returned; otherwise
          // the whole DataSet.
          if (this.SortField != string.Empty)
          {
            return dataSet.Tables[nameOfQuery].DefaultView;
          }
          else
          {
            return dataSet;
          }
        }
      }
      #endregion DataSet

    }
    #endregion class ContractorList
  }
