/*
 * Holds the one row of the Setting table as the process-wide Global instance, beside the machine's
 * AppConfig and the user's settings. StartUp opens a fresh row, swaps it into Global, then checks
 * the licence and the number of logged-in users. It stops at the first failure and adds one
 * message to the caller's list. Custom-name properties fall back to a fixed default when the
 * stored name is blank. Update writes every column back as a parameter, and Save validates before
 * it updates.
 */
using System;

namespace Cello
{
    /// <summary>
    /// The settings of the application: Global is the one row of the Setting table, Application
    /// the AppConfig file of this machine and User the preferences of the windows user.
    /// </summary>
    public class Setting : DataObject
    {
        #region Constants

        public const string TABLE_SETTING = "Setting";
        private const string ERROR_OPENFAILED = "The settings could not be read from the database.";
        private const string ERROR_LICENCE = "The licence for this application is not valid.";
        private const string ERROR_USERLIMIT = "The licence allows {0} users to be logged in at once.";
        private const string ERROR_SMSFIELD = "{0}: Field cannot be blank.";
        private const string MESSAGE_CONTRACTORLIMIT = "Your licence allows {0} active {1}. Please contact your supplier to extend it.";

        #endregion

        #region Static

        /// <summary>
        /// Starts as an unopened instance, so Global is not null before StartUp runs; StartUp
        /// replaces it once a row has been read.
        /// </summary>
        private static Setting global = new Setting();
        /// <summary>
        /// The path is built from the user settings folder when the type is first initialised.
        /// </summary>
        private static AppConfig application = new AppConfig(Helper.GetUserSettingsFolder() + @"\AppConfig.xml");

        public static Setting Global
        {
            get { return global; }
        }

        public static AppConfig Application
        {
            get { return application; }
        }

        public static UserSetting User
        {
            get { return ApplicationSettings.User; }
        }

        /// <summary>
        /// Reads the settings from the database and validates the licence stored with them.
        /// </summary>
        public static bool StartUp(ref StringList errors)
        {
            // A new instance is opened instead of reopening global, so a failed read leaves the
            // previous Global in place.
            Setting setting = new Setting();
            if (!setting.Open())
            {
                errors.Add(ERROR_OPENFAILED);
                return false;
            }

            // Global is replaced before the licence and user checks, so it keeps the new row even
            // when StartUp then fails on one of them.
            global = setting;

            if (!Licence.Validate())
            {
                errors.Add(ERROR_LICENCE);
                return false;
            }

            // Only a count strictly above the limit fails. For example, a limit of 5 passes with 5
            // users logged in and fails with 6.
            if (Cello.User.LoggedInCount() > Cello.User._UserLimit)
            {
                errors.Add(string.Format(ERROR_USERLIMIT, Cello.User._UserLimit));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hides the instance Save with a static one that writes Global without validating it and
        /// returns nothing to the caller.
        /// </summary>
        public static new void Save()
        {
            Global.Update();
        }

        /// <summary>
        /// Checks a licence built from the given string instead of the stored one. On failure it
        /// adds the same licence message that StartUp uses.
        /// </summary>
        public static bool ValidateEndDate(string encriptedEndDate, ref StringList errors)
        {
            if (new Licence(encriptedEndDate).IsValid)
                return true;

            errors.Add(ERROR_LICENCE);
            return false;
        }

        #endregion

        #region Custom names

        /// <summary>
        /// The stored value is trimmed, and an empty result gives the default. For example, "  "
        /// gives "Agency" for the agency singular, and " Firm " gives "Firm".
        /// </summary>
        private string GetName(string fieldName, string defaultName)
        {
            string name = GetFieldAsString(fieldName).Trim();
            return name == string.Empty ? defaultName : name;
        }

        public string AgencyNameSingular { get { return GetName("AgencyNameSingular", "Agency"); } }
        public string AgencyNamePlural { get { return GetName("AgencyNamePlural", "Agencies"); } }
        public string ContractorNameSingular { get { return GetName("ContractorNameSingular", "Contractor"); } }
        public string ContractorNamePlural { get { return GetName("ContractorNamePlural", "Contractors"); } }
        public string TimesheetNameSingular { get { return GetName("TimesheetNameSingular", "Timesheet"); } }
        public string TimesheetNamePlural { get { return GetName("TimesheetNamePlural", "Timesheets"); } }
        public string EndClientNameSingular { get { return GetName("EndClientNameSingular", "End Client"); } }
        public string EndClientNamePlural { get { return GetName("EndClientNamePlural", "End Clients"); } }
        public string CompanyNameSingular { get { return GetName("CompanyNameSingular", "Company"); } }
        public string CharteringNamePlural { get { return GetName("CharteringNamePlural", "Charters"); } }
        public string PayslipNameSingular { get { return GetName("PayslipName", "Payslip"); } }
        public string QualificationNamePlural { get { return GetName("QualificationNamePlural", "Qualifications"); } }
        public string YachtQualificationNamePlural { get { return GetName("YachtQualificationNamePlural", "Yacht Qualifications"); } }

        #endregion

        #region Settings

        /// <summary>
        /// Set for this session from Data Admin.
        /// </summary>
        public bool AdminMode { get; set; }

        public string BankValUKUID { get { return GetFieldAsString("BankValUKUID"); } }
        public string BankValUKPin { get { return GetFieldAsString("BankValUKPin"); } }
        public string BankValIntUID { get { return GetFieldAsString("BankValIntUID"); } }
        public string BankValIntPin { get { return GetFieldAsString("BankValIntPin"); } }
        public bool BlockCrew { get { return GetFieldAsBool("BlockCrewWithoutBanks"); } }
        public string ChargePayer { get { return GetFieldAsString("ChargePayerType"); } }
        public BankFileFormat.ChargePayerType ChargePayerAsEnum { get { return BankFileFormat.GetChargePayerType(ChargePayer); } }
        /// <summary>
        /// The stored int is cast directly, so any number becomes an enum value, whether or not it
        /// is one of the named members.
        /// </summary>
        public BankFileFormat.FileFormatType FormatTypeAsEnum { get { return (BankFileFormat.FileFormatType)GetFieldAsInt("FileFormatType"); } }
        public bool DisableRetainedFunction { get { return GetFieldAsBool("DisableRetainedFunction"); } }
        public bool DisableWarningDelay { get { return GetFieldAsBool("DisableWarningDelay"); } }
        public int WarningDelay { get { return GetFieldAsInt("WarningDelay"); } }
        public bool EnableAgencyRank { get { return GetFieldAsBool("EnableAgencyRank"); } }
        public bool ExtendExchangeTimeout { get { return GetFieldAsBool("ExtendExchangeTimeout"); } }
        public bool OutputInternal { get { return GetFieldAsBool("OutputInternal"); } }
        public bool ResourceNominalLedger { get { return GetFieldAsBool("ResourceNominalLedger"); } }
        public bool SavePayslipsToDB { get { return GetFieldAsBool("SavePayslipsToDB"); } }
        public string MailMessageNote { get { return GetFieldAsString("MailMessageNote"); } }
        public string PayslipMailMessage { get { return GetFieldAsString("PayslipMailMessage"); } }
        public string PaymentAPIClientCode { get { return GetFieldAsString("PaymentProcessingClientCode"); } }
        public string PaymentAPIClientSecret { get { return GetFieldAsString("PaymentProcessingClientSecret"); } }
        public int PaymentProcessingAPIType { get { return GetFieldAsInt("PaymentProcessingAPIType"); } }
        public string SharedAppFolder { get { return GetFieldAsString("SharedApplicationFolder"); } }

        /// <summary>
        /// The active contractor limit of the licence; 0 is no limit.
        /// </summary>
        public int ContractorLimit
        {
            // Licence.GetLicenceFromDB is called on each get; nothing is cached in this class.
            get { return Licence.GetLicenceFromDB().ContractorLimit; }
        }

        public string ContractorOverLimitMessage
        {
            // For example, a limit of 50 with the plural name "Crew Members" gives "Your licence
            // allows 50 active crew members. Please contact your supplier to extend it."
            get { return string.Format(MESSAGE_CONTRACTORLIMIT, ContractorLimit, ContractorNamePlural.ToLower()); }
        }

        #endregion

        #region Persistence

        public override bool Open()
        {
            // Succeeds only when the table opens with exactly one row. Zero rows or several rows
            // both fail, and StartUp then reports the read error.
            return OpenTable(TABLE_SETTING, false) && Count == 1;
        }

        /// <summary>
        /// Writes every field of the setting row back to the database.
        /// </summary>
        public bool Update()
        {
            // Clears earlier parameters so that a second Update does not add every column twice.
            ClearParameters();
            foreach (System.Data.DataColumn column in DataTable.Columns)
            {
                // Each column name is used unchanged as the parameter name, with no "@" added.
                // Adding a column to the table therefore adds a parameter with no change here.
                AddParameter(column.ColumnName, GetField(column.ColumnName));
            }

            // The parameterless base Save is called directly, skipping the validation that the
            // Save overload below performs.
            return base.Save();
        }

        public override bool Save(ref StringList errorList)
        {
            // The && means Update is not reached when validation fails.
            return Validate(ref errorList) && Update();
        }

        public bool ValidateSMSSettings(ref StringList errorList)
        {
            // Each blank or whitespace-only field adds its own message. With all four blank, the
            // list holds four entries such as "SMSGateway: Field cannot be blank.".
            errorList.Clear();
            foreach (string field in new string[] { "SMSGateway", "SMSUsername", "SMSPassword", "SMSOriginator" })
            {
                if (GetFieldAsString(field).Trim() == string.Empty)
                    errorList.Add(string.Format(ERROR_SMSFIELD, field));
            }

            return errorList.Count == 0;
        }

        #endregion
    }
}
