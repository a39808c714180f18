/*
 * Loads, edits, validates, saves and deletes one Contractor database row through the DataObject
 * base class, and offers static helpers that run single stored-procedure queries about
 * contractors. Construction either uses a given ID or inserts a placeholder row with New(), then
 * calls Open(), which fills the lookup lists, reads the row, decrypts the password and takes a
 * snapshot of the row's values. Save(ref errorList) validates the row, rebuilds the parameter list
 * from the row and saves it. It then compares the row with that snapshot to write an audit record,
 * passes the contractor to each agency's Cezanne link and, when linked, synchronises with the
 * external accounts database. Dispose releases the lookup lists that Open created.
 */
using System;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;

using Janus.Windows.GridEX;


namespace Cello
{
	/// <summary>
	/// A Contractor!
	/// </summary>
	public class Contractor : DataObject
	{

		#region Constants

		/// <summary>
		/// Built once when the type is first initialised, so a later change to
		/// Setting.Global.ContractorNameSingular does not change this text; the same holds for the
		/// other static, non-const messages below.
		/// </summary>
		public static string QUERY_REMOVECONTRACTOR = "Would you like to remove this " + Setting.Global.ContractorNameSingular + "?";

		public const string QUERY_REMOVEACSDBLINK = "Are you sure you want to remove the link with this external accounts database?";

		public const string ERROR_CANTDELETECONTRACTOR = "This item cannot be removed because it is associated with entries in your database.";

		/// <summary>
		/// Carries a {0} placeholder, but UpdateFromValues adds it to the error list as it stands,
		/// with no String.Format call.
		/// </summary>
		public static string ERROR_CREATEFAILED1 = "The " + Setting.Global.ContractorNameSingular + " '{0}' could not be added to the application database:";

		public const string ERROR_CREATEFAILED2 = "Refer this error and the application log file to support.";

		public static string ERROR_UTR = "The " + Setting.Global.ContractorNameSingular + " UTR (unique tax reference) appears to be invalid please review before saving.";

		public static string ERROR_UTR_AND_PARTNER_UTR_THESAME = "The partners UTR (unique tax reference) appears to be the same as the " + Setting.Global.ContractorNameSingular + " UTR please review before saving.";

		public const string ERROR_PARTNER_UTR = "The partners UTR (unique tax reference) appears to be invalid please review before saving.";

		public const string ERROR_PARTNER_POSTCODE = "The partners PostCode appears to be invalid please review before saving.";

		private const string TEXT_NEWCONTRACTOR = "";

		/// <summary>
		/// Compared case-sensitively by IsActive against the Description of the matching status
		/// code, so a code described as "active" does not count.
		/// </summary>
		public const string STATUS_TYPE_ACTIVE = "Active";
		#endregion

		#region Audit Variables

		/// <summary>
		/// Replaced in Open by the loaded row's ItemArray, so the 500-slot array only exists until
		/// Open runs. CheckForChangedFields reads it by column index as the "before" values and
		/// refreshes it after each audit.
		/// </summary>
		public object[] DataRowBackup = new object[500];

		/// <summary>
		/// Columns that CheckForChangedFields never audits; the constructor sets
		/// DataAudit.SkipFields to the same three names.
		/// </summary>
		public string[] AuditExemptionList = { "IsSynchedWithACs", "NotePad", "IsModified" };

		/// <summary>
		/// Parallel to AuditLinkTableList and AuditTableValueList: all three hold 18 entries, and
		/// entry n of each belongs together. For example, index 1 maps AgencyID to the Agency table
		/// and its Name column, so an audit records agency names instead of raw IDs. Adding or
		/// removing an entry means changing all three arrays at the same position.
		/// </summary>
		public string[] AuditReferenceList =
		{
			"AccountsDatabaseLinkID", "AgencyID", "StatusID", "TitleID", "MaritalStatusID", "GenderID", "OccupationID", "IndustryID",
			"NationalityID", "TaxAddressID", "CompanyAddressID", "BankID", "IntroducerID", "PartnershipID",
			"CISStatusTypeID", "CISTaxStatusID", "CISMessageStatusID", "P46InfoID"
		};

		/// <summary>
		/// Table that CheckForChangedFields opens, by the old and the new ID, to resolve the
		/// reference column at the same index in AuditReferenceList.
		/// </summary>
		public string[] AuditLinkTableList =
		{
			"AccountsDatabaseLink", "Agency", "Code", "Code", "Code", "Code", "Code", "Code",
			"Code", "Address", "Address", "Bank", "Introducer", "Code",
			"CISStatusType", "CISTaxStatus", "CISMessageStatus", "P46Info"
		};

		/// <summary>
		/// Column that supplies the display text for each lookup table above. For example, index 9
		/// (TaxAddressID) reads Address.Details.
		/// </summary>
		public string[] AuditTableValueList =
		{
			"DatabaseName", "Name", "Description", "Description", "Description", "Description", "Description", "Description",
			"Description", "Details", "Details", "Name", "Surname", "Description",
			"Type", "Type", "Type", "Type"
		};

		#endregion

		#region Data Members

		/// <summary>
		/// The notes of the Contractor when opened.
		/// </summary>
		private string StartNotes;

		/// <summary>
		/// The ID of the Contractor.
		/// </summary>
		private int IDOfContractor;

		/// <summary>
		/// The list of linked databases.
		/// </summary>
		private AccountsDatabaseLinkList listOfLinkedAccountsDatabases;

		private CodeList listOfTitles;

		private CodeList listOfStatus;

		private CodeList listOfOccupations;

		private CodeList listOfIndustries;

		private NationalityList listOfNationalities;

		private CodeList listOfNationalityCodes;

		private CodeList listOfCategories;

		private CodeList listOfGenders;

		private RankList listOfRanks;

		private CodeList listOfLicenses;

		private CodeList listOfMaritalStatus;

		private CodeList listOfPartnerships;

		private ShareClassList listOfShareClases;

		private int idOfTaxAddress;

		private int idOfCompAddress;

		/// <summary>
		/// Null until AgencyName first queries it, after which the trimmed value is cached for the
		/// life of the object.
		/// </summary>
		private string agencyName;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// Pass -1 as ID to use as a placeholder for a new Contractor.
		/// </summary>
		/// <param name="ID">Pass the ID assigned by the database for this existing Contractor or -1 for a new Contractor.</param>
		public Contractor(int ID)
		{
			// Any ID other than -1 is taken as an existing row and is not checked here; Open then
			// loads whatever OpenTable finds for it.
			if (ID != -1)
			{
				this.IDOfContractor = ID;
				this.NewlyCreated = false;
			}
			else
			{
				// Inserts a placeholder row first so the object always has a real database ID to
				// open. NewlyCreated later lets Remove go ahead even when unlinking from the
				// accounts database fails.
				this.IDOfContractor = New();
				this.NewlyCreated = true;
			}

			// Open must run before any field access, because it builds the lookup lists and the
			// row snapshot that Save and CheckForChangedFields depend on.
			this.Open();

			// Assigned on every construction, so each new Contractor resets the shared
			// DataAudit.SkipFields to this list.
			DataAudit.SkipFields = new System.Collections.Generic.List<string>() { "IsSynchedWithACs" , "NotePad", "IsModified" };

		} // Constructor

		/// <summary>
		/// Destructor.
		/// </summary>
		~Contractor()
		{
			this.Dispose(false);
		} // Destructor

		/// <summary>
		/// Disposes the Contractor.
		/// </summary>
		public new void Dispose()
		{
			// The finalizer calls Dispose(false), which skips the list disposal; calling this
			// method disposes the lists, and SuppressFinalize stops the finalizer from running the
			// base cleanup a second time.
			this.Dispose(true);

			// Prevent Finalize() being called
			GC.SuppressFinalize(this);
		} // Dispose

		/// <summary>
		/// The virtual dispose method that allows
		/// classes inherithing this class to dispose properly.
		///
		/// Clean up any resources being used.
		/// If disposing is true, the method has been called directly
		/// or indirectly by the user's code.
		/// Managed and unmanaged resources can be disposed.
		/// If disposing equals false, the method has been
		/// called by the runtime from inside the finalizer
		/// and you should not reference other
		/// objects. Only unmanaged resources can be disposed.
		/// </summary>
		/// <param name="isDisposing">Pass true if disposing normally.  False if disposing as part of finalizing.</param>
		protected override void Dispose(bool isDisposing)
		{
			// Check to see if Dispose has already been called.
			if (this.disposed == false)
			{
				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				if (isDisposing == true)
				{
					// Each list is null-checked because Dispose can run on an object whose Open
					// never finished. The disposed flag, set at the end, makes a second call do
					// nothing.
					if (this.listOfLinkedAccountsDatabases != null)
						this.listOfLinkedAccountsDatabases.Dispose();

					if(this.listOfTitles != null)
						this.listOfTitles.Dispose();

					if (this.listOfStatus != null)
						this.listOfStatus.Dispose();

					if (this.listOfOccupations != null)
						this.listOfOccupations.Dispose();

					if (this.listOfIndustries != null)
						this.listOfIndustries.Dispose();

					if (this.listOfNationalities != null)
						this.listOfNationalities.Dispose();

					if (this.listOfNationalityCodes != null)
						this.listOfNationalityCodes.Dispose();

					if (this.listOfCategories != null)
						this.listOfCategories.Dispose();

					if (this.listOfGenders != null)
						this.listOfGenders.Dispose();

					if (this.listOfMaritalStatus != null)
						this.listOfMaritalStatus.Dispose();

					if (this.listOfShareClases != null)
						this.listOfShareClases.Dispose();

					if (this.listOfPartnerships != null)
						this.listOfPartnerships.Dispose();
				}

				// Call Dispose in the base class.
				base.Dispose( isDisposing );

				// Note disposing has been done.
				this.disposed = true;
			}
		} // Dispose

		/// <summary>
		/// Fills all the relevant lists.
		/// Queries the database for the data for an existing object.
		/// </summary>
		/// <returns>Always true.</returns>
		public override bool Open()
		{
			// The lookup lists are rebuilt on every call, so calling Open again replaces them
			// without disposing the previous instances.
			this.listOfLinkedAccountsDatabases = AccountsDatabaseLinkListFactory.GetClass();
			this.listOfStatus = new CodeList(Code.CodeTypes.Status);
			this.listOfTitles = new CodeList(Code.CodeTypes.Title);
			this.listOfGenders = new CodeList(Code.CodeTypes.Gender);
			this.listOfRanks = new RankList();
			this.listOfLicenses = new CodeList(Code.CodeTypes.License);
			this.listOfMaritalStatus = new CodeList(Code.CodeTypes.MaritalStatus);
			this.listOfOccupations = new CodeList(Code.CodeTypes.Occupation);
			this.listOfIndustries = new CodeList(Code.CodeTypes.Industry);
			this.listOfNationalities = new NationalityList();
			this.listOfNationalityCodes = new CodeList(Code.CodeTypes.NationalityCode);
			this.listOfCategories = new CodeList(Code.CodeTypes.ContractorCategory);
			this.listOfPartnerships = new CodeList(Code.CodeTypes.Partnership);
			this.listOfShareClases = new ShareClassList();
			// @ID is added to the shared parameter list here; Save clears that list and rebuilds
			// it before writing.
			this.AddParameter("@ID", this.IDOfContractor);

			if (this.OpenTable("Contractor", this.IDOfContractor))
			{
				// IsModified is an in-memory column only; it is on AuditExemptionList, and Save
				// never sends it as a parameter.
				this.AddColumn("IsModified", typeof(bool));
				// An empty AddCc is normalised to false so the later boolean reads and the AddCc
				// save parameter get a real value.
				if (this.GetFieldAsString("AddCc") == string.Empty)
					this.SetFieldValue("AddCc", false);

				// The stored password is encrypted; it is decrypted into the row so screens show
				// plain text, and Save encrypts it again into a local copy without touching the
				// row.
				string TempPass = GetFieldAsString("Password");
				if (TempPass != string.Empty)
				{
					try
					{
						// If decryption throws, the password is blanked instead of failing the
						// whole load, so the next save writes an empty password.
						TempPass = Helper.DecryptString(TempPass);
						SetFieldValue("Password", TempPass);
					}
					catch
					{
						SetFieldValue("Password", "");
					}
					finally
					{
						// Accepting changes here keeps the decrypted password and the AddCc
						// default from looking like user edits to the DataSet.
						this.AcceptChanges();
					}
				}
			}
			// Notes as they were at load time, kept apart from the row so later edits can be
			// compared with them.
			this.StartNotes = this.GetFieldAsString("Notes");
			// Snapshot taken after IsModified is added, so its indexes line up with the table's
			// Columns when CheckForChangedFields compares them.
			this.DataRowBackup = this.dataSet.Tables[0].Rows[0].ItemArray;
			return true;
		} // Open

		/// <summary>
		/// Resolves StatusID through ListOfStatus instead of comparing IDs directly. When several
		/// codes share the ID, the last one in the list wins; when none matches, the description
		/// stays empty and the result is false.
		/// </summary>
		public bool IsActive
		{
			get
			{
				int StatusID = this.GetFieldAsInt("StatusID");
				string TempStatus = string.Empty;
				CodeList TempCodes = this.ListOfStatus;
				for (int i = 0; i < TempCodes.Count; i++)
				{
					if (StatusID == TempCodes.GetFieldAsInt(i, "ID"))
						TempStatus = TempCodes.GetFieldAsString(i, "Description");
				}
				return TempStatus == Contractor.STATUS_TYPE_ACTIVE;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the ID of the Contractor.
		/// </summary>
		public int ID
		{
			get
			{
				return this.IDOfContractor;
			} // get
		} // ID

		/// <summary>
		/// Gets the list of linked accounts databases.
		/// </summary>
		public AccountsDatabaseLinkList ListOfLinkedAccountsDatabases
		{
			get
			{
				return this.listOfLinkedAccountsDatabases;
			} // get
		} // ListOfLinkedAccountsDatabases

		/// <summary>
		/// Gets a list of titles.
		/// </summary>
		public CodeList ListOfTitles
		{
			get
			{
				return this.listOfTitles;
			} // get
		} // ListOfTitles

		/// <summary>
		/// Gets a list of statuses.
		/// </summary>
		public CodeList ListOfStatus
		{
			get
			{
				return this.listOfStatus;
			} // get
		} // ListOfStatus

		/// <summary>
		/// Gets a list of occupations.
		/// </summary>
		public CodeList ListOfOccupations
		{
			get
			{
				return this.listOfOccupations;
			} // get
		} // ListOfOccupations

		/// <summary>
		/// Gets a list of industries.
		/// </summary>
		public CodeList ListOfIndustries
		{
			get
			{
				return this.listOfIndustries;
			} // get
		} // ListOfIndustries

		/// <summary>
		/// Gets a list of Nationalities.
		/// </summary>
		public NationalityList ListOfNationalities
		{
			get
			{
				return this.listOfNationalities;
			} // get
		} // ListOfNationalities

		/// <summary>
		/// Gets a list of Nationality Codes.
		/// </summary>
		public CodeList ListOfNationalityCodes
		{
			get
			{
				return this.listOfNationalityCodes;
			} // get
		} // ListOfNationalityCodes

		/// <summary>
		/// Gets a list of categories.
		/// </summary>
		public CodeList ListOfCategories
		{
			get
			{
				return this.listOfCategories;
			} // get
		} // ListOfCategories

		/// <summary>
		/// Gets a list of genders.
		/// </summary>
		public CodeList ListOfGenders
		{
			get
			{
				return this.listOfGenders;
			} // get
		} // ListOfGenders

		/// <summary>
		/// Gets a list of ranks.
		/// </summary>
		public RankList ListOfRanks
		{
			get
			{
				return this.listOfRanks;
			} // get
		} // ListOfRanks

		/// <summary>
		/// Gets a list of licenses.
		/// </summary>
		public CodeList ListOfLicenses
		{
			get
			{
				return this.listOfLicenses;
			} // get
		} // ListOfLicenses

		/// <summary>
		/// Gets a list of Marital Statuses.
		/// </summary>
		public CodeList ListOfMaritalStatus
		{
			get
			{
				return this.listOfMaritalStatus;
			} // get
		} // ListOfMaritalStatus

		/// <summary>
		/// Gets a list of partnerships.
		/// </summary>
		public CodeList ListOfPartnerships
		{
			get
			{
				return this.listOfPartnerships;
			} // get
		} // ListOfPartnerships

		/// <summary>
		/// Gets a list of Share Classes.
		/// </summary>
		public ShareClassList ListOfShareClases
		{
			get
			{
				return this.listOfShareClases;
			} // get
		} // ListOfShareClases

		/// <summary>
		/// Plain storage for the tax address ID with no validation; the value takes effect only in
		/// Save and UpdateFromValues.
		/// </summary>
		public int IDOfTaxAddres
		{
			get
			{
				return this.idOfTaxAddress;
			} // get
			set
			{
				this.idOfTaxAddress = value;
			}
		}

		public int IDOfCompAddres
		{
			get
			{
				return this.idOfCompAddress;
			} // get
			set
			{
				this.idOfCompAddress = value;
			}
		}

		/// <summary>
		/// Gets the name of the Contractor's agency.
		/// </summary>
		public string AgencyName
		{
			get
			{
				// Queries Contractor_GetAgencyNameByID only on the first read. The temporary
				// DataObject is disposed in finally even if the query throws, and the exception
				// still reaches the caller.
				if (this.agencyName == null)
				{
					DataObject tempData = new DataObject();

					try
					{
						tempData.AddParameter("@ID", this.IDOfContractor);
						tempData.Open("Contractor_GetAgencyNameByID");
						this.agencyName = tempData.GetFieldAsString("AgencyName").Trim();
					}
					finally
					{
						tempData.Dispose();
					}
				}

				// Covers the case where the query threw before the cache was set, so callers get
				// an empty string rather than null.
				if (this.agencyName != null)
					return this.agencyName;
				else
					return string.Empty;
			} // get
		} // AgencyName
		#endregion

		#region Database Methods

		/// <summary>
		/// Validates the Contractor ready for save.
		/// </summary>
		/// <param name="errorList">List that will be populated with user friendly names from columns that fail validation.</param>
		/// <returns>True if validation succeeded otherwise false.</returns>
		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared first, so after the call it holds only this validation's
			// messages, and every failing rule adds its own line instead of stopping at the first
			// failure.
			errorList.Clear();
			bool validated = true;

			if (this.GetFieldAsString("Surname").Trim().Length == 0)
			{
				errorList.Add("Surname: Field cannot be blank.");
				validated = false;
			}
			if (this.GetFieldAsString("Forenames").Trim().Length == 0)
			{
				errorList.Add("Forename(s): Field cannot be blank.");
				validated = false;
			}
			// The CIS rules apply only when the application allows CIS; IsCISTabValid adds at most
			// one message of its own.
			if (Helper.AllowCIS())
			{
				if (!IsCISTabValid(ref errorList))
					validated = false;
			}

			// An accounts database must be chosen whenever accounts links are in use; -1 is
			// treated as "none selected".
			if (AccountsDatabaseLinkListFactory.HasAccountsLink && (this.GetFieldAsInt("AccountsDatabaseLinkID") == -1) && AccountsDatabaseLinkListFactory.HasAccountsLink)
			{
				errorList.Add("Accounts Databse: Field cannot be blank.");
				validated = false;
			}

			// The result is also kept in isValidated for the base class, so a later failed
			// Validate overwrites an earlier success.
			this.isValidated = validated;
			return validated;
		} // Validate

		/// <summary>
		/// check if ShareClass is valid and not taken by another contractor
		/// </summary>
		/// <returns> if valid return true else false</returns>
		public bool IsShareClassValid()
		{
			// Asks Contractor_IsShareClassTaken whether another contractor in the same accounts
			// database already holds this share class. The output flag is inverted, so "taken"
			// becomes false, and a failed query also returns false.
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@ContractorID", this.IDOfContractor);
				dataObject.AddParameter("@ShareClass", this.GetFieldAsInt("ShareClass"));
				dataObject.AddParameter("@AccountsDatabaseLinkID", this.GetFieldAsInt("AccountsDatabaseLinkID"));
				dataObject.AddParameter("@Result", false, ParameterDirection.Output);

				bool shareClassStatus = false;
				if (dataObject.Open("Contractor_IsShareClassTaken", ref shareClassStatus))
				{
					return !shareClassStatus;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Stops at the first failing rule and adds a single message, unlike Validate. A non-blank
		/// CISUTR must be valid; a partner UTR is checked when it is filled in or the status is
		/// Partnership; a partner postcode is checked on the same terms.
		/// </summary>
		public bool IsCISTabValid(ref StringList errorList)
		{
			CISStatusType.StatusTypes status = CISStatusType.IntToStatusTypes(GetFieldAsInt("CISStatusTypeID"));
			bool StatusIsPartnership = (status == CISStatusType.StatusTypes.Partnership);

			//////////////////////////////
			// Test validity of Contactor UTR if not blank
			//////////////////////////////
			if (GetFieldAsString("CISUTR") != String.Empty)
			{
				// Only a non-blank CISUTR is checked here, so a blank UTR passes this tab check.
				if (!Helper.IsValidUTR(GetFieldAsString("CISUTR")))
				{
					errorList.Add(Contractor.ERROR_UTR);
					return false;
				}
			}

			//////////////////////////
			// Check if there is a PartnerUTR
			// If there is, it must be valid.
			// If no PartnerUTR and Type is Partnership then set invalid.
			//////////////////////////
			if (GetFieldAsString("CISPartnerUTR") != String.Empty | StatusIsPartnership)
			{
				// Under Partnership status this check runs even when both UTRs are blank; two
				// empty strings are equal, so that case reports ERROR_UTR_AND_PARTNER_UTR_THESAME.
				if (GetFieldAsString("CISUTR") == GetFieldAsString("CISPartnerUTR"))
				{
					errorList.Add(Contractor.ERROR_UTR_AND_PARTNER_UTR_THESAME);
					return false;
				}

				if (!Helper.IsValidUTR(GetFieldAsString("CISPartnerUTR")))
				{
					errorList.Add(Contractor.ERROR_PARTNER_UTR);
					return false;
				}
			}

			//////////////////////////
			// Check if there is a Partner Postcode
			// If there is and it's erroneous return validation as invalid.
			//////////////////////////
			if (GetFieldAsString("CISPartnerPostCode") != String.Empty | StatusIsPartnership)
			{
				// The non-short-circuit | evaluates both sides, but the result matches ||; with
				// Partnership status a blank postcode is still passed to IsValidPostCode.
				if (!Helper.IsValidPostCode(GetFieldAsString("CISPartnerPostCode")))
				{
					errorList.Add(Contractor.ERROR_PARTNER_POSTCODE);
					return false;
				}
			}

			// Updates the CISReadyForReturn field as a side effect; that flag does not change this
			// method's return value, which is true once the checks above pass.
			ValidateForCISReturn(GetFieldAsInt("CISStatusTypeID"));

			return true;
		}

		/// <summary>
		/// Convenience overload that reads the status type from the row's own CISStatusTypeID.
		/// </summary>
		public void ValidateForCISReturn()
		{
			int StatusTypeID = GetFieldAsInt("CISStatusTypeID");
			ValidateForCISReturn(StatusTypeID);
		}

		/// <summary>
		/// Sets CISReadyForReturn to true only when every check passes: UTR, NI number,
		/// verification code, contract agreed, 333 checked and, for partnerships, a distinct valid
		/// partner UTR. Unlike IsCISTabValid, the UTR here is checked even when blank, and no
		/// messages are produced.
		/// </summary>
		public void ValidateForCISReturn(int CISStatusTypeID)
		{

			CISStatusType.StatusTypes status = CISStatusType.IntToStatusTypes(CISStatusTypeID);
			bool StatusIsPartnership = (status == CISStatusType.StatusTypes.Partnership);

			bool Validated = true;
			////////////////////////////
			// Validate Contractor UTR
			////////////////////////////
			if (!Helper.IsValidUTR(GetFieldAsString("CISUTR")))
				Validated = false;

			////////////////////////////
			// Validate NI Number
			////////////////////////////
			if (!Helper.IsValidNINumber(GetFieldAsString("NINumber")))
				Validated = false;


			////////////////////////////
			// Validate Verification Number
			////////////////////////////
			if (!Helper.IsValidVerificationNumber(GetFieldAsString("CISVerificationCode")))
				Validated = false;

			////////////////////////////
			// Contract Agreed
			////////////////////////////
			if (!GetFieldAsBool("CISContractAgreed"))
				Validated = false;

			////////////////////////////
			// 333 Checked
			////////////////////////////
			if (!GetFieldAsBool("CIS333Checked"))
				Validated = false;

			//////////////////////////
			// UTRs cannot be the same!
			//////////////////////////
			if (StatusIsPartnership)
			{
				// The partner UTR is checked only for Partnership status, and the validity test
				// runs only when the two UTRs differ.
				if (GetFieldAsString("CISUTR") == GetFieldAsString("CISPartnerUTR"))
					Validated = false;
				else
				{
					if (!Helper.IsValidUTR(GetFieldAsString("CISPartnerUTR")))
						Validated = false;
				}
			}

			// Written to the in-memory row only; it reaches the database when Save sends
			// @CISReadyForReturn.
			SetFieldValue("CISReadyForReturn", Validated);
		}

		/// <summary>
		/// Checks to see if Contractor has a contract with a currency other than the base one.
		/// </summary>
		/// <returns>True if it does.</returns>
		public bool HasMultiCurrencyContract()
		{
			return Contractor.HasMultiCurrencyContract(this.IDOfContractor);
		}

		/// <summary>
		/// Checks to see if Contractor has a contract with a currency other than the base one.
		/// </summary>
		/// <param name="ContractorID">The id of the Contractor.</param>
		/// <returns>True if they do.</returns>
		public static bool HasMultiCurrencyContract(int ContractorID)
		{
			// The procedure answers with a text Result column; only the exact string "Yes" counts
			// as true, so any other value, including a different case, gives false.
			using (DataObject TempData = new DataObject())
			{
				TempData.AddParameter("@ContractorID", ContractorID);
				TempData.Open("Contractor_HasMultiCurrencyContract");

				if (TempData.GetFieldAsString("Result") == "Yes")
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Any exception from Contractor_DeleteBlanks is swallowed and reported as false, with
		/// nothing logged here.
		/// </summary>
		public static bool DeleteBlanks()
		{
			try
			{
				using (DataObject TempData = new DataObject())
				{
					TempData.Open("Contractor_DeleteBlanks");
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Toggles the on board flag of the Contractor.
		/// </summary>
		/// <param name="ContractorID">The id of the Contractor.</param>
		/// <returns>The new on board flag.</returns>
		public static bool ToggleOnBoard(int ContractorID)
		{
			// The toggle happens in the stored procedure; the returned OnBoard column is the flag
			// after the change.
			using (DataObject TempData = new DataObject())
			{
				TempData.AddParameter("@ContractorID", ContractorID);
				TempData.Open("Contractor_ToggleOnBoard");
				return TempData.GetFieldAsBool("OnBoard");
			}
		}

		/// <summary>
		/// Saves changes to the Contractor to the database.
		/// </summary>
		/// <param name="errorList">The list that will be filled with any errors that occur.</param>
		/// <returns>True if save succeeds, otherwise false.</returns>
		public override bool Save(ref StringList errorList)
		{
			// Nothing is written unless Validate passes, and errorList then holds the reasons.
			// Validate also guarantees non-blank Surname and Forenames, which
			// GetReferenceForContractor needs.
			if (!this.Validate(ref errorList))
				return false;

			// Create Reference if being set
			int TempRef;
			// A new reference is generated when the surname is set and the reference is blank, or
			// whenever the current reference parses as an integer. For example, "123" is replaced,
			// while "SMITJ1" is kept.
			if (((this.GetFieldAsString("Surname").Trim() != "")
				& (this.GetFieldAsString("Reference").Trim() == ""))
				|| int.TryParse(GetFieldAsString("Reference"), out TempRef))
			{
				this.SetFieldValue("Reference", this.GetReferenceForContractor());
			}

			// Encrypt Password
			string TempPass = GetFieldAsString("Password");
			// Only the local copy is encrypted; the row keeps the plain text that Open decrypted,
			// so the object stays usable after saving.
			if (TempPass != string.Empty)
				TempPass = Helper.EncryptString(TempPass);

			// Create UserSort1 if being set
			if (Setting.Global.GetFieldAsString("UserSort1").Trim() != string.Empty && this.GetFieldAsString("UserSort1").Trim() == "")
				this.SetFieldValue("UserSort1", this.GetUserSort1ForContractor());

			// Clears whatever Open or earlier saves added, so the base Save sees exactly the
			// column parameters built below.
			this.listOfParameters.Clear();
			int company = this.GetFieldAsInt("AgencyID");

			// Each parameter name must match what the base Save writes for the Contractor table.
			// Most lookups are sent with GetFieldAsString while RankID and QualificationID use
			// GetFieldAsInt, so keep each value type as it is when adding columns.
			this.AddParameter("@ID", this.IDOfContractor, ParameterDirection.Input);
			this.AddParameter("@AccountsDatabaseLinkID", this.GetField("AccountsDatabaseLinkID"), ParameterDirection.Input);
			this.AddParameter("@Surname", this.GetFieldAsString("Surname"), ParameterDirection.Input);
			this.AddParameter("@Forenames", this.GetFieldAsString("Forenames"), ParameterDirection.Input);
			this.AddParameter("@MiddleNames", this.GetFieldAsString("MiddleNames"), ParameterDirection.Input);
			this.AddParameter("@Reference", this.GetFieldAsString("Reference"), ParameterDirection.Input);
			this.AddParameter("@Photo", this.GetField("Photo"), ParameterDirection.Input, DbType.Binary);
			this.AddParameter("@OnBoard", this.GetFieldAsBool("OnBoard"), ParameterDirection.Input);
			this.AddParameter("@AgencyID", this.GetFieldAsInt("AgencyID"), ParameterDirection.Input);
			this.AddParameter("@StatusID", this.GetFieldAsString("StatusID"), ParameterDirection.Input);
			this.AddParameter("@TitleID", this.GetFieldAsString("TitleID"), ParameterDirection.Input);
			this.AddParameter("@DateOfBirth", this.GetFieldAsDateTime("DateOfBirth"), ParameterDirection.Input);
			this.AddParameter("@GenderID", this.GetFieldAsString("GenderID"), ParameterDirection.Input);
			this.AddParameter("@MaritalStatusID", this.GetFieldAsString("MaritalStatusID"), ParameterDirection.Input);
			this.AddParameter("@OccupationID", this.GetFieldAsString("OccupationID"), ParameterDirection.Input);
			this.AddParameter("@IndustryID", this.GetFieldAsString("IndustryID"), ParameterDirection.Input);
			this.AddParameter("@NationalityID", this.GetFieldAsString("NationalityID"), ParameterDirection.Input);
			this.AddParameter("@NationalityCodeID", this.GetFieldAsString("NationalityCodeID"), ParameterDirection.Input);
			this.AddParameter("@ContractorCategoryID", this.GetFieldAsString("ContractorCategoryID"), ParameterDirection.Input);
			this.AddParameter("@PartnershipID", this.GetFieldAsString("PartnershipID"), ParameterDirection.Input);
			this.AddParameter("@VATRegNumber", this.GetFieldAsString("VATRegNumber"), ParameterDirection.Input);
			this.AddParameter("@TaxRefNumber", this.GetFieldAsString("TaxRefNumber"), ParameterDirection.Input);
			this.AddParameter("@NINumber", this.GetFieldAsString("NINumber"), ParameterDirection.Input);
			this.AddParameter("@RegisteredName", this.GetFieldAsString("RegisteredName"), ParameterDirection.Input);
			this.AddParameter("@EntitledUKWorker", this.GetFieldAsBool("EntitledUKWorker"), ParameterDirection.Input);
			this.AddParameter("@SelfEmployedRegistered", this.GetFieldAsBool("SelfEmployedRegistered"), ParameterDirection.Input);
			this.AddParameter("@DateOfLeaving", this.GetFieldAsDateTime("DateOfLeaving"), ParameterDirection.Input);
			this.AddParameter("@DateOfP45", this.GetFieldAsDateTime("DateOfP45"), ParameterDirection.Input);
			this.AddParameter("@Password", TempPass, ParameterDirection.Input);
			this.AddParameter("@UserSort1", this.GetFieldAsString("UserSort1"), ParameterDirection.Input);
			this.AddParameter("@UserSort2", this.GetFieldAsString("UserSort2"), ParameterDirection.Input);
			this.AddParameter("@UserSort3", this.GetFieldAsString("UserSort3"), ParameterDirection.Input);
			this.AddParameter("@UserSort4", this.GetFieldAsString("UserSort4"), ParameterDirection.Input);
			this.AddParameter("@UserSort5", this.GetFieldAsString("UserSort5"), ParameterDirection.Input);
			this.AddParameter("@UserSort6", this.GetFieldAsString("UserSort6"), ParameterDirection.Input);
			this.AddParameter("@UserSort7", this.GetFieldAsString("UserSort7"), ParameterDirection.Input);
			this.AddParameter("@UserSort8", this.GetFieldAsString("UserSort8"), ParameterDirection.Input);
			this.AddParameter("@UserSort9", this.GetFieldAsString("UserSort9"), ParameterDirection.Input);
			this.AddParameter("@UserSort10", this.GetFieldAsString("UserSort10"), ParameterDirection.Input);
			this.AddParameter("Airport", this.GetFieldAsString("Airport"));
			this.AddParameter("Port", this.GetFieldAsString("Port"));
			this.AddParameter("CountryOfWork", this.GetFieldAsString("CountryOfWork"));
			this.AddParameter("MultiCurr", this.GetFieldAsString("MultiCurr"));
			this.AddParameter("PayByCheque", this.GetFieldAsString("PayByCheque"));
			this.AddParameter("PayByOther", this.GetFieldAsString("PayByOther"));
			this.AddParameter("PlaceOfBirth", this.GetFieldAsString("PlaceOfBirth"));
			this.AddParameter("InvoiceNotes", this.GetFieldAsString("InvoiceNotes"));
			this.AddParameter("@UserField01", this.GetFieldAsString("UserField01"));
			this.AddParameter("@UserField02", this.GetFieldAsString("UserField02"));
			this.AddParameter("@UserField03", this.GetFieldAsString("UserField03"));
			this.AddParameter("@UserField04", this.GetFieldAsString("UserField04"));
			this.AddParameter("@UserField05", this.GetFieldAsString("UserField05"));
			this.AddParameter("@UserField06", this.GetFieldAsString("UserField06"));
			this.AddParameter("@UserField07", this.GetFieldAsString("UserField07"));
			this.AddParameter("@UserField08", this.GetFieldAsString("UserField08"));
			this.AddParameter("@UserField09", this.GetFieldAsString("UserField09"));
			this.AddParameter("@UserField10", this.GetFieldAsString("UserField10"));
			this.AddParameter("@UserDate01", this.GetFieldAsDateTime("UserDate01"));
			this.AddParameter("@UserDate02", this.GetFieldAsDateTime("UserDate02"));
			this.AddParameter("@UserDate03", this.GetFieldAsDateTime("UserDate03"));
			this.AddParameter("@UserDate04", this.GetFieldAsDateTime("UserDate04"));
			this.AddParameter("@UserDate05", this.GetFieldAsDateTime("UserDate05"));
			this.AddParameter("@UserDate06", this.GetFieldAsDateTime("UserDate06"));
			this.AddParameter("@UserDate07", this.GetFieldAsDateTime("UserDate07"));
			this.AddParameter("@UserDate08", this.GetFieldAsDateTime("UserDate08"));
			this.AddParameter("@UserDate09", this.GetFieldAsDateTime("UserDate09"));
			this.AddParameter("@UserDate10", this.GetFieldAsDateTime("UserDate10"));
			this.AddParameter("@UserValue01", this.GetFieldAsString("UserValue01"));
			this.AddParameter("@UserValue02", this.GetFieldAsString("UserValue02"));
			this.AddParameter("@UserValue03", this.GetFieldAsString("UserValue03"));
			this.AddParameter("@UserValue04", this.GetFieldAsString("UserValue04"));
			this.AddParameter("@UserValue05", this.GetFieldAsString("UserValue05"));
			this.AddParameter("@UserValue06", this.GetFieldAsString("UserValue06"));
			this.AddParameter("@UserValue07", this.GetFieldAsString("UserValue07"));
			this.AddParameter("@UserValue08", this.GetFieldAsString("UserValue08"));
			this.AddParameter("@UserValue09", this.GetFieldAsString("UserValue09"));
			this.AddParameter("@UserValue10", this.GetFieldAsString("UserValue10"));
			this.AddParameter("@UserFlag01", this.GetFieldAsBool("UserFlag01"));
			this.AddParameter("@UserFlag02", this.GetFieldAsBool("UserFlag02"));
			this.AddParameter("@UserFlag03", this.GetFieldAsBool("UserFlag03"));
			this.AddParameter("@UserFlag04", this.GetFieldAsBool("UserFlag04"));
			this.AddParameter("@UserFlag05", this.GetFieldAsBool("UserFlag05"));
			this.AddParameter("@UserFlag06", this.GetFieldAsBool("UserFlag06"));
			this.AddParameter("@UserFlag07", this.GetFieldAsBool("UserFlag07"));
			this.AddParameter("@UserFlag08", this.GetFieldAsBool("UserFlag08"));
			this.AddParameter("@UserFlag09", this.GetFieldAsBool("UserFlag09"));
			this.AddParameter("@UserFlag10", this.GetFieldAsBool("UserFlag10"));
			this.AddParameter("@P46InfoID", this.GetFieldAsString("P46InfoID"), ParameterDirection.Input);
			this.AddParameter("@p45Date", this.GetFieldAsString("p45Date"), ParameterDirection.Input);
			this.AddParameter("@TaxDistrict", this.GetFieldAsString("TaxDistrict"), ParameterDirection.Input);
			this.AddParameter("@TaxCode", this.GetFieldAsString("TaxCode"), ParameterDirection.Input);
			this.AddParameter("@LeavingDate", this.GetFieldAsString("LeavingDate"), ParameterDirection.Input);
			this.AddParameter("@PAYEPeriod", this.GetFieldAsString("PAYEPeriod"), ParameterDirection.Input);
			this.AddParameter("@TotalPay", this.GetFieldAsString("TotalPay"), ParameterDirection.Input);
			this.AddParameter("@TotalTax", this.GetFieldAsString("TotalTax"), ParameterDirection.Input);
			this.AddParameter("@DateOfReceipt", this.GetFieldAsDateTime("DateOfReceipt"), ParameterDirection.Input);
			this.AddParameter("@DateOfAccept", this.GetFieldAsDateTime("DateOfAccept"), ParameterDirection.Input);
			this.AddParameter("@CISSupplierCode", this.GetFieldAsString("CISSupplierCode"), ParameterDirection.Input);
			this.AddParameter("@CISUTR", this.GetFieldAsString("CISUTR"), ParameterDirection.Input);
			this.AddParameter("@CISCompanyRegNo", this.GetFieldAsString("CISCompanyRegNo"), ParameterDirection.Input);
			this.AddParameter("@CIS300Name", this.GetFieldAsString("CIS300Name"), ParameterDirection.Input);
			this.AddParameter("@CISVerificationCode", this.GetFieldAsString("CISVerificationCode"), ParameterDirection.Input);
			this.AddParameter("@CISDateMached", this.GetFieldAsDateTime("CISDateMached"), ParameterDirection.Input);
			this.AddParameter("@CISContractAgreed", this.GetFieldAsBool("CISContractAgreed"), ParameterDirection.Input);
			this.AddParameter("@CIS333Checked", this.GetFieldAsBool("CIS333Checked"), ParameterDirection.Input);
			this.AddParameter("@CISPartnerName", this.GetFieldAsString("CISPartnerName"), ParameterDirection.Input);
			this.AddParameter("@CISPartnerAddress", this.GetFieldAsString("CISPartnerAddress"), ParameterDirection.Input);
			this.AddParameter("@CISPartnerPostCode", this.GetFieldAsString("CISPartnerPostCode"), ParameterDirection.Input);
			this.AddParameter("@CISPartnerUTR", this.GetFieldAsString("CISPartnerUTR"), ParameterDirection.Input);
			this.AddParameter("@CISStatusTypeID", this.GetFieldAsString("CISStatusTypeID"), ParameterDirection.Input);
			this.AddParameter("@CISTaxStatusID", this.GetFieldAsString("CISTaxStatusID"), ParameterDirection.Input);
			this.AddParameter("@CISReadyForReturn", this.GetFieldAsString("CISReadyForReturn"), ParameterDirection.Input);
			this.AddParameter("@CISMessageStatusID", this.GetFieldAsString("CISMessageStatusID"), ParameterDirection.Input);
			this.AddParameter("@Telephone", this.GetFieldAsString("Telephone"), ParameterDirection.Input);
			this.AddParameter("@Telephone2", this.GetFieldAsString("Telephone2"), ParameterDirection.Input);
			this.AddParameter("@Mobile", this.GetFieldAsString("Mobile"), ParameterDirection.Input);
			this.AddParameter("@DontSendText", this.GetFieldAsBool("DontSendText"), ParameterDirection.Input);
			this.AddParameter("@Fax", this.GetFieldAsString("Fax"), ParameterDirection.Input);
			this.AddParameter("@Email", this.GetFieldAsString("Email"), ParameterDirection.Input);
			this.AddParameter("@WorkEmail", this.GetFieldAsString("WorkEmail"), ParameterDirection.Input);
			this.AddParameter("@Address", this.GetFieldAsString("Address"), ParameterDirection.Input);
			this.AddParameter("@Town", this.GetFieldAsString("Town"), ParameterDirection.Input);
			this.AddParameter("@County", this.GetFieldAsString("County"), ParameterDirection.Input);
			this.AddParameter("@Postcode", this.GetFieldAsString("Postcode"), ParameterDirection.Input);
			this.AddParameter("@Country", this.GetFieldAsString("Country"), ParameterDirection.Input);
			this.AddParameter("@AddTelephone", this.GetFieldAsString("AddTelephone"), ParameterDirection.Input);
			this.AddParameter("@AddMobile", this.GetFieldAsString("AddMobile"), ParameterDirection.Input);
			this.AddParameter("@AddEmail", this.GetFieldAsString("AddEmail"), ParameterDirection.Input);
			this.AddParameter("@NOKName", this.GetFieldAsString("NOKName"), ParameterDirection.Input);
			this.AddParameter("@NOKAddress", this.GetFieldAsString("NOKAddress"), ParameterDirection.Input);
			this.AddParameter("@NOKTown", this.GetFieldAsString("NOKTown"), ParameterDirection.Input);
			this.AddParameter("@NOKCounty", this.GetFieldAsString("NOKCounty"), ParameterDirection.Input);
			this.AddParameter("@NOKPostcode", this.GetFieldAsString("NOKPostcode"), ParameterDirection.Input);
			this.AddParameter("@NOKCountry", this.GetFieldAsString("NOKCountry"), ParameterDirection.Input);
			this.AddParameter("@NOKAddressTel", this.GetFieldAsString("NOKAddressTel"), ParameterDirection.Input);
			this.AddParameter("@NOKAddressMobile", this.GetFieldAsString("NOKAddressMobile"), ParameterDirection.Input);
			this.AddParameter("@NOKAddressEmail", this.GetFieldAsString("NOKAddressEmail"), ParameterDirection.Input);
			this.AddParameter("@NOKRelation", this.GetFieldAsString("NOKRelation"), ParameterDirection.Input);
			this.AddParameter("@EMName", this.GetFieldAsString("EMName"), ParameterDirection.Input);
			this.AddParameter("@EMAddress", this.GetFieldAsString("EMAddress"), ParameterDirection.Input);
			this.AddParameter("@EMTown", this.GetFieldAsString("EMTown"), ParameterDirection.Input);
			this.AddParameter("@EMCounty", this.GetFieldAsString("EMCounty"), ParameterDirection.Input);
			this.AddParameter("@EMPostcode", this.GetFieldAsString("EMPostcode"), ParameterDirection.Input);
			this.AddParameter("@EMCountry", this.GetFieldAsString("EMCountry"), ParameterDirection.Input);
			this.AddParameter("@EMAddressTel", this.GetFieldAsString("EMAddressTel"), ParameterDirection.Input);
			this.AddParameter("@EMAddressMobile", this.GetFieldAsString("EMAddressMobile"), ParameterDirection.Input);
			this.AddParameter("@EMAddressEmail", this.GetFieldAsString("EMAddressEmail"), ParameterDirection.Input);
			this.AddParameter("@EMRelation", this.GetFieldAsString("EMRelation"), ParameterDirection.Input);
			this.AddParameter("@WorkEmailPayslip", this.GetFieldAsString("WorkEmailPayslip"), ParameterDirection.Input);
			this.AddParameter("@EmailPayslip", this.GetFieldAsString("EmailPayslip"), ParameterDirection.Input);
			this.AddParameter("@PaymentsNotes", this.GetFieldAsString("PaymentsNotes"), ParameterDirection.Input);
			this.AddParameter("@PayslipPassword", this.GetFieldAsString("PayslipPassword"), ParameterDirection.Input);
			this.AddParameter("@ShareClass", this.GetField("ShareClass"), ParameterDirection.Input);
			this.AddParameter("@IsSharePurchased", this.GetField("IsSharePurchased"), ParameterDirection.Input);
			this.AddParameter("@Introducer", this.GetFieldAsString("Introducer"), ParameterDirection.Input);
			this.AddParameter("@AnnualContractedPayment", this.GetField("AnnualContractedPayment"), ParameterDirection.Input);
			this.AddParameter("CcEmail", this.GetField("CcEmail"), ParameterDirection.Input);
			this.AddParameter("AddCc", this.GetField("AddCc"), ParameterDirection.Input);
			this.AddParameter("@Notes", this.GetFieldAsString("Notes"), ParameterDirection.Input);
			this.AddParameter("@NotePad", this.GetFieldAsString("NotePad"), ParameterDirection.Input);
			this.AddParameter("DocumentNotes", this.GetFieldAsString("DocumentNotes"), ParameterDirection.Input);
			this.AddParameter("@BccEmail", this.GetFieldAsString("BccEmail"), ParameterDirection.Input);
			this.AddParameter("@AddBcc", this.GetFieldAsBool("AddBcc"), ParameterDirection.Input);
			this.AddParameter("SchedulerNotes", this.GetFieldAsString("SchedulerNotes"), ParameterDirection.Input);

			this.AddParameter("@RankID", this.GetFieldAsInt("RankID"), ParameterDirection.Input);
			this.AddParameter("@QualificationID", this.GetFieldAsInt("QualificationID"), ParameterDirection.Input);
			this.AddParameter("@PassPortNumber", this.GetFieldAsString("PassPortNumber"), ParameterDirection.Input);
			this.AddParameter("@PassPortExpiryDate", this.GetFieldAsDateTime("PassPortExpiryDate"), ParameterDirection.Input);
			this.AddParameter("@PassPortIssuingOffice", this.GetFieldAsString("PassPortIssuingOffice"), ParameterDirection.Input);
			this.AddParameter("@PassPortCountryOfIssue", this.GetFieldAsString("PassPortCountryOfIssue"), ParameterDirection.Input);
			this.AddParameter("@PassPortIssueDate", this.GetField("PassPortIssueDate"), ParameterDirection.Input);
			this.AddParameter("@SecondPassPortNumber", this.GetFieldAsString("SecondPassPortNumber"), ParameterDirection.Input);
			this.AddParameter("@SecondPassPortExpiryDate", this.GetFieldAsDateTime("SecondPassPortExpiryDate"), ParameterDirection.Input);
			this.AddParameter("@SecondPassPortIssuingOffice", this.GetFieldAsString("SecondPassPortIssuingOffice"), ParameterDirection.Input);
			this.AddParameter("@SecondPassPortCountryOfIssue", this.GetFieldAsString("SecondPassPortCountryOfIssue"), ParameterDirection.Input);
			this.AddParameter("@SecondPassPortIssueDate", this.GetField("SecondPassPortIssueDate"), ParameterDirection.Input);
			this.AddParameter("@ExperienceRank", this.GetFieldAsString("ExperienceRank"), ParameterDirection.Input);
			this.AddParameter("@ExperienceLastVessel", this.GetFieldAsString("ExperienceLastVessel"), ParameterDirection.Input);
			this.AddParameter("@ExperienceContractExpired", this.GetFieldAsDateTime("ExperienceContractExpired"), ParameterDirection.Input);

			// Added to address
			this.AddParameter("@TaxAddressID", this.idOfTaxAddress, ParameterDirection.Input);
			// Both address IDs come from the object's own fields, not from the row, so they need
			// to be set through the properties before Save.
			this.AddParameter("@CompanyAddressID", this.idOfCompAddress, ParameterDirection.Input);

			// The base save runs first, and the audit then compares the saved row with the
			// snapshot from Open or from the previous audit.
			bool saveResult = this.Save();
			// Runs whatever saveResult is, so an audit row can be written even when the base save
			// reported failure.
			this.CheckForChangedFields();

			// Every agency linked to this contractor that has a Cezanne link receives the
			// contractor; agencies whose GetCezanneLink returns null are skipped.
			foreach (Agency TempAgency in Agency.GetAgencyList(this.IDOfContractor))
			{
				Cezanne.CezanneLink cezLink = TempAgency.GetCezanneLink();
				if (cezLink != null)
					cezLink.AddContractor(this);
			}

			// Synchronisation runs only when the row points at an accounts database (ID > 0) and
			// the base save succeeded; in that branch the sync result decides the return value.
			if (this.IsLinkedWithACsDatabase() & saveResult)
			{
				int accountsDBId = this.GetFieldAsInt("AccountsDatabaseLinkID");
				AccountsDatabaseLink accsDBLink = null;
				try
				{
					accsDBLink = AccountsDatabaseLinkFactory.GetClass(accountsDBId);
					// On a successful sync the row is flagged as synched through
					// Contractor_SynchedWithAccounts. On failure errorList carries the link's
					// messages and Save returns false, although the local save has already been
					// committed.
					if (accsDBLink.SynchronizeContractor(this.IDOfContractor, ref errorList))
					{
						this.SetAsSynchedWithAccounts();
						return true;
					}
					else
						return false;
				}
				finally
				{
					accsDBLink.Dispose();
				}
			}
			else
				return true;
		} // Save

		/// <summary>
		/// Builds an audit entry from the differences between the current row and DataRowBackup,
		/// column by column. Each changed column adds one entry to the parallel fields, from and to
		/// arrays at index j. One ContractorAudit row is written when any change was found, and the
		/// snapshot is then refreshed.
		/// </summary>
		private void CheckForChangedFields()
		{
			// Fixed capacity of 999 changes per save; unused slots stay null.
			string[] fields = new string[999];
			string[] from = new string[999];
			string[] to = new string[999];

			int j = 0;
			// Columns[i] and ItemArray index i refer to the same column, so this loop covers every
			// column, including ones added after load.
			for (int i = 0; i < this.dataSet.Tables[0].Rows[0].ItemArray.Length; i++)
			{
				try
				{
					DataColumn col = this.dataSet.Tables[0].Columns[i];
					object newValue = this.dataSet.Tables[0].Rows[0][col.ColumnName];
					// The != here compares object references, not values. It only filters out
					// slots that hold the very same object; the typed branches below do the real
					// value comparison.
					if (!Helper.IsStringInArray(this.AuditExemptionList, col.ColumnName) && (newValue != this.DataRowBackup[i]))
					{

						// For int columns, a change in a column listed in AuditReferenceList is
						// recorded as the display text of the old and new lookup rows. For
						// example, TitleID changing from 3 to 5 records the two Code descriptions
						// rather than "3" and "5".
						if (newValue.GetType() == typeof(int))
						{
							if ((int)newValue != (int)this.DataRowBackup[i])
							{
								// A non-zero index selects the lookup entry in the three audit
								// arrays; any other result records the raw numbers.
								int IDNum = Helper.FindStringInArray(AuditReferenceList, col.ColumnName);
								if (IDNum != 0)
								{
									using (DataObject TempData = new DataObject())
									{
										// Each lookup opens its own DataObject, which the using
										// block disposes; a failed cast or lookup throws into the
										// catch below and the column is skipped.
										TempData.OpenTable(AuditLinkTableList[IDNum], Convert.ToInt32(this.DataRowBackup[i]));
										from[j] = TempData.GetFieldAsString(AuditTableValueList[IDNum]);
									}
									using (DataObject TempData = new DataObject())
									{
										TempData.OpenTable(AuditLinkTableList[IDNum], Convert.ToInt32(newValue));
										to[j] = TempData.GetFieldAsString(AuditTableValueList[IDNum]);
									}
								}
								else
								{
									from[j] = this.DataRowBackup[i].ToString();
									to[j] = newValue.ToString();
								}
								fields[j] = col.ColumnName;
								j++;
							}
						}
						else if (newValue.GetType() == typeof(decimal) && this.DataRowBackup[i].GetType() == typeof(decimal))
						{
							if ((decimal)newValue != (decimal)this.DataRowBackup[i])
							{
								from[j] = this.DataRowBackup[i].ToString();
								to[j] = newValue.ToString();
								fields[j] = col.ColumnName;
								j++;
							}
						}
						else if (newValue.GetType() == typeof(DateTime) && this.DataRowBackup[i].GetType() == typeof(DateTime))
						{
							if ((DateTime)newValue != (DateTime)this.DataRowBackup[i])
							{
								// Dates are recorded as long date plus long time in the current
								// culture, so the audit text depends on the machine's regional
								// settings.
								from[j] = ((DateTime)this.DataRowBackup[i]).ToLongDateString() + " " + ((DateTime)this.DataRowBackup[i]).ToLongTimeString();
								to[j] = ((DateTime)newValue).ToLongDateString() + " " + ((DateTime)newValue).ToLongTimeString();
								fields[j] = col.ColumnName;
								j++;
							}
						}
						else if (newValue.GetType() == typeof(bool) && this.DataRowBackup[i].GetType() == typeof(bool))
						{
							if ((bool)newValue != (bool)this.DataRowBackup[i])
							{
								from[j] = this.DataRowBackup[i].ToString();
								to[j] = newValue.ToString();
								fields[j] = col.ColumnName;
								j++;
							}
						}
						else if (newValue.GetType() == typeof(string) && this.DataRowBackup[i].GetType() == typeof(string))
						{
							if ((string)newValue != (string)this.DataRowBackup[i])
							{
								from[j] = this.DataRowBackup[i].ToString();
								to[j] = newValue.ToString();
								fields[j] = col.ColumnName;
								j++;
							}
						}
						else
						{
							// Reached when the two values have different types or a type not
							// handled above, for example a decimal replacing DBNull. DBNull.Value
							// is a single shared object, so two nulls compare equal and are not
							// recorded.
							if (newValue != this.DataRowBackup[i])
							{
								from[j] = this.DataRowBackup[i].ToString();
								to[j] = newValue.ToString();
								fields[j] = col.ColumnName;
								j++;
							}
						}

					}
				}
				catch (Exception err)
				{
					// The exception is deliberately absorbed so one column that fails to compare
					// or resolve does not stop the audit of the rest.
					string error = err.Message;
				}
			}
			if (fields.Length != 0)
			{
				// j counts the recorded changes; when it is zero nothing is written, but the
				// snapshot below is still refreshed.
				if (j != 0)
				{
					int ContractorID = this.GetFieldAsInt("ID");
					int UserID = Security.User.ID;
					string Now = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
					string FieldList = Helper.MakeStringFromArray(fields, ',');
					string FromList = Helper.MakeStringFromArray(from, ',');
					string ToList = Helper.MakeStringFromArray(to, ',');

					// From and To are cut to 999 characters, so a long list of changes loses its
					// tail in the audit row.
					if (FromList.Length > 999)
						FromList = FromList.Substring(0, 999);

					if (ToList.Length > 999)
						ToList = ToList.Substring(0, 999);


					DataObject TempAudit = new DataObject();
					TempAudit.OpenTable("ContractorAudit", 0);
					TempAudit.AddParameter("ContractorID", ContractorID);
					TempAudit.AddParameter("UserID", UserID);
					TempAudit.AddParameter("EventTime", Now);
					TempAudit.AddParameter("Fields", FieldList);
					// Single quotes are doubled before saving; the bracketed names are passed as
					// written because From and To are SQL keywords.
					TempAudit.AddParameter("[From]", FromList.Replace("'", "''"));
					TempAudit.AddParameter("[To]", ToList.Replace("'", "''"));
					TempAudit.AddParameter("[SMS]", false);
					TempAudit.Save();
				}
				// The next audit then compares against this saved state, so each change is
				// recorded once.
				this.DataRowBackup = this.dataSet.Tables[0].Rows[0].ItemArray;
			}
		}

		/// <summary>
		/// Generates a unique reference for a Contractor from the surname and forename given.
		/// </summary>
		/// <returns>The reference generated.</returns>
		public string GetReferenceForContractor()
		{
			// Throws when the surname is blank; Save avoids this because Validate has already
			// required a surname.
			if (this.GetFieldAsString("Surname").Trim() == string.Empty)
				throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "'Surname' field cannot be blank when calling GenerateReference().", this.nameOfQuery);

			DataObject tempCustomer = new DataObject();

			try
			{
				// Takes up to four characters of the surname and the first character of the
				// forenames. For example, "Smithson" and "Jane" send "Smit" and "J", while "Li"
				// and "Wei" send "Li" and "W".
				string surname = this.GetFieldAsString("Surname");
				int surNameLength = surname.Length;
				if (surNameLength >= 4)
					surname = surname.Substring(0, 4);
				else
					surname = surname.Substring(0, surNameLength);

				string forename = this.GetFieldAsString("Forenames");
				// Throws ArgumentOutOfRangeException if Forenames is empty; Save's Validate rules
				// that out, but direct callers must check it themselves.
				forename = forename.Substring(0, 1);

				tempCustomer.AddParameter("@Surname", surname);
				tempCustomer.AddParameter("@Forename", forename);
				tempCustomer.AddParameter("@Result", string.Empty, ParameterDirection.Output);

				string reference = "";
				tempCustomer.Open("Contractor_GenerateReference", ref reference);
				// Whatever Contractor_GenerateReference returns through @Result is uppercased, so
				// stored references are always in capitals.
				reference = reference.ToUpper();

				return reference;
			}
			finally
			{
				tempCustomer.Dispose();
			}
		}

		/// <summary>
		/// Generates a unique User Sort1 reference for a Contractor.
		/// </summary>
		/// <returns>The reference generated.</returns>
		public string GetUserSort1ForContractor()
		{
			// Only valid when the global UserSort1 setting is in use; Save checks the same
			// condition before calling.
			if (Setting.Global.GetFieldAsString("UserSort1").Trim() == string.Empty)
				throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "'UserSort1' field cannot be blank when calling GenerateReference().", this.nameOfQuery);

			DataObject tempContractor = new DataObject();
			try
			{
				tempContractor.AddParameter("@Result", -1, ParameterDirection.Output);

				int UserSort1 = -1;
				tempContractor.Open("Contractor_GetCount", ref UserSort1);
				string Reference = "";
				// The procedure's count becomes the UserSort1 text, for example 42 gives "42".
				// When the output stays -1, an empty string is returned, which Save then writes as
				// blank.
				if (UserSort1 != -1)
					Reference = UserSort1.ToString();
				else
					Reference = "";

				return Reference;
			}
			finally
			{
				tempContractor.Dispose();
			}
		}

		/// <summary>
		/// Checks to see if this instance of Contractor has a link to an external account DB.
		/// </summary>
		/// <returns>True if linked.</returns>
		public bool IsLinkedWithACsDatabase()
		{
			// Any ID of 0 or below, including the -1 "none selected" value, counts as not linked.
			return (this.GetFieldAsInt("AccountsDatabaseLinkID") > 0);
		} // IsLinkedWithACsDatabase


		/// <summary>
		/// Gets the ID of the database which owns the Contractor from the database.
		/// </summary>
		/// <returns>The database link ID if it exists, otherwise -1.</returns>
		public static int GetIDOfLinkedACsDatabase(int contractorID)
		{
			// -1 is rejected as a missing ID; other values, including 0, go to the query, and a
			// failed Open returns -1.
			if (contractorID == -1)
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "contractorID");

			DataObject tempCustomer = new DataObject();

			try
			{
				tempCustomer.AddParameter("@ID", contractorID);
				tempCustomer.AddParameter("@Result", -1, ParameterDirection.Output);

				int result = -1;
				if (tempCustomer.Open("Contractor_GetByAccountsDatabaseLinkIDByID", ref result))
					return result;
				else
					return -1;
			}
			finally
			{
				tempCustomer.Dispose();
			}
		}

		/// <summary>
		/// Sets the flag in the Contractor to signify that it is now synched with the Accounts database.
		/// </summary>
		public void SetAsSynchedWithAccounts()
		{
			DataObject tempObject = new DataObject();

			try
			{
				tempObject.AddParameter("@ID", this.IDOfContractor);
				tempObject.Execute("Contractor_SynchedWithAccounts");
			}
			finally
			{
				tempObject.Dispose();
			}
		}

		/// <summary>
		/// Sets the flag in the Contractor to signify that the share is purchased.
		/// </summary>
		public void SetSharePurchased()
		{
			DataObject tempObject = new DataObject();

			try
			{
				tempObject.AddParameter("@ContractorID", this.IDOfContractor);
				tempObject.Execute("Contractor_SetSharePurchased");
			}
			finally
			{
				tempObject.Dispose();
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Converts a string to a status view type.
		/// </summary>
		/// <param name="status">status as string.</param>
		/// <returns>The matching status view type, otherwise Active.</returns>
		public static StatusViewTypes GetStatusTypeFromString(string status)
		{
			// Case-insensitive match on the enum names, so "closed" gives Closed. Any text that
			// matches no name, such as "Pending", falls back to Active.
			if (status.ToUpper() == StatusViewTypes.All.ToString().ToUpper())
				return StatusViewTypes.All;
			else if (status.ToUpper() == StatusViewTypes.Active.ToString().ToUpper())
				return StatusViewTypes.Active;
			else if (status.ToUpper() == StatusViewTypes.Dormant.ToString().ToUpper())
				return StatusViewTypes.Dormant;
			else if (status.ToUpper() == StatusViewTypes.Inactive.ToString().ToUpper())
				return StatusViewTypes.Inactive;
			else if (status.ToUpper() == StatusViewTypes.Closed.ToString().ToUpper())
				return StatusViewTypes.Closed;

			return StatusViewTypes.Active;
		} // GetStatusTypeFromString


		/// <summary>
		/// Converts an ID to a CIS message status.
		/// </summary>
		/// <param name="StatusID">The status ID.</param>
		/// <returns>The matching status, otherwise Validated.</returns>
		public static CISMessageStatus GetCISMessageStatusFromInt(int StatusID)
		{
			// IDs 1 to 3 map directly, and every other value, including 0 or a negative, is
			// treated as Validated.
			if (StatusID == 1)
				return CISMessageStatus.NotSent;
			else if (StatusID == 2)
				return CISMessageStatus.Sent;
			else if (StatusID == 3)
				return CISMessageStatus.ReceiptConfirmed;
			else
				return CISMessageStatus.Validated;
		} // GetCISMessageStatusFromInt

		/// <summary>
		/// Converts an ID to a P46 info value.
		/// </summary>
		/// <param name="P46ID">The P46 ID.</param>
		/// <returns>The matching value, otherwise Statementnotsigned.</returns>
		public static P46Info P46InfoFromInt(int P46ID)
		{
			// IDs 1 to 5 map directly; 6 and any unknown value, for example 0, become
			// Statementnotsigned.
			if (P46ID == 1)
				return P46Info.NoP46Required;
			else if (P46ID == 2)
				return P46Info.StatementA;
			else if (P46ID == 3)
				return P46Info.StatementB;
			else if (P46ID == 4)
				return P46Info.StatementC;
			else if (P46ID == 5)
				return P46Info.NoStatementticked;
			else 
				return P46Info.Statementnotsigned;
		} // P46InfoFromInt

		/// <summary>
		/// Gets a user friendly text for a CIS message status.
		/// </summary>
		/// <param name="Status">The status.</param>
		/// <returns>The text to display.</returns>
		public static string GetUserFormattedCISMessageStatus(CISMessageStatus Status)
		{
			// Anything not matched above, including Validated, is shown as "Validated - Complete".
			if (Status == CISMessageStatus.NotSent)
				return "Not Sent";
			else if (Status == CISMessageStatus.Sent)
				return "Sent - Awaiting Confirmation";
			else if (Status == CISMessageStatus.ReceiptConfirmed)
				return "Receipt Confirmed - Awaiting Validation";
			else 
				return "Validated - Complete";
				 
		} // GetUserFormattedCISMessageStatus

		/// <summary>
		/// Gets a count of all active contractors.
		/// </summary>
		public static int ActiveContractorCount()
		{
			// Returns -1 when the procedure does not set @Result; IsUnderLimit compares this value
			// directly with the limit.
			using (DataObject db = new DataObject())
			{
				int count = -1;
				db.AddParameter("@Result", -1, ParameterDirection.Output);
				db.Open("Contractor_GetActiveCount", ref count);

				return count;
			}
		} // ActiveContractorCount

		/// <summary>
		/// Gets the ID of the contract on a specific date.
		/// </summary>
		/// <param name="ContractorID"> if of contractor</param>
		/// <param name="SearchDate"> date for search filter</param>
		/// <returns>ID of contract</returns>
		public static int GetActiveContractIDForDate(int ContractorID, DateTime SearchDate)
		{
			using (DataObject db = new DataObject())
			{
				db.AddParameter("@ContractorID", ContractorID);
				db.AddParameter("@Date", SearchDate);
				db.Open("Contractor_GetActiveContractForDate");
				// Only the first row is used when the procedure returns several contracts for the
				// date; no rows gives -1.
				if (db.Count == 0)
					return -1;
				else
					return (int)db.Items[0].ID;
			}
		}

		/// <summary>
		/// Gets the contract on a specific date.
		/// </summary>
		/// <param name="ContractorID"> if of contractor</param>
		/// <param name="SearchDate"> date for search filter</param>
		/// <returns>Contract of contractor or null</returns>
		public static Contract GetActiveContractForDate(int ContractorID, DateTime SearchDate)
		{
			int ContractID = GetActiveContractIDForDate(ContractorID, SearchDate);

			// A new Contract is built from the ID, and the caller owns it; null means no active
			// contract on that date.
			if (ContractID != -1)
				return new Contract(ContractID);
			else
				return null;
		}

		public static bool IsUnderLimit()
		{
			bool Result;
			// A limit of 0 means unlimited, so no count query runs.
			if (Setting.Global.ContractorLimit == 0)
			{
				return true;
			}
			else
			{
				// Reaching the limit already blocks, for example limit 50 with 50 active gives
				// false. The warning dialog is shown from here, so calling this from non-UI code
				// still pops up a message.
				if (ActiveContractorCount() >= Setting.Global.ContractorLimit)
				{
					UI.ShowWarningDialog(Setting.Global.ContractorOverLimitMessage);
					Result = false;
				}
				else
					Result = true;
				return Result;
			}
		}

		/// <summary>
		/// The caller receives the open DataObject and must dispose it.
		/// </summary>
		public static DataObject GetCalendar(int ContractorID)
		{
			DataObject TempData = new DataObject();
			TempData.AddParameter("@ContractorID", ContractorID);
			TempData.Open("Contractor_GetCalendarByID", "StartDate");
			return TempData;
		}

		#endregion

		#region Database Methods

		/// <summary>
		/// Adds a new Contractor.
		/// </summary>
		/// <returns>The ID assigned to this Contractor.</returns>
		public override int New()
		{
			// Inserts a placeholder row with TEXT_NEWCONTRACTOR as its surname and returns the new
			// ID through the output parameter, or -1 when the insert fails. The constructor keeps
			// that -1 as the ID.
			DataObject db = new DataObject();

			try
			{
				db.AddParameter("@Surname", TEXT_NEWCONTRACTOR);
				db.AddParameter("@ID", -1, ParameterDirection.Output);

				int id = -1;
				if (db.Open("Contractor_Add", ref id))
					return id;
				else
					return -1;
			}
			finally
			{
				db.Dispose();
			}
		} // New

		/// <summary>
		/// Deletes this Contractor. If the Contractor is linked with an external accounts database,
		/// the link record will also be removed.
		/// </summary>
		/// <returns>True if remove succeeded.</returns>
		public bool Remove(ref StringList errorList)
		{
			// Deletion is refused when any timesheet refers to the contractor, and
			// ERROR_CANTDELETECONTRACTOR is then added to errorList.
			DataObject tempCustomer = new DataObject();

			int numberOfOrderForCustomer = -1;
			try
			{
				tempCustomer.AddParameter("@ContractorID", this.IDOfContractor, ParameterDirection.Input);
				tempCustomer.AddParameter("@Result", -1, ParameterDirection.Output);
				tempCustomer.Open("Timesheet_GetTotalCountForContractor", ref numberOfOrderForCustomer);
			}
			finally
			{
				if (tempCustomer != null)
					tempCustomer.Dispose();
			}

			if (numberOfOrderForCustomer > 0)
			{
				errorList.Add(Contractor.ERROR_CANTDELETECONTRACTOR);
				return false;
			}

			int databaseLinkID = this.GetFieldAsInt("AccountsDatabaseLinkID");
			// For a linked contractor the accounts database record is removed first; only then is
			// the local row deleted.
			if (this.IsLinkedWithACsDatabase())
			{
				AccountsDatabaseLink accsDBLink = null;

				try
				{
					accsDBLink = AccountsDatabaseLinkFactory.GetClass(databaseLinkID);
					if (!accsDBLink.RemoveContractor(this.IDOfContractor, ref errorList))
					{
						// A failed unlink stops the removal for an existing contractor, but a
						// contractor created in this session is still deleted locally.
						if (!NewlyCreated)
							// Failed to remove Contractor from database links table
							return false;
					}
				}
				finally
				{
					accsDBLink.Dispose();
				}
			}

			DataObject TempData = new DataObject();
			try
			{
				TempData.AddParameter("@ID", this.IDOfContractor, ParameterDirection.Input);

				// The result of Contractor_RemoveByID is returned as the overall result.
				return TempData.Execute("Contractor_RemoveByID");
			}
			finally
			{
				TempData.Dispose();
			}
		} // Remove

		/// <summary>
		/// Gets the full name of the Contractor.
		/// </summary>
		/// <returns>The full name.</returns>
		public string GetFullName()
		{
			// Formats the name through Helper.GetFullName with surname and forenames; the true
			// flag is passed as it stands.
			return Helper.GetFullName(this.GetFieldAsString("Surname"), this.GetFieldAsString("Forenames"), true);
		} // GetFullName

		/// <summary>
		/// Sets the modifiable fields of the Contractor from the values of an external accounts database.
		/// Adds the bank and bank account if they do not exist yet.
		/// </summary>
		/// <returns>True.</returns>
		public bool UpdateFromValues(int IDOfAccountsDb, string reference, string fullName, string title, string address, string town, string county, string postcode, string country, string telephone, string fax, string email, string userSort1, string userSort2, string userSort3,
			string bankName, string branchName, string bankSortCode, string bankBACSReference, string bankIBANReference, string bankAccountName, string bankAccountNumber)
		{
			// Validate parameters
			if (reference == string.Empty)
				throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "reference");

			// Both reference and fullName are required, so the != string.Empty checks that follow
			// are always true once these pass.
			if (fullName == string.Empty)
				throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "fullName");

			// Update customer
			if (IDOfAccountsDb != -1)
				this.SetFieldValue("AccountsDatabaseLinkID", IDOfAccountsDb);

			if (reference != string.Empty)
				this.SetFieldValue("Reference", reference);

			if (fullName != string.Empty)
			{
				string surname = string.Empty;
				string forename1 = string.Empty;
				string forename2 = string.Empty;

				// Helper.SplitName fills surname and up to two forenames. A title that is present
				// is looked up or added as a Title code, and the code ID is stored only when the
				// lookup does not return -1.
				Helper.SplitName(fullName, title, ref surname, ref forename1, ref forename2);

				if (title != string.Empty)
				{
					int titleID = Code.GetOrAddCode(Code.CodeTypes.Title, title);
					if (titleID != -1)
						this.SetFieldValue("TitleID", titleID);
				}

				if (surname != string.Empty)
					this.SetFieldValue("Surname", surname);

				// A second forename is joined with a space, for example "Mary" and "Ann" become
				// "Mary Ann"; with no forename at all the field gets "None specified." so
				// Validate's non-blank rule still passes.
				if (forename2 != string.Empty)
					forename1 = forename1 + " " + forename2;

				if (forename1 == string.Empty)
					forename1 = "None specified.";

				if (forename1 != string.Empty)
					this.SetFieldValue("Forenames", forename1);

			}

			// Each of the following fields is overwritten only when the incoming value is
			// non-empty, so blanks from the accounts database never clear local data.
			if (address != string.Empty)
				this.SetFieldValue("Address", address);

			if (town != string.Empty)
				this.SetFieldValue("Town", town);

			if (county != string.Empty)
				this.SetFieldValue("County", county);

			if (postcode != string.Empty)
				this.SetFieldValue("Postcode", postcode);

			if (country != string.Empty)
				this.SetFieldValue("Country", country);

			if (telephone != string.Empty)
				this.SetFieldValue("Telephone", telephone);

			if (fax != string.Empty)
				this.SetFieldValue("Fax", fax);

			if (email != string.Empty)
				this.SetFieldValue("Email", email);

			if (userSort1 != string.Empty)
				this.SetFieldValue("UserSort1", userSort1);

			if (userSort2 != string.Empty)
				this.SetFieldValue("UserSort2", userSort2);

			if (userSort3 != string.Empty)
				this.SetFieldValue("UserSort3", userSort3);

			// Copies the address ID held on the object; with the field's default 0 this also
			// writes 0.
			if (this.idOfTaxAddress != -1)
				this.SetFieldValue("TaxAddressID", this.idOfTaxAddress);

			// Bank details are handled only when bank name, account name and sort code are all
			// given. An existing bank is matched by name and sort code, and a missing one is
			// created first so the account can refer to it.
			if (bankName != string.Empty && bankAccountName != string.Empty && bankSortCode != string.Empty)
			{
				int tempBankID = Bank.GetBankIDFromName(bankName, bankSortCode);
				Bank tempBank = null;
				StringList errorList = new StringList();
				try
				{
					if (tempBankID == -1)
					{
						tempBank = new Bank(-1);
						tempBank.UpdateFromValues(bankName, branchName, bankSortCode, bankBACSReference);

						tempBank.Save(ref errorList);
						tempBankID = tempBank.ID;
					}
				}
				catch (Exception error)
				{
					// Errors are gathered in the local errorList and logged; the method still
					// returns true.
					errorList.Add(Contractor.ERROR_CREATEFAILED1 + "\r\n");	// Cant add customer to application DB.
					errorList.Add(error.ToString() + "\r\n");
					errorList.Add(Contractor.ERROR_CREATEFAILED2);
					Log.AddException(error);
				}
				finally
				{
					if (tempBank != null)
						tempBank.Dispose();
				}

				if (bankAccountName != string.Empty)
				{
					// An existing account is matched by contractor and account number. A new
					// account is created only when none is found, linked to the bank found or
					// created above.
					int bankAccountID = BankAccount.GetBankIDFromName(this.IDOfContractor, bankAccountNumber);
					BankAccount tempBankAccount = null;
					try
					{
						if (bankAccountID == -1)
						{
							tempBankAccount = new BankAccount(this.IDOfContractor, true);
							tempBankAccount.UpdateFromValues(tempBankID, bankAccountName, bankAccountNumber, bankBACSReference, bankIBANReference);

							tempBankAccount.Save(ref errorList);
						}
					}
					catch (Exception error)
					{
						errorList.Add(Contractor.ERROR_CREATEFAILED1 + "\r\n");	// Cant add customer to application DB.
						errorList.Add(error.ToString() + "\r\n");
						errorList.Add(Contractor.ERROR_CREATEFAILED2);
						Log.AddException(error);
					}
					finally
					{
						if (tempBankAccount != null)
							tempBankAccount.Dispose();
					}
				}
			}
			// Always true; failures show up only through the log.
			return true;
		} // UpdateFromValues

		/// <summary>
		/// Gets the Contractor ID from a reference.
		/// </summary>
		/// <param name="reference">The reference.</param>
		/// <returns>ID if customer found, otherwise -1.</returns>
		public static int GetContractorIDFromReference(string reference)
		{
			// An empty reference throws. Results below 1, as well as a failed query, are returned
			// as -1.
			if (reference == string.Empty)
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

			DataObject tempContractorTimesheetReference = new DataObject();

			try
			{
				tempContractorTimesheetReference.AddParameter("@Reference", reference);
				tempContractorTimesheetReference.AddParameter("@ID", -1, ParameterDirection.Output);

				int result = -1;
				if (tempContractorTimesheetReference.Open("Contractor_GetIDByReference", ref result))
				{
					if (result < 1)
						return -1;
					else
						return result;
				}
				else
					return -1;
			}
			finally
			{
				tempContractorTimesheetReference.Dispose();
			}
		} // GetContractorIDFromReference

		/// <summary>
		/// Updates the Contractor's timesheet reference if that feature is turned on.
		/// </summary>
		/// <param name="contractorID">The ID.</param>
		/// <returns>True if successful.</returns>
		public static bool IncrementTimesheetReference(int contractorID)
		{
			// -1 is rejected; the stored procedure does the increment and its result is returned.
			if (contractorID == -1)
				throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "contractorID");

			DataObject tempContractorTimesheetReference = new DataObject();

			try
			{
				tempContractorTimesheetReference.AddParameter("@ContractorID", contractorID);

				return tempContractorTimesheetReference.Execute("ContractorTimesheetReference_Increment");
			}
			finally
			{
				tempContractorTimesheetReference.Dispose();
			}
		} // IncrementTimesheetReference

		/// <summary>
		/// Sets the Payments notes for the contractor.
		/// </summary>
		/// <param name="ContractorID">The ID.</param>
		/// <returns>True if successful.</returns>
		public static bool SetPaymentsNotes(int ContractorID, string Notes)
		{
			// The value is both set in the row and added as a parameter because the base Save
			// writes from the parameter list. The method returns true without checking the save
			// result.
			using (DataObject TempData = new DataObject())
			{
				TempData.OpenTable("Contractor", ContractorID);
				TempData.SetFieldValue("PaymentsNotes", Notes);
				TempData.AddParameter("PaymentsNotes", Notes);
				TempData.Save();
			}

			return (true);
		}

		/// <summary>
		/// Sets the new value for the willhold for the Contractor.
		/// </summary>
		/// <param name="ContractorID">The ID.</param>
		/// <returns>True if successful.</returns>
		public static bool SetRetained(int ContractorID, decimal NewValue)
		{
			// Returns false without touching the database when the retained-money function is
			// switched off, and also when no row matches the ID.
			if (Setting.Global.DisableRetainedFunction)
				return false;

			using (DataObject TempData = new DataObject())
			{
				TempData.AddParameter("@ID", ContractorID);
				TempData.OpenTable("Contractor");
				if (TempData.Count == 0)
					return false;

				TempData.SetFieldValue("MoneyRetained", NewValue);
				TempData.AddParameter("MoneyRetained", NewValue);
				return TempData.Save();
			}
		}

		/// <summary>
		/// Gets the value of the willhold for the Contractor.
		/// </summary>
		/// <param name="ContractorID">The ID.</param>
		/// <returns>The retained value, otherwise 0.</returns>
		public static decimal GetRetained(int ContractorID)
		{
			using (DataObject TempData = new DataObject())
			{
				TempData.AddParameter("@ID", ContractorID);
				TempData.OpenTable("Contractor");
				// Returns 0 when no contractor row matches the ID.
				if (TempData.Count > 0)
					return TempData.GetFieldAsDecimal("MoneyRetained");
			}
			return 0M;
		}

		#endregion

		#region Chart Methods

		/// <summary>
		/// The caller owns the returned DataObject and must dispose it.
		/// </summary>
		public DataObject GetDisplayedCharts()
		{
			DataObject TempObj = new DataObject();
			TempObj.Open("ChartCust_Contractor_GetDisplayedCharts");
			return TempObj;

		}

		/// <summary>
		/// Name is the stored procedure to run. One Description and one Count are appended per
		/// result row, keeping the two lists index-aligned, and the open DataObject is returned for
		/// the caller to dispose.
		/// </summary>
		public DataObject GetChart1Data(ref List<string> description, ref List<int> count, string Name)
		{
			DataObject TempObj = new DataObject();
			TempObj.AddParameter("@ContractorID", this.ID);
			TempObj.Open(Name);
			for (int i = 0; i < TempObj.Count; i++)
			{
				description.Add(TempObj.GetFieldAsString(i, "Description"));
				count.Add(TempObj.GetFieldAsInt(i, "Count"));
			}
			return TempObj;
		}

		/// <summary>
		/// Same steps as GetChart1Data, so both lists grow by one entry per row and the caller
		/// disposes the returned object.
		/// </summary>
		public DataObject GetChart2Data(ref List<string> description, ref List<int> count, string Name)
		{
			DataObject TempObj = new DataObject();
			TempObj.AddParameter("@ContractorID", this.ID);
			TempObj.Open(Name);
			for (int i = 0; i < TempObj.Count; i++)
			{
				description.Add(TempObj.GetFieldAsString(i, "Description"));
				count.Add(TempObj.GetFieldAsInt(i, "Count"));
			}
			return TempObj;
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Gets a list of all used share classes
		/// </summary>
		/// <param name="accountsDatabaseLinkID">The ID of the accounts database link.</param>
		public static StringList GetListOfShareClasses(int accountsDatabaseLinkID)
		{
			// An empty list is returned when the query fails, so callers cannot tell a failure
			// from no share classes.
			StringList shareClasses = new StringList();

			using (DataObject db = new DataObject())
			{
				db.AddParameter("@AccountsDatabaseLinkID", accountsDatabaseLinkID);

				if (db.Open("Contractor_ListShareClasses"))
				{
					for (int i = 0; i < db.Count; i++)
					{
						shareClasses.Add(db.GetFieldAsString(i, "Value"));
					}
				}
				return shareClasses;
			}
		} // GetListOfShareClasses

		/// <summary>
		/// Counts agency invoices with AgencyInvoice_GetTotalCountForContractor; a count of zero,
		/// or the -1 starting value if the output is not set, gives false.
		/// </summary>
		public bool HasAgencyInvoices()
		{
			DataObject tempCustomer = new DataObject();

			int numberOfAgencyInvoiceForCustomer = -1;
			try
			{
				tempCustomer.AddParameter("@ContractorID", this.IDOfContractor, ParameterDirection.Input);
				tempCustomer.AddParameter("@Result", -1, ParameterDirection.Output);
				tempCustomer.Open("AgencyInvoice_GetTotalCountForContractor", ref numberOfAgencyInvoiceForCustomer);
			}
			finally
			{
				if (tempCustomer != null)
					tempCustomer.Dispose();
			}

			if (numberOfAgencyInvoiceForCustomer > 0)
				return true;
			else
				return false;
		}

		public Agency GetAgency()
		{
			return Contractor.GetAgency(this.ID);
		}

		/// <summary>
		/// Returns null for ID -1, for an agency ID of -1 and for any exception, which is logged
		/// rather than thrown. A non-null Agency is a new object the caller owns.
		/// </summary>
		public static Agency GetAgency(int ContractorID)
		{
			Agency TempAgency = null;
			try
			{
				if (ContractorID != -1)
				{
					using (DataObject TempData = new DataObject())
					{
						TempData.AddParameter("@ContractorID", ContractorID);
						TempData.Open("Contractor_GetAgencyID");
						int AgencyID = TempData.GetFieldAsInt("ID");
						if (AgencyID != -1)
							TempAgency = new Cello.Agency(AgencyID);
					}
				}
			}
			catch (Exception err)
			{
				Log.AddException(err);
			}
			return TempAgency;
		}

		#endregion

		/// <summary>
		/// Numbering matches GetCISMessageStatusFromInt and the CISMessageStatusID values stored on
		/// the row.
		/// </summary>
		public enum CISMessageStatus { NotSent = 1, Sent = 2, ReceiptConfirmed = 3, Validated = 4 };

		/// <summary>
		/// Numbering matches P46InfoFromInt, which maps any unknown ID to Statementnotsigned.
		/// </summary>
		public enum P46Info { NoP46Required = 1, StatementA = 2, StatementB = 3, StatementC = 4, NoStatementticked = 5, Statementnotsigned = 6};

		/// <summary>
		/// GetStatusTypeFromString matches these names case-insensitively, so renaming a member
		/// changes which strings parse.
		/// </summary>
		public enum StatusViewTypes
		{
			All = 0,
			Active = 1,
			Dormant = 2,
			Inactive = 3,
			Closed = 4,
		}
	} // Contractor
}
