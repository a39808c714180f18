/*
 * Represents one row of the Bank table as a DataObject whose fields are read and set by name.
 * Static lookups resolve a bank ID from a name and sort code, a sort code, a SWIFT code or a
 * routing number. The constructor either creates a new row (ID -1) or takes the given ID, and then
 * loads the row through Open, which also fills in a default FileFormatType from the global
 * settings. Save runs Validate, which also reformats the sort code, then sends every field as a
 * parameter and takes the stored ID. Remove refuses while any bank account still refers to the
 * bank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Cello{
	public class Bank : DataObject{
		private const string TEXT_NEWBANK = "New bank...";
		
		public const string QUERY_REMOVEBANK = "Would you like to remove this bank?";
		public const string ERROR_CANTDELETEBANK ="This item cannot be removed because it is associated with entries in your database.";

		public const string ERROR_INVALID = "This sort code doesn’t appear to be valid.";

		public const string ERROR_ROUTINGCODE = "The bank routing number is invalid.";

		/// <summary>
		/// -1 means there is no row yet. Open throws while the value is still -1, so the
		/// constructor must set it before calling Open.
		/// </summary>
		private int IDOfBank = (-1);

		public int ID{
			get{
				return IDOfBank;
			}
		}

		private CustomFieldList _RegulatoryFields = null;
		public CustomFieldList RegulatoryFields {
			get {
				// Parsed from the RegulatoryFields string on first read and then cached. Later
				// changes to that string field are not seen until the setter replaces the list.
				// Save writes the cached list back through ToString.
				if(_RegulatoryFields == null){
					_RegulatoryFields = CustomFieldList.FromString(GetFieldAsString("RegulatoryFields"));
				}
				return _RegulatoryFields;
			}
			set {
				_RegulatoryFields = value;
			}
		}

		// Constructors
		public Bank(int ID){
			if(ID == -1){
				// For a new bank, New() supplies the ID that the Open call below uses;
				// NewlyCreated records which path was taken.
				NewlyCreated = true;
				IDOfBank = New();
			}
			else{
				NewlyCreated = false;
				IDOfBank = ID;
			}
			Open();

			DataAudit.SkipFields = new List<string>{"AcceptFasterPay", "AcceptBacsCreditPay", "AcceptFasterPay", "AcceptBacsCreditPay"};
		}
		
		public override bool Open(){
			if(IDOfBank == -1){
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfBank", nameOfQuery);
			}
			
			if(OpenTable("Bank", IDOfBank) ) {	
				// A FileFormatType of -1 takes the global setting's value. The change is made in
				// memory only and reaches the database on the next Save.
				if(GetFieldAsInt("FileFormatType") == -1) {
					SetFieldValue("FileFormatType", Setting.Global.GetFieldAsInt("FileFormatType"));
				}
				return true;
			}
			
			return false;
		}

		public override bool Validate(ref StringList errorList){
			// The list is cleared first, so after Validate it holds only this bank's errors.
			errorList.Clear();
			
			bool result = true;
			
			if(GetFieldAsString("Name").Trim() == string.Empty ){
				errorList.Add("Name: Field cannot be blank.");
				result = false;
			}
			
			// check that the sort code is valid
			if(!IsSortCodeValid()){
				errorList.Add("Sort Code: This sort code doesn’t appear to be valid.");
				result = false;
			}

			// indicate whether the data is valid or not.
			isValidated = result;
			return result;
		}

		public override bool Save(ref StringList errorList){
			if(!Validate(ref errorList))
			{
				return false;
			}
			// Parameters are added only after validation passes, so a failed Validate leaves none
			// queued.
			AddParameter("@ID",	IDOfBank);
			AddParameter("@Name",	GetFieldAsString("Name"));
			AddParameter("@Branch", GetFieldAsString("Branch"));
			AddParameter("@SortCode", GetFieldAsString("SortCode"));
			AddParameter("@BACS", GetFieldAsString("BACS"));
			AddParameter("@Reference", GetFieldAsString("Reference"));
			AddParameter("@RoutingNo", GetFieldAsString("RoutingNo"));
			AddParameter("@SWIFT", GetFieldAsString("SWIFT"));
			AddParameter("@Address",GetFieldAsString("Address"));
			AddParameter("@County",GetFieldAsString("County"));
			AddParameter("@Postcode",GetFieldAsString("Postcode"));
			AddParameter("@City",GetFieldAsString("City"));
			AddParameter("@Country",GetFieldAsString("Country"));
			AddParameter("@RegulatoryFields", RegulatoryFields.ToString());
			AddParameter("@FileFormatType", GetFieldAsInt("FileFormatType"));
			AddParameter("@ValidatedOn", GetFieldAsDateTime("ValidatedOn"));
			
			bool result = Save();

			if(result){
				// After a save, dataID holds the row's ID, which matters for newly created banks.
				IDOfBank = dataID;
				UpdateAudit();
			}
			return result;
		}
		
		public bool Remove(ref StringList errorList){
			//Check if this bank has been used
			using(DataObject oCountQuery = new DataObject()){
				int count = -1;
				
				// The bank may be removed only when the count of bank accounts referring to it is
				// not above 0.
				oCountQuery.AddParameter("@BankID", IDOfBank, ParameterDirection.Input);
				oCountQuery.AddParameter("@Result", -1, ParameterDirection.Output);
				oCountQuery.Open("BankAccount_GetCountByBankID", ref count);
				
				if(count > 0){
					errorList.Add(ERROR_CANTDELETEBANK);
					return false;
				}	
			}
			
			//We can remove it.
			using(DataObject oRemoveQuery = new DataObject()){
				oRemoveQuery.AddParameter("@ID", IDOfBank, ParameterDirection.Input);
				// The result of Execute is returned as the result of the removal.
				return oRemoveQuery.Execute("Bank_RemoveByID");
			}
		}
		
		public string GetFullName(){

			/*
			1) Name
			2) Sort Code
			3) Branch
			*/

			string name = GetFieldAsString("Name");

			// The result is the name, a space and the formatted sort code, followed by the branch
			// in parentheses when Branch is not empty.
			name = name + " " + Helper.GetFormattedSortCode(GetFieldAsString("SortCode"), true);

			if(GetFieldAsString("Branch") != string.Empty){
				name = name + " (" + GetFieldAsString("Branch") + ")";
			}

			return name;
		}
		
		public bool UpdateFromValues(string name, string branch, string sortCode, string BACS) {  
			// Name is required. For each of the other arguments, an empty string leaves its field
			// unchanged. Nothing is saved here.
			if(name == string.Empty){
				throw Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "name");
			}
			
			if(name != string.Empty){ 
				SetFieldValue("Name", name); 	
			}      

			if(branch != string.Empty){ 
				SetFieldValue("branch", branch); 	
			}  

			if(sortCode != string.Empty){ 
				SetFieldValue("SortCode", sortCode); 	
			}  

			if(BACS != string.Empty ){ 
				SetFieldValue("BACS", BACS); 	
			}  
  
			return true;  
		}

		public static int GetBankIDFromName(string bankName, string sortCode){
			// Both arguments must be non-empty. An ID below 1 or a failed query gives -1, so
			// callers can treat -1 as not found.
			if(bankName == string.Empty){
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "bankName");
			}
			if(sortCode == string.Empty){
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "sortCode");
			}


			//check to see if we have an account with name AND sort code
			using(DataObject oQuery = new DataObject() ){
				oQuery.AddParameter("@Name", bankName);
				oQuery.AddParameter("@SortCode", sortCode );
				oQuery.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;
				if(oQuery.Open("Bank_GetIDByName", ref ID)){
					if(ID < 1){
						return -1;
					}
					else{
						return ID;
					}
					
				}
				else{
					return -1;
				}
			}
		}
		
		public static int GetBankIDFromSortCode(string sortCode){
			// The same result rule applies as in GetBankIDFromName: -1 when the bank is not found
			// or the query fails.
			if(sortCode == string.Empty){
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "sortCode");
			}


			using(DataObject oQuery = new DataObject() ){
				oQuery.AddParameter("@SortCode", sortCode );
				oQuery.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;
				if(oQuery.Open("Bank_GetIDSortCode", ref ID)){
					if(ID < 1){
						return -1;
					}
					else{
						return ID;
					}
					
				}
				else{
					return -1;
				}
			}
		}

		public static int GetBankIDFromSWIFT(string SWIFT){
			// Unlike the name and sort-code lookups, this one rejects null as well as an empty
			// string; the routing lookup below does the same.
			if(string.IsNullOrEmpty(SWIFT)){
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "SWIFT");
			}

			using(DataObject oQuery = new DataObject() ){
				oQuery.AddParameter("@SWIFT", SWIFT );
				oQuery.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;
				if(oQuery.Open("Bank_GetIDSWIFT", ref ID)){
					if(ID < 1){
						return -1;
					}
					else{
						return ID;
					}
					
				}
				else{
					return -1;
				}
			}
		}			

		public static int GetBankIDFromRouting(string RoutingNo){
			
			if(string.IsNullOrEmpty(RoutingNo)){
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "RoutingNo");
			}
			
			using(DataObject oQuery = new DataObject() ){
				oQuery.AddParameter("@RoutingNo", RoutingNo );
				oQuery.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;
				if(oQuery.Open("Bank_GetIDRouting", ref ID)){
					if(ID < 1){
						return -1;
					}
					else{
						return ID;
					}
					
				}
				else{
					return -1;
				}
			}
		}
		
		public bool isUsed() {
			return isUsed(IDOfBank);
		}
		
		/// <summary>
		/// Reads the isUsed field from the row that Bank_HasBeenUsedByID returns; the instance
		/// overload passes this bank's own ID.
		/// </summary>
		public static bool isUsed(int BankID) {
			bool retVal = false;
			using(DataObject checkQuery = new DataObject()){
				checkQuery.AddParameter("@ID", BankID);
				checkQuery.Open("Bank_HasBeenUsedByID");
				retVal = checkQuery.GetFieldAsBool("isUsed");
			}
			return retVal;
		}
		
		//Support methods

		private bool IsSortCodeValid(){			
			//Insert the hyphens automatically.
			SetFieldValue("SortCode", Helper.GetFormattedSortCode(GetFieldAsString("SortCode"), true));
			
			// SortCode has already been rewritten in formatted form by the time this value is
			// returned.
			return true;        
		}
	}
}
