/*
 * Edits the application-wide settings held in Setting.Global, plus one per-user path in
 * Setting.User, through a tabbed modal dialog. The constructor builds the designer controls, puts
 * custom nouns into a few labels and calls Initialize. Initialize binds most controls to named
 * fields of Setting.Global, fills the rest by hand, drops the marine tab when that feature is off,
 * and disables controls the current user may not use. Some edits, such as the HMRC office choice,
 * go straight into the shared settings object. Save therefore flushes the remaining controls,
 * validates, updates the record, lets the child list controls save and then calls Setting.Save,
 * while Cancel rolls pending edits back. The data admin buttons stay locked until an unlock dialog
 * succeeds, and most other handlers only open a sub-dialog modally and dispose it afterwards.
 */
using Cello.StandardControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace Cello
{
    /// <summary>
    /// Holds no settings of its own. Every value edited here lives on the shared Setting.Global
    /// object, or on Setting.User for the accounts application path, and stays there as a pending
    /// change until Save persists it or Cancel discards it.
    /// </summary>
    public class SettingsForm : Cello.StandardControls.FormControl
    {
        private CISMessageList CISMessages;
        /// <summary>
        /// Backing field for the public ID property; it is set only through that property.
        /// </summary>
        private int IDOfBatch;

        #region Properties

        /// <summary>
        /// True only when the accounts application combo has value 1 selected; false when nothing
        /// is selected.
        /// </summary>
        private bool HasAccessAccountsLink
        {
            get
            {
                // SelectedItem is null before the combo has a selection, so this guard keeps the
                // Value read below from running on nothing.
                if (AccountsAppCombo.SelectedItem == null) return false;
                // Any link type other than 1 counts as no link. This hides the accounts group in
                // AccountsAppCombo_SelectionChanged and sends ImportCurrenciesButton_Click to the
                // currency list form instead.
                return AccountsAppCombo.SelectedItem.Value == 1;
            }
        }

        #endregion

        #region private fields 

        /// <summary>
        /// Built by its factory when the form is constructed; field initialisers like this run
        /// before the constructor body.
        /// </summary>
        private AccountsDatabaseLinkList listOfLinkedAccountsDatabases = AccountsDatabaseLinkListFactory.GetClass();

        /// <summary>
        /// The four HMRCCUMERNAWLD values are written to Setting.Global together by
        /// addressSelectComboBox_SelectedIndexChanged, so they must stay consistent with one
        /// another.
        /// </summary>
        private static string HMRCCUMERNAWLDADDRESS = "Cumbernauld\nSaint Mungos Road\nCumbernauld\nGlasgow\nG67 1XW";
        private static string HMRCCUMERNAWLDACCOUNTNAME = "HMRC Cumbernauld";
        private static string HMRCCUMERNAWLDACCOUNTNUMBER = "12001039";
        private static string HMRCCUMERNAWLDSORTCODE = "083210";

        /// <summary>
        /// Initialize recognises the stored office by an exact match against this address text. If
        /// the text is changed, records saved with the old text will show the other office in the
        /// combo.
        /// </summary>
        private static string HMRCSTACKTONADDRESS = "Bradford\nBD98 1YY";
        private static string HMRCSTACKTONACCOUNTNAME = "HMRC Shipley";
        private static string HMRCSTACKTONACCOUNTNUMBER = "12001020";
        private static string HMRCSTACKTONSORTCODE = "083210";
        /// <summary>
        /// Passed to AdminUnlockForm as its prompt when the data admin section is unlocked.
        /// </summary>
        private static string UNLOCKDATAADMIN = "These options allow the user to bypass safety locks build into Cello. \r\nIt is recommended that you make a backup of the database and any attached accounts databases before proceeding.\r\nIf in doubt please contact you supplier.\r\n\r\nInput the password if you wish to continue?";
        /// <summary>
        /// {0} takes the invoice reference chosen in RemoveInvoiceButton_Click.
        /// </summary>
        private static string REMOVEINVOICE = "Are you sure you would like to remove invoice {0}?";
        /// <summary>
        /// {0} takes the singular timesheet noun from Setting.Global.
        /// </summary>
        private static string REMOVETIMESHEETS = "Would you like to remove the {0} as well?";
        /// <summary>
        /// {0} is the current file position and {1} the file count in PullInDocsButton_Click.
        /// </summary>
        private static string PROGRESS = "Progress {0}/{1}";
        /// <summary>
        /// Container for designer components such as the tool tip; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab host. Initialize removes marineTabPage from it when the marine feature is not
        /// allowed, so code must not assume that tab is present.
        /// </summary>
        private System.Windows.Forms.TabControl settingsTabControl;
        private System.Windows.Forms.TabPage accountsTabPage;
        private AccountsDatabaseLinkListControl accountsDatabaseLinkListControl;
        private System.Windows.Forms.TabPage generalTabPage;
        /// <summary>
        /// Its text is swapped by AccountsAppCombo_SelectionChanged depending on the link type.
        /// </summary>
        private System.Windows.Forms.Label LinkeDataHeaderLabel;
        /// <summary>
        /// Shown only while the linked accounts mode is selected, as the opposite of
        /// otherPictureBox.
        /// </summary>
        private System.Windows.Forms.PictureBox accessPictureBox;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;
        private System.Windows.Forms.PictureBox generalPictureBox;
        private System.Windows.Forms.Label GeneralHeaderLabel;
        private System.Windows.Forms.Label taxYear2label;
        private System.Windows.Forms.Label taxYearLabel;
        /// <summary>
        /// Four-digit numeric box. Its TextChanged event drives GetTaxYear, and taxYearCheckBox
        /// disables it.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.NumericEditBox taxYearTextBox;
        private System.Windows.Forms.TabPage accessAccountsTabPage;
        private System.Windows.Forms.Label AccountingHeaderLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage paymentsTabPage;
        private System.Windows.Forms.Label PaymentsHeaderLabel;
        private ButtonControl SMSSettingsButton;
        private CheckBox paymentsSendSMSCheckBox;
        private CheckBox paymentsPrintPayslipCheckBox;
        private CheckBox createBankPaymentsCheckBox;
        private System.Windows.Forms.Label paymentsTabHeader2Label;
        private System.Windows.Forms.LinkLabel AnalysisCodesLinkLabel;
        private Label defaultAdminFeePercentLabel;
        private TabPage schemesTabPage;
        private Label label7;
        private Label employerNIPercentLabel;
        private Label VATRatePercentLabel;
        private ButtonControl ImportCurrenciesButton;
        private ButtonControl bankButton;
        private ButtonControl userButton;
        private TabPage marineTabPage;
        private TabPage customNamesTabPage;
        private ButtonControl PayslipFormatButton;
        private ButtonControl BankFileFormatButton;
        private CheckBox disableContractInvoiceOptionCheckBox;
        private Label disableConInvoiceLabel;
        private TabPage currencyAuditTabPage;
        private CheckBox disableRetainedCheckBox;
        private CheckBox extendExchangeRateTimeoutCheckBox;
        private CheckBox limitPaymentsCheckBox;
        private TabPage NITabPage;
        private GroupBox monthlyGroupBox;
        private GroupBox yearlyGroupBox;
        private GroupBox weeklyGroupBox;
        private GroupBox ratesGroupBox;
        private Label label35;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label NIHeaderLabel;
        private ButtonControl ExampleButton;
        private GroupBox addressGroupBox;
        /// <summary>
        /// Shows the stored HMRC address text. Initialize compares this text to decide which office
        /// the combo shows.
        /// </summary>
        private Label HMRCAddressLabel;
        private GroupBox ExtGroupBox;
        private GroupBox VATGroupBox;
        private GroupBox AccessUKGroupBox;
        private CheckBox OutputBatchCheckBox;
        private CheckBox OutputInternalCheckBox;
        private ButtonControl connectionButton;
        private CheckBox paymentsSendEmailCheckBox;
        private CheckBox HTMLEmailCheckBox;
        private Label MiniIsmColourLabel;
        /// <summary>
        /// Colour picker whose value Save writes to MiniISMColour on every save, whether or not the
        /// marine tab was shown.
        /// </summary>
        private ColorSelectControl warningColourSelect;
        private CheckBox hideCashAdvanceInYTDCheckBox;
        private TabPage dataAdminTabPage;
        /// <summary>
        /// Enabled only for users who can edit system settings; after one successful unlock it
        /// disables itself.
        /// </summary>
        private ButtonControl UnlockAdminButton;
        /// <summary>
        /// Disabled in the designer, which also disables everything nested in it, including
        /// DataAdminPanel and the progress controls, until the unlock succeeds.
        /// </summary>
        private GroupBox InvoiceGroupBox;
        private ButtonControl RemoveInvoiceButton;
        private Label label6;
        private SettingsCustomNamesControl CustomNamesControl;
        private ButtonControl updateLicenceButton;
        private CheckBox UseBankValidationCheckBox;
        private GroupBox ExternalBankValGroupBox;
        /// <summary>
        /// Its designer text carries three format placeholders that Initialize fills once with the
        /// international counts.
        /// </summary>
        private Label BankValIntLabel;
        private Label BankValUKLabel;
        private ButtonControl openSharedAppFolderButton;
        private ButtonControl BackupDatabaseButton;
        private ButtonControl MLCButton;
        private CheckBox OutputToAPICheckBox;
        private CheckBox UseTestHRCheckBox;
        private ButtonControl ChangeBankRelationshipButton;
        private ButtonControl SubjectButton;
        private CheckBox CustomSubjectCheckBox;
        private CheckBox saveBankPaymentsCheckBox;
        private ButtonControl PullInDocsButton;
        /// <summary>
        /// Shared by the pull-in and output document routines, and its Step is 1 in the designer.
        /// </summary>
        private ProgressBar DocumentsProgressBar;
        private Label ProgressLabel;
        /// <summary>
        /// Checked means the tax year is disabled. Save writes its state to DisableTaxYear
        /// directly, as well as through the binding.
        /// </summary>
        private CheckBox taxYearCheckBox;
        private CheckBox beneficiaryCheckBox;
        private CheckBox CustomPayslipNameCheckBox;
        private ButtonControl PayslipNameButton;
        private CheckBox WordCheckBox;
        /// <summary>
        /// Its text and colours are set by ToggleAdminButton to match Setting.Global.AdminMode.
        /// </summary>
        private ButtonControl AdminModeButton;
        private CheckBox BlockCrewCheckBox;
        private TabPage rankTab;
        private TabPage departmentTabPage;
        private DepartmentControl DepartmentList;
        /// <summary>
        /// Bound and flushed only when marine features are allowed, since it sits on the marine
        /// tab.
        /// </summary>
        private CheckBox savePayslipsToDBCheckBox;
        private ButtonControl WorkInProgressButton;
        private CheckBox documentsFilterCheckBox;
        private Label SalaryMonthDaysNoteLabel;
        private CheckBox Bank2FactorAuthenticationCheckBox;
        private CheckBox ApplyPartialPaymentsCheckBox;
        private TabPage MaltaSSTabPage;
        private ButtonControl OutputDocsButton;
        private ButtonControl ChartCustomiseButton;
        private ButtonControl hotFixButton;
        private CheckBox digitalSignatureLiveCheckBox;
        private CheckBox BatchPaymentsCheckBox;
        private ButtonControl SyncBeneficiatesButton;
        /// <summary>
        /// Holds the data admin buttons and FeaturesControl inside InvoiceGroupBox, so all of them
        /// stay locked until the unlock dialog succeeds.
        /// </summary>
        private FlowLayoutPanel DataAdminPanel;
        private ButtonControl ApiLogButton;
        private CheckBox ShoreLeaveCheckBox;
        private CheckBox AgencyRankCheckBox;
        private RankListControl RanksList;
        private CheckBox minimumSafeManningCheckBox;
        private PictureBox otherPictureBox;
        private CheckBox AccruePerPayPeriodCheckBox;
        private TextControl CompanyNameText;
        private TextControl BankValidationUKUIDText;
        private TextControl BankValidationIntPinText;
        private TextControl BankValidationIntUIDText;
        private TextControl BankValidationUKPinText;
        private TextControl LaserficheWatchFolderText;
        private TextControl DashboardLinkText;
        private TextControl AccountsAppText;
        private TextControl SharedAppFolderText;
        /// <summary>
        /// Not data-bound. Initialize sets its text from AccountsAppCode, and Save writes the
        /// upper-cased text back.
        /// </summary>
        private ComboControl AccountsAppCombo;
        private GroupBox AccountAppGroupBox;
        private BatchCodeListControl AccountingBatchCodeList;
        private PictureBox accessAccountsPictureBox;
        private NumberControl ZeroVATRateCodeNumber;
        private NumberControl VATRateCodeNumber;
        private TextControl AccessNominalAcccountText;
        private TextControl MailMessageText;
        private NumberControl BankChargeNumber;
        private NumberControl MinAdminFeeAmountNumber;
        private NumberControl DefaultAdminFeePercentNumber;
        private GroupBox AdminFeeGroupBox;
        private GroupBox CustomiseGroupBox;
        private PictureBox PaymentsPictureBox;
        private NumberControl NIThresholdNumber;
        private NumberControl VATRateNumber;
        private NumberControl MinCHAPSNumber;
        private NumberControl EmployerNINumber;
        private NumberControl ChapsValueNumber;
        private PictureBox SchemesPictureBox;
        private TextControl DigitalSignatureText;
        private NumberControl SalaryMonthDaysNumber;
        private NumberControl CalendarFutureMonthsNumber;
        private NumberControl CalendarPastMonthsNumber;
        private NumberControl WarningDelayNumber;
        private NumberControl EmailDelayNumber;
        private Label EmailDelayNoteLabel;
        private Label WarningDelayNoteLabel;
        /// <summary>
        /// Bound to NIYearStart. The designer starts it as a null date.
        /// </summary>
        private DateControl NITakeEffectFromDate;
        private NumberControl NIWeeklyUELNumber;
        private NumberControl NIWeeklyUAPNumber;
        private NumberControl NIWeeklyETNumber;
        private NumberControl NIWeeklyLELNumber;
        private NumberControl NIMonthlyUELNumber;
        private NumberControl NIMonthlyUAPNumber;
        private NumberControl NIMonthlyETNumber;
        private NumberControl NIMonthlyLELNumber;
        private NumberControl NIYearlyUELNumber;
        private NumberControl NIYearlyUAPNumber;
        private NumberControl NIYearlyETNumber;
        private NumberControl NIYearlyLELNumber;
        private NumberControl OverUELNumber;
        private NumberControl OverUAPNumber;
        private NumberControl OverETNumber;
        private NumberControl OverLELNumber;
        private NumberControl NIAdminNumber;
        private TextControl OfficeReferenceText;
        private PictureBox NIPictureBox;
        /// <summary>
        /// Lists two account names. Choosing one rewrites four HMRC fields on Setting.Global at
        /// once.
        /// </summary>
        private ComboControl AddressSelectCombo;
        private MaltaSSSeetingsControl MaltaSSSeetings;
        private ButtonControl TestPaddingButtonControl;
        /// <summary>
        /// Sits inside DataAdminPanel, so it is locked along with the rest of the panel until the
        /// section is unlocked.
        /// </summary>
        private OptionalFeaturesControl FeaturesControl;
        /// <summary>
        /// Fills the Currency tab. It is initialised near the end of Initialize and saved only
        /// after validation passes.
        /// </summary>
        private CurrencySettingsControl CurrencyControl;
        /// <summary>
        /// A plain button placed directly on the data admin tab, outside the locked group, so it
        /// works before unlocking.
        /// </summary>
        private Button AuditButton;

        #endregion

        #region Constructor

        /// <summary>
        /// The message list is held by reference from the caller. Custom noun labels are set before
        /// Initialize, so their format placeholders are filled in once.
        /// </summary>
        public SettingsForm(ref CISMessageList CISMessagesIn)
        {
            // The field keeps the object that the caller's variable held on entry. Reassigning the
            // caller's variable later does not change this field.
            CISMessages = CISMessagesIn;
            
			// Every designer control must exist before the label text changes below and the
			// bindings in Initialize touch them.
			InitializeComponent();

            // Payslip wording comes from the customisable singular noun and replaces the designer
            // text.
            PayslipFormatButton.Text = Setting.Global.PayslipNameSingular + " Format";
            paymentsPrintPayslipCheckBox.Text = "Print " + Setting.Global.PayslipNameSingular + ".";
            // The designer text has a {0} slot that takes the plural contractor noun here.
            // AgencyRankCheckBox gets the same treatment later, inside Initialize.
            BlockCrewCheckBox.Text = string.Format(BlockCrewCheckBox.Text, Setting.Global.ContractorNamePlural);
               
            // Bindings are set up after the texts. Initialize may return early for users without
            // edit rights, which leaves the form read-only.
            Initialize();
        }


        #endregion
                
        #region Methods

        /// <summary>
        /// Wired to the box's TextChanged event, not ValueChanged, so the companion label follows
        /// every keystroke.
        /// </summary>
        private void taxYearTextBox_ValueChanged(object sender, EventArgs e)
        {
            GetTaxYear();
        }

        /// <summary>
        /// The OK button's designer DialogResult is OK, so the form closes after this handler
        /// unless Save resets DialogResult to None.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Rolls back pending edits before the dialog closes.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Raised by the button built into SharedAppFolderText.
        /// </summary>
        private void browseSharedAppFolderButton_Click(object sender, EventArgs e)
        {
            BrowseForSharedAppFolderPath();
        }

        /// <summary>
        /// Attached to AccountsAppText's KeyDown event in the designer, whatever its name suggests.
        /// </summary>
        private void payrollDataFilePathTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Suppressing every key makes the path box editable only through the browse button.
            e.SuppressKeyPress = true;
        }

        private void analysisCodesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sub-dialogs throughout this form are shown modally inside using blocks, so each is
            // disposed as soon as it closes.
            using (ContractorPaymentAnalysisCodeListForm detail = new ContractorPaymentAnalysisCodeListForm())
            {
                detail.ShowDialog();
            }
        }

        private void SMSSettingsButton_Click(object sender, EventArgs e)
        {
            using (SMSSettingForm detail = new SMSSettingForm())
            {
                detail.ShowDialog();
            }
        }

        private void SubjectButton_Click(object sender, EventArgs e)
        {
            // The same form is opened with the key EmailSubject here; PayslipNameButton_Click
            // passes PayslipName instead.
            using (PayslipSubjectForm detail = new PayslipSubjectForm("EmailSubject"))
            {
                detail.ShowDialog();
            }
        }

        private void PayslipNameButton_Click(object sender, EventArgs e)
        {
            using (PayslipSubjectForm detail = new PayslipSubjectForm("PayslipName"))
            {
                detail.ShowDialog();
            }
        }



        #endregion
        
        #region private helper methods

        /// <summary>
        /// Binds every setting control to Setting.Global and applies feature and permission gating.
        /// The busy cursor is always turned off in the finally block, even on the early return.
        /// </summary>
        private void Initialize()
        {
            this.Text = "Settings";

            try
            {
                UI.ShowBusy(true);
                
                // Each BindObjectToControl call links a control to the named Setting.Global field.
                // The casts to BaseControl pick the overload used for text and date controls.
                UI.BindObjectToControl((DataObject)Setting.Global, "NameOfCustomer", (Cello.StandardControls.BaseControl)CompanyNameText);
                UI.BindObjectToControl((DataObject)Setting.Global, "CurrentTaxYear", taxYearTextBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "DisableTaxYear", taxYearCheckBox);
                // Not bound. The folder is read from SharedAppFolder, and Save writes it back
                // under SharedApplicationFolder only when the folder exists.
                SharedAppFolderText.Text = Setting.Global.SharedAppFolder;
                // Non-admin users cannot open the user list. userButton_Click also checks a
                // separate view permission.
                userButton.Enabled = Security.User.IsAdmin;
                // FeaturesControl receives the whole settings object rather than a single field
                // binding.
                FeaturesControl.Initialize(Setting.Global);

                UI.BindObjectToControl((DataObject)Setting.Global, "LaserficheWatchFolder", (Cello.StandardControls.BaseControl)LaserficheWatchFolderText);
                
                // The combo is filled from the AppSetting.AccountsLinkTypes type, then its text is
                // set from the stored AccountsAppCode, the same text that Save upper-cases and
                // writes back.
                AccountsAppCombo.ManualBind(typeof(AppSetting.AccountsLinkTypes));
                AccountsAppCombo.Text = Setting.Global.GetFieldAsString("AccountsAppCode");
                UI.BindObjectToControl((DataObject)Setting.Global, "UseBankValidation", UseBankValidationCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "UseBeneficiary", beneficiaryCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "UseWord", WordCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "HRTest", UseTestHRCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "BankValUKUID", (Cello.StandardControls.BaseControl)BankValidationUKUIDText);
                UI.BindObjectToControl((DataObject)Setting.Global, "BankValUKPin", (Cello.StandardControls.BaseControl)BankValidationUKPinText);
                UI.BindObjectToControl((DataObject)Setting.Global, "BankValIntUID", (Cello.StandardControls.BaseControl)BankValidationIntUIDText);
                UI.BindObjectToControl((DataObject)Setting.Global, "BankValIntPin", (Cello.StandardControls.BaseControl)BankValidationIntPinText);
                // The two label texts hold {0} total, {1} valid and {2} invalid placeholders. For
                // example, 8 valid and 2 invalid shows Count 10, Valid 8, Invalid 2.
                int bankValUKValid = Setting.Global.GetFieldAsInt("BankValUKValidCount");
                int bankValUKInvalid  = Setting.Global.GetFieldAsInt("BankValUKInvalidCount");
                int bankValIntValid = Setting.Global.GetFieldAsInt("BankValIntValidCount");
                int bankValIntInvalid = Setting.Global.GetFieldAsInt("BankValIntInvalidCount");
                BankValUKLabel.Text = string.Format(BankValUKLabel.Text, (bankValUKValid + bankValUKInvalid).ToString(), bankValUKValid.ToString(), bankValUKInvalid.ToString());
                BankValIntLabel.Text = string.Format(BankValIntLabel.Text, (bankValIntValid + bankValIntInvalid).ToString(), bankValIntValid.ToString(), bankValIntInvalid.ToString());

                accountsDatabaseLinkListControl.Initialize(-1);
                
                // Batch file output flags on the Accounting tab.
                UI.BindObjectToControl((DataObject)Setting.Global, "OutputBatch", OutputBatchCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "OutputInternal", OutputInternalCheckBox);

                AccountingBatchCodeList.Initialize();
                UI.BindObjectToControl((DataObject)Setting.Global, "AccessNominalCode", (Cello.StandardControls.BaseControl)AccessNominalAcccountText);
                UI.BindObjectToControl((DataObject)Setting.Global, "AccessVATCode", VATRateCodeNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "AccessZeroVATCode", ZeroVATRateCodeNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "DashboardLink", (Cello.StandardControls.BaseControl)DashboardLinkText);

                // A per-user value, not a Setting.Global field, so it is read from Setting.User
                // and saved back there.
                AccountsAppText.Text = Setting.User.AccessAccountsApp;
                
                // ExportPayments backs createBankPaymentsCheckBox, whose CheckedChanged handler
                // enables or clears saveBankPaymentsCheckBox.
                UI.BindObjectToControl((DataObject)Setting.Global, "ExportPayments", createBankPaymentsCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "SavePaymentDocuments", saveBankPaymentsCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "OutputToAPI", OutputToAPICheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "PrintPayslips", paymentsPrintPayslipCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "SendSMS", paymentsSendSMSCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "SendEmail", paymentsSendEmailCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "SendHTMLEmail", HTMLEmailCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "CustomSubject", CustomSubjectCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "CustomName", CustomPayslipNameCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "UseTwoFactorBankAuthentication", Bank2FactorAuthenticationCheckBox);
                // Admin fee defaults on the Payments tab. Save flushes the percent and minimum
                // controls explicitly.
                UI.BindObjectToControl((DataObject)Setting.Global, "DefaultAdminFeePercent", DefaultAdminFeePercentNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MinAdminFeeAmount", MinAdminFeeAmountNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "BankChargeAmount", BankChargeNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MailMessageNote", (Cello.StandardControls.BaseControl)MailMessageText);
                UI.BindObjectToControl((DataObject)Setting.Global, "BlockCrewWithoutBanks", BlockCrewCheckBox);
                UI.BindObjectToControl((DataObject)Setting.Global, "ApplyPartialPayments", ApplyPartialPaymentsCheckBox);
             
                // Schemes tab values: VAT rate, employer NI, NI threshold and the two CHAPS
                // amounts.
                UI.BindObjectToControl((DataObject)Setting.Global, "VATRatePercent", VATRateNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "EmployerNI", EmployerNINumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "NIThreshold", NIThresholdNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "CHAPSRate", ChapsValueNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "CHAPSMinimum", MinCHAPSNumber);

                // Without the marine feature the marine tab is removed entirely, and none of its
                // controls are bound.
                if (Helper.AllowMarine())
                {
                    UI.BindObjectToControl((DataObject)Setting.Global, "DisableContractInvoiceOption", disableContractInvoiceOptionCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "DisableRetainedFunction", disableRetainedCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "ExtendExchangeTimeout", extendExchangeRateTimeoutCheckBox);
                    // An empty stored colour keeps the designer default in the selector, so Save
                    // writes that default back.
                    if (Setting.Global.GetFieldAsColor("MiniISMColour") != Color.Empty)
                    {
                        warningColourSelect.SelectedColor = Setting.Global.GetFieldAsColor("MiniISMColour");
                    }
                    UI.BindObjectToControl((DataObject)Setting.Global, "HideCashAdvanceInYTD", hideCashAdvanceInYTDCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "WarningDelay", WarningDelayNumber);
                    UI.BindObjectToControl((DataObject)Setting.Global, "EmailDelayHours", EmailDelayNumber);
                    UI.BindObjectToControl((DataObject)Setting.Global, "CalendarPastMonths", CalendarPastMonthsNumber);
                    UI.BindObjectToControl((DataObject)Setting.Global, "CalendarFutureMonths", CalendarFutureMonthsNumber);
                    UI.BindObjectToControl((DataObject)Setting.Global, "SavePayslipsToDB", savePayslipsToDBCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "FilterDocumentsWithoutGroup", documentsFilterCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "SalaryMonthDays", SalaryMonthDaysNumber);
                    UI.BindObjectToControl((DataObject)Setting.Global, "DigitalSignatureIntegratorKey", (Cello.StandardControls.BaseControl)DigitalSignatureText);
                    UI.BindObjectToControl((DataObject)Setting.Global, "DigitalSignatureLive", digitalSignatureLiveCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "BatchPaymentsOnCreation", BatchPaymentsCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "EnableShoreLeave", ShoreLeaveCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "EnableMinimumSafeManning", minimumSafeManningCheckBox);
                    UI.BindObjectToControl((DataObject)Setting.Global, "AccrueLeavePerPayPeriod", AccruePerPayPeriodCheckBox);
                }
                else
                {
                    // Removing the page also hides every control on it, including MLCButton and
                    // the colour picker, yet Save still writes the colour.
                    settingsTabControl.TabPages.Remove(marineTabPage);
                }

                if (!Helper.AllowMLC())
                {
                    // Without MLC the button stays in place but disabled. When the marine tab has
                    // been removed, it is not shown at all.
                    MLCButton.Enabled = false;
                }

                // Child list controls load their own data. Save calls DepartmentList,
                // MaltaSSSeetings and CurrencyControl only after Setting.Global.Update.
                DepartmentList.Initialize();

                // Thresholds for weekly, monthly and yearly periods, followed by the four
                // percentage rates and the NI admin value.
                UI.BindObjectToControl((DataObject)Setting.Global, "WeeklyLEL", NIWeeklyLELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "WeeklyET", NIWeeklyETNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "WeeklyUAP", NIWeeklyUAPNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "WeeklyUEL", NIWeeklyUELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MonthlyLEL", NIMonthlyLELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MonthlyET", NIMonthlyETNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MonthlyUAP", NIMonthlyUAPNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "MonthlyUEL", NIMonthlyUELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "YearlyLEL", NIYearlyLELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "YearlyET", NIYearlyETNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "YearlyUAP", NIYearlyUAPNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "YearlyUEL", NIYearlyUELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "LELPercent", OverLELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "ETPercent", OverETNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "UAPPercent", OverUAPNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "UELPercent", OverUELNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "NIYearStart", (Cello.StandardControls.BaseControl)NITakeEffectFromDate);
                UI.BindObjectToControl((DataObject)Setting.Global, "NIAdmin", NIAdminNumber);
                UI.BindObjectToControl((DataObject)Setting.Global, "AccountsOfficeReference", (Cello.StandardControls.BaseControl)OfficeReferenceText);

                MaltaSSSeetings.Initialize();

                // The stored address picks the combo entry: an exact match with the Shipley
                // address selects it, and any other value, including empty, selects Cumbernauld.
                HMRCAddressLabel.Text = Setting.Global.GetFieldAsString("HMRCAddress");
                // The combo is filled with the two account names; the stored address, not a stored
                // name, decides which one is shown.
                AddressSelectCombo.ManualBind(new List<string>() { HMRCSTACKTONACCOUNTNAME, HMRCCUMERNAWLDACCOUNTNAME });
                if (HMRCAddressLabel.Text == HMRCSTACKTONADDRESS)
                {
                    AddressSelectCombo.Text = HMRCSTACKTONACCOUNTNAME;
                }
                else
                {
                    AddressSelectCombo.Text = HMRCCUMERNAWLDACCOUNTNAME;
                }

                CustomNamesControl.Initialize();

                UI.BindObjectToControl((DataObject)Setting.Global, "LimitContractorPayments", limitPaymentsCheckBox);
                // Fills the {0} slot in the designer text with the singular agency noun before the
                // check box is bound.
                AgencyRankCheckBox.Text = string.Format(AgencyRankCheckBox.Text, Setting.Global.AgencyNameSingular);

                UI.BindObjectToControl((DataObject)Setting.Global, "EnableAgencyRank", AgencyRankCheckBox);

                RanksList.Initialize(-1, -1);

                // Only repaints the button to match the current mode; it does not toggle the mode.
                if (Setting.Global.AdminMode) ToggleAdminButton();

                CurrencyControl.Initialize();

                // Users without edit rights get a read-only form. The return skips the
                // master-settings check below, which is harmless because OK is already disabled.
                if (!Security.CanEditSystemSettings)
                {
                    OKButton.Enabled = false;
                    accountsDatabaseLinkListControl.Enabled = false;
                    AnalysisCodesLinkLabel.Enabled = false;
                    SMSSettingsButton.Enabled = false;
                    UnlockAdminButton.Enabled = false;
                    return;
                }
                // Users who may edit but lack the master right keep OK but lose the connection
                // dialog; connectionButton_Click checks the same right again.
                if (!Security.CanMasterSystemSettings)
                {
                    connectionButton.Enabled = false;
                }
            }	
            finally
            {
                // Runs on every exit from the try block, including the early return for read-only
                // users.
                UI.ShowBusy(false);
            }              
        }

        

        /// <summary>
        /// An invalid or empty year clears the companion label instead of showing a stale year.
        /// </summary>
        private void GetTaxYear()
        {
            // IsValidInt guards Convert.ToInt32, which would throw on non-numeric text.
            if (Helper.IsValidInt(taxYearTextBox.Text))
            {
                int subtractyear = Convert.ToInt32(taxYearTextBox.Text);
                // Helper.GetTaxYear turns the entered year into the text shown beside the box.
                taxYear2label.Text = Helper.GetTaxYear(subtractyear);
            }
            else
            {
                taxYear2label.Text = string.Empty;
            }
        }

        /// <summary>
        /// A chosen folder is used only if it exists.
        /// </summary>
        private void BrowseForSharedAppFolderPath()
        {
            // A cancelled browse, or a folder that does not exist, leaves the text unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (Helper.DoesFolderExist(folderBrowserDialog.SelectedPath))
                {
                    SharedAppFolderText.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Starts browsing in the folder of the current application path if that file exists.
        /// </summary>
        private void browswAccountsAppButton_Click(object sender, EventArgs e)
        {
            if (Helper.DoesFileExist(AccountsAppText.Text))
            {
                FileInfo lastfolder = new FileInfo(AccountsAppText.Text);
                // FileInfo.DirectoryName gives the folder part of the stored path, so the dialog
                // opens beside the current file.
                openFileDialog.InitialDirectory = lastfolder.DirectoryName;
            }
            // openFileDialog is filtered to executable files in the designer.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (Helper.DoesFileExist(openFileDialog.FileName))
                    AccountsAppText.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Pushes pending control edits into Setting.Global, validates, then persists; on a
        /// validation error the dialog result is reset to None so the OK click does not close the
        /// form.
        /// </summary>
        private void Save()
        {
            // Only the controls listed here are flushed explicitly before Validate; any other
            // bound control relies on its binding having already written back its value.
            UI.UpdateDataBoundControl(taxYearTextBox);
            // The accounts link code is stored upper-cased from the combo text, not through a data
            // binding.
            Setting.Global.SetFieldValue("AccountsAppCode", AccountsAppCombo.Text.ToUpper());

            // The numeric controls are cast to TextControl to reach the text-control overload of
            // the flush.
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)VATRateNumber);
            UI.UpdateDataBoundControl(AccessNominalAcccountText);
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)VATRateCodeNumber);
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)ZeroVATRateCodeNumber);
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)DefaultAdminFeePercentNumber);
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)MinAdminFeeAmountNumber);

            UI.UpdateDataBoundControl(createBankPaymentsCheckBox);
            UI.UpdateDataBoundControl(saveBankPaymentsCheckBox);
            UI.UpdateDataBoundControl(OutputToAPICheckBox);
            UI.UpdateDataBoundControl(paymentsPrintPayslipCheckBox);
            UI.UpdateDataBoundControl(paymentsSendSMSCheckBox);
            UI.UpdateDataBoundControl(paymentsSendEmailCheckBox);
            // The payslips-to-database check box is bound only when marine features are allowed,
            // so it is flushed only under the same condition.
            if (Helper.AllowMarine())
            {
                UI.UpdateDataBoundControl(savePayslipsToDBCheckBox);
            }
            UI.UpdateDataBoundControl((Cello.StandardControls.TextControl)ChapsValueNumber);
            // CustomNamesControl saves here, ahead of Validate, while the department, Malta and
            // currency controls save only after validation passes.
            CustomNamesControl.Save();

            // A path that no longer exists on disk is silently not saved; the previous value is
            // kept.
            if (Helper.DoesFileExist(AccountsAppText.Text))
            {
                Setting.User.AccessAccountsApp = AccountsAppText.Text;
            }
            if (Helper.DoesFolderExist(SharedAppFolderText.Text))
            {
                // The setting is written under SharedApplicationFolder, although Initialize reads
                // it back through the SharedAppFolder property.
                Setting.Global.SetFieldValue("SharedApplicationFolder", SharedAppFolderText.Text);
            }

            // Colour and tax-year flag are written directly so they are part of what Validate
            // checks below.
            Setting.Global.SetFieldValue("MiniISMColour", warningColourSelect.SelectedColor);
            Setting.Global.SetFieldValue("DisableTaxYear", taxYearCheckBox.Checked);
            // Validate fills this list by reference, and its Text is appended to the error
            // message.
            StringList Errors = new StringList();
            if (!Setting.Global.Validate(ref Errors))
            {
                // The two carriage returns separate the heading from the error list.
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + Errors.Text);
                // Resetting DialogResult to None keeps the dialog open, because the OK button's
                // DialogResult would otherwise close it.
                this.DialogResult = DialogResult.None;
                return;
            }

            // The global record is updated before the dependent controls save; Setting.Save then
            // persists everything in one final step.
            Setting.Global.Update();
            // These three controls save after the global record is updated and before the final
            // Setting.Save.
            DepartmentList.Save();
            MaltaSSSeetings.Save();
            CurrencyControl.Save();
            
            Setting.Save();

            // An OK result closes the dialog and tells the caller the settings were saved.
            this.DialogResult = DialogResult.OK;
            
        }

        /// <summary>
        /// Discards unsaved edits on the global settings object. The result is set to OK even on
        /// cancel, so callers cannot tell the two apart from the dialog result alone.
        /// </summary>
        private void Cancel()
        {
            Setting.Global.CancelChanges();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true only when the dialog is confirmed, the encrypted end date validates, and
        /// the update succeeds; the errors collected are not shown.
        /// </summary>
        private bool UpdateLicence()
        {
            StringList errors = new StringList();
            using (EndDateDetailForm detail = new EndDateDetailForm(false))
            {
                DialogResult result = detail.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The encrypted date is validated first, so a rejected value never reaches
                    // Setting.Application.UpdateEndDate.
                    if (Setting.ValidateEndDate(detail.EncriptedEndDate, ref errors))
                    {
                        // The update result becomes the return value. updateLicenceButton_Click
                        // discards it.
                        return Setting.Application.UpdateEndDate(detail.EncriptedEndDate);
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
        }

        private void ImportCurrenciesButton_Click(object sender, EventArgs e)
        {

            // With the linked accounts application, currencies come from the linked databases;
            // otherwise the currency list form is shown.
            if (HasAccessAccountsLink)
            {
                Helper.LoadCurrenciesFromLinkedDatabases();
            }
            else
            {
                using (CurrencyListForm browseForm = new CurrencyListForm())
                {
                    browseForm.ShowDialog();
                }
            }
        }



        private void bankButton_Click(object sender, EventArgs e)
        {
            using (BankAccountSystemListform detail = new BankAccountSystemListform(0, 0))
            {
                DialogResult result = detail.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Refresh only repaints this form; it does not reload any settings.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Checks view permission, even though Initialize enables the button only for admin users.
        /// </summary>
        private void userButton_Click(object sender, EventArgs e)
        {
            if (!Security.CanViewSystemSettings)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            using (UserListForm browseForm = new UserListForm(-1))
            {
                browseForm.ShowDialog();
            }
        }

        /// <summary>
        /// Handles BankFileFormatButton. Any result other than OK returns before the saved format
        /// is copied.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (BankFileDetailForm detail = new BankFileDetailForm())
            {
                if (detail.ShowDialog() != DialogResult.OK)
                    return;
            }
            // The dialog saved its fields to the setting row; the global settings take them, so that the next batch
            // writes the chosen format and this window's save doesn't write the old values back.
            using (BankFileFormat saved = new BankFileFormat())
            {
                // Each listed column is copied from row 0 of the saved format record into row 0 of
                // Setting.Global's table. A column the format dialog saves but that is missing
                // from this list is not copied.
                foreach (string field in new string[] { "FileFormatType", "ChargePayerType", "CustToCust", "FeeInAccountCurrency", "FeeCurrencyID",
                    "DisableEarliestValueDate", "PaymentProcessingURL", "PaymentProcessingClientCode", "PaymentProcessingUserName",
                    "PaymentProcessingAuthURL", "PaymentProcessingClientSecret", "CambridgeFXPartnerKey", "PaymentProcessingClientID",
                    "CambridgeFXURL", "CambridgeFXClientSecret", "CambridgeFXClientCode", "PaymentProcessingAPIType", "DebtorName", "OriginatorID" })
                    Setting.Global.DataTable.Rows[0][field] = saved.DataTable.Rows[0][field];
            }
        }

        private void customNamesTabPage_Click(object sender, EventArgs e)
        {

        }

        private void previewButton_Click(object sender, EventArgs e)
        {


            using (UserLoginForm detail = new UserLoginForm(true))
            {
                detail.ShowDialog();
            }
        }

        private void EditBankAccount(int bankAccountID)
        {
            using (BankAccountWithCheckDetailForm detail = new BankAccountWithCheckDetailForm(-1, -1, bankAccountID))
            {
                DialogResult result = detail.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.Refresh();
                }
            }
        }

        private void ExampleButton_Click(object sender, EventArgs e)
        {
            using (NIExampleForm example = new NIExampleForm())
            {
                example.ShowDialog();
            }
        }

        /// <summary>
        /// Selecting an entry overwrites the address, account name, account number and sort code
        /// together, so the four fields always describe the same office. These changes are only
        /// persisted if the form is saved.
        /// </summary>
        private void addressSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection other than Cumbernauld is treated as Shipley.
            if(AddressSelectCombo.SelectedItem.Text == HMRCCUMERNAWLDACCOUNTNAME)
            {
                HMRCAddressLabel.Text = HMRCCUMERNAWLDADDRESS;
                // The label and all four fields change together, so Validate and Setting.Save see
                // one consistent office.
                Setting.Global.SetFieldValue("HMRCAddress", HMRCCUMERNAWLDADDRESS);
                Setting.Global.SetFieldValue("HMRCAccountName", HMRCCUMERNAWLDACCOUNTNAME);
                Setting.Global.SetFieldValue("HMRCAccountNumber", HMRCCUMERNAWLDACCOUNTNUMBER);
                Setting.Global.SetFieldValue("HMRCSortCode", HMRCCUMERNAWLDSORTCODE);

            }
            else
            {
                HMRCAddressLabel.Text = HMRCSTACKTONADDRESS;
                Setting.Global.SetFieldValue("HMRCAddress", HMRCSTACKTONADDRESS);
                Setting.Global.SetFieldValue("HMRCAccountName", HMRCSTACKTONACCOUNTNAME);
                Setting.Global.SetFieldValue("HMRCAccountNumber", HMRCSTACKTONACCOUNTNUMBER);
                Setting.Global.SetFieldValue("HMRCSortCode", HMRCSTACKTONSORTCODE);

            }
        }

        private void BatchCodesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (BatchCodeListForm detail = new BatchCodeListForm())
            {
                detail.ShowDialog();
            }
        }

        private void PayslipFormatButton_Click(object sender, EventArgs e)
        {
            using (PayslipSettingsForm detail = new PayslipSettingsForm())
            {
                detail.ShowDialog();
            }
        }

        /// <summary>
        /// The permission is checked again here even though the button is disabled when it is
        /// missing. Any error from the connection dialog is logged and not shown.
        /// </summary>
        private void connectionButton_Click(object sender, EventArgs e)
        {
            if (!Security.CanMasterSystemSettings)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            try
            {
                // Only exceptions raised while the dialog is built or shown reach the catch below.
                using (DatabaseConnectionDetailForm detail = new DatabaseConnectionDetailForm())
                {
                    detail.ShowDialog();
                }
            }
            catch (System.Exception error)
            {
                Log.AddException(error);
            }
        }

        /// <summary>
        /// Enabling every direct child of the data admin tab unlocks the designer-disabled invoice
        /// group. The unlock button then disables itself, and each unlock is logged under the
        /// current user.
        /// </summary>
        private void UnlockAdminButton_Click(object sender, EventArgs e)
        {
            // Only an OK result from the unlock dialog unlocks the section.
            using (AdminUnlockForm detail = new AdminUnlockForm(UNLOCKDATAADMIN))
            {
                if (detail.ShowDialog() == DialogResult.OK)
                {
                    foreach( Control page in dataAdminTabPage.Controls)
                    {
                        page.Enabled = true;
                    }
                    ((Control)sender).Enabled = false;
                    Log.AccessDataAdmin(Security.User.Name);
                }
            }
        }

        /// <summary>
        /// If the reference picker is cancelled, the reference is empty, and the confirmation is
        /// still asked with that empty text.
        /// </summary>
        private void RemoveInvoiceButton_Click(object sender, EventArgs e)
        {
                var refForm = new SelectForm() { ItemsList = Admin.GetInvoiceReferenceList() };
                // The picker lists the references from Admin.GetInvoiceReferenceList.
                var reference = refForm.ShowDialog() == DialogResult.OK ? refForm.SelectedText : string.Empty;

                // Any answer other than Yes stops here, before the timesheet question is asked.
                if (UI.ShowQueryDialog(string.Format(REMOVEINVOICE, reference)) != DialogResult.Yes) return;
                
                // Timesheet removal is a separate question, so declining it still deletes the
                // invoice.
                var removeTimesheets = UI.ShowQueryDialog(string.Format(REMOVETIMESHEETS, Setting.Global.TimesheetNameSingular)) == DialogResult.Yes;

                // The reference is turned back into an agency invoice ID, and the timesheet answer
                // is passed along with it.
                Admin.DeleteInvoice(Admin.GetAgencyInvoiceIDFromReference(reference), removeTimesheets);
        }

        private void hotFixButton_Click(object sender, EventArgs e)
        {
            using (HotFixDetailForm detail = new HotFixDetailForm())
            {
                detail.ShowDialog();

            }
        }

        private void TaxGroupButton_Click(object sender, EventArgs e)
        {
            using (TaxGroupListForm detail = new TaxGroupListForm())
            {
                detail.ShowDialog();
            }
        }


        #endregion

        private void updateLicenceButton_Click(object sender, EventArgs e)
        {
            UpdateLicence();

        }

        /// <summary>
        /// The folder is opened only if it exists now; otherwise a warning names the path.
        /// </summary>
        private void openSharedAppFolderButton_Click(object sender, EventArgs e)
        {
            // Directory.Exists checks the folder now, not at the time it was saved.
            if (Directory.Exists(SharedAppFolderText.Text))
            {
                // Process.Start with a folder path opens it in the shell's file browser.
                System.Diagnostics.Process.Start(SharedAppFolderText.Text);
            }
            else
            {
                UI.ShowWarningDialog("The path " + SharedAppFolderText.Text + " is not accessible");
            }
        }

        /// <summary>
        /// The backup path comes only from the save dialog; a cancelled dialog does nothing.
        /// </summary>
        private void BackupDatabaseButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sd = new SaveFileDialog();
            // Only .bak files are offered, and Admin.BackupDatabase receives the chosen full path.
            sd.Filter = "Backup file (*.bak)|*.bak";
            if (sd.ShowDialog() == DialogResult.OK)
                Admin.BackupDatabase(sd.FileName);
        }

        private void MLCButton_Click(object sender, EventArgs e)
        {
            using (MLCTemplateListForm detail = new MLCTemplateListForm())
            {
                detail.ShowDialog();
            }
        }

        private void ChangeBankRelationshipButton_Click(object sender, EventArgs e)
        {
            // Runs straight away, with no confirmation in this form.
            Admin.ChangeBankRelationship();
        }


        #region ID Accessor
        /// <summary>
        /// A plain get and set over IDOfBatch, with no side effects.
        /// </summary>
        public int ID
		{
			get 
			{
				return IDOfBatch;
			}
			set 
			{
				IDOfBatch = value;
			}
		}
        #endregion

        /// <summary>
        /// A bank file can only be saved if it is being created, so unchecking create also clears
        /// and disables save.
        /// </summary>
        private void createBankPaymentsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            saveBankPaymentsCheckBox.Enabled = createBankPaymentsCheckBox.Checked;
            if (!createBankPaymentsCheckBox.Checked)
            {
                saveBankPaymentsCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Imports each file in the chosen folder as a qualification document, updating the
        /// progress bar and label as it goes. Exceptions are logged rather than shown, and the
        /// progress controls are hidden again afterwards.
        /// </summary>
        private void PullInDocsButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProgressLabel.Visible = true;
                DocumentsProgressBar.Visible = true;

                // A new folder dialog is created here rather than using folderBrowserDialog, so
                // the designer description text is not shown.
                FolderBrowserDialog fb = new FolderBrowserDialog();
                // Cancelling returns through the finally block below, which hides the progress
                // controls again.
                if (fb.ShowDialog() != DialogResult.OK) return;

                // Directory.GetFiles lists only the files in the chosen folder itself, not those
                // in subfolders.
                var files = Directory.GetFiles(fb.SelectedPath);
                // The file count is shown before any import starts.
                MessageBox.Show("Files found: " + files.Length, "Message");
                // The bar step is 1, so the maximum equals the file count and one step is taken
                // per file.
                DocumentsProgressBar.Maximum = files.Length;
                ProgressLabel.Text = string.Format(PROGRESS, "0", files.Length);
                for (int i = 0; i < files.Length; i++)
                {
                    // Files are imported one at a time. An exception stops the loop, leaves the
                    // remaining files unimported and goes to the catch block.
                    Admin.UpdateQualificationFromFile(files[i]);
                    DocumentsProgressBar.PerformStep();
                    // The label shows the zero-based index, so after the first of 5 files it reads
                    // 0/5 and after the last it reads 4/5.
                    ProgressLabel.Text = string.Format(PROGRESS, i.ToString(), files.Length);
                }
            }
            catch (Exception error)
            {
                Log.AddException(error);
            }
            finally
            {
                UI.ShowBusy(false);
                ProgressLabel.Visible = false;
                DocumentsProgressBar.Visible = false;
            }
        }

        private void taxYearCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The year box is editable only while the disable flag is unchecked.
            taxYearTextBox.Enabled = !taxYearCheckBox.Checked;
        }

        private void AdminModeButton_Click(object sender, EventArgs e)
        {
            ToggleAdminMode();
        }


        /// <summary>
        /// Flips the global admin mode flag straight away, with no save needed, and then updates
        /// the button to match.
        /// </summary>
        private void ToggleAdminMode()
        {
            Setting.Global.AdminMode = !Setting.Global.AdminMode;
            // Repaints the button from the flag that was just flipped, so the button text always
            // names the action the next click will take.
            ToggleAdminButton();
        }

        private void ToggleAdminButton()
        {
            // Red with white text marks admin mode as on; the system colours restore the normal
            // look.
            if (Setting.Global.AdminMode)
            {
                AdminModeButton.Text = "Disable Admin Mode";
                AdminModeButton.BackColor = Color.Red;
                AdminModeButton.ForeColor = Color.White;
            }
            else
            {
                AdminModeButton.Text = "Enable Admin Mode";
                AdminModeButton.BackColor = SystemColors.Control;
                AdminModeButton.ForeColor = SystemColors.ControlText;
            }
        }

        private void WorkInProgressButton_Click(object sender, EventArgs e)
        {
            // The W.I.P button opens DepartmentForm.
            using (DepartmentForm refform = new DepartmentForm())
            {
                refform.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the pull-in routine, the progress bar is left visible afterwards and its value is
        /// never reset, so a second run starts from the previous position.
        /// </summary>
        private void OutputDocsButton_Click(object sender, EventArgs e)
        {
            // Each entry's Key and Value are passed to the Qualification save call below, one
            // progress step per entry.
            var files = QualificationList.OutputFullListToLaserfiche();
            // The maximum equals the entry count, and with Step 1 the bar reaches its end after
            // the last entry on a first run.
            DocumentsProgressBar.Maximum = files.Count;
            DocumentsProgressBar.Visible = true;
            foreach (var file in files)
            {
                Qualification.SaveDocFileToLaserfiche(file.Key, file.Value);
                DocumentsProgressBar.PerformStep();
            }
        }

        private void ChartCustomiseButton_Click(object sender, EventArgs e)
        {
            using (ChartCustomEditList detail = new ChartCustomEditList())
            {
                detail.ShowDialog();
            }
        }

        private void SyncBeneficiatesButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (BeneficiarySyncForm detail = new BeneficiarySyncForm())
                {
                    detail.ShowDialog();
                }
            }
            finally
            {
                // Event subscriptions on the log are cleared even if the sync dialog throws.
                Log.ClearEventsubscriptions();
            }
        }

        private void ApiLogButton_Click(object sender, EventArgs e)
        {
            using (ApiLogForm detail = new ApiLogForm())
            {
                detail.ShowDialog();
            }
        }

        /// <summary>
        /// Switches icon, header text and group visibility between the linked accounts mode and
        /// other external settings.
        /// </summary>
        private void AccountsAppCombo_SelectionChanged(object sender, EventArgs e)
        {
            // The two icons are set as exact opposites, so exactly one of them is visible for any
            // selection.
            otherPictureBox.Visible = !HasAccessAccountsLink;
            accessPictureBox.Visible = HasAccessAccountsLink;

            AccountAppGroupBox.Visible = HasAccessAccountsLink;

            // With the linked mode selected the header describes linking databases; otherwise it
            // describes external settings.
            LinkeDataHeaderLabel.Text = HasAccessAccountsLink ? "Create links to the associated external accounts databases." : "Edit settings to external functionality.";

            // AccessUKGroupBox is on the Accounting tab, so this selection also changes what that
            // tab shows.
            AccessUKGroupBox.Visible = HasAccessAccountsLink;
        }

        private void AuditButton_Click(object sender, EventArgs e)
        {
            using (AuditListForm detail = new AuditListForm())
            {
                detail.ShowDialog();
            }
        }

        private void TestPaddingButtonControl_Click(object sender, EventArgs e)
        {
            using (PaddingTestForm detail = new PaddingTestForm())
            {
                detail.ShowDialog();
            }
        }


        #region Dispose

        /// <summary>Cleans up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tool tip created in InitializeComponent.
            if (disposing && components != null)
            {
                this.components.Dispose();
            }
            // Bindings are cleared on every call, whether or not disposing is true, and before the
            // base class releases the controls.
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.CompanyNameText = new Cello.StandardControls.TextControl();
            this.updateLicenceButton = new Cello.StandardControls.ButtonControl();
            this.connectionButton = new Cello.StandardControls.ButtonControl();
            this.userButton = new Cello.StandardControls.ButtonControl();
            this.GeneralHeaderLabel = new System.Windows.Forms.Label();
            this.generalPictureBox = new System.Windows.Forms.PictureBox();
            this.accountsTabPage = new System.Windows.Forms.TabPage();
            this.AccountAppGroupBox = new System.Windows.Forms.GroupBox();
            this.AccountsAppText = new Cello.StandardControls.TextControl();
            this.accountsDatabaseLinkListControl = new Cello.AccountsDatabaseLinkListControl();
            this.ImportCurrenciesButton = new Cello.StandardControls.ButtonControl();
            this.bankButton = new Cello.StandardControls.ButtonControl();
            this.AccountsAppCombo = new Cello.StandardControls.ComboControl();
            this.LaserficheWatchFolderText = new Cello.StandardControls.TextControl();
            this.DashboardLinkText = new Cello.StandardControls.TextControl();
            this.SharedAppFolderText = new Cello.StandardControls.TextControl();
            this.taxYearCheckBox = new System.Windows.Forms.CheckBox();
            this.beneficiaryCheckBox = new System.Windows.Forms.CheckBox();
            this.WordCheckBox = new System.Windows.Forms.CheckBox();
            this.openSharedAppFolderButton = new Cello.StandardControls.ButtonControl();
            this.ExternalBankValGroupBox = new System.Windows.Forms.GroupBox();
            this.BankValidationIntPinText = new Cello.StandardControls.TextControl();
            this.BankValidationIntUIDText = new Cello.StandardControls.TextControl();
            this.BankValIntLabel = new System.Windows.Forms.Label();
            this.BankValUKLabel = new System.Windows.Forms.Label();
            this.BankValidationUKPinText = new Cello.StandardControls.TextControl();
            this.BankValidationUKUIDText = new Cello.StandardControls.TextControl();
            this.UseBankValidationCheckBox = new System.Windows.Forms.CheckBox();
            this.LinkeDataHeaderLabel = new System.Windows.Forms.Label();
            this.taxYearTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.taxYear2label = new System.Windows.Forms.Label();
            this.taxYearLabel = new System.Windows.Forms.Label();
            this.otherPictureBox = new System.Windows.Forms.PictureBox();
            this.accessPictureBox = new System.Windows.Forms.PictureBox();
            this.accessAccountsTabPage = new System.Windows.Forms.TabPage();
            this.accessAccountsPictureBox = new System.Windows.Forms.PictureBox();
            this.AccountingBatchCodeList = new Cello.BatchCodeListControl();
            this.ExtGroupBox = new System.Windows.Forms.GroupBox();
            this.OutputInternalCheckBox = new System.Windows.Forms.CheckBox();
            this.OutputBatchCheckBox = new System.Windows.Forms.CheckBox();
            this.VATGroupBox = new System.Windows.Forms.GroupBox();
            this.ZeroVATRateCodeNumber = new Cello.StandardControls.NumberControl();
            this.VATRateCodeNumber = new Cello.StandardControls.NumberControl();
            this.AccessUKGroupBox = new System.Windows.Forms.GroupBox();
            this.AccessNominalAcccountText = new Cello.StandardControls.TextControl();
            this.AnalysisCodesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.AccountingHeaderLabel = new System.Windows.Forms.Label();
            this.paymentsTabPage = new System.Windows.Forms.TabPage();
            this.PaymentsPictureBox = new System.Windows.Forms.PictureBox();
            this.AdminFeeGroupBox = new System.Windows.Forms.GroupBox();
            this.DefaultAdminFeePercentNumber = new Cello.StandardControls.NumberControl();
            this.MinAdminFeeAmountNumber = new Cello.StandardControls.NumberControl();
            this.BankChargeNumber = new Cello.StandardControls.NumberControl();
            this.defaultAdminFeePercentLabel = new System.Windows.Forms.Label();
            this.CustomiseGroupBox = new System.Windows.Forms.GroupBox();
            this.BankFileFormatButton = new Cello.StandardControls.ButtonControl();
            this.SMSSettingsButton = new Cello.StandardControls.ButtonControl();
            this.HTMLEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.PayslipFormatButton = new Cello.StandardControls.ButtonControl();
            this.CustomSubjectCheckBox = new System.Windows.Forms.CheckBox();
            this.Bank2FactorAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
            this.SubjectButton = new Cello.StandardControls.ButtonControl();
            this.PayslipNameButton = new Cello.StandardControls.ButtonControl();
            this.CustomPayslipNameCheckBox = new System.Windows.Forms.CheckBox();
            this.MailMessageText = new Cello.StandardControls.TextControl();
            this.OutputToAPICheckBox = new System.Windows.Forms.CheckBox();
            this.paymentsSendEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.paymentsSendSMSCheckBox = new System.Windows.Forms.CheckBox();
            this.paymentsPrintPayslipCheckBox = new System.Windows.Forms.CheckBox();
            this.createBankPaymentsCheckBox = new System.Windows.Forms.CheckBox();
            this.paymentsTabHeader2Label = new System.Windows.Forms.Label();
            this.PaymentsHeaderLabel = new System.Windows.Forms.Label();
            this.saveBankPaymentsCheckBox = new System.Windows.Forms.CheckBox();
            this.schemesTabPage = new System.Windows.Forms.TabPage();
            this.SchemesPictureBox = new System.Windows.Forms.PictureBox();
            this.NIThresholdNumber = new Cello.StandardControls.NumberControl();
            this.VATRateNumber = new Cello.StandardControls.NumberControl();
            this.MinCHAPSNumber = new Cello.StandardControls.NumberControl();
            this.EmployerNINumber = new Cello.StandardControls.NumberControl();
            this.ChapsValueNumber = new Cello.StandardControls.NumberControl();
            this.employerNIPercentLabel = new System.Windows.Forms.Label();
            this.VATRatePercentLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.AuditButton = new System.Windows.Forms.Button();
            this.marineTabPage = new System.Windows.Forms.TabPage();
            this.EmailDelayNoteLabel = new System.Windows.Forms.Label();
            this.WarningDelayNoteLabel = new System.Windows.Forms.Label();
            this.DigitalSignatureText = new Cello.StandardControls.TextControl();
            this.SalaryMonthDaysNumber = new Cello.StandardControls.NumberControl();
            this.CalendarFutureMonthsNumber = new Cello.StandardControls.NumberControl();
            this.CalendarPastMonthsNumber = new Cello.StandardControls.NumberControl();
            this.WarningDelayNumber = new Cello.StandardControls.NumberControl();
            this.EmailDelayNumber = new Cello.StandardControls.NumberControl();
            this.AccruePerPayPeriodCheckBox = new System.Windows.Forms.CheckBox();
            this.minimumSafeManningCheckBox = new System.Windows.Forms.CheckBox();
            this.ShoreLeaveCheckBox = new System.Windows.Forms.CheckBox();
            this.BatchPaymentsCheckBox = new System.Windows.Forms.CheckBox();
            this.digitalSignatureLiveCheckBox = new System.Windows.Forms.CheckBox();
            this.ApplyPartialPaymentsCheckBox = new System.Windows.Forms.CheckBox();
            this.documentsFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.savePayslipsToDBCheckBox = new System.Windows.Forms.CheckBox();
            this.BlockCrewCheckBox = new System.Windows.Forms.CheckBox();
            this.UseTestHRCheckBox = new System.Windows.Forms.CheckBox();
            this.MLCButton = new Cello.StandardControls.ButtonControl();
            this.hideCashAdvanceInYTDCheckBox = new System.Windows.Forms.CheckBox();
            this.MiniIsmColourLabel = new System.Windows.Forms.Label();
            this.limitPaymentsCheckBox = new System.Windows.Forms.CheckBox();
            this.extendExchangeRateTimeoutCheckBox = new System.Windows.Forms.CheckBox();
            this.disableRetainedCheckBox = new System.Windows.Forms.CheckBox();
            this.disableConInvoiceLabel = new System.Windows.Forms.Label();
            this.disableContractInvoiceOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.warningColourSelect = new Cello.ColorSelectControl();
            this.SalaryMonthDaysNoteLabel = new System.Windows.Forms.Label();
            this.customNamesTabPage = new System.Windows.Forms.TabPage();
            this.CustomNamesControl = new Cello.SettingsCustomNamesControl();
            this.currencyAuditTabPage = new System.Windows.Forms.TabPage();
            this.NITabPage = new System.Windows.Forms.TabPage();
            this.NIPictureBox = new System.Windows.Forms.PictureBox();
            this.NITakeEffectFromDate = new Cello.StandardControls.DateControl();
            this.addressGroupBox = new System.Windows.Forms.GroupBox();
            this.AddressSelectCombo = new Cello.StandardControls.ComboControl();
            this.OfficeReferenceText = new Cello.StandardControls.TextControl();
            this.HMRCAddressLabel = new System.Windows.Forms.Label();
            this.ExampleButton = new Cello.StandardControls.ButtonControl();
            this.NIHeaderLabel = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.ratesGroupBox = new System.Windows.Forms.GroupBox();
            this.NIAdminNumber = new Cello.StandardControls.NumberControl();
            this.OverUELNumber = new Cello.StandardControls.NumberControl();
            this.OverUAPNumber = new Cello.StandardControls.NumberControl();
            this.OverETNumber = new Cello.StandardControls.NumberControl();
            this.OverLELNumber = new Cello.StandardControls.NumberControl();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.monthlyGroupBox = new System.Windows.Forms.GroupBox();
            this.NIMonthlyUELNumber = new Cello.StandardControls.NumberControl();
            this.NIMonthlyUAPNumber = new Cello.StandardControls.NumberControl();
            this.NIMonthlyETNumber = new Cello.StandardControls.NumberControl();
            this.NIMonthlyLELNumber = new Cello.StandardControls.NumberControl();
            this.yearlyGroupBox = new System.Windows.Forms.GroupBox();
            this.NIYearlyUELNumber = new Cello.StandardControls.NumberControl();
            this.NIYearlyUAPNumber = new Cello.StandardControls.NumberControl();
            this.NIYearlyETNumber = new Cello.StandardControls.NumberControl();
            this.NIYearlyLELNumber = new Cello.StandardControls.NumberControl();
            this.weeklyGroupBox = new System.Windows.Forms.GroupBox();
            this.NIWeeklyUELNumber = new Cello.StandardControls.NumberControl();
            this.NIWeeklyUAPNumber = new Cello.StandardControls.NumberControl();
            this.NIWeeklyETNumber = new Cello.StandardControls.NumberControl();
            this.NIWeeklyLELNumber = new Cello.StandardControls.NumberControl();
            this.MaltaSSTabPage = new System.Windows.Forms.TabPage();
            this.MaltaSSSeetings = new Cello.MaltaSSSeetingsControl();
            this.rankTab = new System.Windows.Forms.TabPage();
            this.RanksList = new Cello.RankListControl();
            this.AgencyRankCheckBox = new System.Windows.Forms.CheckBox();
            this.departmentTabPage = new System.Windows.Forms.TabPage();
            this.DepartmentList = new Cello.DepartmentControl();
            this.dataAdminTabPage = new System.Windows.Forms.TabPage();
            this.UnlockAdminButton = new Cello.StandardControls.ButtonControl();
            this.InvoiceGroupBox = new System.Windows.Forms.GroupBox();
            this.DataAdminPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.RemoveInvoiceButton = new Cello.StandardControls.ButtonControl();
            this.hotFixButton = new Cello.StandardControls.ButtonControl();
            this.BackupDatabaseButton = new Cello.StandardControls.ButtonControl();
            this.AdminModeButton = new Cello.StandardControls.ButtonControl();
            this.ChangeBankRelationshipButton = new Cello.StandardControls.ButtonControl();
            this.PullInDocsButton = new Cello.StandardControls.ButtonControl();
            this.WorkInProgressButton = new Cello.StandardControls.ButtonControl();
            this.ChartCustomiseButton = new Cello.StandardControls.ButtonControl();
            this.OutputDocsButton = new Cello.StandardControls.ButtonControl();
            this.SyncBeneficiatesButton = new Cello.StandardControls.ButtonControl();
            this.ApiLogButton = new Cello.StandardControls.ButtonControl();
            this.TestPaddingButtonControl = new Cello.StandardControls.ButtonControl();
            this.DocumentsProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FeaturesControl = new Cello.OptionalFeaturesControl();
            this.CurrencyControl = new Cello.CurrencySettingsControl();
            this.settingsTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalPictureBox)).BeginInit();
            this.accountsTabPage.SuspendLayout();
            this.AccountAppGroupBox.SuspendLayout();
            this.ExternalBankValGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otherPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessPictureBox)).BeginInit();
            this.accessAccountsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessAccountsPictureBox)).BeginInit();
            this.ExtGroupBox.SuspendLayout();
            this.VATGroupBox.SuspendLayout();
            this.AccessUKGroupBox.SuspendLayout();
            this.paymentsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentsPictureBox)).BeginInit();
            this.AdminFeeGroupBox.SuspendLayout();
            this.CustomiseGroupBox.SuspendLayout();
            this.schemesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchemesPictureBox)).BeginInit();
            this.marineTabPage.SuspendLayout();
            this.customNamesTabPage.SuspendLayout();
            this.currencyAuditTabPage.SuspendLayout();
            this.NITabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NIPictureBox)).BeginInit();
            this.addressGroupBox.SuspendLayout();
            this.ratesGroupBox.SuspendLayout();
            this.monthlyGroupBox.SuspendLayout();
            this.yearlyGroupBox.SuspendLayout();
            this.weeklyGroupBox.SuspendLayout();
            this.MaltaSSTabPage.SuspendLayout();
            this.rankTab.SuspendLayout();
            this.departmentTabPage.SuspendLayout();
            this.dataAdminTabPage.SuspendLayout();
            this.InvoiceGroupBox.SuspendLayout();
            this.DataAdminPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.Add(this.generalTabPage);
            this.settingsTabControl.Controls.Add(this.accountsTabPage);
            this.settingsTabControl.Controls.Add(this.accessAccountsTabPage);
            this.settingsTabControl.Controls.Add(this.paymentsTabPage);
            this.settingsTabControl.Controls.Add(this.schemesTabPage);
            this.settingsTabControl.Controls.Add(this.marineTabPage);
            this.settingsTabControl.Controls.Add(this.customNamesTabPage);
            this.settingsTabControl.Controls.Add(this.currencyAuditTabPage);
            this.settingsTabControl.Controls.Add(this.NITabPage);
            this.settingsTabControl.Controls.Add(this.MaltaSSTabPage);
            this.settingsTabControl.Controls.Add(this.rankTab);
            this.settingsTabControl.Controls.Add(this.departmentTabPage);
            this.settingsTabControl.Controls.Add(this.dataAdminTabPage);
            this.settingsTabControl.Location = new System.Drawing.Point(17, 19);
            this.settingsTabControl.Name = "settingsTabControl";
            this.settingsTabControl.SelectedIndex = 0;
            this.settingsTabControl.Size = new System.Drawing.Size(732, 580);
            this.settingsTabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.generalTabPage.Controls.Add(this.CompanyNameText);
            this.generalTabPage.Controls.Add(this.updateLicenceButton);
            this.generalTabPage.Controls.Add(this.connectionButton);
            this.generalTabPage.Controls.Add(this.userButton);
            this.generalTabPage.Controls.Add(this.GeneralHeaderLabel);
            this.generalTabPage.Controls.Add(this.generalPictureBox);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(724, 554);
            this.generalTabPage.TabIndex = 1;
            this.generalTabPage.Text = "General";
            // 
            // CompanyNameText
            // 
            this.CompanyNameText.BackColor = System.Drawing.Color.Transparent;
            this.CompanyNameText.Binding = "";
            this.CompanyNameText.ErrorMessage = "Label Text Field cannot be blank.";
            this.CompanyNameText.Label = "Company Name:";
            this.CompanyNameText.Location = new System.Drawing.Point(16, 98);
            this.CompanyNameText.MaximumSize = new System.Drawing.Size(0, 0);
            this.CompanyNameText.MinimumSize = new System.Drawing.Size(110, 31);
            this.CompanyNameText.Name = "CompanyNameText";
            this.CompanyNameText.Size = new System.Drawing.Size(320, 45);
            this.CompanyNameText.TabIndex = 3;
            // 
            // updateLicenceButton
            // 
            this.updateLicenceButton.Location = new System.Drawing.Point(214, 66);
            this.updateLicenceButton.Name = "updateLicenceButton";
            this.updateLicenceButton.Size = new System.Drawing.Size(122, 25);
            this.updateLicenceButton.TabIndex = 2;
            this.updateLicenceButton.Text = "Update Licence";
            this.updateLicenceButton.UseVisualStyleBackColor = true;
            this.updateLicenceButton.Click += new System.EventHandler(this.updateLicenceButton_Click);
            // 
            // connectionButton
            // 
            this.connectionButton.Location = new System.Drawing.Point(116, 66);
            this.connectionButton.Name = "connectionButton";
            this.connectionButton.Size = new System.Drawing.Size(92, 25);
            this.connectionButton.TabIndex = 1;
            this.connectionButton.Text = "Connection";
            this.connectionButton.UseVisualStyleBackColor = true;
            this.connectionButton.Click += new System.EventHandler(this.connectionButton_Click);
            // 
            // userButton
            // 
            this.userButton.Location = new System.Drawing.Point(18, 66);
            this.userButton.Name = "userButton";
            this.userButton.Size = new System.Drawing.Size(92, 25);
            this.userButton.TabIndex = 0;
            this.userButton.Text = "Users";
            this.userButton.UseVisualStyleBackColor = true;
            this.userButton.Click += new System.EventHandler(this.userButton_Click);
            // 
            // GeneralHeaderLabel
            // 
            this.GeneralHeaderLabel.Location = new System.Drawing.Point(53, 18);
            this.GeneralHeaderLabel.Name = "GeneralHeaderLabel";
            this.GeneralHeaderLabel.Size = new System.Drawing.Size(283, 40);
            this.GeneralHeaderLabel.TabIndex = 3;
            this.GeneralHeaderLabel.Text = "Use the fields below to alter the global settings for the application.";
            // 
            // generalPictureBox
            // 
            this.generalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("generalPictureBox.Image")));
            this.generalPictureBox.InitialImage = null;
            this.generalPictureBox.Location = new System.Drawing.Point(16, 16);
            this.generalPictureBox.Name = "generalPictureBox";
            this.generalPictureBox.Size = new System.Drawing.Size(32, 32);
            this.generalPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.generalPictureBox.TabIndex = 2;
            this.generalPictureBox.TabStop = false;
            // 
            // accountsTabPage
            // 
            this.accountsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.accountsTabPage.Controls.Add(this.AccountAppGroupBox);
            this.accountsTabPage.Controls.Add(this.AccountsAppCombo);
            this.accountsTabPage.Controls.Add(this.LaserficheWatchFolderText);
            this.accountsTabPage.Controls.Add(this.DashboardLinkText);
            this.accountsTabPage.Controls.Add(this.SharedAppFolderText);
            this.accountsTabPage.Controls.Add(this.taxYearCheckBox);
            this.accountsTabPage.Controls.Add(this.beneficiaryCheckBox);
            this.accountsTabPage.Controls.Add(this.WordCheckBox);
            this.accountsTabPage.Controls.Add(this.openSharedAppFolderButton);
            this.accountsTabPage.Controls.Add(this.ExternalBankValGroupBox);
            this.accountsTabPage.Controls.Add(this.UseBankValidationCheckBox);
            this.accountsTabPage.Controls.Add(this.LinkeDataHeaderLabel);
            this.accountsTabPage.Controls.Add(this.taxYearTextBox);
            this.accountsTabPage.Controls.Add(this.taxYear2label);
            this.accountsTabPage.Controls.Add(this.taxYearLabel);
            this.accountsTabPage.Controls.Add(this.otherPictureBox);
            this.accountsTabPage.Controls.Add(this.accessPictureBox);
            this.accountsTabPage.Location = new System.Drawing.Point(4, 22);
            this.accountsTabPage.Name = "accountsTabPage";
            this.accountsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.accountsTabPage.Size = new System.Drawing.Size(724, 554);
            this.accountsTabPage.TabIndex = 0;
            this.accountsTabPage.Text = "Linked Data";
            // 
            // AccountAppGroupBox
            // 
            this.AccountAppGroupBox.Controls.Add(this.AccountsAppText);
            this.AccountAppGroupBox.Controls.Add(this.accountsDatabaseLinkListControl);
            this.AccountAppGroupBox.Controls.Add(this.ImportCurrenciesButton);
            this.AccountAppGroupBox.Controls.Add(this.bankButton);
            this.AccountAppGroupBox.Location = new System.Drawing.Point(16, 351);
            this.AccountAppGroupBox.Name = "AccountAppGroupBox";
            this.AccountAppGroupBox.Size = new System.Drawing.Size(702, 197);
            this.AccountAppGroupBox.TabIndex = 11;
            this.AccountAppGroupBox.TabStop = false;
            this.AccountAppGroupBox.Text = "Accounts";
            // 
            // AccountsAppText
            // 
            this.AccountsAppText.BackColor = System.Drawing.Color.Transparent;
            this.AccountsAppText.Binding = "";
            this.AccountsAppText.ErrorMessage = "Label Text Field cannot be blank.";
            this.AccountsAppText.Label = "Accounts Application:";
            this.AccountsAppText.Location = new System.Drawing.Point(8, 27);
            this.AccountsAppText.MaximumSize = new System.Drawing.Size(0, 0);
            this.AccountsAppText.MinimumSize = new System.Drawing.Size(110, 31);
            this.AccountsAppText.Name = "AccountsAppText";
            this.AccountsAppText.ShowButton = true;
            this.AccountsAppText.Size = new System.Drawing.Size(369, 45);
            this.AccountsAppText.TabIndex = 0;
            this.AccountsAppText.ButtonClicked += new System.EventHandler(this.browswAccountsAppButton_Click);
            this.AccountsAppText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.payrollDataFilePathTextBox_KeyDown);
            // 
            // accountsDatabaseLinkListControl
            // 
            this.accountsDatabaseLinkListControl.BackColor = System.Drawing.Color.Transparent;
            this.accountsDatabaseLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountsDatabaseLinkListControl.Location = new System.Drawing.Point(8, 79);
            this.accountsDatabaseLinkListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accountsDatabaseLinkListControl.Name = "accountsDatabaseLinkListControl";
            this.accountsDatabaseLinkListControl.Size = new System.Drawing.Size(424, 97);
            this.accountsDatabaseLinkListControl.TabIndex = 1;
            // 
            // ImportCurrenciesButton
            // 
            this.ImportCurrenciesButton.Location = new System.Drawing.Point(442, 79);
            this.ImportCurrenciesButton.Name = "ImportCurrenciesButton";
            this.ImportCurrenciesButton.Size = new System.Drawing.Size(168, 49);
            this.ImportCurrenciesButton.TabIndex = 2;
            this.ImportCurrenciesButton.Text = "Import Currencies From Linked Databases";
            this.ImportCurrenciesButton.UseVisualStyleBackColor = true;
            this.ImportCurrenciesButton.Click += new System.EventHandler(this.ImportCurrenciesButton_Click);
            // 
            // bankButton
            // 
            this.bankButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bankButton.Location = new System.Drawing.Point(442, 136);
            this.bankButton.Name = "bankButton";
            this.bankButton.Size = new System.Drawing.Size(168, 25);
            this.bankButton.TabIndex = 3;
            this.bankButton.Text = "Banks";
            this.bankButton.Visible = false;
            this.bankButton.Click += new System.EventHandler(this.bankButton_Click);
            // 
            // AccountsAppCombo
            // 
            this.AccountsAppCombo.BackColor = System.Drawing.Color.Transparent;
            this.AccountsAppCombo.Binding = "";
            this.AccountsAppCombo.Label = "Accounts Application:";
            this.AccountsAppCombo.Location = new System.Drawing.Point(16, 295);
            this.AccountsAppCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.AccountsAppCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.AccountsAppCombo.Name = "AccountsAppCombo";
            this.AccountsAppCombo.SelectedValue = null;
            this.AccountsAppCombo.Size = new System.Drawing.Size(349, 45);
            this.AccountsAppCombo.TabIndex = 10;
            this.AccountsAppCombo.SelectionChanged += new System.EventHandler(this.AccountsAppCombo_SelectionChanged);
            // 
            // LaserficheWatchFolderText
            // 
            this.LaserficheWatchFolderText.BackColor = System.Drawing.Color.Transparent;
            this.LaserficheWatchFolderText.Binding = "";
            this.LaserficheWatchFolderText.ErrorMessage = "Label Text Field cannot be blank.";
            this.LaserficheWatchFolderText.Label = "Laserfiche Watch Folder:";
            this.LaserficheWatchFolderText.Location = new System.Drawing.Point(16, 116);
            this.LaserficheWatchFolderText.MaximumSize = new System.Drawing.Size(0, 0);
            this.LaserficheWatchFolderText.MinimumSize = new System.Drawing.Size(110, 31);
            this.LaserficheWatchFolderText.Name = "LaserficheWatchFolderText";
            this.LaserficheWatchFolderText.Size = new System.Drawing.Size(349, 45);
            this.LaserficheWatchFolderText.TabIndex = 2;
            // 
            // DashboardLinkText
            // 
            this.DashboardLinkText.BackColor = System.Drawing.Color.Transparent;
            this.DashboardLinkText.Binding = "";
            this.DashboardLinkText.ErrorMessage = "Label Text Field cannot be blank.";
            this.DashboardLinkText.Label = "Dashboard Link:";
            this.DashboardLinkText.Location = new System.Drawing.Point(16, 167);
            this.DashboardLinkText.MaximumSize = new System.Drawing.Size(0, 0);
            this.DashboardLinkText.MinimumSize = new System.Drawing.Size(110, 31);
            this.DashboardLinkText.Name = "DashboardLinkText";
            this.DashboardLinkText.Size = new System.Drawing.Size(349, 45);
            this.DashboardLinkText.TabIndex = 3;
            // 
            // SharedAppFolderText
            // 
            this.SharedAppFolderText.BackColor = System.Drawing.Color.Transparent;
            this.SharedAppFolderText.Binding = "";
            this.SharedAppFolderText.ErrorMessage = "Label Text Field cannot be blank.";
            this.SharedAppFolderText.Label = "Shared application folder:";
            this.SharedAppFolderText.Location = new System.Drawing.Point(16, 65);
            this.SharedAppFolderText.MaximumSize = new System.Drawing.Size(0, 0);
            this.SharedAppFolderText.MinimumSize = new System.Drawing.Size(110, 31);
            this.SharedAppFolderText.Name = "SharedAppFolderText";
            this.SharedAppFolderText.ShowButton = true;
            this.SharedAppFolderText.Size = new System.Drawing.Size(641, 45);
            this.SharedAppFolderText.TabIndex = 0;
            this.SharedAppFolderText.ButtonClicked += new System.EventHandler(this.browseSharedAppFolderButton_Click);
            // 
            // taxYearCheckBox
            // 
            this.taxYearCheckBox.AutoSize = true;
            this.taxYearCheckBox.Location = new System.Drawing.Point(18, 272);
            this.taxYearCheckBox.Name = "taxYearCheckBox";
            this.taxYearCheckBox.Size = new System.Drawing.Size(121, 17);
            this.taxYearCheckBox.TabIndex = 8;
            this.taxYearCheckBox.Text = "Disable Tax Year";
            this.taxYearCheckBox.UseVisualStyleBackColor = true;
            this.taxYearCheckBox.CheckedChanged += new System.EventHandler(this.taxYearCheckBox_CheckedChanged);
            // 
            // beneficiaryCheckBox
            // 
            this.beneficiaryCheckBox.Location = new System.Drawing.Point(170, 244);
            this.beneficiaryCheckBox.Name = "beneficiaryCheckBox";
            this.beneficiaryCheckBox.Size = new System.Drawing.Size(208, 17);
            this.beneficiaryCheckBox.TabIndex = 7;
            this.beneficiaryCheckBox.Text = "Enable Beneficiary List Export";
            this.beneficiaryCheckBox.UseVisualStyleBackColor = true;
            // 
            // WordCheckBox
            // 
            this.WordCheckBox.AutoSize = true;
            this.WordCheckBox.Location = new System.Drawing.Point(170, 267);
            this.WordCheckBox.Name = "WordCheckBox";
            this.WordCheckBox.Size = new System.Drawing.Size(150, 17);
            this.WordCheckBox.TabIndex = 9;
            this.WordCheckBox.Text = "Use Word For Reports";
            this.WordCheckBox.UseVisualStyleBackColor = true;
            // 
            // openSharedAppFolderButton
            // 
            this.openSharedAppFolderButton.Location = new System.Drawing.Point(663, 85);
            this.openSharedAppFolderButton.Name = "openSharedAppFolderButton";
            this.openSharedAppFolderButton.Size = new System.Drawing.Size(55, 25);
            this.openSharedAppFolderButton.TabIndex = 1;
            this.openSharedAppFolderButton.Text = "Open";
            this.openSharedAppFolderButton.UseVisualStyleBackColor = true;
            this.openSharedAppFolderButton.Click += new System.EventHandler(this.openSharedAppFolderButton_Click);
            // 
            // ExternalBankValGroupBox
            // 
            this.ExternalBankValGroupBox.Controls.Add(this.BankValidationIntPinText);
            this.ExternalBankValGroupBox.Controls.Add(this.BankValidationIntUIDText);
            this.ExternalBankValGroupBox.Controls.Add(this.BankValIntLabel);
            this.ExternalBankValGroupBox.Controls.Add(this.BankValUKLabel);
            this.ExternalBankValGroupBox.Controls.Add(this.BankValidationUKPinText);
            this.ExternalBankValGroupBox.Controls.Add(this.BankValidationUKUIDText);
            this.ExternalBankValGroupBox.Location = new System.Drawing.Point(378, 167);
            this.ExternalBankValGroupBox.Name = "ExternalBankValGroupBox";
            this.ExternalBankValGroupBox.Size = new System.Drawing.Size(340, 173);
            this.ExternalBankValGroupBox.TabIndex = 26;
            this.ExternalBankValGroupBox.TabStop = false;
            this.ExternalBankValGroupBox.Text = "BankVal";
            // 
            // BankValidationIntPinText
            // 
            this.BankValidationIntPinText.BackColor = System.Drawing.Color.Transparent;
            this.BankValidationIntPinText.Binding = "";
            this.BankValidationIntPinText.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankValidationIntPinText.Label = "Pin:";
            this.BankValidationIntPinText.Location = new System.Drawing.Point(184, 117);
            this.BankValidationIntPinText.MaximumSize = new System.Drawing.Size(0, 0);
            this.BankValidationIntPinText.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankValidationIntPinText.Name = "BankValidationIntPinText";
            this.BankValidationIntPinText.Size = new System.Drawing.Size(120, 45);
            this.BankValidationIntPinText.TabIndex = 3;
            // 
            // BankValidationIntUIDText
            // 
            this.BankValidationIntUIDText.BackColor = System.Drawing.Color.Transparent;
            this.BankValidationIntUIDText.Binding = "";
            this.BankValidationIntUIDText.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankValidationIntUIDText.Label = "User ID:";
            this.BankValidationIntUIDText.Location = new System.Drawing.Point(58, 117);
            this.BankValidationIntUIDText.MaximumSize = new System.Drawing.Size(0, 0);
            this.BankValidationIntUIDText.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankValidationIntUIDText.Name = "BankValidationIntUIDText";
            this.BankValidationIntUIDText.Size = new System.Drawing.Size(120, 45);
            this.BankValidationIntUIDText.TabIndex = 2;
            // 
            // BankValIntLabel
            // 
            this.BankValIntLabel.Location = new System.Drawing.Point(21, 93);
            this.BankValIntLabel.Name = "BankValIntLabel";
            this.BankValIntLabel.Size = new System.Drawing.Size(292, 18);
            this.BankValIntLabel.TabIndex = 9;
            this.BankValIntLabel.Text = "International    {0} Count  {1} Valid  {2} Invalid";
            // 
            // BankValUKLabel
            // 
            this.BankValUKLabel.Location = new System.Drawing.Point(21, 18);
            this.BankValUKLabel.Name = "BankValUKLabel";
            this.BankValUKLabel.Size = new System.Drawing.Size(292, 18);
            this.BankValUKLabel.TabIndex = 0;
            this.BankValUKLabel.Text = "UK                  {0} Count  {1} Valid  {2} Invalid";
            // 
            // BankValidationUKPinText
            // 
            this.BankValidationUKPinText.BackColor = System.Drawing.Color.Transparent;
            this.BankValidationUKPinText.Binding = "";
            this.BankValidationUKPinText.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankValidationUKPinText.Label = "Pin:";
            this.BankValidationUKPinText.Location = new System.Drawing.Point(184, 36);
            this.BankValidationUKPinText.MaximumSize = new System.Drawing.Size(0, 0);
            this.BankValidationUKPinText.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankValidationUKPinText.Name = "BankValidationUKPinText";
            this.BankValidationUKPinText.Size = new System.Drawing.Size(120, 45);
            this.BankValidationUKPinText.TabIndex = 1;
            // 
            // BankValidationUKUIDText
            // 
            this.BankValidationUKUIDText.BackColor = System.Drawing.Color.Transparent;
            this.BankValidationUKUIDText.Binding = "";
            this.BankValidationUKUIDText.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankValidationUKUIDText.Label = "User ID:";
            this.BankValidationUKUIDText.Location = new System.Drawing.Point(58, 36);
            this.BankValidationUKUIDText.MaximumSize = new System.Drawing.Size(0, 0);
            this.BankValidationUKUIDText.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankValidationUKUIDText.Name = "BankValidationUKUIDText";
            this.BankValidationUKUIDText.Size = new System.Drawing.Size(120, 45);
            this.BankValidationUKUIDText.TabIndex = 0;
            // 
            // UseBankValidationCheckBox
            // 
            this.UseBankValidationCheckBox.Location = new System.Drawing.Point(382, 144);
            this.UseBankValidationCheckBox.Name = "UseBankValidationCheckBox";
            this.UseBankValidationCheckBox.Size = new System.Drawing.Size(342, 17);
            this.UseBankValidationCheckBox.TabIndex = 25;
            this.UseBankValidationCheckBox.Text = "Use External Bank Validation";
            this.UseBankValidationCheckBox.UseVisualStyleBackColor = true;
            // 
            // LinkeDataHeaderLabel
            // 
            this.LinkeDataHeaderLabel.Location = new System.Drawing.Point(54, 16);
            this.LinkeDataHeaderLabel.Name = "LinkeDataHeaderLabel";
            this.LinkeDataHeaderLabel.Size = new System.Drawing.Size(502, 32);
            this.LinkeDataHeaderLabel.TabIndex = 0;
            this.LinkeDataHeaderLabel.Text = "Create links to the associated external accounts databases.";
            // 
            // taxYearTextBox
            // 
            this.taxYearTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.taxYearTextBox.FormatString = "0000";
            this.taxYearTextBox.Location = new System.Drawing.Point(18, 245);
            this.taxYearTextBox.MaxLength = 4;
            this.taxYearTextBox.Name = "taxYearTextBox";
            this.taxYearTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.Unchanged;
            this.taxYearTextBox.Size = new System.Drawing.Size(41, 21);
            this.taxYearTextBox.TabIndex = 5;
            this.taxYearTextBox.Text = "0000";
            this.taxYearTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.taxYearTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.taxYearTextBox.TextChanged += new System.EventHandler(this.taxYearTextBox_ValueChanged);
            // 
            // taxYear2label
            // 
            this.taxYear2label.AutoSize = true;
            this.taxYear2label.Location = new System.Drawing.Point(62, 248);
            this.taxYear2label.Name = "taxYear2label";
            this.taxYear2label.Size = new System.Drawing.Size(98, 13);
            this.taxYear2label.TabIndex = 6;
            this.taxYear2label.Text = "\\ 200x tax year.";
            // 
            // taxYearLabel
            // 
            this.taxYearLabel.AutoSize = true;
            this.taxYearLabel.Location = new System.Drawing.Point(15, 226);
            this.taxYearLabel.Name = "taxYearLabel";
            this.taxYearLabel.Size = new System.Drawing.Size(108, 13);
            this.taxYearLabel.TabIndex = 4;
            this.taxYearLabel.Text = "Current tax year:";
            // 
            // otherPictureBox
            // 
            this.otherPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("otherPictureBox.Image")));
            this.otherPictureBox.InitialImage = null;
            this.otherPictureBox.Location = new System.Drawing.Point(10, 10);
            this.otherPictureBox.Name = "otherPictureBox";
            this.otherPictureBox.Size = new System.Drawing.Size(36, 36);
            this.otherPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.otherPictureBox.TabIndex = 36;
            this.otherPictureBox.TabStop = false;
            // 
            // accessPictureBox
            // 
            this.accessPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("accessPictureBox.Image")));
            this.accessPictureBox.InitialImage = null;
            this.accessPictureBox.Location = new System.Drawing.Point(8, 8);
            this.accessPictureBox.Name = "accessPictureBox";
            this.accessPictureBox.Size = new System.Drawing.Size(40, 40);
            this.accessPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.accessPictureBox.TabIndex = 1;
            this.accessPictureBox.TabStop = false;
            // 
            // accessAccountsTabPage
            // 
            this.accessAccountsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.accessAccountsTabPage.Controls.Add(this.accessAccountsPictureBox);
            this.accessAccountsTabPage.Controls.Add(this.AccountingBatchCodeList);
            this.accessAccountsTabPage.Controls.Add(this.ExtGroupBox);
            this.accessAccountsTabPage.Controls.Add(this.VATGroupBox);
            this.accessAccountsTabPage.Controls.Add(this.AccessUKGroupBox);
            this.accessAccountsTabPage.Controls.Add(this.AccountingHeaderLabel);
            this.accessAccountsTabPage.Location = new System.Drawing.Point(4, 22);
            this.accessAccountsTabPage.Name = "accessAccountsTabPage";
            this.accessAccountsTabPage.Size = new System.Drawing.Size(724, 554);
            this.accessAccountsTabPage.TabIndex = 2;
            this.accessAccountsTabPage.Text = "Accounting";
            // 
            // accessAccountsPictureBox
            // 
            this.accessAccountsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("accessAccountsPictureBox.Image")));
            this.accessAccountsPictureBox.InitialImage = null;
            this.accessAccountsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.accessAccountsPictureBox.Name = "accessAccountsPictureBox";
            this.accessAccountsPictureBox.Size = new System.Drawing.Size(36, 36);
            this.accessAccountsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.accessAccountsPictureBox.TabIndex = 37;
            this.accessAccountsPictureBox.TabStop = false;
            // 
            // AccountingBatchCodeList
            // 
            this.AccountingBatchCodeList.Location = new System.Drawing.Point(16, 161);
            this.AccountingBatchCodeList.Name = "AccountingBatchCodeList";
            this.AccountingBatchCodeList.Size = new System.Drawing.Size(692, 378);
            this.AccountingBatchCodeList.TabIndex = 0;
            // 
            // ExtGroupBox
            // 
            this.ExtGroupBox.Controls.Add(this.OutputInternalCheckBox);
            this.ExtGroupBox.Controls.Add(this.OutputBatchCheckBox);
            this.ExtGroupBox.Location = new System.Drawing.Point(27, 68);
            this.ExtGroupBox.Name = "ExtGroupBox";
            this.ExtGroupBox.Size = new System.Drawing.Size(187, 87);
            this.ExtGroupBox.TabIndex = 23;
            this.ExtGroupBox.TabStop = false;
            this.ExtGroupBox.Text = "Batch File";
            // 
            // OutputInternalCheckBox
            // 
            this.OutputInternalCheckBox.AutoSize = true;
            this.OutputInternalCheckBox.Location = new System.Drawing.Point(6, 42);
            this.OutputInternalCheckBox.Name = "OutputInternalCheckBox";
            this.OutputInternalCheckBox.Size = new System.Drawing.Size(164, 17);
            this.OutputInternalCheckBox.TabIndex = 1;
            this.OutputInternalCheckBox.Text = "Output internal bank file";
            this.OutputInternalCheckBox.UseVisualStyleBackColor = true;
            // 
            // OutputBatchCheckBox
            // 
            this.OutputBatchCheckBox.AutoSize = true;
            this.OutputBatchCheckBox.Location = new System.Drawing.Point(6, 19);
            this.OutputBatchCheckBox.Name = "OutputBatchCheckBox";
            this.OutputBatchCheckBox.Size = new System.Drawing.Size(100, 17);
            this.OutputBatchCheckBox.TabIndex = 0;
            this.OutputBatchCheckBox.Text = "Output Batch";
            this.OutputBatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // VATGroupBox
            // 
            this.VATGroupBox.Controls.Add(this.ZeroVATRateCodeNumber);
            this.VATGroupBox.Controls.Add(this.VATRateCodeNumber);
            this.VATGroupBox.Location = new System.Drawing.Point(220, 68);
            this.VATGroupBox.Name = "VATGroupBox";
            this.VATGroupBox.Size = new System.Drawing.Size(250, 87);
            this.VATGroupBox.TabIndex = 22;
            this.VATGroupBox.TabStop = false;
            this.VATGroupBox.Text = "VAT Rates";
            // 
            // ZeroVATRateCodeNumber
            // 
            this.ZeroVATRateCodeNumber.BackColor = System.Drawing.Color.Transparent;
            this.ZeroVATRateCodeNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.ZeroVATRateCodeNumber.DecimalPlaces = 0;
            this.ZeroVATRateCodeNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.ZeroVATRateCodeNumber.Label = "Zero Rate Code:";
            this.ZeroVATRateCodeNumber.Location = new System.Drawing.Point(120, 20);
            this.ZeroVATRateCodeNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.ZeroVATRateCodeNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.ZeroVATRateCodeNumber.Name = "ZeroVATRateCodeNumber";
            this.ZeroVATRateCodeNumber.Size = new System.Drawing.Size(124, 45);
            this.ZeroVATRateCodeNumber.TabIndex = 1;
            // 
            // VATRateCodeNumber
            // 
            this.VATRateCodeNumber.BackColor = System.Drawing.Color.Transparent;
            this.VATRateCodeNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.VATRateCodeNumber.DecimalPlaces = 0;
            this.VATRateCodeNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.VATRateCodeNumber.Label = "VAT Rate Code:";
            this.VATRateCodeNumber.Location = new System.Drawing.Point(6, 19);
            this.VATRateCodeNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.VATRateCodeNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.VATRateCodeNumber.Name = "VATRateCodeNumber";
            this.VATRateCodeNumber.Size = new System.Drawing.Size(110, 45);
            this.VATRateCodeNumber.TabIndex = 0;
            // 
            // AccessUKGroupBox
            // 
            this.AccessUKGroupBox.Controls.Add(this.AccessNominalAcccountText);
            this.AccessUKGroupBox.Controls.Add(this.AnalysisCodesLinkLabel);
            this.AccessUKGroupBox.Location = new System.Drawing.Point(476, 68);
            this.AccessUKGroupBox.Name = "AccessUKGroupBox";
            this.AccessUKGroupBox.Size = new System.Drawing.Size(245, 87);
            this.AccessUKGroupBox.TabIndex = 21;
            this.AccessUKGroupBox.TabStop = false;
            this.AccessUKGroupBox.Text = "Access UK";
            // 
            // AccessNominalAcccountText
            // 
            this.AccessNominalAcccountText.BackColor = System.Drawing.Color.Transparent;
            this.AccessNominalAcccountText.Binding = "";
            this.AccessNominalAcccountText.ErrorMessage = "Label Text Field cannot be blank.";
            this.AccessNominalAcccountText.Label = "Admin Fee Analysis code:";
            this.AccessNominalAcccountText.Location = new System.Drawing.Point(10, 19);
            this.AccessNominalAcccountText.MaximumSize = new System.Drawing.Size(0, 0);
            this.AccessNominalAcccountText.MinimumSize = new System.Drawing.Size(110, 31);
            this.AccessNominalAcccountText.Name = "AccessNominalAcccountText";
            this.AccessNominalAcccountText.Size = new System.Drawing.Size(222, 45);
            this.AccessNominalAcccountText.TabIndex = 0;
            // 
            // AnalysisCodesLinkLabel
            // 
            this.AnalysisCodesLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.AnalysisCodesLinkLabel.AutoSize = true;
            this.AnalysisCodesLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.AnalysisCodesLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.AnalysisCodesLinkLabel.Location = new System.Drawing.Point(7, 65);
            this.AnalysisCodesLinkLabel.Name = "AnalysisCodesLinkLabel";
            this.AnalysisCodesLinkLabel.Size = new System.Drawing.Size(171, 13);
            this.AnalysisCodesLinkLabel.TabIndex = 1;
            this.AnalysisCodesLinkLabel.TabStop = true;
            this.AnalysisCodesLinkLabel.Text = "Analysis codes for payments";
            this.AnalysisCodesLinkLabel.Visible = false;
            this.AnalysisCodesLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.AnalysisCodesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.analysisCodesLinkLabel_LinkClicked);
            // 
            // AccountingHeaderLabel
            // 
            this.AccountingHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.AccountingHeaderLabel.Name = "AccountingHeaderLabel";
            this.AccountingHeaderLabel.Size = new System.Drawing.Size(629, 26);
            this.AccountingHeaderLabel.TabIndex = 4;
            this.AccountingHeaderLabel.Text = "Use these fields below to alter the settings related to Accounts.";
            // 
            // paymentsTabPage
            // 
            this.paymentsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.paymentsTabPage.Controls.Add(this.PaymentsPictureBox);
            this.paymentsTabPage.Controls.Add(this.AdminFeeGroupBox);
            this.paymentsTabPage.Controls.Add(this.CustomiseGroupBox);
            this.paymentsTabPage.Controls.Add(this.MailMessageText);
            this.paymentsTabPage.Controls.Add(this.OutputToAPICheckBox);
            this.paymentsTabPage.Controls.Add(this.paymentsSendEmailCheckBox);
            this.paymentsTabPage.Controls.Add(this.paymentsSendSMSCheckBox);
            this.paymentsTabPage.Controls.Add(this.paymentsPrintPayslipCheckBox);
            this.paymentsTabPage.Controls.Add(this.createBankPaymentsCheckBox);
            this.paymentsTabPage.Controls.Add(this.paymentsTabHeader2Label);
            this.paymentsTabPage.Controls.Add(this.PaymentsHeaderLabel);
            this.paymentsTabPage.Controls.Add(this.saveBankPaymentsCheckBox);
            this.paymentsTabPage.Location = new System.Drawing.Point(4, 22);
            this.paymentsTabPage.Name = "paymentsTabPage";
            this.paymentsTabPage.Size = new System.Drawing.Size(724, 554);
            this.paymentsTabPage.TabIndex = 3;
            this.paymentsTabPage.Text = "Payments";
            // 
            // PaymentsPictureBox
            // 
            this.PaymentsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PaymentsPictureBox.Image")));
            this.PaymentsPictureBox.InitialImage = null;
            this.PaymentsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.PaymentsPictureBox.Name = "PaymentsPictureBox";
            this.PaymentsPictureBox.Size = new System.Drawing.Size(36, 36);
            this.PaymentsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PaymentsPictureBox.TabIndex = 38;
            this.PaymentsPictureBox.TabStop = false;
            // 
            // AdminFeeGroupBox
            // 
            this.AdminFeeGroupBox.Controls.Add(this.DefaultAdminFeePercentNumber);
            this.AdminFeeGroupBox.Controls.Add(this.MinAdminFeeAmountNumber);
            this.AdminFeeGroupBox.Controls.Add(this.BankChargeNumber);
            this.AdminFeeGroupBox.Controls.Add(this.defaultAdminFeePercentLabel);
            this.AdminFeeGroupBox.Location = new System.Drawing.Point(511, 62);
            this.AdminFeeGroupBox.Name = "AdminFeeGroupBox";
            this.AdminFeeGroupBox.Size = new System.Drawing.Size(195, 276);
            this.AdminFeeGroupBox.TabIndex = 7;
            this.AdminFeeGroupBox.TabStop = false;
            this.AdminFeeGroupBox.Text = "Admin Fee";
            // 
            // DefaultAdminFeePercentNumber
            // 
            this.DefaultAdminFeePercentNumber.BackColor = System.Drawing.Color.Transparent;
            this.DefaultAdminFeePercentNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.DefaultAdminFeePercentNumber.DecimalPlaces = 0;
            this.DefaultAdminFeePercentNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.DefaultAdminFeePercentNumber.Label = "Default Admin Fee:";
            this.DefaultAdminFeePercentNumber.Location = new System.Drawing.Point(6, 20);
            this.DefaultAdminFeePercentNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.DefaultAdminFeePercentNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.DefaultAdminFeePercentNumber.Name = "DefaultAdminFeePercentNumber";
            this.DefaultAdminFeePercentNumber.Size = new System.Drawing.Size(163, 45);
            this.DefaultAdminFeePercentNumber.TabIndex = 0;
            // 
            // MinAdminFeeAmountNumber
            // 
            this.MinAdminFeeAmountNumber.BackColor = System.Drawing.Color.Transparent;
            this.MinAdminFeeAmountNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.MinAdminFeeAmountNumber.DecimalPlaces = 0;
            this.MinAdminFeeAmountNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.MinAdminFeeAmountNumber.Label = "Min Admin Fee Amount:";
            this.MinAdminFeeAmountNumber.Location = new System.Drawing.Point(6, 71);
            this.MinAdminFeeAmountNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinAdminFeeAmountNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.MinAdminFeeAmountNumber.Name = "MinAdminFeeAmountNumber";
            this.MinAdminFeeAmountNumber.Size = new System.Drawing.Size(163, 45);
            this.MinAdminFeeAmountNumber.TabIndex = 1;
            // 
            // BankChargeNumber
            // 
            this.BankChargeNumber.BackColor = System.Drawing.Color.Transparent;
            this.BankChargeNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.BankChargeNumber.DecimalPlaces = 0;
            this.BankChargeNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankChargeNumber.Label = "Bank Charge:";
            this.BankChargeNumber.Location = new System.Drawing.Point(6, 122);
            this.BankChargeNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.BankChargeNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.BankChargeNumber.Name = "BankChargeNumber";
            this.BankChargeNumber.Size = new System.Drawing.Size(163, 45);
            this.BankChargeNumber.TabIndex = 2;
            // 
            // defaultAdminFeePercentLabel
            // 
            this.defaultAdminFeePercentLabel.AutoSize = true;
            this.defaultAdminFeePercentLabel.Location = new System.Drawing.Point(169, 49);
            this.defaultAdminFeePercentLabel.Name = "defaultAdminFeePercentLabel";
            this.defaultAdminFeePercentLabel.Size = new System.Drawing.Size(19, 13);
            this.defaultAdminFeePercentLabel.TabIndex = 21;
            this.defaultAdminFeePercentLabel.Text = "%";
            // 
            // CustomiseGroupBox
            // 
            this.CustomiseGroupBox.Controls.Add(this.BankFileFormatButton);
            this.CustomiseGroupBox.Controls.Add(this.SMSSettingsButton);
            this.CustomiseGroupBox.Controls.Add(this.HTMLEmailCheckBox);
            this.CustomiseGroupBox.Controls.Add(this.PayslipFormatButton);
            this.CustomiseGroupBox.Controls.Add(this.CustomSubjectCheckBox);
            this.CustomiseGroupBox.Controls.Add(this.Bank2FactorAuthenticationCheckBox);
            this.CustomiseGroupBox.Controls.Add(this.SubjectButton);
            this.CustomiseGroupBox.Controls.Add(this.PayslipNameButton);
            this.CustomiseGroupBox.Controls.Add(this.CustomPayslipNameCheckBox);
            this.CustomiseGroupBox.Location = new System.Drawing.Point(240, 62);
            this.CustomiseGroupBox.Name = "CustomiseGroupBox";
            this.CustomiseGroupBox.Size = new System.Drawing.Size(265, 276);
            this.CustomiseGroupBox.TabIndex = 6;
            this.CustomiseGroupBox.TabStop = false;
            this.CustomiseGroupBox.Text = "Customise";
            // 
            // BankFileFormatButton
            // 
            this.BankFileFormatButton.Location = new System.Drawing.Point(6, 21);
            this.BankFileFormatButton.Name = "BankFileFormatButton";
            this.BankFileFormatButton.Size = new System.Drawing.Size(125, 25);
            this.BankFileFormatButton.TabIndex = 0;
            this.BankFileFormatButton.Text = "Bank File Format";
            this.BankFileFormatButton.UseVisualStyleBackColor = true;
            this.BankFileFormatButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // SMSSettingsButton
            // 
            this.SMSSettingsButton.Location = new System.Drawing.Point(6, 54);
            this.SMSSettingsButton.Name = "SMSSettingsButton";
            this.SMSSettingsButton.Size = new System.Drawing.Size(125, 25);
            this.SMSSettingsButton.TabIndex = 1;
            this.SMSSettingsButton.Text = "SMS Settings";
            this.SMSSettingsButton.UseVisualStyleBackColor = true;
            this.SMSSettingsButton.Click += new System.EventHandler(this.SMSSettingsButton_Click);
            // 
            // HTMLEmailCheckBox
            // 
            this.HTMLEmailCheckBox.AutoSize = true;
            this.HTMLEmailCheckBox.Location = new System.Drawing.Point(6, 86);
            this.HTMLEmailCheckBox.Name = "HTMLEmailCheckBox";
            this.HTMLEmailCheckBox.Size = new System.Drawing.Size(141, 17);
            this.HTMLEmailCheckBox.TabIndex = 2;
            this.HTMLEmailCheckBox.Text = "Send Email as HMTL";
            this.HTMLEmailCheckBox.UseVisualStyleBackColor = true;
            // 
            // PayslipFormatButton
            // 
            this.PayslipFormatButton.Location = new System.Drawing.Point(6, 219);
            this.PayslipFormatButton.Name = "PayslipFormatButton";
            this.PayslipFormatButton.Size = new System.Drawing.Size(125, 25);
            this.PayslipFormatButton.TabIndex = 7;
            this.PayslipFormatButton.Text = "Payslip Format";
            this.PayslipFormatButton.UseVisualStyleBackColor = true;
            this.PayslipFormatButton.Click += new System.EventHandler(this.PayslipFormatButton_Click);
            // 
            // CustomSubjectCheckBox
            // 
            this.CustomSubjectCheckBox.AutoSize = true;
            this.CustomSubjectCheckBox.Location = new System.Drawing.Point(6, 109);
            this.CustomSubjectCheckBox.Name = "CustomSubjectCheckBox";
            this.CustomSubjectCheckBox.Size = new System.Drawing.Size(152, 17);
            this.CustomSubjectCheckBox.TabIndex = 3;
            this.CustomSubjectCheckBox.Text = "Custom Email Subject";
            this.CustomSubjectCheckBox.UseVisualStyleBackColor = true;
            // 
            // Bank2FactorAuthenticationCheckBox
            // 
            this.Bank2FactorAuthenticationCheckBox.AutoSize = true;
            this.Bank2FactorAuthenticationCheckBox.Location = new System.Drawing.Point(6, 245);
            this.Bank2FactorAuthenticationCheckBox.Name = "Bank2FactorAuthenticationCheckBox";
            this.Bank2FactorAuthenticationCheckBox.Size = new System.Drawing.Size(245, 17);
            this.Bank2FactorAuthenticationCheckBox.TabIndex = 8;
            this.Bank2FactorAuthenticationCheckBox.Text = "Enable two factor bank authentication.";
            this.Bank2FactorAuthenticationCheckBox.UseVisualStyleBackColor = true;
            // 
            // SubjectButton
            // 
            this.SubjectButton.Location = new System.Drawing.Point(6, 133);
            this.SubjectButton.Name = "SubjectButton";
            this.SubjectButton.Size = new System.Drawing.Size(125, 25);
            this.SubjectButton.TabIndex = 4;
            this.SubjectButton.Text = "Email Subject";
            this.SubjectButton.UseVisualStyleBackColor = true;
            this.SubjectButton.Click += new System.EventHandler(this.SubjectButton_Click);
            // 
            // PayslipNameButton
            // 
            this.PayslipNameButton.Location = new System.Drawing.Point(6, 186);
            this.PayslipNameButton.Name = "PayslipNameButton";
            this.PayslipNameButton.Size = new System.Drawing.Size(125, 25);
            this.PayslipNameButton.TabIndex = 6;
            this.PayslipNameButton.Text = "Payslip Name";
            this.PayslipNameButton.UseVisualStyleBackColor = true;
            this.PayslipNameButton.Click += new System.EventHandler(this.PayslipNameButton_Click);
            // 
            // CustomPayslipNameCheckBox
            // 
            this.CustomPayslipNameCheckBox.AutoSize = true;
            this.CustomPayslipNameCheckBox.Location = new System.Drawing.Point(6, 162);
            this.CustomPayslipNameCheckBox.Name = "CustomPayslipNameCheckBox";
            this.CustomPayslipNameCheckBox.Size = new System.Drawing.Size(151, 17);
            this.CustomPayslipNameCheckBox.TabIndex = 5;
            this.CustomPayslipNameCheckBox.Text = "Custom Payslip Name";
            this.CustomPayslipNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // MailMessageText
            // 
            this.MailMessageText.BackColor = System.Drawing.Color.Transparent;
            this.MailMessageText.Binding = "";
            this.MailMessageText.ErrorMessage = "Label Text Field cannot be blank.";
            this.MailMessageText.Label = "Invoice Mail Message Note:";
            this.MailMessageText.Location = new System.Drawing.Point(16, 344);
            this.MailMessageText.MaximumSize = new System.Drawing.Size(0, 0);
            this.MailMessageText.MinimumSize = new System.Drawing.Size(110, 31);
            this.MailMessageText.MultiLine = true;
            this.MailMessageText.Name = "MailMessageText";
            this.MailMessageText.Size = new System.Drawing.Size(690, 197);
            this.MailMessageText.TabIndex = 8;
            // 
            // OutputToAPICheckBox
            // 
            this.OutputToAPICheckBox.AutoSize = true;
            this.OutputToAPICheckBox.Location = new System.Drawing.Point(27, 128);
            this.OutputToAPICheckBox.Name = "OutputToAPICheckBox";
            this.OutputToAPICheckBox.Size = new System.Drawing.Size(103, 17);
            this.OutputToAPICheckBox.TabIndex = 2;
            this.OutputToAPICheckBox.Text = "Output to API";
            this.OutputToAPICheckBox.UseVisualStyleBackColor = true;
            // 
            // paymentsSendEmailCheckBox
            // 
            this.paymentsSendEmailCheckBox.AutoSize = true;
            this.paymentsSendEmailCheckBox.Location = new System.Drawing.Point(27, 198);
            this.paymentsSendEmailCheckBox.Name = "paymentsSendEmailCheckBox";
            this.paymentsSendEmailCheckBox.Size = new System.Drawing.Size(90, 17);
            this.paymentsSendEmailCheckBox.TabIndex = 5;
            this.paymentsSendEmailCheckBox.Text = "Send Email";
            this.paymentsSendEmailCheckBox.UseVisualStyleBackColor = true;
            // 
            // paymentsSendSMSCheckBox
            // 
            this.paymentsSendSMSCheckBox.AutoSize = true;
            this.paymentsSendSMSCheckBox.Location = new System.Drawing.Point(27, 175);
            this.paymentsSendSMSCheckBox.Name = "paymentsSendSMSCheckBox";
            this.paymentsSendSMSCheckBox.Size = new System.Drawing.Size(84, 17);
            this.paymentsSendSMSCheckBox.TabIndex = 4;
            this.paymentsSendSMSCheckBox.Text = "Send SMS";
            this.paymentsSendSMSCheckBox.UseVisualStyleBackColor = true;
            // 
            // paymentsPrintPayslipCheckBox
            // 
            this.paymentsPrintPayslipCheckBox.AutoSize = true;
            this.paymentsPrintPayslipCheckBox.Location = new System.Drawing.Point(27, 151);
            this.paymentsPrintPayslipCheckBox.Name = "paymentsPrintPayslipCheckBox";
            this.paymentsPrintPayslipCheckBox.Size = new System.Drawing.Size(100, 17);
            this.paymentsPrintPayslipCheckBox.TabIndex = 3;
            this.paymentsPrintPayslipCheckBox.Text = "Print payslip.";
            this.paymentsPrintPayslipCheckBox.UseVisualStyleBackColor = true;
            // 
            // createBankPaymentsCheckBox
            // 
            this.createBankPaymentsCheckBox.AutoSize = true;
            this.createBankPaymentsCheckBox.Location = new System.Drawing.Point(27, 82);
            this.createBankPaymentsCheckBox.Name = "createBankPaymentsCheckBox";
            this.createBankPaymentsCheckBox.Size = new System.Drawing.Size(176, 17);
            this.createBankPaymentsCheckBox.TabIndex = 0;
            this.createBankPaymentsCheckBox.Text = "Create bank payment file.";
            this.createBankPaymentsCheckBox.UseVisualStyleBackColor = true;
            this.createBankPaymentsCheckBox.CheckedChanged += new System.EventHandler(this.createBankPaymentsCheckBox_CheckedChanged);
            // 
            // paymentsTabHeader2Label
            // 
            this.paymentsTabHeader2Label.AutoSize = true;
            this.paymentsTabHeader2Label.Location = new System.Drawing.Point(13, 62);
            this.paymentsTabHeader2Label.Name = "paymentsTabHeader2Label";
            this.paymentsTabHeader2Label.Size = new System.Drawing.Size(195, 13);
            this.paymentsTabHeader2Label.TabIndex = 17;
            this.paymentsTabHeader2Label.Text = "By default complete these steps:";
            // 
            // PaymentsHeaderLabel
            // 
            this.PaymentsHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.PaymentsHeaderLabel.Name = "PaymentsHeaderLabel";
            this.PaymentsHeaderLabel.Size = new System.Drawing.Size(649, 26);
            this.PaymentsHeaderLabel.TabIndex = 5;
            this.PaymentsHeaderLabel.Text = "Use these fields to configure how payments are made to Seafarer.";
            // 
            // saveBankPaymentsCheckBox
            // 
            this.saveBankPaymentsCheckBox.AutoSize = true;
            this.saveBankPaymentsCheckBox.Location = new System.Drawing.Point(27, 105);
            this.saveBankPaymentsCheckBox.Name = "saveBankPaymentsCheckBox";
            this.saveBankPaymentsCheckBox.Size = new System.Drawing.Size(166, 17);
            this.saveBankPaymentsCheckBox.TabIndex = 1;
            this.saveBankPaymentsCheckBox.Text = "Save bank payment file.";
            this.saveBankPaymentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // schemesTabPage
            // 
            this.schemesTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.schemesTabPage.Controls.Add(this.SchemesPictureBox);
            this.schemesTabPage.Controls.Add(this.NIThresholdNumber);
            this.schemesTabPage.Controls.Add(this.VATRateNumber);
            this.schemesTabPage.Controls.Add(this.MinCHAPSNumber);
            this.schemesTabPage.Controls.Add(this.EmployerNINumber);
            this.schemesTabPage.Controls.Add(this.ChapsValueNumber);
            this.schemesTabPage.Controls.Add(this.employerNIPercentLabel);
            this.schemesTabPage.Controls.Add(this.VATRatePercentLabel);
            this.schemesTabPage.Controls.Add(this.label7);
            this.schemesTabPage.Location = new System.Drawing.Point(4, 22);
            this.schemesTabPage.Name = "schemesTabPage";
            this.schemesTabPage.Size = new System.Drawing.Size(724, 554);
            this.schemesTabPage.TabIndex = 4;
            this.schemesTabPage.Text = "Schemes";
            // 
            // SchemesPictureBox
            // 
            this.SchemesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SchemesPictureBox.Image")));
            this.SchemesPictureBox.InitialImage = null;
            this.SchemesPictureBox.Location = new System.Drawing.Point(16, 16);
            this.SchemesPictureBox.Name = "SchemesPictureBox";
            this.SchemesPictureBox.Size = new System.Drawing.Size(36, 36);
            this.SchemesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SchemesPictureBox.TabIndex = 81;
            this.SchemesPictureBox.TabStop = false;
            // 
            // NIThresholdNumber
            // 
            this.NIThresholdNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIThresholdNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIThresholdNumber.DecimalPlaces = 0;
            this.NIThresholdNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIThresholdNumber.Label = "Annual NI Threshold:";
            this.NIThresholdNumber.Location = new System.Drawing.Point(251, 120);
            this.NIThresholdNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.NIThresholdNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIThresholdNumber.Name = "NIThresholdNumber";
            this.NIThresholdNumber.Size = new System.Drawing.Size(160, 45);
            this.NIThresholdNumber.TabIndex = 3;
            // 
            // VATRateNumber
            // 
            this.VATRateNumber.BackColor = System.Drawing.Color.Transparent;
            this.VATRateNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.VATRateNumber.DecimalPlaces = 0;
            this.VATRateNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.VATRateNumber.Label = "VAT Rate:";
            this.VATRateNumber.Location = new System.Drawing.Point(251, 69);
            this.VATRateNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.VATRateNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.VATRateNumber.Name = "VATRateNumber";
            this.VATRateNumber.Size = new System.Drawing.Size(160, 45);
            this.VATRateNumber.TabIndex = 1;
            // 
            // MinCHAPSNumber
            // 
            this.MinCHAPSNumber.BackColor = System.Drawing.Color.Transparent;
            this.MinCHAPSNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.MinCHAPSNumber.DecimalPlaces = 0;
            this.MinCHAPSNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.MinCHAPSNumber.Label = "Minimum CHAPS Value:";
            this.MinCHAPSNumber.Location = new System.Drawing.Point(55, 120);
            this.MinCHAPSNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinCHAPSNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.MinCHAPSNumber.Name = "MinCHAPSNumber";
            this.MinCHAPSNumber.Size = new System.Drawing.Size(160, 45);
            this.MinCHAPSNumber.TabIndex = 2;
            // 
            // EmployerNINumber
            // 
            this.EmployerNINumber.BackColor = System.Drawing.Color.Transparent;
            this.EmployerNINumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.EmployerNINumber.DecimalPlaces = 0;
            this.EmployerNINumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.EmployerNINumber.Label = "Employer NI: ";
            this.EmployerNINumber.Location = new System.Drawing.Point(55, 171);
            this.EmployerNINumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.EmployerNINumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.EmployerNINumber.Name = "EmployerNINumber";
            this.EmployerNINumber.Size = new System.Drawing.Size(160, 45);
            this.EmployerNINumber.TabIndex = 4;
            // 
            // ChapsValueNumber
            // 
            this.ChapsValueNumber.BackColor = System.Drawing.Color.Transparent;
            this.ChapsValueNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.ChapsValueNumber.DecimalPlaces = 0;
            this.ChapsValueNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.ChapsValueNumber.Label = "CHAPS Bank Charge:";
            this.ChapsValueNumber.Location = new System.Drawing.Point(55, 69);
            this.ChapsValueNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.ChapsValueNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.ChapsValueNumber.Name = "ChapsValueNumber";
            this.ChapsValueNumber.Size = new System.Drawing.Size(160, 45);
            this.ChapsValueNumber.TabIndex = 0;
            // 
            // employerNIPercentLabel
            // 
            this.employerNIPercentLabel.AutoSize = true;
            this.employerNIPercentLabel.Location = new System.Drawing.Point(215, 202);
            this.employerNIPercentLabel.Name = "employerNIPercentLabel";
            this.employerNIPercentLabel.Size = new System.Drawing.Size(19, 13);
            this.employerNIPercentLabel.TabIndex = 54;
            this.employerNIPercentLabel.Text = "%";
            // 
            // VATRatePercentLabel
            // 
            this.VATRatePercentLabel.AutoSize = true;
            this.VATRatePercentLabel.Location = new System.Drawing.Point(411, 100);
            this.VATRatePercentLabel.Name = "VATRatePercentLabel";
            this.VATRatePercentLabel.Size = new System.Drawing.Size(19, 13);
            this.VATRatePercentLabel.TabIndex = 49;
            this.VATRatePercentLabel.Text = "%";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(57, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(643, 39);
            this.label7.TabIndex = 6;
            this.label7.Text = "Use these fields below to alter the settings related to Access accounts.";
            // 
            // AuditButton
            // 
            this.AuditButton.Location = new System.Drawing.Point(494, 13);
            this.AuditButton.Name = "AuditButton";
            this.AuditButton.Size = new System.Drawing.Size(101, 23);
            this.AuditButton.TabIndex = 38;
            this.AuditButton.Text = "Audit";
            this.AuditButton.UseVisualStyleBackColor = true;
            this.AuditButton.Click += new System.EventHandler(this.AuditButton_Click);
            // 
            // marineTabPage
            // 
            this.marineTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.marineTabPage.Controls.Add(this.EmailDelayNoteLabel);
            this.marineTabPage.Controls.Add(this.WarningDelayNoteLabel);
            this.marineTabPage.Controls.Add(this.DigitalSignatureText);
            this.marineTabPage.Controls.Add(this.SalaryMonthDaysNumber);
            this.marineTabPage.Controls.Add(this.CalendarFutureMonthsNumber);
            this.marineTabPage.Controls.Add(this.CalendarPastMonthsNumber);
            this.marineTabPage.Controls.Add(this.WarningDelayNumber);
            this.marineTabPage.Controls.Add(this.EmailDelayNumber);
            this.marineTabPage.Controls.Add(this.AccruePerPayPeriodCheckBox);
            this.marineTabPage.Controls.Add(this.minimumSafeManningCheckBox);
            this.marineTabPage.Controls.Add(this.ShoreLeaveCheckBox);
            this.marineTabPage.Controls.Add(this.BatchPaymentsCheckBox);
            this.marineTabPage.Controls.Add(this.digitalSignatureLiveCheckBox);
            this.marineTabPage.Controls.Add(this.ApplyPartialPaymentsCheckBox);
            this.marineTabPage.Controls.Add(this.documentsFilterCheckBox);
            this.marineTabPage.Controls.Add(this.savePayslipsToDBCheckBox);
            this.marineTabPage.Controls.Add(this.BlockCrewCheckBox);
            this.marineTabPage.Controls.Add(this.UseTestHRCheckBox);
            this.marineTabPage.Controls.Add(this.MLCButton);
            this.marineTabPage.Controls.Add(this.hideCashAdvanceInYTDCheckBox);
            this.marineTabPage.Controls.Add(this.MiniIsmColourLabel);
            this.marineTabPage.Controls.Add(this.limitPaymentsCheckBox);
            this.marineTabPage.Controls.Add(this.extendExchangeRateTimeoutCheckBox);
            this.marineTabPage.Controls.Add(this.disableRetainedCheckBox);
            this.marineTabPage.Controls.Add(this.disableConInvoiceLabel);
            this.marineTabPage.Controls.Add(this.disableContractInvoiceOptionCheckBox);
            this.marineTabPage.Controls.Add(this.warningColourSelect);
            this.marineTabPage.Controls.Add(this.SalaryMonthDaysNoteLabel);
            this.marineTabPage.Location = new System.Drawing.Point(4, 22);
            this.marineTabPage.Name = "marineTabPage";
            this.marineTabPage.Size = new System.Drawing.Size(724, 554);
            this.marineTabPage.TabIndex = 6;
            this.marineTabPage.Text = "Marine";
            // 
            // EmailDelayNoteLabel
            // 
            this.EmailDelayNoteLabel.AutoSize = true;
            this.EmailDelayNoteLabel.Location = new System.Drawing.Point(270, 281);
            this.EmailDelayNoteLabel.Name = "EmailDelayNoteLabel";
            this.EmailDelayNoteLabel.Size = new System.Drawing.Size(63, 13);
            this.EmailDelayNoteLabel.TabIndex = 101;
            this.EmailDelayNoteLabel.Text = "(in hours)";
            // 
            // WarningDelayNoteLabel
            // 
            this.WarningDelayNoteLabel.AutoSize = true;
            this.WarningDelayNoteLabel.Location = new System.Drawing.Point(270, 318);
            this.WarningDelayNoteLabel.Name = "WarningDelayNoteLabel";
            this.WarningDelayNoteLabel.Size = new System.Drawing.Size(100, 13);
            this.WarningDelayNoteLabel.TabIndex = 100;
            this.WarningDelayNoteLabel.Text = "(in milliseconds)";
            // 
            // DigitalSignatureText
            // 
            this.DigitalSignatureText.BackColor = System.Drawing.Color.Transparent;
            this.DigitalSignatureText.Binding = "";
            this.DigitalSignatureText.ErrorMessage = "Label Text Field cannot be blank.";
            this.DigitalSignatureText.Label = "Digital Signature Integrator Key:";
            this.DigitalSignatureText.Location = new System.Drawing.Point(17, 495);
            this.DigitalSignatureText.MaximumSize = new System.Drawing.Size(0, 0);
            this.DigitalSignatureText.MinimumSize = new System.Drawing.Size(110, 31);
            this.DigitalSignatureText.Name = "DigitalSignatureText";
            this.DigitalSignatureText.Size = new System.Drawing.Size(704, 45);
            this.DigitalSignatureText.TabIndex = 20;
            // 
            // SalaryMonthDaysNumber
            // 
            this.SalaryMonthDaysNumber.BackColor = System.Drawing.Color.Transparent;
            this.SalaryMonthDaysNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.SalaryMonthDaysNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.SalaryMonthDaysNumber.Inline = true;
            this.SalaryMonthDaysNumber.Label = "Apportionment month length:";
            this.SalaryMonthDaysNumber.LabelWidth = 195;
            this.SalaryMonthDaysNumber.Location = new System.Drawing.Point(13, 420);
            this.SalaryMonthDaysNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.SalaryMonthDaysNumber.Name = "SalaryMonthDaysNumber";
            this.SalaryMonthDaysNumber.Size = new System.Drawing.Size(256, 31);
            this.SalaryMonthDaysNumber.TabIndex = 18;
            // 
            // CalendarFutureMonthsNumber
            // 
            this.CalendarFutureMonthsNumber.BackColor = System.Drawing.Color.Transparent;
            this.CalendarFutureMonthsNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.CalendarFutureMonthsNumber.DecimalPlaces = 0;
            this.CalendarFutureMonthsNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.CalendarFutureMonthsNumber.Inline = true;
            this.CalendarFutureMonthsNumber.Label = "Calendar Future Months:";
            this.CalendarFutureMonthsNumber.LabelWidth = 195;
            this.CalendarFutureMonthsNumber.Location = new System.Drawing.Point(13, 383);
            this.CalendarFutureMonthsNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.CalendarFutureMonthsNumber.Name = "CalendarFutureMonthsNumber";
            this.CalendarFutureMonthsNumber.Size = new System.Drawing.Size(256, 31);
            this.CalendarFutureMonthsNumber.TabIndex = 17;
            // 
            // CalendarPastMonthsNumber
            // 
            this.CalendarPastMonthsNumber.BackColor = System.Drawing.Color.Transparent;
            this.CalendarPastMonthsNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.CalendarPastMonthsNumber.DecimalPlaces = 0;
            this.CalendarPastMonthsNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.CalendarPastMonthsNumber.Inline = true;
            this.CalendarPastMonthsNumber.Label = "Calendar Past Months:";
            this.CalendarPastMonthsNumber.LabelWidth = 195;
            this.CalendarPastMonthsNumber.Location = new System.Drawing.Point(13, 346);
            this.CalendarPastMonthsNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.CalendarPastMonthsNumber.Name = "CalendarPastMonthsNumber";
            this.CalendarPastMonthsNumber.Size = new System.Drawing.Size(256, 31);
            this.CalendarPastMonthsNumber.TabIndex = 16;
            // 
            // WarningDelayNumber
            // 
            this.WarningDelayNumber.BackColor = System.Drawing.Color.Transparent;
            this.WarningDelayNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.WarningDelayNumber.DecimalPlaces = 0;
            this.WarningDelayNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.WarningDelayNumber.Inline = true;
            this.WarningDelayNumber.Label = "Warning Refresh Delay:";
            this.WarningDelayNumber.LabelWidth = 195;
            this.WarningDelayNumber.Location = new System.Drawing.Point(13, 309);
            this.WarningDelayNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.WarningDelayNumber.Name = "WarningDelayNumber";
            this.WarningDelayNumber.Size = new System.Drawing.Size(256, 31);
            this.WarningDelayNumber.TabIndex = 15;
            // 
            // EmailDelayNumber
            // 
            this.EmailDelayNumber.BackColor = System.Drawing.Color.Transparent;
            this.EmailDelayNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.EmailDelayNumber.DecimalPlaces = 0;
            this.EmailDelayNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.EmailDelayNumber.Inline = true;
            this.EmailDelayNumber.Label = "Email Delay:";
            this.EmailDelayNumber.LabelWidth = 195;
            this.EmailDelayNumber.Location = new System.Drawing.Point(13, 272);
            this.EmailDelayNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.EmailDelayNumber.Name = "EmailDelayNumber";
            this.EmailDelayNumber.Size = new System.Drawing.Size(256, 31);
            this.EmailDelayNumber.TabIndex = 14;
            // 
            // AccruePerPayPeriodCheckBox
            // 
            this.AccruePerPayPeriodCheckBox.AutoSize = true;
            this.AccruePerPayPeriodCheckBox.Location = new System.Drawing.Point(416, 39);
            this.AccruePerPayPeriodCheckBox.Name = "AccruePerPayPeriodCheckBox";
            this.AccruePerPayPeriodCheckBox.Size = new System.Drawing.Size(191, 17);
            this.AccruePerPayPeriodCheckBox.TabIndex = 12;
            this.AccruePerPayPeriodCheckBox.Text = "Accrue Leave Per Pay Period";
            this.AccruePerPayPeriodCheckBox.UseVisualStyleBackColor = true;
            // 
            // minimumSafeManningCheckBox
            // 
            this.minimumSafeManningCheckBox.AutoSize = true;
            this.minimumSafeManningCheckBox.Location = new System.Drawing.Point(416, 16);
            this.minimumSafeManningCheckBox.Name = "minimumSafeManningCheckBox";
            this.minimumSafeManningCheckBox.Size = new System.Drawing.Size(200, 17);
            this.minimumSafeManningCheckBox.TabIndex = 11;
            this.minimumSafeManningCheckBox.Text = "Enable Minimum Safe Manning";
            this.minimumSafeManningCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShoreLeaveCheckBox
            // 
            this.ShoreLeaveCheckBox.AutoSize = true;
            this.ShoreLeaveCheckBox.Location = new System.Drawing.Point(17, 243);
            this.ShoreLeaveCheckBox.Name = "ShoreLeaveCheckBox";
            this.ShoreLeaveCheckBox.Size = new System.Drawing.Size(140, 17);
            this.ShoreLeaveCheckBox.TabIndex = 10;
            this.ShoreLeaveCheckBox.Text = "Enable Shore Leave";
            this.ShoreLeaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // BatchPaymentsCheckBox
            // 
            this.BatchPaymentsCheckBox.AutoSize = true;
            this.BatchPaymentsCheckBox.Location = new System.Drawing.Point(17, 220);
            this.BatchPaymentsCheckBox.Name = "BatchPaymentsCheckBox";
            this.BatchPaymentsCheckBox.Size = new System.Drawing.Size(186, 17);
            this.BatchPaymentsCheckBox.TabIndex = 9;
            this.BatchPaymentsCheckBox.Text = "Batch payments on creation";
            this.BatchPaymentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // digitalSignatureLiveCheckBox
            // 
            this.digitalSignatureLiveCheckBox.AutoSize = true;
            this.digitalSignatureLiveCheckBox.Location = new System.Drawing.Point(17, 472);
            this.digitalSignatureLiveCheckBox.Name = "digitalSignatureLiveCheckBox";
            this.digitalSignatureLiveCheckBox.Size = new System.Drawing.Size(224, 17);
            this.digitalSignatureLiveCheckBox.TabIndex = 19;
            this.digitalSignatureLiveCheckBox.Text = "Use Digital Signatures Live system";
            this.digitalSignatureLiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // ApplyPartialPaymentsCheckBox
            // 
            this.ApplyPartialPaymentsCheckBox.AutoSize = true;
            this.ApplyPartialPaymentsCheckBox.Location = new System.Drawing.Point(17, 151);
            this.ApplyPartialPaymentsCheckBox.Name = "ApplyPartialPaymentsCheckBox";
            this.ApplyPartialPaymentsCheckBox.Size = new System.Drawing.Size(276, 17);
            this.ApplyPartialPaymentsCheckBox.TabIndex = 6;
            this.ApplyPartialPaymentsCheckBox.Text = "Apply partial allocation to Quick Timesheets";
            this.ApplyPartialPaymentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // documentsFilterCheckBox
            // 
            this.documentsFilterCheckBox.AutoSize = true;
            this.documentsFilterCheckBox.Location = new System.Drawing.Point(17, 197);
            this.documentsFilterCheckBox.Name = "documentsFilterCheckBox";
            this.documentsFilterCheckBox.Size = new System.Drawing.Size(346, 17);
            this.documentsFilterCheckBox.TabIndex = 8;
            this.documentsFilterCheckBox.Text = "Only show documents without a group in documents tab";
            this.documentsFilterCheckBox.UseVisualStyleBackColor = true;
            // 
            // savePayslipsToDBCheckBox
            // 
            this.savePayslipsToDBCheckBox.AutoSize = true;
            this.savePayslipsToDBCheckBox.Location = new System.Drawing.Point(17, 174);
            this.savePayslipsToDBCheckBox.Name = "savePayslipsToDBCheckBox";
            this.savePayslipsToDBCheckBox.Size = new System.Drawing.Size(198, 17);
            this.savePayslipsToDBCheckBox.TabIndex = 7;
            this.savePayslipsToDBCheckBox.Text = "Save payslips to the database";
            this.savePayslipsToDBCheckBox.UseVisualStyleBackColor = true;
            // 
            // BlockCrewCheckBox
            // 
            this.BlockCrewCheckBox.AutoSize = true;
            this.BlockCrewCheckBox.Location = new System.Drawing.Point(17, 128);
            this.BlockCrewCheckBox.Name = "BlockCrewCheckBox";
            this.BlockCrewCheckBox.Size = new System.Drawing.Size(332, 17);
            this.BlockCrewCheckBox.TabIndex = 5;
            this.BlockCrewCheckBox.Text = "Block {0} with no Bank Accounts  in Quick Timesheet";
            this.BlockCrewCheckBox.UseVisualStyleBackColor = true;
            // 
            // UseTestHRCheckBox
            // 
            this.UseTestHRCheckBox.AutoSize = true;
            this.UseTestHRCheckBox.Location = new System.Drawing.Point(570, 234);
            this.UseTestHRCheckBox.Name = "UseTestHRCheckBox";
            this.UseTestHRCheckBox.Size = new System.Drawing.Size(94, 17);
            this.UseTestHRCheckBox.TabIndex = 21;
            this.UseTestHRCheckBox.Text = "Use Live HR";
            this.UseTestHRCheckBox.UseVisualStyleBackColor = true;
            this.UseTestHRCheckBox.Visible = false;
            // 
            // MLCButton
            // 
            this.MLCButton.Location = new System.Drawing.Point(634, 8);
            this.MLCButton.Name = "MLCButton";
            this.MLCButton.Size = new System.Drawing.Size(75, 23);
            this.MLCButton.TabIndex = 13;
            this.MLCButton.Text = "MLC";
            this.MLCButton.UseVisualStyleBackColor = true;
            this.MLCButton.Click += new System.EventHandler(this.MLCButton_Click);
            // 
            // hideCashAdvanceInYTDCheckBox
            // 
            this.hideCashAdvanceInYTDCheckBox.AutoSize = true;
            this.hideCashAdvanceInYTDCheckBox.Location = new System.Drawing.Point(17, 106);
            this.hideCashAdvanceInYTDCheckBox.Name = "hideCashAdvanceInYTDCheckBox";
            this.hideCashAdvanceInYTDCheckBox.Size = new System.Drawing.Size(247, 17);
            this.hideCashAdvanceInYTDCheckBox.TabIndex = 4;
            this.hideCashAdvanceInYTDCheckBox.Text = "Include Cash Advance in Year to Date.";
            this.hideCashAdvanceInYTDCheckBox.UseVisualStyleBackColor = true;
            // 
            // MiniIsmColourLabel
            // 
            this.MiniIsmColourLabel.AutoSize = true;
            this.MiniIsmColourLabel.Location = new System.Drawing.Point(567, 255);
            this.MiniIsmColourLabel.Name = "MiniIsmColourLabel";
            this.MiniIsmColourLabel.Size = new System.Drawing.Size(147, 13);
            this.MiniIsmColourLabel.TabIndex = 22;
            this.MiniIsmColourLabel.Text = "Mini ISM Warning Colour";
            this.MiniIsmColourLabel.Visible = false;
            // 
            // limitPaymentsCheckBox
            // 
            this.limitPaymentsCheckBox.AutoSize = true;
            this.limitPaymentsCheckBox.Location = new System.Drawing.Point(17, 83);
            this.limitPaymentsCheckBox.Name = "limitPaymentsCheckBox";
            this.limitPaymentsCheckBox.Size = new System.Drawing.Size(251, 17);
            this.limitPaymentsCheckBox.TabIndex = 3;
            this.limitPaymentsCheckBox.Text = "Limit payments to the invoice currency.";
            this.limitPaymentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // extendExchangeRateTimeoutCheckBox
            // 
            this.extendExchangeRateTimeoutCheckBox.AutoSize = true;
            this.extendExchangeRateTimeoutCheckBox.Location = new System.Drawing.Point(17, 60);
            this.extendExchangeRateTimeoutCheckBox.Name = "extendExchangeRateTimeoutCheckBox";
            this.extendExchangeRateTimeoutCheckBox.Size = new System.Drawing.Size(282, 17);
            this.extendExchangeRateTimeoutCheckBox.TabIndex = 2;
            this.extendExchangeRateTimeoutCheckBox.Text = "Extend exchange rate timeout to one month.";
            this.extendExchangeRateTimeoutCheckBox.UseVisualStyleBackColor = true;
            // 
            // disableRetainedCheckBox
            // 
            this.disableRetainedCheckBox.AutoSize = true;
            this.disableRetainedCheckBox.Location = new System.Drawing.Point(17, 37);
            this.disableRetainedCheckBox.Name = "disableRetainedCheckBox";
            this.disableRetainedCheckBox.Size = new System.Drawing.Size(195, 17);
            this.disableRetainedCheckBox.TabIndex = 1;
            this.disableRetainedCheckBox.Text = "Disable retained functionality.";
            this.disableRetainedCheckBox.UseVisualStyleBackColor = true;
            // 
            // disableConInvoiceLabel
            // 
            this.disableConInvoiceLabel.AutoSize = true;
            this.disableConInvoiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.disableConInvoiceLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.disableConInvoiceLabel.Location = new System.Drawing.Point(225, 16);
            this.disableConInvoiceLabel.Name = "disableConInvoiceLabel";
            this.disableConInvoiceLabel.Size = new System.Drawing.Size(23, 13);
            this.disableConInvoiceLabel.TabIndex = 67;
            this.disableConInvoiceLabel.Text = "(?)";
            this.toolTip.SetToolTip(this.disableConInvoiceLabel, "This option disables the fee option on the contract.");
            // 
            // disableContractInvoiceOptionCheckBox
            // 
            this.disableContractInvoiceOptionCheckBox.AutoSize = true;
            this.disableContractInvoiceOptionCheckBox.Location = new System.Drawing.Point(17, 14);
            this.disableContractInvoiceOptionCheckBox.Name = "disableContractInvoiceOptionCheckBox";
            this.disableContractInvoiceOptionCheckBox.Size = new System.Drawing.Size(205, 17);
            this.disableContractInvoiceOptionCheckBox.TabIndex = 0;
            this.disableContractInvoiceOptionCheckBox.Text = "Disable contract invoice option.";
            this.disableContractInvoiceOptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // warningColourSelect
            // 
            this.warningColourSelect.AccessibleDescription = "Select a color to use";
            this.warningColourSelect.AccessibleName = "Select Color";
            this.warningColourSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.warningColourSelect.ControlID = 0;
            this.warningColourSelect.Location = new System.Drawing.Point(-513, -280);
            this.warningColourSelect.Name = "warningColourSelect";
            this.warningColourSelect.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(191)))));
            this.warningColourSelect.Size = new System.Drawing.Size(270, 23);
            this.warningColourSelect.TabIndex = 71;
            // 
            // SalaryMonthDaysNoteLabel
            // 
            this.SalaryMonthDaysNoteLabel.AutoSize = true;
            this.SalaryMonthDaysNoteLabel.Location = new System.Drawing.Point(270, 429);
            this.SalaryMonthDaysNoteLabel.Name = "SalaryMonthDaysNoteLabel";
            this.SalaryMonthDaysNoteLabel.Size = new System.Drawing.Size(407, 13);
            this.SalaryMonthDaysNoteLabel.TabIndex = 87;
            this.SalaryMonthDaysNoteLabel.Text = "(If you leave this blank Cello will use the length of the current month)";
            // 
            // customNamesTabPage
            // 
            this.customNamesTabPage.Controls.Add(this.CustomNamesControl);
            this.customNamesTabPage.Location = new System.Drawing.Point(4, 22);
            this.customNamesTabPage.Name = "customNamesTabPage";
            this.customNamesTabPage.Size = new System.Drawing.Size(724, 554);
            this.customNamesTabPage.TabIndex = 7;
            this.customNamesTabPage.Text = "Custom Names";
            this.customNamesTabPage.UseVisualStyleBackColor = true;
            this.customNamesTabPage.Click += new System.EventHandler(this.customNamesTabPage_Click);
            // 
            // CustomNamesControl
            // 
            this.CustomNamesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomNamesControl.Location = new System.Drawing.Point(0, 0);
            this.CustomNamesControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomNamesControl.Name = "CustomNamesControl";
            this.CustomNamesControl.Size = new System.Drawing.Size(724, 554);
            this.CustomNamesControl.TabIndex = 0;
            // 
            // currencyAuditTabPage
            // 
            this.currencyAuditTabPage.Controls.Add(this.CurrencyControl);
            this.currencyAuditTabPage.Location = new System.Drawing.Point(4, 22);
            this.currencyAuditTabPage.Name = "currencyAuditTabPage";
            this.currencyAuditTabPage.Size = new System.Drawing.Size(724, 554);
            this.currencyAuditTabPage.TabIndex = 8;
            this.currencyAuditTabPage.Text = "Currency";
            this.currencyAuditTabPage.UseVisualStyleBackColor = true;
            // 
            // NITabPage
            // 
            this.NITabPage.BackColor = System.Drawing.SystemColors.Control;
            this.NITabPage.Controls.Add(this.NIPictureBox);
            this.NITabPage.Controls.Add(this.NITakeEffectFromDate);
            this.NITabPage.Controls.Add(this.addressGroupBox);
            this.NITabPage.Controls.Add(this.ExampleButton);
            this.NITabPage.Controls.Add(this.NIHeaderLabel);
            this.NITabPage.Controls.Add(this.label35);
            this.NITabPage.Controls.Add(this.ratesGroupBox);
            this.NITabPage.Controls.Add(this.monthlyGroupBox);
            this.NITabPage.Controls.Add(this.yearlyGroupBox);
            this.NITabPage.Controls.Add(this.weeklyGroupBox);
            this.NITabPage.Location = new System.Drawing.Point(4, 22);
            this.NITabPage.Name = "NITabPage";
            this.NITabPage.Size = new System.Drawing.Size(724, 554);
            this.NITabPage.TabIndex = 10;
            this.NITabPage.Text = "NI";
            // 
            // NIPictureBox
            // 
            this.NIPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NIPictureBox.Image")));
            this.NIPictureBox.InitialImage = null;
            this.NIPictureBox.Location = new System.Drawing.Point(16, 16);
            this.NIPictureBox.Name = "NIPictureBox";
            this.NIPictureBox.Size = new System.Drawing.Size(36, 36);
            this.NIPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.NIPictureBox.TabIndex = 86;
            this.NIPictureBox.TabStop = false;
            // 
            // NITakeEffectFromDate
            // 
            this.NITakeEffectFromDate.BackColor = System.Drawing.Color.Transparent;
            this.NITakeEffectFromDate.Binding = ((object)(resources.GetObject("NITakeEffectFromDate.Binding")));
            this.NITakeEffectFromDate.DateFormat = "dd MMMM yyyy";
            this.NITakeEffectFromDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.NITakeEffectFromDate.HasTime = false;
            this.NITakeEffectFromDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.NITakeEffectFromDate.Inline = true;
            this.NITakeEffectFromDate.IsNullDate = true;
            this.NITakeEffectFromDate.Label = "Rates Take Effect From:";
            this.NITakeEffectFromDate.LabelWidth = 150;
            this.NITakeEffectFromDate.Location = new System.Drawing.Point(407, 59);
            this.NITakeEffectFromDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.NITakeEffectFromDate.Name = "NITakeEffectFromDate";
            this.NITakeEffectFromDate.Size = new System.Drawing.Size(289, 31);
            this.NITakeEffectFromDate.TabIndex = 85;
            this.NITakeEffectFromDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.NITakeEffectFromDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // addressGroupBox
            // 
            this.addressGroupBox.Controls.Add(this.AddressSelectCombo);
            this.addressGroupBox.Controls.Add(this.OfficeReferenceText);
            this.addressGroupBox.Controls.Add(this.HMRCAddressLabel);
            this.addressGroupBox.Location = new System.Drawing.Point(433, 300);
            this.addressGroupBox.Name = "addressGroupBox";
            this.addressGroupBox.Size = new System.Drawing.Size(263, 190);
            this.addressGroupBox.TabIndex = 84;
            this.addressGroupBox.TabStop = false;
            this.addressGroupBox.Text = "HMRC Revenue Address";
            // 
            // AddressSelectCombo
            // 
            this.AddressSelectCombo.BackColor = System.Drawing.Color.Transparent;
            this.AddressSelectCombo.Binding = "";
            this.AddressSelectCombo.Inline = true;
            this.AddressSelectCombo.Label = "Label Text";
            this.AddressSelectCombo.LabelHeight = 0;
            this.AddressSelectCombo.LabelWidth = 0;
            this.AddressSelectCombo.Location = new System.Drawing.Point(6, 15);
            this.AddressSelectCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.AddressSelectCombo.Name = "AddressSelectCombo";
            this.AddressSelectCombo.SelectedValue = null;
            this.AddressSelectCombo.Size = new System.Drawing.Size(225, 31);
            this.AddressSelectCombo.SuppressEvents = false;
            this.AddressSelectCombo.TabIndex = 90;
            this.AddressSelectCombo.SelectionChanged += new System.EventHandler(this.addressSelectComboBox_SelectedIndexChanged);
            // 
            // OfficeReferenceText
            // 
            this.OfficeReferenceText.BackColor = System.Drawing.Color.Transparent;
            this.OfficeReferenceText.Binding = "";
            this.OfficeReferenceText.ErrorMessage = "Label Text Field cannot be blank.";
            this.OfficeReferenceText.Inline = true;
            this.OfficeReferenceText.Label = "Office Reference:";
            this.OfficeReferenceText.Location = new System.Drawing.Point(9, 152);
            this.OfficeReferenceText.MinimumSize = new System.Drawing.Size(110, 31);
            this.OfficeReferenceText.Name = "OfficeReferenceText";
            this.OfficeReferenceText.Size = new System.Drawing.Size(222, 31);
            this.OfficeReferenceText.TabIndex = 89;
            // 
            // HMRCAddressLabel
            // 
            this.HMRCAddressLabel.Location = new System.Drawing.Point(6, 49);
            this.HMRCAddressLabel.Name = "HMRCAddressLabel";
            this.HMRCAddressLabel.Size = new System.Drawing.Size(225, 100);
            this.HMRCAddressLabel.TabIndex = 86;
            // 
            // ExampleButton
            // 
            this.ExampleButton.Location = new System.Drawing.Point(30, 496);
            this.ExampleButton.Name = "ExampleButton";
            this.ExampleButton.Size = new System.Drawing.Size(70, 34);
            this.ExampleButton.TabIndex = 80;
            this.ExampleButton.Text = "Example";
            this.ExampleButton.UseVisualStyleBackColor = true;
            this.ExampleButton.Click += new System.EventHandler(this.ExampleButton_Click);
            // 
            // NIHeaderLabel
            // 
            this.NIHeaderLabel.Location = new System.Drawing.Point(54, 17);
            this.NIHeaderLabel.Name = "NIHeaderLabel";
            this.NIHeaderLabel.Size = new System.Drawing.Size(625, 26);
            this.NIHeaderLabel.TabIndex = 78;
            this.NIHeaderLabel.Text = "Use these fields below to alter the settings related to Employee National Insurance Contributions.";
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Gold;
            this.label35.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label35.Location = new System.Drawing.Point(562, 106);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(134, 188);
            this.label35.TabIndex = 76;
            this.label35.Text = "NIC not contracted out employee NI letter A only.";
            // 
            // ratesGroupBox
            // 
            this.ratesGroupBox.Controls.Add(this.NIAdminNumber);
            this.ratesGroupBox.Controls.Add(this.OverUELNumber);
            this.ratesGroupBox.Controls.Add(this.OverUAPNumber);
            this.ratesGroupBox.Controls.Add(this.OverETNumber);
            this.ratesGroupBox.Controls.Add(this.OverLELNumber);
            this.ratesGroupBox.Controls.Add(this.label36);
            this.ratesGroupBox.Controls.Add(this.label37);
            this.ratesGroupBox.Controls.Add(this.label38);
            this.ratesGroupBox.Controls.Add(this.label39);
            this.ratesGroupBox.Location = new System.Drawing.Point(25, 300);
            this.ratesGroupBox.Name = "ratesGroupBox";
            this.ratesGroupBox.Size = new System.Drawing.Size(402, 190);
            this.ratesGroupBox.TabIndex = 75;
            this.ratesGroupBox.TabStop = false;
            this.ratesGroupBox.Text = "Rates";
            // 
            // NIAdminNumber
            // 
            this.NIAdminNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIAdminNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIAdminNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIAdminNumber.Label = "NI Admin:";
            this.NIAdminNumber.Location = new System.Drawing.Point(15, 121);
            this.NIAdminNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.NIAdminNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIAdminNumber.Name = "NIAdminNumber";
            this.NIAdminNumber.Size = new System.Drawing.Size(140, 45);
            this.NIAdminNumber.TabIndex = 90;
            // 
            // OverUELNumber
            // 
            this.OverUELNumber.BackColor = System.Drawing.Color.Transparent;
            this.OverUELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.OverUELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.OverUELNumber.Label = "Over UEL:";
            this.OverUELNumber.Location = new System.Drawing.Point(205, 19);
            this.OverUELNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.OverUELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.OverUELNumber.Name = "OverUELNumber";
            this.OverUELNumber.Size = new System.Drawing.Size(140, 45);
            this.OverUELNumber.TabIndex = 89;
            // 
            // OverUAPNumber
            // 
            this.OverUAPNumber.BackColor = System.Drawing.Color.Transparent;
            this.OverUAPNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.OverUAPNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.OverUAPNumber.Label = "Over UAP:";
            this.OverUAPNumber.Location = new System.Drawing.Point(205, 70);
            this.OverUAPNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.OverUAPNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.OverUAPNumber.Name = "OverUAPNumber";
            this.OverUAPNumber.Size = new System.Drawing.Size(140, 45);
            this.OverUAPNumber.TabIndex = 88;
            // 
            // OverETNumber
            // 
            this.OverETNumber.BackColor = System.Drawing.Color.Transparent;
            this.OverETNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.OverETNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.OverETNumber.Label = "Over ET:";
            this.OverETNumber.Location = new System.Drawing.Point(15, 70);
            this.OverETNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.OverETNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.OverETNumber.Name = "OverETNumber";
            this.OverETNumber.Size = new System.Drawing.Size(140, 45);
            this.OverETNumber.TabIndex = 87;
            // 
            // OverLELNumber
            // 
            this.OverLELNumber.BackColor = System.Drawing.Color.Transparent;
            this.OverLELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.OverLELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.OverLELNumber.Label = "Over LEL:";
            this.OverLELNumber.Location = new System.Drawing.Point(15, 19);
            this.OverLELNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.OverLELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.OverLELNumber.Name = "OverLELNumber";
            this.OverLELNumber.Size = new System.Drawing.Size(140, 45);
            this.OverLELNumber.TabIndex = 86;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(156, 49);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(19, 13);
            this.label36.TabIndex = 80;
            this.label36.Text = "%";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(155, 100);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(19, 13);
            this.label37.TabIndex = 81;
            this.label37.Text = "%";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(345, 49);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(19, 13);
            this.label38.TabIndex = 82;
            this.label38.Text = "%";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(345, 100);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(19, 13);
            this.label39.TabIndex = 83;
            this.label39.Text = "%";
            // 
            // monthlyGroupBox
            // 
            this.monthlyGroupBox.Controls.Add(this.NIMonthlyUELNumber);
            this.monthlyGroupBox.Controls.Add(this.NIMonthlyUAPNumber);
            this.monthlyGroupBox.Controls.Add(this.NIMonthlyETNumber);
            this.monthlyGroupBox.Controls.Add(this.NIMonthlyLELNumber);
            this.monthlyGroupBox.Location = new System.Drawing.Point(204, 96);
            this.monthlyGroupBox.Name = "monthlyGroupBox";
            this.monthlyGroupBox.Size = new System.Drawing.Size(173, 198);
            this.monthlyGroupBox.TabIndex = 0;
            this.monthlyGroupBox.TabStop = false;
            this.monthlyGroupBox.Text = "Monthly";
            // 
            // NIMonthlyUELNumber
            // 
            this.NIMonthlyUELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIMonthlyUELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIMonthlyUELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIMonthlyUELNumber.Inline = true;
            this.NIMonthlyUELNumber.Label = "UEL:";
            this.NIMonthlyUELNumber.LabelWidth = 40;
            this.NIMonthlyUELNumber.Location = new System.Drawing.Point(26, 135);
            this.NIMonthlyUELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIMonthlyUELNumber.Name = "NIMonthlyUELNumber";
            this.NIMonthlyUELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIMonthlyUELNumber.TabIndex = 90;
            // 
            // NIMonthlyUAPNumber
            // 
            this.NIMonthlyUAPNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIMonthlyUAPNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIMonthlyUAPNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIMonthlyUAPNumber.Inline = true;
            this.NIMonthlyUAPNumber.Label = "UAP:";
            this.NIMonthlyUAPNumber.LabelWidth = 40;
            this.NIMonthlyUAPNumber.Location = new System.Drawing.Point(26, 98);
            this.NIMonthlyUAPNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIMonthlyUAPNumber.Name = "NIMonthlyUAPNumber";
            this.NIMonthlyUAPNumber.Size = new System.Drawing.Size(115, 31);
            this.NIMonthlyUAPNumber.TabIndex = 91;
            // 
            // NIMonthlyETNumber
            // 
            this.NIMonthlyETNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIMonthlyETNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIMonthlyETNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIMonthlyETNumber.Inline = true;
            this.NIMonthlyETNumber.Label = "ET:";
            this.NIMonthlyETNumber.LabelWidth = 40;
            this.NIMonthlyETNumber.Location = new System.Drawing.Point(26, 61);
            this.NIMonthlyETNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIMonthlyETNumber.Name = "NIMonthlyETNumber";
            this.NIMonthlyETNumber.Size = new System.Drawing.Size(115, 31);
            this.NIMonthlyETNumber.TabIndex = 92;
            // 
            // NIMonthlyLELNumber
            // 
            this.NIMonthlyLELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIMonthlyLELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIMonthlyLELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIMonthlyLELNumber.Inline = true;
            this.NIMonthlyLELNumber.Label = "LEL:";
            this.NIMonthlyLELNumber.LabelWidth = 40;
            this.NIMonthlyLELNumber.Location = new System.Drawing.Point(26, 24);
            this.NIMonthlyLELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIMonthlyLELNumber.Name = "NIMonthlyLELNumber";
            this.NIMonthlyLELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIMonthlyLELNumber.TabIndex = 93;
            // 
            // yearlyGroupBox
            // 
            this.yearlyGroupBox.Controls.Add(this.NIYearlyUELNumber);
            this.yearlyGroupBox.Controls.Add(this.NIYearlyUAPNumber);
            this.yearlyGroupBox.Controls.Add(this.NIYearlyETNumber);
            this.yearlyGroupBox.Controls.Add(this.NIYearlyLELNumber);
            this.yearlyGroupBox.Location = new System.Drawing.Point(383, 96);
            this.yearlyGroupBox.Name = "yearlyGroupBox";
            this.yearlyGroupBox.Size = new System.Drawing.Size(173, 198);
            this.yearlyGroupBox.TabIndex = 0;
            this.yearlyGroupBox.TabStop = false;
            this.yearlyGroupBox.Text = "Yearly";
            // 
            // NIYearlyUELNumber
            // 
            this.NIYearlyUELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIYearlyUELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIYearlyUELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIYearlyUELNumber.Inline = true;
            this.NIYearlyUELNumber.Label = "UEL:";
            this.NIYearlyUELNumber.LabelWidth = 40;
            this.NIYearlyUELNumber.Location = new System.Drawing.Point(24, 135);
            this.NIYearlyUELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIYearlyUELNumber.Name = "NIYearlyUELNumber";
            this.NIYearlyUELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIYearlyUELNumber.TabIndex = 94;
            // 
            // NIYearlyUAPNumber
            // 
            this.NIYearlyUAPNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIYearlyUAPNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIYearlyUAPNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIYearlyUAPNumber.Inline = true;
            this.NIYearlyUAPNumber.Label = "UAP:";
            this.NIYearlyUAPNumber.LabelWidth = 40;
            this.NIYearlyUAPNumber.Location = new System.Drawing.Point(24, 98);
            this.NIYearlyUAPNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIYearlyUAPNumber.Name = "NIYearlyUAPNumber";
            this.NIYearlyUAPNumber.Size = new System.Drawing.Size(115, 31);
            this.NIYearlyUAPNumber.TabIndex = 95;
            // 
            // NIYearlyETNumber
            // 
            this.NIYearlyETNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIYearlyETNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIYearlyETNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIYearlyETNumber.Inline = true;
            this.NIYearlyETNumber.Label = "ET:";
            this.NIYearlyETNumber.LabelWidth = 40;
            this.NIYearlyETNumber.Location = new System.Drawing.Point(24, 61);
            this.NIYearlyETNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIYearlyETNumber.Name = "NIYearlyETNumber";
            this.NIYearlyETNumber.Size = new System.Drawing.Size(115, 31);
            this.NIYearlyETNumber.TabIndex = 96;
            // 
            // NIYearlyLELNumber
            // 
            this.NIYearlyLELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIYearlyLELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIYearlyLELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIYearlyLELNumber.Inline = true;
            this.NIYearlyLELNumber.Label = "LEL:";
            this.NIYearlyLELNumber.LabelWidth = 40;
            this.NIYearlyLELNumber.Location = new System.Drawing.Point(24, 24);
            this.NIYearlyLELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIYearlyLELNumber.Name = "NIYearlyLELNumber";
            this.NIYearlyLELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIYearlyLELNumber.TabIndex = 97;
            // 
            // weeklyGroupBox
            // 
            this.weeklyGroupBox.Controls.Add(this.NIWeeklyUELNumber);
            this.weeklyGroupBox.Controls.Add(this.NIWeeklyUAPNumber);
            this.weeklyGroupBox.Controls.Add(this.NIWeeklyETNumber);
            this.weeklyGroupBox.Controls.Add(this.NIWeeklyLELNumber);
            this.weeklyGroupBox.Location = new System.Drawing.Point(25, 96);
            this.weeklyGroupBox.Name = "weeklyGroupBox";
            this.weeklyGroupBox.Size = new System.Drawing.Size(173, 198);
            this.weeklyGroupBox.TabIndex = 74;
            this.weeklyGroupBox.TabStop = false;
            this.weeklyGroupBox.Text = "Weekly";
            // 
            // NIWeeklyUELNumber
            // 
            this.NIWeeklyUELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIWeeklyUELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIWeeklyUELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIWeeklyUELNumber.Inline = true;
            this.NIWeeklyUELNumber.Label = "UEL:";
            this.NIWeeklyUELNumber.LabelWidth = 40;
            this.NIWeeklyUELNumber.Location = new System.Drawing.Point(15, 135);
            this.NIWeeklyUELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIWeeklyUELNumber.Name = "NIWeeklyUELNumber";
            this.NIWeeklyUELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIWeeklyUELNumber.TabIndex = 86;
            // 
            // NIWeeklyUAPNumber
            // 
            this.NIWeeklyUAPNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIWeeklyUAPNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIWeeklyUAPNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIWeeklyUAPNumber.Inline = true;
            this.NIWeeklyUAPNumber.Label = "UAP:";
            this.NIWeeklyUAPNumber.LabelWidth = 40;
            this.NIWeeklyUAPNumber.Location = new System.Drawing.Point(15, 98);
            this.NIWeeklyUAPNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIWeeklyUAPNumber.Name = "NIWeeklyUAPNumber";
            this.NIWeeklyUAPNumber.Size = new System.Drawing.Size(115, 31);
            this.NIWeeklyUAPNumber.TabIndex = 87;
            // 
            // NIWeeklyETNumber
            // 
            this.NIWeeklyETNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIWeeklyETNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIWeeklyETNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIWeeklyETNumber.Inline = true;
            this.NIWeeklyETNumber.Label = "ET:";
            this.NIWeeklyETNumber.LabelWidth = 40;
            this.NIWeeklyETNumber.Location = new System.Drawing.Point(15, 61);
            this.NIWeeklyETNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIWeeklyETNumber.Name = "NIWeeklyETNumber";
            this.NIWeeklyETNumber.Size = new System.Drawing.Size(115, 31);
            this.NIWeeklyETNumber.TabIndex = 88;
            // 
            // NIWeeklyLELNumber
            // 
            this.NIWeeklyLELNumber.BackColor = System.Drawing.Color.Transparent;
            this.NIWeeklyLELNumber.Binding = new decimal(new int[] { 0, 0, 0, 131072 });
            this.NIWeeklyLELNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIWeeklyLELNumber.Inline = true;
            this.NIWeeklyLELNumber.Label = "LEL:";
            this.NIWeeklyLELNumber.LabelWidth = 40;
            this.NIWeeklyLELNumber.Location = new System.Drawing.Point(15, 24);
            this.NIWeeklyLELNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIWeeklyLELNumber.Name = "NIWeeklyLELNumber";
            this.NIWeeklyLELNumber.Size = new System.Drawing.Size(115, 31);
            this.NIWeeklyLELNumber.TabIndex = 89;
            // 
            // MaltaSSTabPage
            // 
            this.MaltaSSTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MaltaSSTabPage.Controls.Add(this.MaltaSSSeetings);
            this.MaltaSSTabPage.Location = new System.Drawing.Point(4, 22);
            this.MaltaSSTabPage.Name = "MaltaSSTabPage";
            this.MaltaSSTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MaltaSSTabPage.Size = new System.Drawing.Size(724, 554);
            this.MaltaSSTabPage.TabIndex = 14;
            this.MaltaSSTabPage.Text = "MaltaSS";
            // 
            // MaltaSSSeetings
            // 
            this.MaltaSSSeetings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaltaSSSeetings.Location = new System.Drawing.Point(3, 3);
            this.MaltaSSSeetings.Name = "MaltaSSSeetings";
            this.MaltaSSSeetings.Size = new System.Drawing.Size(718, 548);
            this.MaltaSSSeetings.TabIndex = 0;
            // 
            // rankTab
            // 
            this.rankTab.Controls.Add(this.RanksList);
            this.rankTab.Controls.Add(this.AgencyRankCheckBox);
            this.rankTab.Location = new System.Drawing.Point(4, 22);
            this.rankTab.Name = "rankTab";
            this.rankTab.Padding = new System.Windows.Forms.Padding(3);
            this.rankTab.Size = new System.Drawing.Size(724, 554);
            this.rankTab.TabIndex = 12;
            this.rankTab.Text = "Ranks";
            this.rankTab.UseVisualStyleBackColor = true;
            // 
            // RanksList
            // 
            this.RanksList.Location = new System.Drawing.Point(6, 29);
            this.RanksList.Name = "RanksList";
            this.RanksList.Size = new System.Drawing.Size(712, 519);
            this.RanksList.TabIndex = 94;
            // 
            // AgencyRankCheckBox
            // 
            this.AgencyRankCheckBox.AutoSize = true;
            this.AgencyRankCheckBox.Location = new System.Drawing.Point(6, 6);
            this.AgencyRankCheckBox.Name = "AgencyRankCheckBox";
            this.AgencyRankCheckBox.Size = new System.Drawing.Size(129, 17);
            this.AgencyRankCheckBox.TabIndex = 93;
            this.AgencyRankCheckBox.Text = "Enable {0} ranks.";
            this.AgencyRankCheckBox.UseVisualStyleBackColor = true;
            // 
            // departmentTabPage
            // 
            this.departmentTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.departmentTabPage.Controls.Add(this.DepartmentList);
            this.departmentTabPage.Location = new System.Drawing.Point(4, 22);
            this.departmentTabPage.Name = "departmentTabPage";
            this.departmentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.departmentTabPage.Size = new System.Drawing.Size(724, 554);
            this.departmentTabPage.TabIndex = 13;
            this.departmentTabPage.Text = "Departments";
            // 
            // DepartmentList
            // 
            this.DepartmentList.AutoScroll = true;
            this.DepartmentList.Location = new System.Drawing.Point(6, 6);
            this.DepartmentList.Name = "DepartmentList";
            this.DepartmentList.Size = new System.Drawing.Size(712, 513);
            this.DepartmentList.TabIndex = 1;
            // 
            // dataAdminTabPage
            // 
            this.dataAdminTabPage.Controls.Add(this.AuditButton);
            this.dataAdminTabPage.Controls.Add(this.UnlockAdminButton);
            this.dataAdminTabPage.Controls.Add(this.InvoiceGroupBox);
            this.dataAdminTabPage.Location = new System.Drawing.Point(4, 22);
            this.dataAdminTabPage.Name = "dataAdminTabPage";
            this.dataAdminTabPage.Size = new System.Drawing.Size(724, 554);
            this.dataAdminTabPage.TabIndex = 11;
            this.dataAdminTabPage.Text = "Data Admin";
            this.dataAdminTabPage.UseVisualStyleBackColor = true;
            // 
            // UnlockAdminButton
            // 
            this.UnlockAdminButton.Location = new System.Drawing.Point(601, 13);
            this.UnlockAdminButton.Name = "UnlockAdminButton";
            this.UnlockAdminButton.Size = new System.Drawing.Size(106, 23);
            this.UnlockAdminButton.TabIndex = 1;
            this.UnlockAdminButton.Text = "Unlock Section";
            this.UnlockAdminButton.UseVisualStyleBackColor = true;
            this.UnlockAdminButton.Click += new System.EventHandler(this.UnlockAdminButton_Click);
            // 
            // InvoiceGroupBox
            // 
            this.InvoiceGroupBox.Controls.Add(this.DataAdminPanel);
            this.InvoiceGroupBox.Controls.Add(this.DocumentsProgressBar);
            this.InvoiceGroupBox.Controls.Add(this.ProgressLabel);
            this.InvoiceGroupBox.Enabled = false;
            this.InvoiceGroupBox.Location = new System.Drawing.Point(14, 52);
            this.InvoiceGroupBox.Name = "InvoiceGroupBox";
            this.InvoiceGroupBox.Size = new System.Drawing.Size(693, 481);
            this.InvoiceGroupBox.TabIndex = 0;
            this.InvoiceGroupBox.TabStop = false;
            this.InvoiceGroupBox.Text = "Invoice";
            // 
            // DataAdminPanel
            // 
            this.DataAdminPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataAdminPanel.Controls.Add(this.RemoveInvoiceButton);
            this.DataAdminPanel.Controls.Add(this.hotFixButton);
            this.DataAdminPanel.Controls.Add(this.BackupDatabaseButton);
            this.DataAdminPanel.Controls.Add(this.AdminModeButton);
            this.DataAdminPanel.Controls.Add(this.ChangeBankRelationshipButton);
            this.DataAdminPanel.Controls.Add(this.PullInDocsButton);
            this.DataAdminPanel.Controls.Add(this.WorkInProgressButton);
            this.DataAdminPanel.Controls.Add(this.ChartCustomiseButton);
            this.DataAdminPanel.Controls.Add(this.OutputDocsButton);
            this.DataAdminPanel.Controls.Add(this.SyncBeneficiatesButton);
            this.DataAdminPanel.Controls.Add(this.ApiLogButton);
            this.DataAdminPanel.Controls.Add(this.TestPaddingButtonControl);
            this.DataAdminPanel.Controls.Add(this.FeaturesControl);
            this.DataAdminPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.DataAdminPanel.Location = new System.Drawing.Point(6, 20);
            this.DataAdminPanel.Name = "DataAdminPanel";
            this.DataAdminPanel.Size = new System.Drawing.Size(681, 400);
            this.DataAdminPanel.TabIndex = 34;
            // 
            // RemoveInvoiceButton
            // 
            this.RemoveInvoiceButton.Location = new System.Drawing.Point(3, 4);
            this.RemoveInvoiceButton.Name = "RemoveInvoiceButton";
            this.RemoveInvoiceButton.Size = new System.Drawing.Size(117, 25);
            this.RemoveInvoiceButton.TabIndex = 2;
            this.RemoveInvoiceButton.Text = "Remove Invoice";
            this.RemoveInvoiceButton.UseVisualStyleBackColor = true;
            this.RemoveInvoiceButton.Click += new System.EventHandler(this.RemoveInvoiceButton_Click);
            // 
            // hotFixButton
            // 
            this.hotFixButton.Location = new System.Drawing.Point(3, 37);
            this.hotFixButton.Name = "hotFixButton";
            this.hotFixButton.Size = new System.Drawing.Size(117, 25);
            this.hotFixButton.TabIndex = 3;
            this.hotFixButton.Text = "Apply Hot Fix";
            this.hotFixButton.UseVisualStyleBackColor = true;
            this.hotFixButton.Click += new System.EventHandler(this.hotFixButton_Click);
            // 
            // BackupDatabaseButton
            // 
            this.BackupDatabaseButton.Location = new System.Drawing.Point(3, 70);
            this.BackupDatabaseButton.Name = "BackupDatabaseButton";
            this.BackupDatabaseButton.Size = new System.Drawing.Size(117, 25);
            this.BackupDatabaseButton.TabIndex = 4;
            this.BackupDatabaseButton.Text = "Backup Database";
            this.BackupDatabaseButton.UseVisualStyleBackColor = true;
            this.BackupDatabaseButton.Click += new System.EventHandler(this.BackupDatabaseButton_Click);
            // 
            // AdminModeButton
            // 
            this.AdminModeButton.Location = new System.Drawing.Point(3, 103);
            this.AdminModeButton.Name = "AdminModeButton";
            this.AdminModeButton.Size = new System.Drawing.Size(117, 44);
            this.AdminModeButton.TabIndex = 6;
            this.AdminModeButton.Text = "Enable Admin Mode";
            this.AdminModeButton.UseVisualStyleBackColor = true;
            this.AdminModeButton.Click += new System.EventHandler(this.AdminModeButton_Click);
            // 
            // ChangeBankRelationshipButton
            // 
            this.ChangeBankRelationshipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChangeBankRelationshipButton.Location = new System.Drawing.Point(3, 155);
            this.ChangeBankRelationshipButton.Name = "ChangeBankRelationshipButton";
            this.ChangeBankRelationshipButton.Size = new System.Drawing.Size(117, 36);
            this.ChangeBankRelationshipButton.TabIndex = 31;
            this.ChangeBankRelationshipButton.Text = "Change Bank Relationship";
            this.ChangeBankRelationshipButton.Click += new System.EventHandler(this.ChangeBankRelationshipButton_Click);
            // 
            // PullInDocsButton
            // 
            this.PullInDocsButton.Location = new System.Drawing.Point(3, 199);
            this.PullInDocsButton.Name = "PullInDocsButton";
            this.PullInDocsButton.Size = new System.Drawing.Size(117, 38);
            this.PullInDocsButton.TabIndex = 6;
            this.PullInDocsButton.Text = "Pull in Document Files";
            this.PullInDocsButton.UseVisualStyleBackColor = true;
            this.PullInDocsButton.Click += new System.EventHandler(this.PullInDocsButton_Click);
            // 
            // WorkInProgressButton
            // 
            this.WorkInProgressButton.Location = new System.Drawing.Point(3, 245);
            this.WorkInProgressButton.Name = "WorkInProgressButton";
            this.WorkInProgressButton.Size = new System.Drawing.Size(117, 38);
            this.WorkInProgressButton.TabIndex = 11;
            this.WorkInProgressButton.Text = "W.I.P";
            this.WorkInProgressButton.UseVisualStyleBackColor = true;
            this.WorkInProgressButton.Click += new System.EventHandler(this.WorkInProgressButton_Click);
            // 
            // ChartCustomiseButton
            // 
            this.ChartCustomiseButton.Location = new System.Drawing.Point(3, 291);
            this.ChartCustomiseButton.Name = "ChartCustomiseButton";
            this.ChartCustomiseButton.Size = new System.Drawing.Size(117, 25);
            this.ChartCustomiseButton.TabIndex = 32;
            this.ChartCustomiseButton.Text = "Chart Customise";
            this.ChartCustomiseButton.UseVisualStyleBackColor = true;
            this.ChartCustomiseButton.Click += new System.EventHandler(this.ChartCustomiseButton_Click);
            // 
            // OutputDocsButton
            // 
            this.OutputDocsButton.Location = new System.Drawing.Point(3, 324);
            this.OutputDocsButton.Name = "OutputDocsButton";
            this.OutputDocsButton.Size = new System.Drawing.Size(117, 38);
            this.OutputDocsButton.TabIndex = 32;
            this.OutputDocsButton.Text = "Output Document Files";
            this.OutputDocsButton.UseVisualStyleBackColor = true;
            this.OutputDocsButton.Click += new System.EventHandler(this.OutputDocsButton_Click);
            // 
            // SyncBeneficiatesButton
            // 
            this.SyncBeneficiatesButton.Location = new System.Drawing.Point(126, 4);
            this.SyncBeneficiatesButton.Name = "SyncBeneficiatesButton";
            this.SyncBeneficiatesButton.Size = new System.Drawing.Size(117, 38);
            this.SyncBeneficiatesButton.TabIndex = 33;
            this.SyncBeneficiatesButton.Text = "Sync Beneficiates";
            this.SyncBeneficiatesButton.UseVisualStyleBackColor = true;
            this.SyncBeneficiatesButton.Click += new System.EventHandler(this.SyncBeneficiatesButton_Click);
            // 
            // ApiLogButton
            // 
            this.ApiLogButton.Location = new System.Drawing.Point(126, 50);
            this.ApiLogButton.Name = "ApiLogButton";
            this.ApiLogButton.Size = new System.Drawing.Size(117, 25);
            this.ApiLogButton.TabIndex = 34;
            this.ApiLogButton.Text = "View API Log";
            this.ApiLogButton.UseVisualStyleBackColor = true;
            this.ApiLogButton.Click += new System.EventHandler(this.ApiLogButton_Click);
            // 
            // TestPaddingButtonControl
            // 
            this.TestPaddingButtonControl.Location = new System.Drawing.Point(126, 81);
            this.TestPaddingButtonControl.Name = "TestPaddingButtonControl";
            this.TestPaddingButtonControl.Size = new System.Drawing.Size(117, 23);
            this.TestPaddingButtonControl.TabIndex = 35;
            this.TestPaddingButtonControl.Text = "Padding Test";
            this.TestPaddingButtonControl.UseVisualStyleBackColor = true;
            this.TestPaddingButtonControl.Visible = false;
            this.TestPaddingButtonControl.Click += new System.EventHandler(this.TestPaddingButtonControl_Click);
            // 
            // DocumentsProgressBar
            // 
            this.DocumentsProgressBar.Location = new System.Drawing.Point(65, 439);
            this.DocumentsProgressBar.Name = "DocumentsProgressBar";
            this.DocumentsProgressBar.Size = new System.Drawing.Size(554, 23);
            this.DocumentsProgressBar.Step = 1;
            this.DocumentsProgressBar.TabIndex = 10;
            this.DocumentsProgressBar.Visible = false;
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.AutoSize = true;
            this.ProgressLabel.Location = new System.Drawing.Point(62, 423);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(57, 13);
            this.ProgressLabel.TabIndex = 9;
            this.ProgressLabel.Text = "Progress";
            this.ProgressLabel.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "Dashboard Link:";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(539, 606);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(100, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(645, 606);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select the folder containing the Access payroll databases:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "exe";
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "Executable files (*.exe)|*.exe";
            // 
            // FeaturesControl
            // 
            this.FeaturesControl.Location = new System.Drawing.Point(126, 80);
            this.FeaturesControl.Name = "FeaturesControl";
            this.FeaturesControl.Size = new System.Drawing.Size(185, 247);
            this.FeaturesControl.TabIndex = 35;
            // 
            // CurrencyControl
            // 
            this.CurrencyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrencyControl.ForceExchangeRates = false;
            this.CurrencyControl.Location = new System.Drawing.Point(0, 0);
            this.CurrencyControl.Name = "CurrencyControl";
            this.CurrencyControl.Size = new System.Drawing.Size(724, 554);
            this.CurrencyControl.TabIndex = 0;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 639);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.settingsTabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.settingsTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalPictureBox)).EndInit();
            this.accountsTabPage.ResumeLayout(false);
            this.accountsTabPage.PerformLayout();
            this.AccountAppGroupBox.ResumeLayout(false);
            this.ExternalBankValGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.otherPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessPictureBox)).EndInit();
            this.accessAccountsTabPage.ResumeLayout(false);
            this.accessAccountsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessAccountsPictureBox)).EndInit();
            this.ExtGroupBox.ResumeLayout(false);
            this.ExtGroupBox.PerformLayout();
            this.VATGroupBox.ResumeLayout(false);
            this.AccessUKGroupBox.ResumeLayout(false);
            this.AccessUKGroupBox.PerformLayout();
            this.paymentsTabPage.ResumeLayout(false);
            this.paymentsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentsPictureBox)).EndInit();
            this.AdminFeeGroupBox.ResumeLayout(false);
            this.AdminFeeGroupBox.PerformLayout();
            this.CustomiseGroupBox.ResumeLayout(false);
            this.CustomiseGroupBox.PerformLayout();
            this.schemesTabPage.ResumeLayout(false);
            this.schemesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchemesPictureBox)).EndInit();
            this.marineTabPage.ResumeLayout(false);
            this.marineTabPage.PerformLayout();
            this.customNamesTabPage.ResumeLayout(false);
            this.currencyAuditTabPage.ResumeLayout(false);
            this.NITabPage.ResumeLayout(false);
            this.NITabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NIPictureBox)).EndInit();
            this.addressGroupBox.ResumeLayout(false);
            this.ratesGroupBox.ResumeLayout(false);
            this.ratesGroupBox.PerformLayout();
            this.monthlyGroupBox.ResumeLayout(false);
            this.yearlyGroupBox.ResumeLayout(false);
            this.weeklyGroupBox.ResumeLayout(false);
            this.MaltaSSTabPage.ResumeLayout(false);
            this.rankTab.ResumeLayout(false);
            this.rankTab.PerformLayout();
            this.departmentTabPage.ResumeLayout(false);
            this.dataAdminTabPage.ResumeLayout(false);
            this.InvoiceGroupBox.ResumeLayout(false);
            this.InvoiceGroupBox.PerformLayout();
            this.DataAdminPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
