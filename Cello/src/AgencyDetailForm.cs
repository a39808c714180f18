/*
 * Defines part of a form for viewing and editing one agency, identified by an integer ID given to
 * the constructor and loaded into an Agency object before any controls are built. Its fields hold
 * the controls for many tab pages, among them contacts, financial, credit, batches, marine and
 * aviation details, qualifications, digital signatures and reports, plus lookup tables that pair
 * document controls with their check boxes and delete buttons. The constructor records the ID, the
 * locked flag and the scheduler flag, then runs InitializeComponent and Initialize in that order.
 * Button handlers pass work to AddContact, RemoveContact, Save and Cancel. Each activation calls
 * ToggleInvoiceByEmail before it sets ProcessEvents to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cello;
using Cello.StandardControls;

namespace Cello
{
    public partial class AgencyDetailForm : FormControl

    {

        /// <summary>
        /// Public and const, so code outside the form can use the same confirmation wording;
        /// referencing assemblies take the text in when they are compiled, so a change here only
        /// reaches them once they are rebuilt.
        /// </summary>
        public const string QUERY_SENDSMS = "Are you sure you want to send this message?";

        /// <summary>
        /// Text shown when a bank account is added before the agency's pending changes have been
        /// applied.
        /// </summary>
        private const string MESSAGE_SAVEBEFOREBANKACCOUNT =
            "Please click apply before adding a Bank Account.";

        #region Fields

        /// <summary>
        /// Created once, in the constructor, from the ID given there; it is not rebuilt when ID is
        /// set later.
        /// </summary>
        private Agency agency;
        private bool PayRateTemplateTabPageEnterd;
        private bool FetchedBrandList;
        /// <summary>
        /// Backing field for the public ID property; the constructor sets it before the Agency is
        /// created from it.
        /// </summary>
        private int IDOfAgency;

        /// <summary>
        /// Created with the form, so it is empty rather than null before any role control is added.
        /// </summary>
        private List<DigitalSignatureRoleControl> rolesList = new List<DigitalSignatureRoleControl>();

        /// <summary>
        /// Pairs each document selector with its check box; Dictionary.Add throws on a key already
        /// present, so each selector can be added only once.
        /// </summary>
        private Dictionary<SelectDocumentControl, CheckBox> documentsList =
            new Dictionary<SelectDocumentControl, CheckBox>();

        /// <summary>
        /// Reverse lookup from a delete button to the document selector it belongs to, so one
        /// handler can find the selector from the button that raised the click.
        /// </summary>
        private Dictionary<Button, SelectDocumentControl> deleteButtons = new Dictionary<Button, SelectDocumentControl>();

        /// <summary>
        /// Two fixed choices held in this order; the list belongs to this form instance.
        /// </summary>
        private List<string> registrationStatusList = new List<string>()
        {
            "Commercial",
            "Private"
        };

        /// <summary>
        /// Three fixed choices held in this order, with "Not Applicable" first.
        /// </summary>
        private List<string> vatStatusList = new List<string>()
        {
            "Not Applicable",
            "Paid",
            "Not Paid"
        };

        private string ActiveEmail;
        private bool UsingAddressEmail;
        /// <summary>
        /// Defaults to false, so ProcessEvents reads false until the first activation sets it,
        /// unless code writes it through the public setter first.
        /// </summary>
        private bool _processEvents;
        /// <summary>
        /// Setting ID after construction only changes the stored number; the agency object already
        /// built from the old ID stays in place.
        /// </summary>
        public int ID { get { return IDOfAgency; } set { IDOfAgency = value; } }
        private bool _Locked;
        /// <summary>
        /// Read and write access to _processEvents; the Activated handler turns it on after
        /// ToggleInvoiceByEmail has run.
        /// </summary>
        public bool ProcessEvents { get { return _processEvents; } set { _processEvents = value; } }
        /// <summary>
        /// Has no setter, so outside code cannot change it; the constructor fills it from its
        /// LockedIn argument.
        /// </summary>
        public bool Locked { get { return _Locked; } }
        /// <summary>
        /// Taken from the constructor's optional third argument, which is false when the caller
        /// leaves it out.
        /// </summary>
        private bool openedFromSchedueler;

        /// <summary>
        /// This and the control fields below have no initialisers, so they are null until
        /// InitializeComponent assigns them; any code that touches a control before that call would
        /// fail.
        /// </summary>
        private IContainer components;
        private ButtonControl OKButton;
        private ButtonControl cancelButton;
        internal TabControl agencyTabControl;
        private TabPage detailsTabPage;
        private TabPage contactTabPage;
        private Label ContactHeaderLabel;
        private ButtonControl removeContactButton;
        private ButtonControl addContactButton;
        private TabPage financialTabPage;
        private CheckBox byEmailCheckBox;
        private TabPage creditTabPage;
        private Label label4;
        private TextBox repaymentTimeTextBox;
        private Label label3;
        private TextBox creditLimitTextBox;
        private TabPage BatchTabPage;
        private Janus.Windows.GridEX.GridEX AgencyBatchListGrid;
        private Label batchNotesLabel;
        private ButtonControl RejectButton;
        private ButtonControl AcceptButton;
        private PictureBox timesheetsPictureBox;
        private Janus.Windows.GridEX.GridEX AgencyCreditTermsGrid;
        private BindingSource CreditTermsBindingSource;
        private Label labelBalance;
        private Label labelCredit;
        private GroupBox groupBox1;
        private CheckBox detailedCheckBox;
        private RadioButton individualRadioButton;
        private RadioButton batchRadioButton;
        private RadioButton consolidateRadioButton;
        private TabPage marineTabPage;
        private GroupBox communicationGroupBox;
        private GroupBox registrationGroupBox;
        private GroupBox manufactureGroupBox;
        private GroupBox specificationGroupBox;
        private Label label17;
        private Label label21;
        private Label lengthUnitLabel;
        private Label depthUnitLabel;
        private Label breadthUnitLabel;
        private PictureBox yachtPictureBox;
        private RadioButton feetRadioButton;
        private RadioButton metresRadioButton;
        private Label yachtPictureLabel;
        private PictureBox flagPictureBox;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label flagCountryLabel;
        private Label waterLengthUnitLabel;
        private CheckBox isMortgagedCheckBox;
        private TabPage qualificationsTabPage;
        private QualificationListControl qualificationListControl;
        private ButtonControl applyButton;
        private PictureBox pictureBox2;
        private Label detailsWarningLabel;
        private GroupBox groupBox5;
        private FolderBrowserDialog folderBrowserDialog1;
        private TabPage notesTabPage;
        private GroupBox groupBox6;
        private TabPage DirectBillingTabPage;
        private DirectBillingListControl directBillingListControl;
        private TabPage QuickTimesheetTabPage;
        private ButtonControl CreateQuickTimesheetButton;
        private QuickTimesheetListControl quickTimesheetListControl;
        private TabPage CalenderTabPage;
        private CheckBox useMultiCurrCheckbox;
        private CheckBox forceFullyAllocatedCheckBox;
        private CheckBox selfBillingCheckBox;
        private CheckBox isFundedCheckBox;
        private ButtonControl addEditBankAcButton;
        private Label addressesLabel;
        private AgencyAddressListControl agencyAddressListControl;
        private AgencyFinancialListControl agencyFinancialListControl;
        private GroupBox groupBox7;
        private TabPage airTabPage;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private Label airFlagCountryLabel;
        private PictureBox airFlagPictureBox;
        private GroupBox groupBox10;
        private CheckBox airIsMortgagedCheckBox;
        private Label aircraftPictureLabel;
        private GroupBox groupBox12;
        private GroupBox groupBox13;
        private GroupBox groupBox15;
        private PictureBox airAircraftPictureBox;
        private Label label50;
        private Label label42;
        private Label label56;
        private Label label53;
        private Label label52;
        private Label label51;
        private CheckBox aviationTabCheckBox;
        private CheckBox marineTabCheckBox;
        private TabControl detailsTabControl;
        private TabPage yachtTabPage;
        private TabPage aviationTabPage;
        private TabPage DashboardTabPage;
        private Janus.Windows.GridEX.GridEX NewStarterBatchListGrid;
        private ButtonControl browseNewStarterButton;
        private ButtonControl acceptNewStarterButton;
        private TabPage ServicesTabPage;
        private Label label70;
        private GroupBox charterRateGroupBox;
        private ButtonControl rejectNewStarterButton;
        private TabPage PayRateTemplateTabPage;
        private PayRateTemplateListControl payRateTemplateListControl1;
        private ButtonControl checkPostCodeButton;
        private ButtonControl editDashboardUsersButton;
        private Label RequiredDashboardLabel;
        private Label RequiredAddressesLabel;
        private CheckBox PandIInsuredCheckBox;
        private GroupBox CezanneGroupBox;
        private AgencyCalendarControl agencyCalendarControl2;
        private Label PoweUnitsLabel;
        private ButtonControl openPayslipFolderButton;
        private ButtonControl browsePayslipFolderButton;
        private ButtonControl openInvoiceFolderButton;
        private ButtonControl browseInvoiceFolderButton;
        private ButtonControl button2;
        private ButtonControl openSharedAppFolderButton;
        private ButtonControl browseContractDirectoryButton;
        private Label EmailPayslipTooltip;
        private ToolTip toolTip1;
        private Label EmailInvoiceTooltip;
        private Label ContractDirectoryTooltip;
        private Label PayslipDirectoryTooltip;
        private Label InvoiceDirectoryTooltip;
        private Label SendFromTooltip;
        private GroupBox SocialSecurityGroupBox;
        private CheckBox EmployerSSCheckBox;
        private ButtonControl vatRateButton;
        private TextBox NotificationEmailTextBox;
        private Label NotificationEmailLabel;
        private TabPage digitalSignatureTabPage;
        private Panel DigitalSignaturesPanel;
        private FlowLayoutPanel DigitalSignatureRolePanel;
        private ButtonControl AddRoleButton;
        private CheckBox SplitAdminCheckBox;
        private TabPage ReportsTabPage;
        private FlowLayoutPanel DigitalSignatureDocumentsPanel;
        private ButtonControl AddDocumentButton;
        private GroupBox DocumentsGroupBox;
        private GroupBox RolesGroupBox;
        private CheckBox adminFeeFixedValueCheckBox;
        private AgencyReportsControl agencyReports;
        private Label ReplacementLabel2;
        private Label DateLabels;
        private Label ReplacementLabel1;
        private GroupBox EmailGroupBox;
        private Label NotificationEmailDaysLabel;
        private CheckBox NotificationEmailCheckBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox NotificationEmailEditBox;
        private TabPage RankTabPage;
        private RankListControl rankListControl1;
        private TextControl vatNumberControl;
        private TextControl emailAddressControl;
        private TextControl postcodeControl;
        private TextControl countyControl;
        private TextControl townControl;
        private TextControl addressControl;
        private TextControl nameControl;
        private ComboControl countryCustomComboBox;
        private TextControl referenceControl;
        private DateControl dateAcceptanceControl;
        private DateControl dateReceiptControl;
        private TextControl yachtOwnerControl;
        private TextControl yachtNameControl;
        private TextControl yachtTPCodeControl;
        private TextControl yachtCaptainNameControl;
        private TextControl yachtFaxControl;
        private TextControl yachtEmailControl;
        private TextControl yachtMobileControl;
        private TextControl yachtPhoneControl;
        private TextControl aircraftMobileControl;
        private TextControl aircraftPhoneControl;
        private TextControl aircraftEmailControl;
        private TextControl aircraftOwnerControl;
        private TextControl aircraftFaxControl;
        private TextControl aircraftNameControl;
        private TextControl aircraftCaptainNameControl;
        private TextControl aircraftCodeControl;
        private TextControl paymentNotesControl;
        private ComboControl statusCustomComboBox;
        private TextControl manYardControl;
        private TextControl manCountryControl;
        private TextControl manYearBuildControl;
        private TextControl manBuilderControl;
        private ComboControl regClassCustomComboBox;
        private TextControl regIMONumber;
        private TextControl regHomePortControl;
        private TextControl regOfficialNumberControl;
        private TextControl regPortControl;
        private TextControl regCountryControl;
        private DateControl regDateControl;
        private TextControl commRadioLicenceControl;
        private TextControl commMMSINumberControl;
        private TextControl commCallSignControl;
        private NumberControl specLengthControl;
        private NumberControl specDepthControl;
        private NumberControl specBreadthControl;
        private NumberControl specWaterLengthControl;
        private NumberControl specNetControl;
        private NumberControl specGrossControl;
        private NumberControl specCapacityControl;
        private NumberControl specPowerControl;
        private TextControl specTypeControl;
        private TextControl charterCurrencyControl;
        private NumberControl charterLowSeasonControl;
        private NumberControl charterHighSeasonControl;
        private TextControl insuranceProviderControl;
        private ComboControl flagVATStatusCustomComboBox;
        private TextControl flagVATNumberControl;
        private TextControl aircraftPreviousRegMarkControl;
        private TextControl aircraftRegMarkControl;
        private TextControl aircraftCountryRegControl;
        private TextControl aircraftMaxPassengersControl;
        private TextControl aircraftMaxWeightControl;
        private TextControl aircraftEngineClassControl;
        private TextControl aircraftNumEnginesControl;
        private TextControl aircraftCountryManufactureControl;
        private TextControl aircraftYearManufactureControl;
        private TextControl aircraftSerialNumControl;
        private TextControl aircraftDesignationControl;
        private TextControl aircraftClassificationControl;
        private TextControl mortgageLenderControl;
        private TextControl aviationRadioLicenceControl;
        private TextControl aviationRegNumberControl;
        private TextControl aviationCallSignControl;
        private TextControl aviationBaggageCapacityControl;
        private TextControl aviationCabinLengthControl;
        private TextControl aviationCabinWidthControl;
        private TextControl aviationCabinHeightControl;
        private TextControl aviationCruiseSpeedControl;
        private TextControl aviationRangeControl;
        private TextControl aviationProviderControl;
        private TextControl aviationVATNumberControl;
        private ComboControl aviationVATStatusCustomComboBox;
        private TextControl userSort20Control;
        private TextControl userSort19Control;
        private TextControl userSort18Control;
        private TextControl userSort17Control;
        private TextControl userSort16Control;
        private TextControl userSort15Control;
        private TextControl userSort14Control;
        private TextControl userSort13Control;
        private TextControl userSort12Control;
        private TextControl userSort11Control;
        private TextControl userSort10Control;
        private TextControl userSort9Control;
        private TextControl userSort8Control;
        private TextControl userSort7Control;
        private TextControl userSort6Control;
        private TextControl userSort5Control;
        private TextControl userSort4Control;
        private TextControl userSort3Control;
        private TextControl userSort2Control;
        private TextControl userSort1Control;
        private NumberControl servicesAdminFeeNumberControl;
        private ComboControl servicesVATRateCustomComboBox;
        private ComboControl SSerBatchCustomComboBox;
        private ComboControl SSeeBatchCustomComboBox;
        private TextControl sendFromControl;
        private TextControl contractFolderControl;
        private TextControl payslipFolderControl;
        private TextControl invoiceFolderControl;
        private TextControl emailedPayslipControl;
        private TextControl emailedInvoiceControl;
        private TextControl cezanneUserNameControl;
        private TextControl cezannePasswordControl;
        private TextControl adminEmailControl;
        private TextControl CC1EmailControl;
        private TextControl CC2EmailControl;
        private TextControl BCCEmailControl;
        private TextControl mortLenderControl;
        private ComboControl defaultACLinkCustomComboBox;
        private TextControl docusignEmailSubjectControl;
        private TextControl docusignEmailMessageControl;
        private ComboControl brandingCustomComboBox;
        private DocumentButtonControl charterRateQualificationButton;
        private DocumentButtonControl insureanceQualificationButton;
        private DocumentButtonControl flagQualificationButton;
        private DocumentButtonControl mortgageQualificationButton;
        private DocumentButtonControl registrationQualificationButton;
        private DocumentButtonControl manufactureQualificationButton;
        private DocumentButtonControl specificationQualificationButton;
        private DocumentButtonControl communicationQualificationButton;
        private DocumentButtonControl aircraftInsureanceQualificationButton;
        private DocumentButtonControl aircraftFlagQualificationButton;
        private DocumentButtonControl aircraftMartgageQualificationButton;
        private DocumentButtonControl aircraftQualificationButton;
        private DocumentButtonControl aircraftSpecificationQualificationButton;
        private DocumentButtonControl aircraftCommunicationQualificationButton;
        private ButtonControl invoiceDirectoryButton;
        private ButtonControl buttonControl1;
        private ButtonControl buttonControl2;
        private GroupBox AdminFeeGroupBox;
        private TextControl NotesTextControl;
        private GridControl ContactGrid;

        #endregion

        /// <summary>
        /// Needs the agency ID and a lock flag; OpenedFromScheduler is optional and false by
        /// default. For example, new AgencyDetailForm(42, false) stores 42, builds Agency(42),
        /// leaves the form unlocked and marks it as not opened from the scheduler.
        /// </summary>
        public AgencyDetailForm(int ID, bool LockedIn, bool OpenedFromScheduler = false)
        {
            // The flags and ID are stored first, so they already hold their final values when
            // InitializeComponent and Initialize run.
            _Locked = LockedIn;
            openedFromSchedueler = OpenedFromScheduler;
            IDOfAgency = ID;
            // The agency is created before the controls exist, so any use of it inside
            // InitializeComponent or Initialize finds an instance rather than null.
            agency = new Agency(IDOfAgency);
            // Creates the controls that the field declarations above only name; Initialize comes
            // after it and can therefore reach them.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Passes the click straight to AddContact and adds no checks of its own.
        /// </summary>
        private void addContactButton_Click(object sender, EventArgs e) {
            AddContact();
        }

        /// <summary>
        /// Passes the click straight to RemoveContact; any checks on which contact is selected
        /// happen there.
        /// </summary>
        private void removeContactButton_Click(object sender, EventArgs e) {
            RemoveContact();
        }

        /// <summary>
        /// Save runs first; if it throws, DialogResult is never set to OK and a modal form stays
        /// open.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e) {
            Save();
            // On a form shown modally, assigning DialogResult closes it and hands OK back to the
            // caller of ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Unlike the OK path, this handler does not set DialogResult itself; whatever closing or
        /// reverting happens is left to Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            Cancel();
        }

        /// <summary>
        /// Activated fires every time the form becomes active, not only the first time, so both
        /// steps repeat whenever the user returns to the form.
        /// </summary>
        private void AgencyDetailForm_Activated(object sender, EventArgs e) {

            // Runs while ProcessEvents may still be false, which on the first activation means
            // before the flag is switched on.
            ToggleInvoiceByEmail();
            // Once set here, the shown code never clears it, so it stays true for later
            // activations unless the public setter changes it.
            ProcessEvents = true;

        }

    }




}
