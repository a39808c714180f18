/*
 * Builds this form's layout: a header of name and status fields, eighteen tabs of fields and
 * lists, and OK, Cancel and Apply buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.UI.CommandBars;

using Cello.StandardControls;

namespace Cello
{
    public partial class ContractorDetailForm : FormControl
    {
        #region Designer Layout

        /// <summary>
        /// Suspends layout and BeginInit before configuring children, then resumes them afterwards
        /// so docking settles once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ContractorDetailForm));
            Janus.Windows.GridEX.GridEXLayout auditGridDesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.topPanel = new Panel();
            this.RankCombo = new ComboControl();
            this.AccountsLinkCombo = new ComboControl();
            this.StatusCodeSelect = new CodeSelectControl();
            this.TitleCodeSelect = new CodeSelectControl();
            this.AgencyCombo = new ComboControl();
            this.ReferenceReadOnly = new LabelControl();
            this.MiddleNameText = new TextControl();
            this.SurnameText = new TextControl();
            this.ForenameText = new TextControl();
            this.OnBoardNoButton = new RadioButton();
            this.OnBoardYesButton = new RadioButton();
            this.OnBoardLabel = new Label();
            this.ScheduleLabel = new Label();
            this.OpenLinkedAppButton = new ButtonControl();
            this.agencyNameLabel = new Label();
            this.photoPictureBox = new PictureBox();
            this.panel1 = new Panel();
            this.uiCommandManager = new UICommandManager(this.components);
            this.BottomRebar1 = new UIRebar();
            this.OpenAccounts = new UICommand("OpenAccounts");
            this.OpenPayroll = new UICommand("OpenPayroll");
            this.ChangeDatabase = new UICommand("ChangeDatabase");
            this.LeftRebar1 = new UIRebar();
            this.RightRebar1 = new UIRebar();
            this.TopRebar1 = new UIRebar();
            this.OpenAccounts1 = new UICommand("OpenAccounts");
            this.Separator3 = new UICommand("Separator");
            this.OpenPayroll1 = new UICommand("OpenPayroll");
            this.Separator4 = new UICommand("Separator");
            this.ChangeDatabase1 = new UICommand("ChangeDatabase");
            this.pictureBox1 = new PictureBox();
            this.label34 = new Label();
            this.Save1 = new UICommand("Save");
            this.Separator2 = new UICommand("Separator");
            this.Close1 = new UICommand("Close");
            this.closeMenu = new UICommand("Close");
            this.New2 = new UICommand("New");
            this.Separator1 = new UICommand("Separator");
            this.Save2 = new UICommand("Save");
            this.Delete2 = new UICommand("Delete");
            this.toolTip = new ToolTip(this.components);
            this.panel2 = new Panel();
            this.OKButton = new ButtonControl();
            this.cancelButton = new ButtonControl();
            this.applyButton = new ButtonControl();
            this.infoPanel = new Panel();
            this.info2Label = new Label();
            this.info1Label = new Label();
            this.infoDetailsLabel = new Label();
            this.infoPictureBox = new PictureBox();
            this.bottomPanel = new Panel();
            this.fieldsTabControl = new TabControl();
            this.detailsTabPage = new TabPage();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.InvoiceNotesText = new TextControl();
            this.PaymentNotesText = new TextControl();
            this.bankDetailsGroupBox = new GroupBox();
            this.IBANReadOnly = new LabelControl();
            this.CHAPSReadOnly = new LabelControl();
            this.AccountNameReadOnly = new LabelControl();
            this.BankAddressReadOnly = new LabelControl();
            this.AccountNumberReadOnly = new LabelControl();
            this.SortCodeReadOnly = new LabelControl();
            this.SWIFTReadOnly = new LabelControl();
            this.BankReadOnly = new LabelControl();
            this.PayByOtherCheckBox = new CheckBox();
            this.PayByChequeCheckBox = new CheckBox();
            this.addressGroupBox = new GroupBox();
            this.CountryCombo = new ComboControl();
            this.AddressEmailText = new TextControl();
            this.AddressMobileText = new TextControl();
            this.PostCodeText = new TextControl();
            this.AddressTelText = new TextControl();
            this.CountyText = new TextControl();
            this.StreetText = new TextControl();
            this.CopyFromAgencyButton = new ButtonControl();
            this.TownText = new TextControl();
            this.contactGroupBox = new GroupBox();
            this.PayslipPasswordText = new TextControl();
            this.BCCEmailText = new TextControl();
            this.CCEmailText = new TextControl();
            this.WorkEmailText = new TextControl();
            this.PassportButton = new ButtonControl();
            this.EmailText = new TextControl();
            this.MobileText = new TextControl();
            this.FaxText = new TextControl();
            this.Telephone2Text = new TextControl();
            this.TelephoneText = new TextControl();
            this.bccEmailCheckBox = new CheckBox();
            this.DontSendPaymentTextCheckBox = new CheckBox();
            this.ccEmailCheckBox = new CheckBox();
            this.workEmailPayslipCheckBox = new CheckBox();
            this.emailPayslipCheckBox = new CheckBox();
            this.contactTabPage = new TabPage();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.detailsFieldsGroupBox = new GroupBox();
            this.PasswordText = new TextControl();
            this.CountryOfWorkCombo = new ComboControl();
            this.PlaceOfBirthText = new TextControl();
            this.AirportText = new TextControl();
            this.HomePostText = new TextControl();
            this.NationalityCombo = new ComboControl();
            this.MaritalStatusCodeSelect = new CodeSelectControl();
            this.CategoryCodeSelect = new CodeSelectControl();
            this.LicenseCodeSelect = new CodeSelectControl();
            this.GenderCodeSelect = new CodeSelectControl();
            this.DateOfBirthDate = new DateControl();
            this.LeavingDate = new DateControl();
            this.UKWorkerCheckBox = new CheckBox();
            this.UserSort10Text = new TextControl();
            this.UserSort9Text = new TextControl();
            this.UserSort8Text = new TextControl();
            this.UserSort7Text = new TextControl();
            this.UserSort6Text = new TextControl();
            this.UserSort5Text = new TextControl();
            this.UserSort4Text = new TextControl();
            this.UserSort3Text = new TextControl();
            this.UserSort2Text = new TextControl();
            this.UserSort1Text = new TextControl();
            this.emergencyGroupBox = new GroupBox();
            this.EMNameText = new TextControl();
            this.EMRelationText = new TextControl();
            this.EMCountryCombo = new ComboControl();
            this.EMEmailText = new TextControl();
            this.EMMobileText = new TextControl();
            this.EMPostCodeText = new TextControl();
            this.EMTelephoneText = new TextControl();
            this.EMCountyText = new TextControl();
            this.EMStreetText = new TextControl();
            this.EMTownText = new TextControl();
            this.CopyNextToEmergencyButton = new ButtonControl();
            this.CopyPostToEmergencyButton = new ButtonControl();
            this.nextOfKinGroupBox = new GroupBox();
            this.NOKNameText = new TextControl();
            this.NOKRelationText = new TextControl();
            this.NOKCountryCombo = new ComboControl();
            this.CopyPostToNextOfKinButton = new ButtonControl();
            this.NOKEmailText = new TextControl();
            this.NOKMobileText = new TextControl();
            this.NOKPostCodeText = new TextControl();
            this.NOKTelephoneText = new TextControl();
            this.NOKCountyText = new TextControl();
            this.NOKStreetText = new TextControl();
            this.NOKTownText = new TextControl();
            this.industryLabel = new Label();
            this.industryComboBox = new ComboBox();
            this.complianceGroupBox = new GroupBox();
            this.AcceptDate = new DateControl();
            this.ReceiptDate = new DateControl();
            this.customTabPage = new TabPage();
            this.customFieldsFlowPanel = new FlowLayoutPanel();
            this.UserFlag01Panel = new Panel();
            this.CUserFlag01CheckBox = new CheckBox();
            this.UserFlag02Panel = new Panel();
            this.CUserFlag02CheckBox = new CheckBox();
            this.UserFlag03Panel = new Panel();
            this.CUserFlag03CheckBox = new CheckBox();
            this.UserFlag04Panel = new Panel();
            this.CUserFlag04CheckBox = new CheckBox();
            this.UserFlag05Panel = new Panel();
            this.CUserFlag05CheckBox = new CheckBox();
            this.UserFlag06Panel = new Panel();
            this.CUserFlag06CheckBox = new CheckBox();
            this.UserFlag07Panel = new Panel();
            this.CUserFlag07CheckBox = new CheckBox();
            this.UserFlag08Panel = new Panel();
            this.CUserFlag08CheckBox = new CheckBox();
            this.UserFlag09Panel = new Panel();
            this.CUserFlag09CheckBox = new CheckBox();
            this.UserFlag10Panel = new Panel();
            this.CUserFlag10CheckBox = new CheckBox();
            this.UserField01Text = new TextControl();
            this.UserField02Text = new TextControl();
            this.UserField03Text = new TextControl();
            this.UserField04Text = new TextControl();
            this.UserField05Text = new TextControl();
            this.UserField06Text = new TextControl();
            this.UserField07Text = new TextControl();
            this.UserField08Text = new TextControl();
            this.UserField09Text = new TextControl();
            this.UserField10Text = new TextControl();
            this.User01Date = new DateControl();
            this.User02Date = new DateControl();
            this.User03Date = new DateControl();
            this.User04Date = new DateControl();
            this.User05Date = new DateControl();
            this.User06Date = new DateControl();
            this.User07Date = new DateControl();
            this.User08Date = new DateControl();
            this.User09Date = new DateControl();
            this.User10Date = new DateControl();
            this.UserValue01Text = new TextControl();
            this.UserValue02Text = new TextControl();
            this.UserValue03Text = new TextControl();
            this.UserValue04Text = new TextControl();
            this.UserValue05Text = new TextControl();
            this.UserValue06Text = new TextControl();
            this.UserValue07Text = new TextControl();
            this.UserValue08Text = new TextControl();
            this.UserValue09Text = new TextControl();
            this.UserValue10Text = new TextControl();
            this.PAYETabPage = new TabPage();
            this.PAYELeavingFastDate = new FastDateControl();
            this.p45FastDate = new FastDateControl();
            this.NotSignedRadioButton = new RadioButton();
            this.label16 = new Label();
            this.NoStatementRadioButton = new RadioButton();
            this.StatementCRadioButton = new RadioButton();
            this.StatementBRadioButton = new RadioButton();
            this.StatementARadioButton = new RadioButton();
            this.NoP46RadioButton = new RadioButton();
            this.totalTaxTextBox = new TextBox();
            this.label21 = new Label();
            this.totalPayTextBox = new TextBox();
            this.label19 = new Label();
            this.periodTextBox = new TextBox();
            this.label20 = new Label();
            this.label17 = new Label();
            this.taxCodeTextBox = new TextBox();
            this.label18 = new Label();
            this.TaxDistrictTextBox = new TextBox();
            this.label15 = new Label();
            this.taxOfficeButton = new ButtonControl();
            this.taxRefLabel = new Label();
            this.taxRefTextBox = new TextBox();
            this.NILabel = new Label();
            this.NITextBox = new TextBox();
            this.p45Label = new Label();
            this.CISTabPage = new TabPage();
            this.validateButton = new ButtonControl();
            this.reportStatusLabel = new Label();
            this.reportButton = new ButtonControl();
            this.printButton = new ButtonControl();
            this.detailsGroupBox = new GroupBox();
            this.dateMatchedFastDate = new FastDateControl();
            this.CIS333CheckBox = new CheckBox();
            this.contractAgreedCheckBox = new CheckBox();
            this.NiNumberTextBox = new TextBox();
            this.verificationCodeTextBox = new TextBox();
            this.CIS300NameTextBox = new TextBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.companyRegNoTextBox = new TextBox();
            this.UTRTextBox = new TextBox();
            this.taxStatusComboBox = new ComboBox();
            this.supplierCodeTextBox = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.partnerGroupBox = new GroupBox();
            this.partnerNameTextBox = new TextBox();
            this.label22 = new Label();
            this.partnersPostCodeTextBox = new TextBox();
            this.partnersUTRTextBox = new TextBox();
            this.label10 = new Label();
            this.label14 = new Label();
            this.partnersAddressTextBox = new TextBox();
            this.label13 = new Label();
            this.label3 = new Label();
            this.statusTypeComboBox = new ComboBox();
            this.contractTabPage = new TabPage();
            this.sharesPruchasedCheckBox = new CheckBox();
            this.shareclassButton = new ButtonControl();
            this.shareClassComboBox = new ComboBox();
            this.label2 = new Label();
            this.contractorContractListControl = new ContractorContractListControl();
            this.taxRatesTabPage = new TabPage();
            this.contractorTaxRateListControl = new ContractorTaxRateListControl();
            this.timehseetsTabPage = new TabPage();
            this.timesheetsSummaryLabel = new Label();
            this.timesheetsTaxYearUpDown = new NumericUpDown();
            this.timesheetsRefreshButton = new ButtonControl();
            this.timesheetsTaxYearLabel = new Label();
            this.contractorTimesheetsListControl = new ContractorTimesheetListControl();
            this.paymentsTabPage = new TabPage();
            this.exportToExcelButton = new ButtonControl();
            this.currencyComboBox = new ComboBox();
            this.retainedLabel = new Label();
            this.paymentsSummaryLabel = new Label();
            this.paymentsRefreshButton = new ButtonControl();
            this.paymentsTaxYearLabel = new Label();
            this.paymentsTaxYearUpDown = new NumericUpDown();
            this.contractorsPaymentsListControl = new ContractorsPaymentsListControl();
            this.ReportsTabPage = new TabPage();
            this.contractorReports = new ContractorReportsControl();
            this.notesTabPage = new TabPage();
            this.notesTextBox = new TextBox();
            this.notePadTabPage = new TabPage();
            this.NotepadFindTextBox = new TextBox();
            this.NotpadFindLabel = new Label();
            this.NotAuditedLabel = new Label();
            this.NotePadTextBox = new TextBox();
            this.auditTabPage = new TabPage();
            this.OutputAuditExcel = new ButtonControl();
            this.auditGrid = new Janus.Windows.GridEX.GridEX();
            this.CVTabPage = new TabPage();
            this.experienceGroupBox = new GroupBox();
            this.lastRankTextBox = new TextBox();
            this.lastRankLabel = new Label();
            this.lastVesselTextBox = new TextBox();
            this.contractExpiresCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.contractExpiredLabel = new Label();
            this.lastVesselLabel = new Label();
            this.qualificationTabPage = new TabPage();
            this.DocumentNotesTextBox = new TextBox();
            this.qualificationListControl = new QualificationListControl();
            this.scheduleTabPage = new TabPage();
            this.contractorCalenderControl1 = new ContractorCalenderControl();
            this.SchedulerNotesTabPage = new TabPage();
            this.SchedulerNotesTextBox = new TextBox();
            this.DocumentsTabPage = new TabPage();
            this.RemoveDocumentButton = new ButtonControl();
            this.OpenDocumentButton = new ButtonControl();
            this.documentsListBox = new ListBox();
            this.dragdropGroupBox = new GroupBox();
            this.saveMenu = new UICommand("Save");
            this.topPanel.SuspendLayout();
            ((ISupportInitialize)(this.photoPictureBox)).BeginInit();
            ((ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.fieldsTabControl.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.bankDetailsGroupBox.SuspendLayout();
            this.addressGroupBox.SuspendLayout();
            this.contactGroupBox.SuspendLayout();
            this.contactTabPage.SuspendLayout();
            ((ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            this.detailsFieldsGroupBox.SuspendLayout();
            this.emergencyGroupBox.SuspendLayout();
            this.nextOfKinGroupBox.SuspendLayout();
            this.complianceGroupBox.SuspendLayout();
            this.customTabPage.SuspendLayout();
            this.customFieldsFlowPanel.SuspendLayout();
            this.UserFlag01Panel.SuspendLayout();
            this.UserFlag02Panel.SuspendLayout();
            this.UserFlag03Panel.SuspendLayout();
            this.UserFlag04Panel.SuspendLayout();
            this.UserFlag05Panel.SuspendLayout();
            this.UserFlag06Panel.SuspendLayout();
            this.UserFlag07Panel.SuspendLayout();
            this.UserFlag08Panel.SuspendLayout();
            this.UserFlag09Panel.SuspendLayout();
            this.UserFlag10Panel.SuspendLayout();
            this.PAYETabPage.SuspendLayout();
            this.CISTabPage.SuspendLayout();
            this.detailsGroupBox.SuspendLayout();
            this.partnerGroupBox.SuspendLayout();
            this.contractTabPage.SuspendLayout();
            this.taxRatesTabPage.SuspendLayout();
            this.timehseetsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.timesheetsTaxYearUpDown)).BeginInit();
            this.paymentsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.paymentsTaxYearUpDown)).BeginInit();
            this.ReportsTabPage.SuspendLayout();
            this.notesTabPage.SuspendLayout();
            this.notePadTabPage.SuspendLayout();
            this.auditTabPage.SuspendLayout();
            ((ISupportInitialize)(this.auditGrid)).BeginInit();
            this.CVTabPage.SuspendLayout();
            this.experienceGroupBox.SuspendLayout();
            this.qualificationTabPage.SuspendLayout();
            this.scheduleTabPage.SuspendLayout();
            this.SchedulerNotesTabPage.SuspendLayout();
            this.DocumentsTabPage.SuspendLayout();
            this.SuspendLayout();

            // topPanel
            this.topPanel.Controls.Add(this.RankCombo);
            this.topPanel.Controls.Add(this.AccountsLinkCombo);
            this.topPanel.Controls.Add(this.StatusCodeSelect);
            this.topPanel.Controls.Add(this.TitleCodeSelect);
            this.topPanel.Controls.Add(this.AgencyCombo);
            this.topPanel.Controls.Add(this.ReferenceReadOnly);
            this.topPanel.Controls.Add(this.MiddleNameText);
            this.topPanel.Controls.Add(this.SurnameText);
            this.topPanel.Controls.Add(this.ForenameText);
            this.topPanel.Controls.Add(this.OnBoardNoButton);
            this.topPanel.Controls.Add(this.OnBoardYesButton);
            this.topPanel.Controls.Add(this.OnBoardLabel);
            this.topPanel.Controls.Add(this.ScheduleLabel);
            this.topPanel.Controls.Add(this.OpenLinkedAppButton);
            this.topPanel.Controls.Add(this.agencyNameLabel);
            this.topPanel.Controls.Add(this.photoPictureBox);
            this.topPanel.Controls.Add(this.panel1);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(991, 150);
            this.topPanel.TabIndex = 0;
            this.topPanel.Paint += new PaintEventHandler(this.topPanel_Paint);

            // RankCombo
            this.RankCombo.BackColor = Color.Transparent;
            this.RankCombo.Binding = "";
            this.RankCombo.Inline = true;
            this.RankCombo.Label = "Rank:";
            this.RankCombo.LabelWidth = 50;
            this.RankCombo.Location = new Point(577, 79);
            this.RankCombo.MinimumSize = new Size(110, 31);
            this.RankCombo.Name = "RankCombo";
            this.RankCombo.Required = true;
            this.RankCombo.SelectedValue = null;
            this.RankCombo.ShowButton = true;
            this.RankCombo.Size = new Size(273, 31);
            this.RankCombo.SuppressEvents = false;
            this.RankCombo.TabIndex = 8;
            this.RankCombo.TextIsEditable = true;
            this.RankCombo.ButtonClicked += new EventHandler(this.rankButton_Click);

            // AccountsLinkCombo
            this.AccountsLinkCombo.BackColor = Color.Transparent;
            this.AccountsLinkCombo.Binding = "";
            this.AccountsLinkCombo.Inline = true;
            this.AccountsLinkCombo.Label = "A/C's Link:";
            this.AccountsLinkCombo.LabelWidth = 90;
            this.AccountsLinkCombo.Location = new Point(3, 103);
            this.AccountsLinkCombo.MinimumSize = new Size(110, 31);
            this.AccountsLinkCombo.Name = "AccountsLinkCombo";
            this.AccountsLinkCombo.Required = true;
            this.AccountsLinkCombo.SelectedValue = null;
            this.AccountsLinkCombo.ShowButton = true;
            this.AccountsLinkCombo.Size = new Size(260, 31);
            this.AccountsLinkCombo.SuppressEvents = false;
            this.AccountsLinkCombo.TabIndex = 3;
            this.AccountsLinkCombo.TextIsEditable = true;
            this.AccountsLinkCombo.ButtonClicked += new EventHandler(this.editAccounsDatabaseLinksButton_Click);
            this.AccountsLinkCombo.KeyUp += new KeyEventHandler(this.accountsDatabaseLinkComboBox_KeyUp);

            // StatusCodeSelect
            this.StatusCodeSelect.BackColor = Color.Transparent;
            this.StatusCodeSelect.Binding = "";
            this.StatusCodeSelect.CodeType = Code.CodeTypes.Status;
            this.StatusCodeSelect.Inline = true;
            this.StatusCodeSelect.Label = "Status:";
            this.StatusCodeSelect.Location = new Point(313, 79);
            this.StatusCodeSelect.MinimumSize = new Size(110, 31);
            this.StatusCodeSelect.Name = "StatusCodeSelect";
            this.StatusCodeSelect.SelectedID = -1;
            this.StatusCodeSelect.SelectedValue = null;
            this.StatusCodeSelect.ShowButton = true;
            this.StatusCodeSelect.Size = new Size(260, 31);
            this.StatusCodeSelect.SuppressEvents = false;
            this.StatusCodeSelect.TabIndex = 7;
            this.StatusCodeSelect.SelectionChanged += new EventHandler(this.statusComboBox_SelectedIndexChanged);

            // TitleCodeSelect
            this.TitleCodeSelect.BackColor = Color.Transparent;
            this.TitleCodeSelect.Binding = "";
            this.TitleCodeSelect.CodeType = Code.CodeTypes.Title;
            this.TitleCodeSelect.Inline = true;
            this.TitleCodeSelect.Label = "Title:";
            this.TitleCodeSelect.Location = new Point(313, 12);
            this.TitleCodeSelect.MinimumSize = new Size(110, 31);
            this.TitleCodeSelect.Name = "TitleCodeSelect";
            this.TitleCodeSelect.SelectedID = -1;
            this.TitleCodeSelect.SelectedValue = null;
            this.TitleCodeSelect.ShowButton = true;
            this.TitleCodeSelect.Size = new Size(260, 31);
            this.TitleCodeSelect.SuppressEvents = false;
            this.TitleCodeSelect.TabIndex = 4;

            // AgencyCombo
            this.AgencyCombo.BackColor = Color.Transparent;
            this.AgencyCombo.Binding = "";
            this.AgencyCombo.Inline = true;
            this.AgencyCombo.Label = "";
            this.AgencyCombo.LabelWidth = 0;
            this.AgencyCombo.Location = new Point(579, 12);
            this.AgencyCombo.MinimumSize = new Size(110, 31);
            this.AgencyCombo.Name = "AgencyCombo";
            this.AgencyCombo.SelectedValue = null;
            this.AgencyCombo.Size = new Size(271, 31);
            this.AgencyCombo.SuppressEvents = false;
            this.AgencyCombo.TabIndex = 5;

            // ReferenceReadOnly
            this.ReferenceReadOnly.BackColor = Color.Transparent;
            this.ReferenceReadOnly.Binding = "";
            this.ReferenceReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.ReferenceReadOnly.Inline = true;
            this.ReferenceReadOnly.Label = "Reference:";
            this.ReferenceReadOnly.LabelWidth = 90;
            this.ReferenceReadOnly.Location = new Point(3, 72);
            this.ReferenceReadOnly.MaximumSize = new Size(0, 0);
            this.ReferenceReadOnly.MinimumSize = new Size(110, 25);
            this.ReferenceReadOnly.MultiLine = true;
            this.ReferenceReadOnly.Name = "ReferenceReadOnly";
            this.ReferenceReadOnly.Size = new Size(260, 25);
            this.ReferenceReadOnly.TabIndex = 2;

            // MiddleNameText
            this.MiddleNameText.BackColor = Color.Transparent;
            this.MiddleNameText.Binding = "";
            this.MiddleNameText.ErrorMessage = "Company: Field cannot be blank.";
            this.MiddleNameText.Inline = true;
            this.MiddleNameText.Label = "Middle Name(s):";
            this.MiddleNameText.Location = new Point(313, 49);
            this.MiddleNameText.MinimumSize = new Size(110, 24);
            this.MiddleNameText.Name = "MiddleNameText";
            this.MiddleNameText.Size = new Size(537, 24);
            this.MiddleNameText.TabIndex = 6;

            // SurnameText
            this.SurnameText.BackColor = Color.Transparent;
            this.SurnameText.Binding = "";
            this.SurnameText.ErrorMessage = "Company: Field cannot be blank.";
            this.SurnameText.Inline = true;
            this.SurnameText.Label = "Surname:";
            this.SurnameText.LabelWidth = 90;
            this.SurnameText.Location = new Point(3, 12);
            this.SurnameText.MinimumSize = new Size(110, 24);
            this.SurnameText.Name = "SurnameText";
            this.SurnameText.Required = true;
            this.SurnameText.Size = new Size(260, 24);
            this.SurnameText.TabIndex = 0;
            this.SurnameText.TextChanged += new EventHandler(this.NameTextBox_TextChanged);

            // ForenameText
            this.ForenameText.BackColor = Color.Transparent;
            this.ForenameText.Binding = "";
            this.ForenameText.ErrorMessage = "Company: Field cannot be blank.";
            this.ForenameText.Inline = true;
            this.ForenameText.Label = "Forename:";
            this.ForenameText.LabelWidth = 90;
            this.ForenameText.Location = new Point(3, 42);
            this.ForenameText.MinimumSize = new Size(110, 24);
            this.ForenameText.Name = "ForenameText";
            this.ForenameText.Required = true;
            this.ForenameText.Size = new Size(260, 24);
            this.ForenameText.TabIndex = 1;
            this.ForenameText.TextChanged += new EventHandler(this.NameTextBox_TextChanged);

            // OnBoardNoButton
            this.OnBoardNoButton.AutoSize = true;
            this.OnBoardNoButton.Location = new Point(478, 115);
            this.OnBoardNoButton.Name = "OnBoardNoButton";
            this.OnBoardNoButton.Size = new Size(40, 17);
            this.OnBoardNoButton.TabIndex = 219;
            this.OnBoardNoButton.TabStop = true;
            this.OnBoardNoButton.Text = "No";
            this.OnBoardNoButton.UseVisualStyleBackColor = true;
            this.OnBoardNoButton.CheckedChanged += new EventHandler(this.OnBoardYesButton_CheckedChanged);

            // OnBoardYesButton
            this.OnBoardYesButton.AutoSize = true;
            this.OnBoardYesButton.Location = new Point(428, 115);
            this.OnBoardYesButton.Name = "OnBoardYesButton";
            this.OnBoardYesButton.Size = new Size(44, 17);
            this.OnBoardYesButton.TabIndex = 218;
            this.OnBoardYesButton.TabStop = true;
            this.OnBoardYesButton.Text = "Yes";
            this.OnBoardYesButton.UseVisualStyleBackColor = true;
            this.OnBoardYesButton.CheckedChanged += new EventHandler(this.OnBoardYesButton_CheckedChanged);

            // OnBoardLabel
            this.OnBoardLabel.BackColor = Color.Transparent;
            this.OnBoardLabel.Location = new Point(314, 115);
            this.OnBoardLabel.Name = "OnBoardLabel";
            this.OnBoardLabel.Size = new Size(108, 16);
            this.OnBoardLabel.TabIndex = 9;
            this.OnBoardLabel.Text = "On board";
            this.OnBoardLabel.TextAlign = ContentAlignment.MiddleRight;

            // ScheduleLabel
            this.ScheduleLabel.AutoSize = true;
            this.ScheduleLabel.Location = new Point(593, 119);
            this.ScheduleLabel.Name = "ScheduleLabel";
            this.ScheduleLabel.Size = new Size(64, 13);
            this.ScheduleLabel.TabIndex = 10;
            this.ScheduleLabel.Text = "Schedule:";

            // OpenLinkedAppButton
            this.OpenLinkedAppButton.Enabled = false;
            this.OpenLinkedAppButton.Location = new Point(269, 105);
            this.OpenLinkedAppButton.Name = "OpenLinkedAppButton";
            this.OpenLinkedAppButton.Size = new Size(27, 25);
            this.OpenLinkedAppButton.TabIndex = 215;
            this.OpenLinkedAppButton.Text = "...";
            this.OpenLinkedAppButton.UseVisualStyleBackColor = true;
            this.OpenLinkedAppButton.Visible = false;

            // agencyNameLabel
            this.agencyNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.agencyNameLabel.Font = new Font("Verdana", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.agencyNameLabel.Location = new Point(579, 12);
            this.agencyNameLabel.Name = "agencyNameLabel";
            this.agencyNameLabel.Size = new Size(294, 31);
            this.agencyNameLabel.TabIndex = 214;
            this.agencyNameLabel.Text = "Agency Name";

            // photoPictureBox
            this.photoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.photoPictureBox.BackColor = Color.LightGray;
            this.photoPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            this.photoPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.photoPictureBox.InitialImage = (Image)resources.GetObject("photoPictureBox.InitialImage");
            this.photoPictureBox.Location = new Point(878, 5);
            this.photoPictureBox.Name = "photoPictureBox";
            this.photoPictureBox.Size = new Size(109, 122);
            this.photoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.photoPictureBox.TabIndex = 9;
            this.photoPictureBox.TabStop = false;
            this.photoPictureBox.Click += new EventHandler(this.photoPictureBox_Click);

            // panel1
            this.panel1.BackColor = SystemColors.ControlDark;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(991, 1);
            this.panel1.TabIndex = 5;

            // uiCommandManager
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new UICommand[] { this.OpenAccounts, this.OpenPayroll, this.ChangeDatabase });
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.EditContextMenu.Key = "";
            this.uiCommandManager.Id = new Guid("b27c1cc6-3241-4ab7-86b0-19e25f519495");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;

            // BottomRebar1
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = DockStyle.Bottom;
            this.BottomRebar1.Location = new Point(0, 719);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new Size(991, 0);

            // OpenAccounts
            this.OpenAccounts.Key = "OpenAccounts";
            this.OpenAccounts.Name = "OpenAccounts";
            this.OpenAccounts.Text = "Open Accounts";
            this.OpenAccounts.Click += new CommandEventHandler(this.OpenAccounts_Click);

            // OpenPayroll
            this.OpenPayroll.Key = "OpenPayroll";
            this.OpenPayroll.Name = "OpenPayroll";
            this.OpenPayroll.Text = "Open Payroll";
            this.OpenPayroll.Click += new CommandEventHandler(this.OpenPayroll_Click);

            // ChangeDatabase
            this.ChangeDatabase.Key = "ChangeDatabase";
            this.ChangeDatabase.Name = "ChangeDatabase";
            this.ChangeDatabase.Text = "Change Database";
            this.ChangeDatabase.Click += new CommandEventHandler(this.ChangeDatabase_Click);

            // LeftRebar1
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = DockStyle.Left;
            this.LeftRebar1.Location = new Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new Size(0, 719);

            // RightRebar1
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = DockStyle.Right;
            this.RightRebar1.Location = new Point(991, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new Size(0, 719);

            // TopRebar1
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = DockStyle.Top;
            this.TopRebar1.Location = new Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new Size(991, 0);

            // OpenAccounts1
            this.OpenAccounts1.Key = "OpenAccounts";
            this.OpenAccounts1.Name = "OpenAccounts1";

            // Separator3
            this.Separator3.CommandType = CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";

            // OpenPayroll1
            this.OpenPayroll1.Key = "OpenPayroll";
            this.OpenPayroll1.Name = "OpenPayroll1";

            // Separator4
            this.Separator4.CommandType = CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";

            // ChangeDatabase1
            this.ChangeDatabase1.Key = "ChangeDatabase";
            this.ChangeDatabase1.Name = "ChangeDatabase1";

            // pictureBox1
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(14, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(16, 16);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 213;
            this.pictureBox1.TabStop = false;

            // label34
            this.label34.BackColor = Color.Cyan;
            this.label34.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label34.Location = new Point(36, 11);
            this.label34.Name = "label34";
            this.label34.Size = new Size(350, 16);
            this.label34.TabIndex = 212;
            this.label34.Text = "Coloured fields are mandatory. To run a Payroll and create contracts.";

            // Save1
            this.Save1.Key = "Save";
            this.Save1.Name = "Save1";

            // Separator2
            this.Separator2.CommandType = CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";

            // Close1
            this.Close1.Key = "Close";
            this.Close1.Name = "Close1";

            // closeMenu
            this.closeMenu.Key = "Close";
            this.closeMenu.Name = "closeMenu";
            this.closeMenu.Text = "Close";

            // New2
            this.New2.Key = "New";
            this.New2.Name = "New2";

            // Separator1
            this.Separator1.CommandType = CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";

            // Save2
            this.Save2.Key = "Save";
            this.Save2.Name = "Save2";

            // Delete2
            this.Delete2.Key = "Delete";
            this.Delete2.Name = "Delete2";

            // panel2
            this.panel2.Controls.Add(this.OKButton);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Controls.Add(this.applyButton);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 681);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(991, 38);
            this.panel2.TabIndex = 6;

            // OKButton
            this.OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.FlatStyle = FlatStyle.System;
            this.OKButton.Location = new Point(730, 5);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new EventHandler(this.OKButton_Click);

            // cancelButton
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatStyle = FlatStyle.System;
            this.cancelButton.Location = new Point(813, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(76, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

            // applyButton
            this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.applyButton.FlatStyle = FlatStyle.System;
            this.applyButton.Location = new Point(896, 5);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new EventHandler(this.applyButton_Click);

            // infoPanel
            this.infoPanel.BackColor = SystemColors.Info;
            this.infoPanel.Controls.Add(this.info2Label);
            this.infoPanel.Controls.Add(this.info1Label);
            this.infoPanel.Controls.Add(this.infoDetailsLabel);
            this.infoPanel.Controls.Add(this.infoPictureBox);
            this.infoPanel.Dock = DockStyle.Top;
            this.infoPanel.Location = new Point(0, 150);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new Size(991, 23);
            this.infoPanel.TabIndex = 11;

            // info2Label
            this.info2Label.BackColor = SystemColors.ActiveBorder;
            this.info2Label.Dock = DockStyle.Top;
            this.info2Label.Location = new Point(0, 0);
            this.info2Label.Name = "info2Label";
            this.info2Label.Size = new Size(991, 1);
            this.info2Label.TabIndex = 3;

            // info1Label
            this.info1Label.BackColor = SystemColors.ActiveBorder;
            this.info1Label.Dock = DockStyle.Bottom;
            this.info1Label.Location = new Point(0, 22);
            this.info1Label.Name = "info1Label";
            this.info1Label.Size = new Size(991, 1);
            this.info1Label.TabIndex = 2;

            // infoDetailsLabel
            this.infoDetailsLabel.AutoSize = true;
            this.infoDetailsLabel.Cursor = Cursors.Hand;
            this.infoDetailsLabel.Font = new Font("Verdana", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.infoDetailsLabel.ForeColor = Color.Red;
            this.infoDetailsLabel.Location = new Point(32, 4);
            this.infoDetailsLabel.Name = "infoDetailsLabel";
            this.infoDetailsLabel.Size = new Size(267, 13);
            this.infoDetailsLabel.TabIndex = 1;
            this.infoDetailsLabel.Text = "This Seafarer has xx unproceesed payments.";
            this.infoDetailsLabel.Click += new EventHandler(this.infoDetailsLabel_Click);

            // infoPictureBox
            this.infoPictureBox.Image = (Image)resources.GetObject("infoPictureBox.Image");
            this.infoPictureBox.Location = new Point(8, 3);
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.Size = new Size(16, 16);
            this.infoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.infoPictureBox.TabIndex = 0;
            this.infoPictureBox.TabStop = false;

            // bottomPanel
            this.bottomPanel.Controls.Add(this.fieldsTabControl);
            this.bottomPanel.Dock = DockStyle.Fill;
            this.bottomPanel.Location = new Point(0, 173);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(991, 508);
            this.bottomPanel.TabIndex = 4;

            // fieldsTabControl
            this.fieldsTabControl.Controls.Add(this.detailsTabPage);
            this.fieldsTabControl.Controls.Add(this.contactTabPage);
            this.fieldsTabControl.Controls.Add(this.customTabPage);
            this.fieldsTabControl.Controls.Add(this.PAYETabPage);
            this.fieldsTabControl.Controls.Add(this.CISTabPage);
            this.fieldsTabControl.Controls.Add(this.contractTabPage);
            this.fieldsTabControl.Controls.Add(this.taxRatesTabPage);
            this.fieldsTabControl.Controls.Add(this.timehseetsTabPage);
            this.fieldsTabControl.Controls.Add(this.paymentsTabPage);
            this.fieldsTabControl.Controls.Add(this.ReportsTabPage);
            this.fieldsTabControl.Controls.Add(this.notesTabPage);
            this.fieldsTabControl.Controls.Add(this.notePadTabPage);
            this.fieldsTabControl.Controls.Add(this.auditTabPage);
            this.fieldsTabControl.Controls.Add(this.CVTabPage);
            this.fieldsTabControl.Controls.Add(this.qualificationTabPage);
            this.fieldsTabControl.Controls.Add(this.scheduleTabPage);
            this.fieldsTabControl.Controls.Add(this.SchedulerNotesTabPage);
            this.fieldsTabControl.Controls.Add(this.DocumentsTabPage);
            this.fieldsTabControl.Dock = DockStyle.Fill;
            this.fieldsTabControl.Location = new Point(0, 0);
            this.fieldsTabControl.Name = "fieldsTabControl";
            this.fieldsTabControl.SelectedIndex = 0;
            this.fieldsTabControl.Size = new Size(991, 508);
            this.fieldsTabControl.TabIndex = 5;

            // detailsTabPage
            this.detailsTabPage.Controls.Add(this.explorerBar);
            this.detailsTabPage.Location = new Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Size = new Size(983, 482);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Main";
            this.detailsTabPage.UseVisualStyleBackColor = true;

            // explorerBar
            this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.explorerBar.Controls.Add(this.InvoiceNotesText);
            this.explorerBar.Controls.Add(this.PaymentNotesText);
            this.explorerBar.Controls.Add(this.bankDetailsGroupBox);
            this.explorerBar.Controls.Add(this.addressGroupBox);
            this.explorerBar.Controls.Add(this.contactGroupBox);
            this.explorerBar.Dock = DockStyle.Fill;
            this.explorerBar.Location = new Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new Size(983, 482);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.Text = "detailsExplorerBar";
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.VS2005;

            // InvoiceNotesText
            this.InvoiceNotesText.AutoScroll = true;
            this.InvoiceNotesText.BackColor = Color.Transparent;
            this.InvoiceNotesText.Binding = "";
            this.InvoiceNotesText.ErrorMessage = "Company: Field cannot be blank.";
            this.InvoiceNotesText.Label = "Invoice Notes:";
            this.InvoiceNotesText.LabelHeight = 30;
            this.InvoiceNotesText.LabelWidth = 90;
            this.InvoiceNotesText.Location = new Point(747, 348);
            this.InvoiceNotesText.MaximumSize = new Size(0, 0);
            this.InvoiceNotesText.MinimumSize = new Size(110, 24);
            this.InvoiceNotesText.MultiLine = true;
            this.InvoiceNotesText.Name = "InvoiceNotesText";
            this.InvoiceNotesText.Size = new Size(190, 126);
            this.InvoiceNotesText.TabIndex = 1;

            // PaymentNotesText
            this.PaymentNotesText.AutoScroll = true;
            this.PaymentNotesText.BackColor = Color.Transparent;
            this.PaymentNotesText.Binding = "";
            this.PaymentNotesText.ErrorMessage = "Company: Field cannot be blank.";
            this.PaymentNotesText.Label = "Payment Notes:";
            this.PaymentNotesText.LabelHeight = 30;
            this.PaymentNotesText.LabelWidth = 90;
            this.PaymentNotesText.Location = new Point(544, 348);
            this.PaymentNotesText.MaximumSize = new Size(0, 0);
            this.PaymentNotesText.MinimumSize = new Size(110, 24);
            this.PaymentNotesText.MultiLine = true;
            this.PaymentNotesText.Name = "PaymentNotesText";
            this.PaymentNotesText.Size = new Size(197, 126);
            this.PaymentNotesText.TabIndex = 0;

            // bankDetailsGroupBox
            this.bankDetailsGroupBox.BackColor = Color.Cyan;
            this.bankDetailsGroupBox.Controls.Add(this.IBANReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.CHAPSReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.AccountNameReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.BankAddressReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.AccountNumberReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.SortCodeReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.SWIFTReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.BankReadOnly);
            this.bankDetailsGroupBox.Controls.Add(this.PayByOtherCheckBox);
            this.bankDetailsGroupBox.Controls.Add(this.PayByChequeCheckBox);
            this.bankDetailsGroupBox.Location = new Point(547, 7);
            this.bankDetailsGroupBox.Name = "bankDetailsGroupBox";
            this.bankDetailsGroupBox.Size = new Size(390, 335);
            this.bankDetailsGroupBox.TabIndex = 3;
            this.bankDetailsGroupBox.TabStop = false;
            this.bankDetailsGroupBox.Text = "Bank/Prepaid Card Details";

            // IBANReadOnly
            this.IBANReadOnly.BackColor = Color.Transparent;
            this.IBANReadOnly.Binding = "";
            this.IBANReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.IBANReadOnly.Inline = true;
            this.IBANReadOnly.Label = "IBAN No:";
            this.IBANReadOnly.Location = new Point(6, 118);
            this.IBANReadOnly.MaximumSize = new Size(0, 0);
            this.IBANReadOnly.MinimumSize = new Size(110, 25);
            this.IBANReadOnly.MultiLine = true;
            this.IBANReadOnly.Name = "IBANReadOnly";
            this.IBANReadOnly.Size = new Size(348, 25);
            this.IBANReadOnly.TabIndex = 3;

            // CHAPSReadOnly
            this.CHAPSReadOnly.BackColor = Color.Transparent;
            this.CHAPSReadOnly.Binding = "";
            this.CHAPSReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.CHAPSReadOnly.Inline = true;
            this.CHAPSReadOnly.Label = "Bank Charges:";
            this.CHAPSReadOnly.Location = new Point(6, 182);
            this.CHAPSReadOnly.MaximumSize = new Size(0, 0);
            this.CHAPSReadOnly.MinimumSize = new Size(110, 25);
            this.CHAPSReadOnly.MultiLine = true;
            this.CHAPSReadOnly.Name = "CHAPSReadOnly";
            this.CHAPSReadOnly.Size = new Size(348, 25);
            this.CHAPSReadOnly.TabIndex = 5;

            // AccountNameReadOnly
            this.AccountNameReadOnly.BackColor = Color.Transparent;
            this.AccountNameReadOnly.Binding = "";
            this.AccountNameReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.AccountNameReadOnly.Inline = true;
            this.AccountNameReadOnly.Label = "Account Name:";
            this.AccountNameReadOnly.Location = new Point(6, 56);
            this.AccountNameReadOnly.MaximumSize = new Size(0, 0);
            this.AccountNameReadOnly.MinimumSize = new Size(110, 25);
            this.AccountNameReadOnly.MultiLine = true;
            this.AccountNameReadOnly.Name = "AccountNameReadOnly";
            this.AccountNameReadOnly.Size = new Size(348, 25);
            this.AccountNameReadOnly.TabIndex = 1;

            // BankAddressReadOnly
            this.BankAddressReadOnly.BackColor = Color.Transparent;
            this.BankAddressReadOnly.Binding = "";
            this.BankAddressReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankAddressReadOnly.Inline = true;
            this.BankAddressReadOnly.Label = "Address:";
            this.BankAddressReadOnly.Location = new Point(6, 244);
            this.BankAddressReadOnly.MaximumSize = new Size(0, 0);
            this.BankAddressReadOnly.MinimumSize = new Size(110, 25);
            this.BankAddressReadOnly.MultiLine = true;
            this.BankAddressReadOnly.Name = "BankAddressReadOnly";
            this.BankAddressReadOnly.Size = new Size(348, 62);
            this.BankAddressReadOnly.TabIndex = 7;

            // AccountNumberReadOnly
            this.AccountNumberReadOnly.BackColor = Color.Transparent;
            this.AccountNumberReadOnly.Binding = "";
            this.AccountNumberReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.AccountNumberReadOnly.Inline = true;
            this.AccountNumberReadOnly.Label = "Account No:";
            this.AccountNumberReadOnly.Location = new Point(6, 87);
            this.AccountNumberReadOnly.MaximumSize = new Size(0, 0);
            this.AccountNumberReadOnly.MinimumSize = new Size(110, 25);
            this.AccountNumberReadOnly.MultiLine = true;
            this.AccountNumberReadOnly.Name = "AccountNumberReadOnly";
            this.AccountNumberReadOnly.Size = new Size(348, 25);
            this.AccountNumberReadOnly.TabIndex = 2;

            // SortCodeReadOnly
            this.SortCodeReadOnly.BackColor = Color.Transparent;
            this.SortCodeReadOnly.Binding = "";
            this.SortCodeReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.SortCodeReadOnly.Inline = true;
            this.SortCodeReadOnly.Label = "Sort Code:";
            this.SortCodeReadOnly.Location = new Point(6, 149);
            this.SortCodeReadOnly.MaximumSize = new Size(0, 0);
            this.SortCodeReadOnly.MinimumSize = new Size(110, 25);
            this.SortCodeReadOnly.MultiLine = true;
            this.SortCodeReadOnly.Name = "SortCodeReadOnly";
            this.SortCodeReadOnly.Size = new Size(348, 25);
            this.SortCodeReadOnly.TabIndex = 4;

            // SWIFTReadOnly
            this.SWIFTReadOnly.BackColor = Color.Transparent;
            this.SWIFTReadOnly.Binding = "";
            this.SWIFTReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.SWIFTReadOnly.Inline = true;
            this.SWIFTReadOnly.Label = "BIC/SWIFT:";
            this.SWIFTReadOnly.Location = new Point(6, 213);
            this.SWIFTReadOnly.MaximumSize = new Size(0, 0);
            this.SWIFTReadOnly.MinimumSize = new Size(110, 25);
            this.SWIFTReadOnly.MultiLine = true;
            this.SWIFTReadOnly.Name = "SWIFTReadOnly";
            this.SWIFTReadOnly.Size = new Size(348, 25);
            this.SWIFTReadOnly.TabIndex = 6;

            // BankReadOnly
            this.BankReadOnly.BackColor = Color.Transparent;
            this.BankReadOnly.Binding = "";
            this.BankReadOnly.ErrorMessage = "Label Text Field cannot be blank.";
            this.BankReadOnly.Inline = true;
            this.BankReadOnly.Label = "Bank:";
            this.BankReadOnly.Location = new Point(6, 25);
            this.BankReadOnly.MaximumSize = new Size(0, 0);
            this.BankReadOnly.MinimumSize = new Size(110, 25);
            this.BankReadOnly.MultiLine = true;
            this.BankReadOnly.Name = "BankReadOnly";
            this.BankReadOnly.ShowButton = true;
            this.BankReadOnly.Size = new Size(376, 25);
            this.BankReadOnly.TabIndex = 0;
            this.BankReadOnly.ButtonClicked += new EventHandler(this.bankButton_Click);

            // PayByOtherCheckBox
            this.PayByOtherCheckBox.AutoSize = true;
            this.PayByOtherCheckBox.Location = new Point(233, 309);
            this.PayByOtherCheckBox.Name = "PayByOtherCheckBox";
            this.PayByOtherCheckBox.Size = new Size(102, 17);
            this.PayByOtherCheckBox.TabIndex = 9;
            this.PayByOtherCheckBox.Text = "Pay By Other";
            this.PayByOtherCheckBox.UseVisualStyleBackColor = true;
            this.PayByOtherCheckBox.CheckedChanged += new EventHandler(this.PayByCheckBox_CheckedChanged);

            // PayByChequeCheckBox
            this.PayByChequeCheckBox.AutoSize = true;
            this.PayByChequeCheckBox.Location = new Point(118, 309);
            this.PayByChequeCheckBox.Name = "PayByChequeCheckBox";
            this.PayByChequeCheckBox.Size = new Size(114, 17);
            this.PayByChequeCheckBox.TabIndex = 8;
            this.PayByChequeCheckBox.Text = "Pay By Cheque";
            this.PayByChequeCheckBox.UseVisualStyleBackColor = true;
            this.PayByChequeCheckBox.CheckedChanged += new EventHandler(this.PayByCheckBox_CheckedChanged);

            // addressGroupBox
            this.addressGroupBox.BackColor = Color.Transparent;
            this.addressGroupBox.Controls.Add(this.CountryCombo);
            this.addressGroupBox.Controls.Add(this.AddressEmailText);
            this.addressGroupBox.Controls.Add(this.AddressMobileText);
            this.addressGroupBox.Controls.Add(this.PostCodeText);
            this.addressGroupBox.Controls.Add(this.AddressTelText);
            this.addressGroupBox.Controls.Add(this.CountyText);
            this.addressGroupBox.Controls.Add(this.StreetText);
            this.addressGroupBox.Controls.Add(this.CopyFromAgencyButton);
            this.addressGroupBox.Controls.Add(this.TownText);
            this.addressGroupBox.Location = new Point(282, 7);
            this.addressGroupBox.Name = "addressGroupBox";
            this.addressGroupBox.Size = new Size(256, 470);
            this.addressGroupBox.TabIndex = 1;
            this.addressGroupBox.TabStop = false;
            this.addressGroupBox.Text = "Postal Address";

            // CountryCombo
            this.CountryCombo.BackColor = Color.Transparent;
            this.CountryCombo.Binding = "";
            this.CountryCombo.Inline = true;
            this.CountryCombo.Label = "Country";
            this.CountryCombo.LabelWidth = 90;
            this.CountryCombo.Location = new Point(10, 192);
            this.CountryCombo.MinimumSize = new Size(110, 31);
            this.CountryCombo.Name = "CountryCombo";
            this.CountryCombo.Required = true;
            this.CountryCombo.SelectedValue = null;
            this.CountryCombo.Size = new Size(240, 31);
            this.CountryCombo.SuppressEvents = false;
            this.CountryCombo.TabIndex = 4;
            this.CountryCombo.TextIsEditable = true;

            // AddressEmailText
            this.AddressEmailText.BackColor = Color.Transparent;
            this.AddressEmailText.Binding = "";
            this.AddressEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.AddressEmailText.Inline = true;
            this.AddressEmailText.Label = "Email:";
            this.AddressEmailText.LabelWidth = 90;
            this.AddressEmailText.Location = new Point(10, 285);
            this.AddressEmailText.MinimumSize = new Size(110, 24);
            this.AddressEmailText.Name = "AddressEmailText";
            this.AddressEmailText.Size = new Size(240, 24);
            this.AddressEmailText.TabIndex = 7;

            // AddressMobileText
            this.AddressMobileText.BackColor = Color.Transparent;
            this.AddressMobileText.Binding = "";
            this.AddressMobileText.ErrorMessage = "Company: Field cannot be blank.";
            this.AddressMobileText.Inline = true;
            this.AddressMobileText.Label = "Mobile:";
            this.AddressMobileText.LabelWidth = 90;
            this.AddressMobileText.Location = new Point(10, 255);
            this.AddressMobileText.MinimumSize = new Size(110, 24);
            this.AddressMobileText.Name = "AddressMobileText";
            this.AddressMobileText.Size = new Size(240, 24);
            this.AddressMobileText.TabIndex = 6;

            // PostCodeText
            this.PostCodeText.BackColor = Color.Transparent;
            this.PostCodeText.Binding = "";
            this.PostCodeText.ErrorMessage = "Company: Field cannot be blank.";
            this.PostCodeText.Inline = true;
            this.PostCodeText.Label = "PostCode:";
            this.PostCodeText.LabelWidth = 90;
            this.PostCodeText.Location = new Point(10, 162);
            this.PostCodeText.MinimumSize = new Size(110, 24);
            this.PostCodeText.Name = "PostCodeText";
            this.PostCodeText.Required = true;
            this.PostCodeText.ShowButtonWhenValid = true;
            this.PostCodeText.Size = new Size(240, 24);
            this.PostCodeText.TabIndex = 3;
            this.PostCodeText.ButtonClicked += new EventHandler(this.checkPostCodeButton_Click);
            this.PostCodeText.Leave += new EventHandler(this.postcodeTextBox_Leave);

            // AddressTelText
            this.AddressTelText.BackColor = Color.Transparent;
            this.AddressTelText.Binding = "";
            this.AddressTelText.ErrorMessage = "Company: Field cannot be blank.";
            this.AddressTelText.Inline = true;
            this.AddressTelText.Label = "Telephone:";
            this.AddressTelText.LabelWidth = 90;
            this.AddressTelText.Location = new Point(10, 225);
            this.AddressTelText.MinimumSize = new Size(110, 24);
            this.AddressTelText.Name = "AddressTelText";
            this.AddressTelText.Size = new Size(240, 24);
            this.AddressTelText.TabIndex = 5;

            // CountyText
            this.CountyText.BackColor = Color.Transparent;
            this.CountyText.Binding = "";
            this.CountyText.ErrorMessage = "Company: Field cannot be blank.";
            this.CountyText.Inline = true;
            this.CountyText.Label = "County:";
            this.CountyText.LabelWidth = 90;
            this.CountyText.Location = new Point(10, 132);
            this.CountyText.MinimumSize = new Size(110, 24);
            this.CountyText.Name = "CountyText";
            this.CountyText.Required = true;
            this.CountyText.Size = new Size(240, 24);
            this.CountyText.TabIndex = 2;

            // StreetText
            this.StreetText.BackColor = Color.Transparent;
            this.StreetText.Binding = "";
            this.StreetText.ErrorMessage = "Company: Field cannot be blank.";
            this.StreetText.Label = "Street:";
            this.StreetText.LabelHeight = 30;
            this.StreetText.LabelWidth = 90;
            this.StreetText.Location = new Point(10, 20);
            this.StreetText.MaximumSize = new Size(0, 0);
            this.StreetText.MinimumSize = new Size(110, 24);
            this.StreetText.MultiLine = true;
            this.StreetText.Name = "StreetText";
            this.StreetText.Required = true;
            this.StreetText.Size = new Size(240, 79);
            this.StreetText.TabIndex = 0;

            // CopyFromAgencyButton
            this.CopyFromAgencyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CopyFromAgencyButton.FlatStyle = FlatStyle.System;
            this.CopyFromAgencyButton.Location = new Point(101, 312);
            this.CopyFromAgencyButton.Name = "CopyFromAgencyButton";
            this.CopyFromAgencyButton.Size = new Size(149, 23);
            this.CopyFromAgencyButton.TabIndex = 8;
            this.CopyFromAgencyButton.Text = "Copy From Agency";
            this.CopyFromAgencyButton.Click += new EventHandler(this.CopyFromAgencyButton_Click);

            // TownText
            this.TownText.BackColor = Color.Transparent;
            this.TownText.Binding = "";
            this.TownText.ErrorMessage = "Company: Field cannot be blank.";
            this.TownText.Inline = true;
            this.TownText.Label = "Town:";
            this.TownText.LabelWidth = 90;
            this.TownText.Location = new Point(10, 105);
            this.TownText.MinimumSize = new Size(110, 24);
            this.TownText.Name = "TownText";
            this.TownText.Required = true;
            this.TownText.Size = new Size(240, 24);
            this.TownText.TabIndex = 1;

            // contactGroupBox
            this.contactGroupBox.BackColor = Color.Transparent;
            this.contactGroupBox.Controls.Add(this.PayslipPasswordText);
            this.contactGroupBox.Controls.Add(this.BCCEmailText);
            this.contactGroupBox.Controls.Add(this.CCEmailText);
            this.contactGroupBox.Controls.Add(this.WorkEmailText);
            this.contactGroupBox.Controls.Add(this.PassportButton);
            this.contactGroupBox.Controls.Add(this.EmailText);
            this.contactGroupBox.Controls.Add(this.MobileText);
            this.contactGroupBox.Controls.Add(this.FaxText);
            this.contactGroupBox.Controls.Add(this.Telephone2Text);
            this.contactGroupBox.Controls.Add(this.TelephoneText);
            this.contactGroupBox.Controls.Add(this.bccEmailCheckBox);
            this.contactGroupBox.Controls.Add(this.DontSendPaymentTextCheckBox);
            this.contactGroupBox.Controls.Add(this.ccEmailCheckBox);
            this.contactGroupBox.Controls.Add(this.workEmailPayslipCheckBox);
            this.contactGroupBox.Controls.Add(this.emailPayslipCheckBox);
            this.contactGroupBox.Location = new Point(10, 7);
            this.contactGroupBox.Name = "contactGroupBox";
            this.contactGroupBox.Size = new Size(266, 470);
            this.contactGroupBox.TabIndex = 0;
            this.contactGroupBox.TabStop = false;
            this.contactGroupBox.Text = "Contact";

            // PayslipPasswordText
            this.PayslipPasswordText.BackColor = Color.Transparent;
            this.PayslipPasswordText.Binding = "";
            this.PayslipPasswordText.ErrorMessage = "Company: Field cannot be blank.";
            this.PayslipPasswordText.Inline = true;
            this.PayslipPasswordText.Label = "Payslip Pass:";
            this.PayslipPasswordText.LabelWidth = 90;
            this.PayslipPasswordText.Location = new Point(0, 357);
            this.PayslipPasswordText.MinimumSize = new Size(110, 24);
            this.PayslipPasswordText.Name = "PayslipPasswordText";
            this.PayslipPasswordText.ShowButtonWhenValid = true;
            this.PayslipPasswordText.Size = new Size(260, 24);
            this.PayslipPasswordText.TabIndex = 13;

            // BCCEmailText
            this.BCCEmailText.BackColor = Color.Transparent;
            this.BCCEmailText.Binding = "";
            this.BCCEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.BCCEmailText.Inline = true;
            this.BCCEmailText.Label = "BCC:";
            this.BCCEmailText.LabelWidth = 90;
            this.BCCEmailText.Location = new Point(0, 307);
            this.BCCEmailText.MinimumSize = new Size(110, 24);
            this.BCCEmailText.Name = "BCCEmailText";
            this.BCCEmailText.ShowButtonWhenValid = true;
            this.BCCEmailText.Size = new Size(260, 24);
            this.BCCEmailText.TabIndex = 11;
            this.BCCEmailText.ButtonClicked += new EventHandler(this.BCCEmailButton_Click);

            // CCEmailText
            this.CCEmailText.BackColor = Color.Transparent;
            this.CCEmailText.Binding = "";
            this.CCEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.CCEmailText.Inline = true;
            this.CCEmailText.Label = "CC:";
            this.CCEmailText.LabelWidth = 90;
            this.CCEmailText.Location = new Point(0, 258);
            this.CCEmailText.MinimumSize = new Size(110, 24);
            this.CCEmailText.Name = "CCEmailText";
            this.CCEmailText.ShowButtonWhenValid = true;
            this.CCEmailText.Size = new Size(260, 24);
            this.CCEmailText.TabIndex = 9;
            this.CCEmailText.ButtonClicked += new EventHandler(this.CCEmailButton_Click);

            // WorkEmailText
            this.WorkEmailText.BackColor = Color.Transparent;
            this.WorkEmailText.Binding = "";
            this.WorkEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.WorkEmailText.Inline = true;
            this.WorkEmailText.Label = "Work Email:";
            this.WorkEmailText.LabelWidth = 90;
            this.WorkEmailText.Location = new Point(0, 208);
            this.WorkEmailText.MinimumSize = new Size(110, 24);
            this.WorkEmailText.Name = "WorkEmailText";
            this.WorkEmailText.ShowButtonWhenValid = true;
            this.WorkEmailText.Size = new Size(260, 24);
            this.WorkEmailText.TabIndex = 7;
            this.WorkEmailText.ButtonClicked += new EventHandler(this.workEmailButton_Click);

            // PassportButton
            this.PassportButton.BackColor = Color.Cyan;
            this.PassportButton.Location = new Point(185, 389);
            this.PassportButton.Name = "PassportButton";
            this.PassportButton.Size = new Size(75, 23);
            this.PassportButton.TabIndex = 14;
            this.PassportButton.Text = "Passports";
            this.PassportButton.Click += new EventHandler(this.PassportButton_Click);

            // EmailText
            this.EmailText.BackColor = Color.Transparent;
            this.EmailText.Binding = "";
            this.EmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.EmailText.Inline = true;
            this.EmailText.Label = "Email:";
            this.EmailText.LabelWidth = 90;
            this.EmailText.Location = new Point(0, 158);
            this.EmailText.MinimumSize = new Size(110, 24);
            this.EmailText.Name = "EmailText";
            this.EmailText.ShowButtonWhenValid = true;
            this.EmailText.Size = new Size(260, 24);
            this.EmailText.TabIndex = 5;
            this.EmailText.ButtonClicked += new EventHandler(this.emailButton_Click);

            // MobileText
            this.MobileText.BackColor = Color.Transparent;
            this.MobileText.Binding = "";
            this.MobileText.ErrorMessage = "Company: Field cannot be blank.";
            this.MobileText.Inline = true;
            this.MobileText.Label = "Mob:";
            this.MobileText.LabelWidth = 90;
            this.MobileText.Location = new Point(0, 110);
            this.MobileText.MinimumSize = new Size(110, 24);
            this.MobileText.Name = "MobileText";
            this.MobileText.ShowButtonWhenValid = true;
            this.MobileText.Size = new Size(260, 24);
            this.MobileText.TabIndex = 3;
            this.MobileText.ButtonClicked += new EventHandler(this.SMSButton_Click);

            // FaxText
            this.FaxText.BackColor = Color.Transparent;
            this.FaxText.Binding = "";
            this.FaxText.ErrorMessage = "Company: Field cannot be blank.";
            this.FaxText.Inline = true;
            this.FaxText.Label = "Fax:";
            this.FaxText.LabelWidth = 90;
            this.FaxText.Location = new Point(0, 80);
            this.FaxText.MinimumSize = new Size(110, 24);
            this.FaxText.Name = "FaxText";
            this.FaxText.Size = new Size(260, 24);
            this.FaxText.TabIndex = 2;

            // Telephone2Text
            this.Telephone2Text.BackColor = Color.Transparent;
            this.Telephone2Text.Binding = "";
            this.Telephone2Text.ErrorMessage = "Company: Field cannot be blank.";
            this.Telephone2Text.Inline = true;
            this.Telephone2Text.Label = "Tel 2:";
            this.Telephone2Text.LabelWidth = 90;
            this.Telephone2Text.Location = new Point(0, 50);
            this.Telephone2Text.MinimumSize = new Size(110, 24);
            this.Telephone2Text.Name = "Telephone2Text";
            this.Telephone2Text.Size = new Size(260, 24);
            this.Telephone2Text.TabIndex = 1;

            // TelephoneText
            this.TelephoneText.BackColor = Color.Transparent;
            this.TelephoneText.Binding = "";
            this.TelephoneText.ErrorMessage = "Company: Field cannot be blank.";
            this.TelephoneText.Inline = true;
            this.TelephoneText.Label = "Tel:";
            this.TelephoneText.LabelWidth = 90;
            this.TelephoneText.Location = new Point(0, 20);
            this.TelephoneText.MinimumSize = new Size(110, 24);
            this.TelephoneText.Name = "TelephoneText";
            this.TelephoneText.Size = new Size(260, 24);
            this.TelephoneText.TabIndex = 0;

            // bccEmailCheckBox
            this.bccEmailCheckBox.AutoSize = true;
            this.bccEmailCheckBox.Location = new Point(93, 336);
            this.bccEmailCheckBox.Name = "bccEmailCheckBox";
            this.bccEmailCheckBox.Size = new Size(71, 17);
            this.bccEmailCheckBox.TabIndex = 12;
            this.bccEmailCheckBox.Text = "Add bcc";
            this.bccEmailCheckBox.UseVisualStyleBackColor = true;

            // DontSendPaymentTextCheckBox
            this.DontSendPaymentTextCheckBox.AutoSize = true;
            this.DontSendPaymentTextCheckBox.Location = new Point(93, 138);
            this.DontSendPaymentTextCheckBox.Name = "DontSendPaymentTextCheckBox";
            this.DontSendPaymentTextCheckBox.Size = new Size(167, 17);
            this.DontSendPaymentTextCheckBox.TabIndex = 4;
            this.DontSendPaymentTextCheckBox.Text = "Don’t send payment text";
            this.DontSendPaymentTextCheckBox.UseVisualStyleBackColor = true;

            // ccEmailCheckBox
            this.ccEmailCheckBox.AutoSize = true;
            this.ccEmailCheckBox.Location = new Point(94, 287);
            this.ccEmailCheckBox.Name = "ccEmailCheckBox";
            this.ccEmailCheckBox.Size = new Size(64, 17);
            this.ccEmailCheckBox.TabIndex = 10;
            this.ccEmailCheckBox.Text = "Add cc";
            this.ccEmailCheckBox.UseVisualStyleBackColor = true;

            // workEmailPayslipCheckBox
            this.workEmailPayslipCheckBox.AutoSize = true;
            this.workEmailPayslipCheckBox.Location = new Point(94, 237);
            this.workEmailPayslipCheckBox.Name = "workEmailPayslipCheckBox";
            this.workEmailPayslipCheckBox.Size = new Size(106, 17);
            this.workEmailPayslipCheckBox.TabIndex = 8;
            this.workEmailPayslipCheckBox.Text = "Use this email";
            this.workEmailPayslipCheckBox.UseVisualStyleBackColor = true;
            this.workEmailPayslipCheckBox.CheckedChanged += new EventHandler(this.workEmailPayslipCheckBox_CheckedChanged);
            this.workEmailPayslipCheckBox.Click += new EventHandler(this.workEmailPayslipCheckBox_Click);

            // emailPayslipCheckBox
            this.emailPayslipCheckBox.AutoSize = true;
            this.emailPayslipCheckBox.Location = new Point(93, 187);
            this.emailPayslipCheckBox.Name = "emailPayslipCheckBox";
            this.emailPayslipCheckBox.Size = new Size(106, 17);
            this.emailPayslipCheckBox.TabIndex = 6;
            this.emailPayslipCheckBox.Text = "Use this email";
            this.emailPayslipCheckBox.UseVisualStyleBackColor = true;
            this.emailPayslipCheckBox.CheckedChanged += new EventHandler(this.emailPayslipCheckBox_CheckedChanged);
            this.emailPayslipCheckBox.Click += new EventHandler(this.emailPayslipCheckBox_Click);

            // contactTabPage
            this.contactTabPage.Controls.Add(this.explorerBar1);
            this.contactTabPage.Location = new Point(4, 22);
            this.contactTabPage.Name = "contactTabPage";
            this.contactTabPage.Size = new Size(983, 482);
            this.contactTabPage.TabIndex = 1;
            this.contactTabPage.Text = "Details";
            this.contactTabPage.UseVisualStyleBackColor = true;

            // explorerBar1
            this.explorerBar1.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
            this.explorerBar1.Controls.Add(this.detailsFieldsGroupBox);
            this.explorerBar1.Controls.Add(this.emergencyGroupBox);
            this.explorerBar1.Controls.Add(this.nextOfKinGroupBox);
            this.explorerBar1.Controls.Add(this.complianceGroupBox);
            this.explorerBar1.Dock = DockStyle.Fill;
            this.explorerBar1.Location = new Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new Size(983, 482);
            this.explorerBar1.TabIndex = 0;
            this.explorerBar1.Text = "contactExplorerBar";
            this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.VS2005;

            // detailsFieldsGroupBox
            this.detailsFieldsGroupBox.BackColor = Color.Transparent;
            this.detailsFieldsGroupBox.Controls.Add(this.PasswordText);
            this.detailsFieldsGroupBox.Controls.Add(this.CountryOfWorkCombo);
            this.detailsFieldsGroupBox.Controls.Add(this.PlaceOfBirthText);
            this.detailsFieldsGroupBox.Controls.Add(this.AirportText);
            this.detailsFieldsGroupBox.Controls.Add(this.HomePostText);
            this.detailsFieldsGroupBox.Controls.Add(this.NationalityCombo);
            this.detailsFieldsGroupBox.Controls.Add(this.MaritalStatusCodeSelect);
            this.detailsFieldsGroupBox.Controls.Add(this.CategoryCodeSelect);
            this.detailsFieldsGroupBox.Controls.Add(this.LicenseCodeSelect);
            this.detailsFieldsGroupBox.Controls.Add(this.GenderCodeSelect);
            this.detailsFieldsGroupBox.Controls.Add(this.DateOfBirthDate);
            this.detailsFieldsGroupBox.Controls.Add(this.LeavingDate);
            this.detailsFieldsGroupBox.Controls.Add(this.UKWorkerCheckBox);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort10Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort9Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort8Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort7Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort6Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort5Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort4Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort3Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort2Text);
            this.detailsFieldsGroupBox.Controls.Add(this.UserSort1Text);
            this.detailsFieldsGroupBox.Location = new Point(8, 16);
            this.detailsFieldsGroupBox.Name = "detailsFieldsGroupBox";
            this.detailsFieldsGroupBox.Size = new Size(502, 396);
            this.detailsFieldsGroupBox.TabIndex = 0;
            this.detailsFieldsGroupBox.TabStop = false;

            // PasswordText
            this.PasswordText.BackColor = Color.Transparent;
            this.PasswordText.Binding = "";
            this.PasswordText.ErrorMessage = "Company: Field cannot be blank.";
            this.PasswordText.Inline = true;
            this.PasswordText.IsPassword = true;
            this.PasswordText.Label = "Password:";
            this.PasswordText.LabelWidth = 115;
            this.PasswordText.Location = new Point(266, 47);
            this.PasswordText.MinimumSize = new Size(110, 24);
            this.PasswordText.Name = "PasswordText";
            this.PasswordText.Size = new Size(230, 24);
            this.PasswordText.TabIndex = 12;
            this.PasswordText.Enter += new EventHandler(this.passwordTextBox_Enter);
            this.PasswordText.Leave += new EventHandler(this.passwordTextBox_Leave);

            // CountryOfWorkCombo
            this.CountryOfWorkCombo.BackColor = Color.Transparent;
            this.CountryOfWorkCombo.Binding = "";
            this.CountryOfWorkCombo.Inline = true;
            this.CountryOfWorkCombo.Label = "Country of work:";
            this.CountryOfWorkCombo.LabelWidth = 115;
            this.CountryOfWorkCombo.Location = new Point(2, 322);
            this.CountryOfWorkCombo.MinimumSize = new Size(110, 31);
            this.CountryOfWorkCombo.Name = "CountryOfWorkCombo";
            this.CountryOfWorkCombo.SelectedValue = null;
            this.CountryOfWorkCombo.Size = new Size(260, 31);
            this.CountryOfWorkCombo.SuppressEvents = false;
            this.CountryOfWorkCombo.TabIndex = 9;
            this.CountryOfWorkCombo.TextIsEditable = true;

            // PlaceOfBirthText
            this.PlaceOfBirthText.BackColor = Color.Transparent;
            this.PlaceOfBirthText.Binding = "";
            this.PlaceOfBirthText.ErrorMessage = "Company: Field cannot be blank.";
            this.PlaceOfBirthText.Inline = true;
            this.PlaceOfBirthText.Label = "Place of Birth:";
            this.PlaceOfBirthText.LabelWidth = 115;
            this.PlaceOfBirthText.Location = new Point(1, 232);
            this.PlaceOfBirthText.MinimumSize = new Size(110, 24);
            this.PlaceOfBirthText.Name = "PlaceOfBirthText";
            this.PlaceOfBirthText.Required = true;
            this.PlaceOfBirthText.Size = new Size(260, 24);
            this.PlaceOfBirthText.TabIndex = 6;

            // AirportText
            this.AirportText.BackColor = Color.Transparent;
            this.AirportText.Binding = "";
            this.AirportText.ErrorMessage = "Company: Field cannot be blank.";
            this.AirportText.Inline = true;
            this.AirportText.Label = "Home Airport:";
            this.AirportText.LabelWidth = 115;
            this.AirportText.Location = new Point(2, 262);
            this.AirportText.MinimumSize = new Size(110, 24);
            this.AirportText.Name = "AirportText";
            this.AirportText.Size = new Size(260, 24);
            this.AirportText.TabIndex = 7;

            // HomePostText
            this.HomePostText.BackColor = Color.Transparent;
            this.HomePostText.Binding = "";
            this.HomePostText.ErrorMessage = "Company: Field cannot be blank.";
            this.HomePostText.Inline = true;
            this.HomePostText.Label = "Home Port:";
            this.HomePostText.LabelWidth = 115;
            this.HomePostText.Location = new Point(2, 292);
            this.HomePostText.MinimumSize = new Size(110, 24);
            this.HomePostText.Name = "HomePostText";
            this.HomePostText.Size = new Size(260, 24);
            this.HomePostText.TabIndex = 8;

            // NationalityCombo
            this.NationalityCombo.BackColor = Color.Transparent;
            this.NationalityCombo.Binding = "";
            this.NationalityCombo.Inline = true;
            this.NationalityCombo.Label = "Nationality:";
            this.NationalityCombo.LabelWidth = 115;
            this.NationalityCombo.Location = new Point(1, 121);
            this.NationalityCombo.MinimumSize = new Size(110, 31);
            this.NationalityCombo.Name = "NationalityCombo";
            this.NationalityCombo.SelectedValue = null;
            this.NationalityCombo.ShowButton = true;
            this.NationalityCombo.Size = new Size(259, 31);
            this.NationalityCombo.SuppressEvents = false;
            this.NationalityCombo.TabIndex = 3;
            this.NationalityCombo.TextIsEditable = true;
            this.NationalityCombo.ButtonClicked += new EventHandler(this.nationalityButton_Click);

            // MaritalStatusCodeSelect
            this.MaritalStatusCodeSelect.BackColor = Color.Transparent;
            this.MaritalStatusCodeSelect.Binding = "";
            this.MaritalStatusCodeSelect.CodeType = Code.CodeTypes.MaritalStatus;
            this.MaritalStatusCodeSelect.Inline = true;
            this.MaritalStatusCodeSelect.Label = "Marital Status:";
            this.MaritalStatusCodeSelect.LabelWidth = 115;
            this.MaritalStatusCodeSelect.Location = new Point(0, 195);
            this.MaritalStatusCodeSelect.MinimumSize = new Size(110, 31);
            this.MaritalStatusCodeSelect.Name = "MaritalStatusCodeSelect";
            this.MaritalStatusCodeSelect.SelectedID = -1;
            this.MaritalStatusCodeSelect.SelectedValue = null;
            this.MaritalStatusCodeSelect.ShowButton = true;
            this.MaritalStatusCodeSelect.Size = new Size(260, 31);
            this.MaritalStatusCodeSelect.SuppressEvents = false;
            this.MaritalStatusCodeSelect.TabIndex = 5;

            // CategoryCodeSelect
            this.CategoryCodeSelect.BackColor = Color.Transparent;
            this.CategoryCodeSelect.Binding = "";
            this.CategoryCodeSelect.CodeType = Code.CodeTypes.ContractorCategory;
            this.CategoryCodeSelect.Inline = true;
            this.CategoryCodeSelect.Label = "Category:";
            this.CategoryCodeSelect.LabelWidth = 115;
            this.CategoryCodeSelect.Location = new Point(1, 158);
            this.CategoryCodeSelect.MinimumSize = new Size(110, 31);
            this.CategoryCodeSelect.Name = "CategoryCodeSelect";
            this.CategoryCodeSelect.SelectedID = -1;
            this.CategoryCodeSelect.SelectedValue = null;
            this.CategoryCodeSelect.ShowButton = true;
            this.CategoryCodeSelect.Size = new Size(260, 31);
            this.CategoryCodeSelect.SuppressEvents = false;
            this.CategoryCodeSelect.TabIndex = 4;

            // LicenseCodeSelect
            this.LicenseCodeSelect.BackColor = Color.Transparent;
            this.LicenseCodeSelect.Binding = "";
            this.LicenseCodeSelect.CodeType = Code.CodeTypes.License;
            this.LicenseCodeSelect.Inline = true;
            this.LicenseCodeSelect.Label = "License:";
            this.LicenseCodeSelect.LabelWidth = 115;
            this.LicenseCodeSelect.Location = new Point(0, 84);
            this.LicenseCodeSelect.MinimumSize = new Size(110, 31);
            this.LicenseCodeSelect.Name = "LicenseCodeSelect";
            this.LicenseCodeSelect.SelectedID = -1;
            this.LicenseCodeSelect.SelectedValue = null;
            this.LicenseCodeSelect.ShowButton = true;
            this.LicenseCodeSelect.Size = new Size(260, 31);
            this.LicenseCodeSelect.SuppressEvents = false;
            this.LicenseCodeSelect.TabIndex = 2;

            // GenderCodeSelect
            this.GenderCodeSelect.BackColor = Color.Transparent;
            this.GenderCodeSelect.Binding = "";
            this.GenderCodeSelect.CodeType = Code.CodeTypes.Gender;
            this.GenderCodeSelect.Inline = true;
            this.GenderCodeSelect.Label = "Gender:";
            this.GenderCodeSelect.LabelWidth = 115;
            this.GenderCodeSelect.Location = new Point(0, 47);
            this.GenderCodeSelect.MinimumSize = new Size(110, 31);
            this.GenderCodeSelect.Name = "GenderCodeSelect";
            this.GenderCodeSelect.SelectedID = -1;
            this.GenderCodeSelect.SelectedValue = null;
            this.GenderCodeSelect.ShowButton = true;
            this.GenderCodeSelect.Size = new Size(260, 31);
            this.GenderCodeSelect.SuppressEvents = false;
            this.GenderCodeSelect.TabIndex = 1;

            // DateOfBirthDate
            this.DateOfBirthDate.BackColor = Color.Transparent;
            this.DateOfBirthDate.Binding = resources.GetObject("DateOfBirthDate.Binding");
            this.DateOfBirthDate.DateFormat = "dd MMMM yyyy";
            this.DateOfBirthDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.DateOfBirthDate.HasTime = false;
            this.DateOfBirthDate.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DateOfBirthDate.Inline = true;
            this.DateOfBirthDate.IsNullDate = true;
            this.DateOfBirthDate.Label = "Date of Birth:";
            this.DateOfBirthDate.LabelWidth = 115;
            this.DateOfBirthDate.Location = new Point(0, 10);
            this.DateOfBirthDate.MinimumSize = new Size(110, 31);
            this.DateOfBirthDate.Name = "DateOfBirthDate";
            this.DateOfBirthDate.Size = new Size(256, 31);
            this.DateOfBirthDate.TabIndex = 0;
            this.DateOfBirthDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.DateOfBirthDate.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // LeavingDate
            this.LeavingDate.BackColor = Color.Transparent;
            this.LeavingDate.Binding = resources.GetObject("LeavingDate.Binding");
            this.LeavingDate.DateFormat = "dd MMMM yyyy";
            this.LeavingDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.LeavingDate.HasTime = false;
            this.LeavingDate.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.LeavingDate.Inline = true;
            this.LeavingDate.IsNullDate = true;
            this.LeavingDate.Label = "Leaving Date:";
            this.LeavingDate.LabelWidth = 115;
            this.LeavingDate.Location = new Point(266, 10);
            this.LeavingDate.MinimumSize = new Size(110, 31);
            this.LeavingDate.Name = "LeavingDate";
            this.LeavingDate.Size = new Size(230, 31);
            this.LeavingDate.TabIndex = 11;
            this.LeavingDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.LeavingDate.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // UKWorkerCheckBox
            this.UKWorkerCheckBox.BackColor = SystemColors.ControlLight;
            this.UKWorkerCheckBox.FlatStyle = FlatStyle.System;
            this.UKWorkerCheckBox.Location = new Point(80, 359);
            this.UKWorkerCheckBox.Name = "UKWorkerCheckBox";
            this.UKWorkerCheckBox.Size = new Size(182, 22);
            this.UKWorkerCheckBox.TabIndex = 10;
            this.UKWorkerCheckBox.Text = "Entitled to work in the UK.";
            this.UKWorkerCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            this.UKWorkerCheckBox.UseVisualStyleBackColor = false;

            // UserSort10Text
            this.UserSort10Text.BackColor = Color.Transparent;
            this.UserSort10Text.Binding = "";
            this.UserSort10Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort10Text.Inline = true;
            this.UserSort10Text.Label = "UserSort10:";
            this.UserSort10Text.LabelWidth = 115;
            this.UserSort10Text.Location = new Point(266, 347);
            this.UserSort10Text.MinimumSize = new Size(110, 24);
            this.UserSort10Text.Name = "UserSort10Text";
            this.UserSort10Text.Size = new Size(230, 24);
            this.UserSort10Text.TabIndex = 22;

            // UserSort9Text
            this.UserSort9Text.BackColor = Color.Transparent;
            this.UserSort9Text.Binding = "";
            this.UserSort9Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort9Text.Inline = true;
            this.UserSort9Text.Label = "UserSort9:";
            this.UserSort9Text.LabelWidth = 115;
            this.UserSort9Text.Location = new Point(266, 317);
            this.UserSort9Text.MinimumSize = new Size(110, 24);
            this.UserSort9Text.Name = "UserSort9Text";
            this.UserSort9Text.Size = new Size(230, 24);
            this.UserSort9Text.TabIndex = 21;

            // UserSort8Text
            this.UserSort8Text.BackColor = Color.Transparent;
            this.UserSort8Text.Binding = "";
            this.UserSort8Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort8Text.Inline = true;
            this.UserSort8Text.Label = "UserSort8:";
            this.UserSort8Text.LabelWidth = 115;
            this.UserSort8Text.Location = new Point(266, 287);
            this.UserSort8Text.MinimumSize = new Size(110, 24);
            this.UserSort8Text.Name = "UserSort8Text";
            this.UserSort8Text.Size = new Size(230, 24);
            this.UserSort8Text.TabIndex = 20;

            // UserSort7Text
            this.UserSort7Text.BackColor = Color.Transparent;
            this.UserSort7Text.Binding = "";
            this.UserSort7Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort7Text.Inline = true;
            this.UserSort7Text.Label = "UserSort7:";
            this.UserSort7Text.LabelWidth = 115;
            this.UserSort7Text.Location = new Point(266, 257);
            this.UserSort7Text.MinimumSize = new Size(110, 24);
            this.UserSort7Text.Name = "UserSort7Text";
            this.UserSort7Text.Size = new Size(230, 24);
            this.UserSort7Text.TabIndex = 19;

            // UserSort6Text
            this.UserSort6Text.BackColor = Color.Transparent;
            this.UserSort6Text.Binding = "";
            this.UserSort6Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort6Text.Inline = true;
            this.UserSort6Text.Label = "UserSort6:";
            this.UserSort6Text.LabelWidth = 115;
            this.UserSort6Text.Location = new Point(266, 227);
            this.UserSort6Text.MinimumSize = new Size(110, 24);
            this.UserSort6Text.Name = "UserSort6Text";
            this.UserSort6Text.Size = new Size(230, 24);
            this.UserSort6Text.TabIndex = 18;

            // UserSort5Text
            this.UserSort5Text.BackColor = Color.Transparent;
            this.UserSort5Text.Binding = "";
            this.UserSort5Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort5Text.Inline = true;
            this.UserSort5Text.Label = "UserSort5:";
            this.UserSort5Text.LabelWidth = 115;
            this.UserSort5Text.Location = new Point(266, 197);
            this.UserSort5Text.MinimumSize = new Size(110, 24);
            this.UserSort5Text.Name = "UserSort5Text";
            this.UserSort5Text.Size = new Size(230, 24);
            this.UserSort5Text.TabIndex = 17;

            // UserSort4Text
            this.UserSort4Text.BackColor = Color.Transparent;
            this.UserSort4Text.Binding = "";
            this.UserSort4Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort4Text.Inline = true;
            this.UserSort4Text.Label = "UserSort4:";
            this.UserSort4Text.LabelWidth = 115;
            this.UserSort4Text.Location = new Point(266, 167);
            this.UserSort4Text.MinimumSize = new Size(110, 24);
            this.UserSort4Text.Name = "UserSort4Text";
            this.UserSort4Text.Size = new Size(230, 24);
            this.UserSort4Text.TabIndex = 16;

            // UserSort3Text
            this.UserSort3Text.BackColor = Color.Transparent;
            this.UserSort3Text.Binding = "";
            this.UserSort3Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort3Text.Inline = true;
            this.UserSort3Text.Label = "UserSort3:";
            this.UserSort3Text.LabelWidth = 115;
            this.UserSort3Text.Location = new Point(266, 137);
            this.UserSort3Text.MinimumSize = new Size(110, 24);
            this.UserSort3Text.Name = "UserSort3Text";
            this.UserSort3Text.Size = new Size(230, 24);
            this.UserSort3Text.TabIndex = 15;

            // UserSort2Text
            this.UserSort2Text.BackColor = Color.Transparent;
            this.UserSort2Text.Binding = "";
            this.UserSort2Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort2Text.Inline = true;
            this.UserSort2Text.Label = "UserSort2:";
            this.UserSort2Text.LabelWidth = 115;
            this.UserSort2Text.Location = new Point(266, 107);
            this.UserSort2Text.MinimumSize = new Size(110, 24);
            this.UserSort2Text.Name = "UserSort2Text";
            this.UserSort2Text.Size = new Size(230, 24);
            this.UserSort2Text.TabIndex = 14;

            // UserSort1Text
            this.UserSort1Text.BackColor = Color.Transparent;
            this.UserSort1Text.Binding = "";
            this.UserSort1Text.ErrorMessage = "Company: Field cannot be blank.";
            this.UserSort1Text.Inline = true;
            this.UserSort1Text.Label = "UserSort1:";
            this.UserSort1Text.LabelWidth = 115;
            this.UserSort1Text.Location = new Point(266, 77);
            this.UserSort1Text.MinimumSize = new Size(110, 24);
            this.UserSort1Text.Name = "UserSort1Text";
            this.UserSort1Text.Size = new Size(230, 24);
            this.UserSort1Text.TabIndex = 13;

            // emergencyGroupBox
            this.emergencyGroupBox.BackColor = Color.Transparent;
            this.emergencyGroupBox.Controls.Add(this.EMNameText);
            this.emergencyGroupBox.Controls.Add(this.EMRelationText);
            this.emergencyGroupBox.Controls.Add(this.EMCountryCombo);
            this.emergencyGroupBox.Controls.Add(this.EMEmailText);
            this.emergencyGroupBox.Controls.Add(this.EMMobileText);
            this.emergencyGroupBox.Controls.Add(this.EMPostCodeText);
            this.emergencyGroupBox.Controls.Add(this.EMTelephoneText);
            this.emergencyGroupBox.Controls.Add(this.EMCountyText);
            this.emergencyGroupBox.Controls.Add(this.EMStreetText);
            this.emergencyGroupBox.Controls.Add(this.EMTownText);
            this.emergencyGroupBox.Controls.Add(this.CopyNextToEmergencyButton);
            this.emergencyGroupBox.Controls.Add(this.CopyPostToEmergencyButton);
            this.emergencyGroupBox.Location = new Point(755, 16);
            this.emergencyGroupBox.Name = "emergencyGroupBox";
            this.emergencyGroupBox.Size = new Size(220, 462);
            this.emergencyGroupBox.TabIndex = 3;
            this.emergencyGroupBox.TabStop = false;
            this.emergencyGroupBox.Text = "Emergency";

            // EMNameText
            this.EMNameText.BackColor = Color.Transparent;
            this.EMNameText.Binding = "";
            this.EMNameText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMNameText.Inline = true;
            this.EMNameText.Label = "Name:";
            this.EMNameText.LabelWidth = 90;
            this.EMNameText.Location = new Point(9, 20);
            this.EMNameText.MinimumSize = new Size(110, 24);
            this.EMNameText.Name = "EMNameText";
            this.EMNameText.Size = new Size(205, 24);
            this.EMNameText.TabIndex = 0;

            // EMRelationText
            this.EMRelationText.BackColor = Color.Transparent;
            this.EMRelationText.Binding = "";
            this.EMRelationText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMRelationText.Inline = true;
            this.EMRelationText.Label = "Relation:";
            this.EMRelationText.LabelWidth = 90;
            this.EMRelationText.Location = new Point(8, 50);
            this.EMRelationText.MinimumSize = new Size(110, 24);
            this.EMRelationText.Name = "EMRelationText";
            this.EMRelationText.Size = new Size(205, 24);
            this.EMRelationText.TabIndex = 1;

            // EMCountryCombo
            this.EMCountryCombo.BackColor = Color.Transparent;
            this.EMCountryCombo.Binding = "";
            this.EMCountryCombo.Inline = true;
            this.EMCountryCombo.Label = "Country";
            this.EMCountryCombo.LabelWidth = 75;
            this.EMCountryCombo.Location = new Point(9, 261);
            this.EMCountryCombo.MinimumSize = new Size(110, 31);
            this.EMCountryCombo.Name = "EMCountryCombo";
            this.EMCountryCombo.SelectedValue = null;
            this.EMCountryCombo.Size = new Size(205, 31);
            this.EMCountryCombo.SuppressEvents = false;
            this.EMCountryCombo.TabIndex = 6;
            this.EMCountryCombo.TextIsEditable = true;

            // EMEmailText
            this.EMEmailText.BackColor = Color.Transparent;
            this.EMEmailText.Binding = "";
            this.EMEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMEmailText.Inline = true;
            this.EMEmailText.Label = "Email:";
            this.EMEmailText.LabelWidth = 75;
            this.EMEmailText.Location = new Point(9, 358);
            this.EMEmailText.MinimumSize = new Size(110, 24);
            this.EMEmailText.Name = "EMEmailText";
            this.EMEmailText.Size = new Size(205, 24);
            this.EMEmailText.TabIndex = 9;

            // EMMobileText
            this.EMMobileText.BackColor = Color.Transparent;
            this.EMMobileText.Binding = "";
            this.EMMobileText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMMobileText.Inline = true;
            this.EMMobileText.Label = "Mobile:";
            this.EMMobileText.LabelWidth = 75;
            this.EMMobileText.Location = new Point(9, 328);
            this.EMMobileText.MinimumSize = new Size(110, 24);
            this.EMMobileText.Name = "EMMobileText";
            this.EMMobileText.Size = new Size(205, 24);
            this.EMMobileText.TabIndex = 8;

            // EMPostCodeText
            this.EMPostCodeText.BackColor = Color.Transparent;
            this.EMPostCodeText.Binding = "";
            this.EMPostCodeText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMPostCodeText.Inline = true;
            this.EMPostCodeText.Label = "PostCode:";
            this.EMPostCodeText.LabelWidth = 75;
            this.EMPostCodeText.Location = new Point(9, 231);
            this.EMPostCodeText.MinimumSize = new Size(110, 24);
            this.EMPostCodeText.Name = "EMPostCodeText";
            this.EMPostCodeText.ShowButton = true;
            this.EMPostCodeText.ShowButtonWhenValid = true;
            this.EMPostCodeText.Size = new Size(205, 24);
            this.EMPostCodeText.TabIndex = 5;
            this.EMPostCodeText.ButtonClicked += new EventHandler(this.checkEmergPostCodeButton_Click);

            // EMTelephoneText
            this.EMTelephoneText.BackColor = Color.Transparent;
            this.EMTelephoneText.Binding = "";
            this.EMTelephoneText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMTelephoneText.Inline = true;
            this.EMTelephoneText.Label = "Telephone:";
            this.EMTelephoneText.LabelWidth = 75;
            this.EMTelephoneText.Location = new Point(9, 298);
            this.EMTelephoneText.MinimumSize = new Size(110, 24);
            this.EMTelephoneText.Name = "EMTelephoneText";
            this.EMTelephoneText.Size = new Size(205, 24);
            this.EMTelephoneText.TabIndex = 7;

            // EMCountyText
            this.EMCountyText.BackColor = Color.Transparent;
            this.EMCountyText.Binding = "";
            this.EMCountyText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMCountyText.Inline = true;
            this.EMCountyText.Label = "County:";
            this.EMCountyText.LabelWidth = 75;
            this.EMCountyText.Location = new Point(9, 201);
            this.EMCountyText.MinimumSize = new Size(110, 24);
            this.EMCountyText.Name = "EMCountyText";
            this.EMCountyText.Size = new Size(205, 24);
            this.EMCountyText.TabIndex = 4;

            // EMStreetText
            this.EMStreetText.BackColor = Color.Transparent;
            this.EMStreetText.Binding = "";
            this.EMStreetText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMStreetText.Label = "Street:";
            this.EMStreetText.LabelHeight = 30;
            this.EMStreetText.LabelWidth = 90;
            this.EMStreetText.Location = new Point(9, 86);
            this.EMStreetText.MaximumSize = new Size(0, 0);
            this.EMStreetText.MinimumSize = new Size(110, 24);
            this.EMStreetText.MultiLine = true;
            this.EMStreetText.Name = "EMStreetText";
            this.EMStreetText.Size = new Size(205, 79);
            this.EMStreetText.TabIndex = 2;

            // EMTownText
            this.EMTownText.BackColor = Color.Transparent;
            this.EMTownText.Binding = "";
            this.EMTownText.ErrorMessage = "Company: Field cannot be blank.";
            this.EMTownText.Inline = true;
            this.EMTownText.Label = "Town:";
            this.EMTownText.LabelWidth = 75;
            this.EMTownText.Location = new Point(9, 171);
            this.EMTownText.MinimumSize = new Size(110, 24);
            this.EMTownText.Name = "EMTownText";
            this.EMTownText.Size = new Size(205, 24);
            this.EMTownText.TabIndex = 3;

            // CopyNextToEmergencyButton
            this.CopyNextToEmergencyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CopyNextToEmergencyButton.FlatStyle = FlatStyle.System;
            this.CopyNextToEmergencyButton.Location = new Point(91, 389);
            this.CopyNextToEmergencyButton.Name = "CopyNextToEmergencyButton";
            this.CopyNextToEmergencyButton.Size = new Size(123, 23);
            this.CopyNextToEmergencyButton.TabIndex = 11;
            this.CopyNextToEmergencyButton.Text = "Copy Next of Kin";
            this.CopyNextToEmergencyButton.Click += new EventHandler(this.CopyNextToEmergencyButton_Click);

            // CopyPostToEmergencyButton
            this.CopyPostToEmergencyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CopyPostToEmergencyButton.FlatStyle = FlatStyle.System;
            this.CopyPostToEmergencyButton.Location = new Point(6, 389);
            this.CopyPostToEmergencyButton.Name = "CopyPostToEmergencyButton";
            this.CopyPostToEmergencyButton.Size = new Size(79, 23);
            this.CopyPostToEmergencyButton.TabIndex = 10;
            this.CopyPostToEmergencyButton.Text = "Copy Postal";
            this.CopyPostToEmergencyButton.Click += new EventHandler(this.CopyPostToEmergencyButton_Click);

            // nextOfKinGroupBox
            this.nextOfKinGroupBox.BackColor = Color.Transparent;
            this.nextOfKinGroupBox.Controls.Add(this.NOKNameText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKRelationText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKCountryCombo);
            this.nextOfKinGroupBox.Controls.Add(this.CopyPostToNextOfKinButton);
            this.nextOfKinGroupBox.Controls.Add(this.NOKEmailText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKMobileText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKPostCodeText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKTelephoneText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKCountyText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKStreetText);
            this.nextOfKinGroupBox.Controls.Add(this.NOKTownText);
            this.nextOfKinGroupBox.Controls.Add(this.industryLabel);
            this.nextOfKinGroupBox.Controls.Add(this.industryComboBox);
            this.nextOfKinGroupBox.Location = new Point(522, 16);
            this.nextOfKinGroupBox.Name = "nextOfKinGroupBox";
            this.nextOfKinGroupBox.Size = new Size(220, 462);
            this.nextOfKinGroupBox.TabIndex = 2;
            this.nextOfKinGroupBox.TabStop = false;
            this.nextOfKinGroupBox.Text = "Next of kin";

            // NOKNameText
            this.NOKNameText.BackColor = Color.Transparent;
            this.NOKNameText.Binding = "";
            this.NOKNameText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKNameText.Inline = true;
            this.NOKNameText.Label = "Name:";
            this.NOKNameText.LabelWidth = 90;
            this.NOKNameText.Location = new Point(9, 20);
            this.NOKNameText.MinimumSize = new Size(110, 24);
            this.NOKNameText.Name = "NOKNameText";
            this.NOKNameText.Size = new Size(205, 24);
            this.NOKNameText.TabIndex = 0;

            // NOKRelationText
            this.NOKRelationText.BackColor = Color.Transparent;
            this.NOKRelationText.Binding = "";
            this.NOKRelationText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKRelationText.Inline = true;
            this.NOKRelationText.Label = "Relation:";
            this.NOKRelationText.LabelWidth = 90;
            this.NOKRelationText.Location = new Point(8, 50);
            this.NOKRelationText.MinimumSize = new Size(110, 24);
            this.NOKRelationText.Name = "NOKRelationText";
            this.NOKRelationText.Size = new Size(205, 24);
            this.NOKRelationText.TabIndex = 1;

            // NOKCountryCombo
            this.NOKCountryCombo.BackColor = Color.Transparent;
            this.NOKCountryCombo.Binding = "";
            this.NOKCountryCombo.Inline = true;
            this.NOKCountryCombo.Label = "Country";
            this.NOKCountryCombo.LabelWidth = 75;
            this.NOKCountryCombo.Location = new Point(9, 261);
            this.NOKCountryCombo.MinimumSize = new Size(110, 31);
            this.NOKCountryCombo.Name = "NOKCountryCombo";
            this.NOKCountryCombo.SelectedValue = null;
            this.NOKCountryCombo.Size = new Size(205, 31);
            this.NOKCountryCombo.SuppressEvents = false;
            this.NOKCountryCombo.TabIndex = 6;
            this.NOKCountryCombo.TextIsEditable = true;

            // CopyPostToNextOfKinButton
            this.CopyPostToNextOfKinButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CopyPostToNextOfKinButton.FlatStyle = FlatStyle.System;
            this.CopyPostToNextOfKinButton.Location = new Point(6, 390);
            this.CopyPostToNextOfKinButton.Name = "CopyPostToNextOfKinButton";
            this.CopyPostToNextOfKinButton.Size = new Size(79, 23);
            this.CopyPostToNextOfKinButton.TabIndex = 10;
            this.CopyPostToNextOfKinButton.Text = "Copy Postal";
            this.CopyPostToNextOfKinButton.Click += new EventHandler(this.CopyPostToNextOfKinButton_Click);

            // NOKEmailText
            this.NOKEmailText.BackColor = Color.Transparent;
            this.NOKEmailText.Binding = "";
            this.NOKEmailText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKEmailText.Inline = true;
            this.NOKEmailText.Label = "Email:";
            this.NOKEmailText.LabelWidth = 75;
            this.NOKEmailText.Location = new Point(9, 358);
            this.NOKEmailText.MinimumSize = new Size(110, 24);
            this.NOKEmailText.Name = "NOKEmailText";
            this.NOKEmailText.Size = new Size(205, 24);
            this.NOKEmailText.TabIndex = 9;

            // NOKMobileText
            this.NOKMobileText.BackColor = Color.Transparent;
            this.NOKMobileText.Binding = "";
            this.NOKMobileText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKMobileText.Inline = true;
            this.NOKMobileText.Label = "Mobile:";
            this.NOKMobileText.LabelWidth = 75;
            this.NOKMobileText.Location = new Point(9, 328);
            this.NOKMobileText.MinimumSize = new Size(110, 24);
            this.NOKMobileText.Name = "NOKMobileText";
            this.NOKMobileText.Size = new Size(205, 24);
            this.NOKMobileText.TabIndex = 8;

            // NOKPostCodeText
            this.NOKPostCodeText.BackColor = Color.Transparent;
            this.NOKPostCodeText.Binding = "";
            this.NOKPostCodeText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKPostCodeText.Inline = true;
            this.NOKPostCodeText.Label = "PostCode:";
            this.NOKPostCodeText.LabelWidth = 75;
            this.NOKPostCodeText.Location = new Point(9, 231);
            this.NOKPostCodeText.MinimumSize = new Size(110, 24);
            this.NOKPostCodeText.Name = "NOKPostCodeText";
            this.NOKPostCodeText.ShowButton = true;
            this.NOKPostCodeText.ShowButtonWhenValid = true;
            this.NOKPostCodeText.Size = new Size(205, 24);
            this.NOKPostCodeText.TabIndex = 5;
            this.NOKPostCodeText.ButtonClicked += new EventHandler(this.checkNOKPostCodeButton_Click);

            // NOKTelephoneText
            this.NOKTelephoneText.BackColor = Color.Transparent;
            this.NOKTelephoneText.Binding = "";
            this.NOKTelephoneText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKTelephoneText.Inline = true;
            this.NOKTelephoneText.Label = "Telephone:";
            this.NOKTelephoneText.LabelWidth = 75;
            this.NOKTelephoneText.Location = new Point(9, 298);
            this.NOKTelephoneText.MinimumSize = new Size(110, 24);
            this.NOKTelephoneText.Name = "NOKTelephoneText";
            this.NOKTelephoneText.Size = new Size(205, 24);
            this.NOKTelephoneText.TabIndex = 7;

            // NOKCountyText
            this.NOKCountyText.BackColor = Color.Transparent;
            this.NOKCountyText.Binding = "";
            this.NOKCountyText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKCountyText.Inline = true;
            this.NOKCountyText.Label = "County:";
            this.NOKCountyText.LabelWidth = 75;
            this.NOKCountyText.Location = new Point(9, 201);
            this.NOKCountyText.MinimumSize = new Size(110, 24);
            this.NOKCountyText.Name = "NOKCountyText";
            this.NOKCountyText.Size = new Size(205, 24);
            this.NOKCountyText.TabIndex = 4;

            // NOKStreetText
            this.NOKStreetText.BackColor = Color.Transparent;
            this.NOKStreetText.Binding = "";
            this.NOKStreetText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKStreetText.Label = "Street:";
            this.NOKStreetText.LabelHeight = 30;
            this.NOKStreetText.LabelWidth = 90;
            this.NOKStreetText.Location = new Point(9, 86);
            this.NOKStreetText.MaximumSize = new Size(0, 0);
            this.NOKStreetText.MinimumSize = new Size(110, 24);
            this.NOKStreetText.MultiLine = true;
            this.NOKStreetText.Name = "NOKStreetText";
            this.NOKStreetText.Size = new Size(205, 79);
            this.NOKStreetText.TabIndex = 2;

            // NOKTownText
            this.NOKTownText.BackColor = Color.Transparent;
            this.NOKTownText.Binding = "";
            this.NOKTownText.ErrorMessage = "Company: Field cannot be blank.";
            this.NOKTownText.Inline = true;
            this.NOKTownText.Label = "Town:";
            this.NOKTownText.LabelWidth = 75;
            this.NOKTownText.Location = new Point(9, 171);
            this.NOKTownText.MinimumSize = new Size(110, 24);
            this.NOKTownText.Name = "NOKTownText";
            this.NOKTownText.Size = new Size(205, 24);
            this.NOKTownText.TabIndex = 3;

            // industryLabel
            this.industryLabel.BackColor = Color.Transparent;
            this.industryLabel.Location = new Point(10, 474);
            this.industryLabel.Name = "industryLabel";
            this.industryLabel.Size = new Size(108, 13);
            this.industryLabel.TabIndex = 229;
            this.industryLabel.Text = "Industry:";
            this.industryLabel.TextAlign = ContentAlignment.MiddleRight;
            this.industryLabel.Visible = false;

            // industryComboBox
            this.industryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.industryComboBox.Items.AddRange(new object[] { "Female", "Male" });
            this.industryComboBox.Location = new Point(123, 473);
            this.industryComboBox.Name = "industryComboBox";
            this.industryComboBox.Size = new Size(118, 21);
            this.industryComboBox.TabIndex = 10;
            this.industryComboBox.Visible = false;
            this.industryComboBox.SelectedIndexChanged += new EventHandler(this.industryComboBox_SelectedIndexChanged);
            this.industryComboBox.KeyUp += new KeyEventHandler(this.industryComboBox_KeyUp);

            // complianceGroupBox
            this.complianceGroupBox.BackColor = Color.Transparent;
            this.complianceGroupBox.Controls.Add(this.AcceptDate);
            this.complianceGroupBox.Controls.Add(this.ReceiptDate);
            this.complianceGroupBox.Location = new Point(10, 418);
            this.complianceGroupBox.Name = "complianceGroupBox";
            this.complianceGroupBox.Size = new Size(508, 60);
            this.complianceGroupBox.TabIndex = 1;
            this.complianceGroupBox.TabStop = false;
            this.complianceGroupBox.Text = "Compliance Detail";

            // AcceptDate
            this.AcceptDate.BackColor = Color.Transparent;
            this.AcceptDate.Binding = resources.GetObject("AcceptDate.Binding");
            this.AcceptDate.DateFormat = "dd MMMM yyyy";
            this.AcceptDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.AcceptDate.HasTime = false;
            this.AcceptDate.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AcceptDate.Inline = true;
            this.AcceptDate.IsNullDate = true;
            this.AcceptDate.Label = "Acceptance Date:";
            this.AcceptDate.LabelWidth = 115;
            this.AcceptDate.Location = new Point(246, 18);
            this.AcceptDate.MinimumSize = new Size(110, 31);
            this.AcceptDate.Name = "AcceptDate";
            this.AcceptDate.Size = new Size(256, 31);
            this.AcceptDate.TabIndex = 1;
            this.AcceptDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.AcceptDate.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // ReceiptDate
            this.ReceiptDate.BackColor = Color.Transparent;
            this.ReceiptDate.Binding = resources.GetObject("ReceiptDate.Binding");
            this.ReceiptDate.DateFormat = "dd MMMM yyyy";
            this.ReceiptDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.ReceiptDate.HasTime = false;
            this.ReceiptDate.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.ReceiptDate.Inline = true;
            this.ReceiptDate.IsNullDate = true;
            this.ReceiptDate.Label = "Receipt Date:";
            this.ReceiptDate.LabelWidth = 115;
            this.ReceiptDate.Location = new Point(-16, 18);
            this.ReceiptDate.MinimumSize = new Size(110, 31);
            this.ReceiptDate.Name = "ReceiptDate";
            this.ReceiptDate.Size = new Size(256, 31);
            this.ReceiptDate.TabIndex = 0;
            this.ReceiptDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.ReceiptDate.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // customTabPage
            this.customTabPage.Controls.Add(this.customFieldsFlowPanel);
            this.customTabPage.Location = new Point(4, 22);
            this.customTabPage.Name = "customTabPage";
            this.customTabPage.Size = new Size(983, 482);
            this.customTabPage.TabIndex = 17;
            this.customTabPage.Text = "Custom";
            this.customTabPage.UseVisualStyleBackColor = true;

            // customFieldsFlowPanel
            this.customFieldsFlowPanel.AutoScroll = true;
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag01Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag02Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag03Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag04Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag05Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag06Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag07Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag08Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag09Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserFlag10Panel);
            this.customFieldsFlowPanel.Controls.Add(this.UserField01Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField02Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField03Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField04Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField05Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField06Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField07Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField08Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField09Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserField10Text);
            this.customFieldsFlowPanel.Controls.Add(this.User01Date);
            this.customFieldsFlowPanel.Controls.Add(this.User02Date);
            this.customFieldsFlowPanel.Controls.Add(this.User03Date);
            this.customFieldsFlowPanel.Controls.Add(this.User04Date);
            this.customFieldsFlowPanel.Controls.Add(this.User05Date);
            this.customFieldsFlowPanel.Controls.Add(this.User06Date);
            this.customFieldsFlowPanel.Controls.Add(this.User07Date);
            this.customFieldsFlowPanel.Controls.Add(this.User08Date);
            this.customFieldsFlowPanel.Controls.Add(this.User09Date);
            this.customFieldsFlowPanel.Controls.Add(this.User10Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue01Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue02Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue03Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue04Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue05Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue06Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue07Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue08Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue09Text);
            this.customFieldsFlowPanel.Controls.Add(this.UserValue10Text);
            this.customFieldsFlowPanel.Dock = DockStyle.Fill;
            this.customFieldsFlowPanel.FlowDirection = FlowDirection.TopDown;
            this.customFieldsFlowPanel.Location = new Point(0, 0);
            this.customFieldsFlowPanel.Name = "customFieldsFlowPanel";
            this.customFieldsFlowPanel.Size = new Size(983, 482);
            this.customFieldsFlowPanel.TabIndex = 0;

            // UserFlag01Panel
            this.UserFlag01Panel.Controls.Add(this.CUserFlag01CheckBox);
            this.UserFlag01Panel.Location = new Point(3, 3);
            this.UserFlag01Panel.Name = "UserFlag01Panel";
            this.UserFlag01Panel.Size = new Size(300, 22);
            this.UserFlag01Panel.TabIndex = 274;

            // CUserFlag01CheckBox
            this.CUserFlag01CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag01CheckBox.Location = new Point(160, 0);
            this.CUserFlag01CheckBox.Name = "CUserFlag01CheckBox";
            this.CUserFlag01CheckBox.Size = new Size(145, 21);
            this.CUserFlag01CheckBox.TabIndex = 225;
            this.CUserFlag01CheckBox.Text = "UserFlag 1";
            this.CUserFlag01CheckBox.UseVisualStyleBackColor = true;

            // UserFlag02Panel
            this.UserFlag02Panel.Controls.Add(this.CUserFlag02CheckBox);
            this.UserFlag02Panel.Location = new Point(3, 31);
            this.UserFlag02Panel.Name = "UserFlag02Panel";
            this.UserFlag02Panel.Size = new Size(300, 22);
            this.UserFlag02Panel.TabIndex = 271;

            // CUserFlag02CheckBox
            this.CUserFlag02CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag02CheckBox.Location = new Point(160, 0);
            this.CUserFlag02CheckBox.Name = "CUserFlag02CheckBox";
            this.CUserFlag02CheckBox.Size = new Size(145, 21);
            this.CUserFlag02CheckBox.TabIndex = 227;
            this.CUserFlag02CheckBox.Text = "UserFlag 2";
            this.CUserFlag02CheckBox.UseVisualStyleBackColor = true;

            // UserFlag03Panel
            this.UserFlag03Panel.Controls.Add(this.CUserFlag03CheckBox);
            this.UserFlag03Panel.Location = new Point(3, 59);
            this.UserFlag03Panel.Name = "UserFlag03Panel";
            this.UserFlag03Panel.Size = new Size(300, 22);
            this.UserFlag03Panel.TabIndex = 281;

            // CUserFlag03CheckBox
            this.CUserFlag03CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag03CheckBox.Location = new Point(160, 0);
            this.CUserFlag03CheckBox.Name = "CUserFlag03CheckBox";
            this.CUserFlag03CheckBox.Size = new Size(145, 21);
            this.CUserFlag03CheckBox.TabIndex = 229;
            this.CUserFlag03CheckBox.Text = "UserFlag 3";
            this.CUserFlag03CheckBox.UseVisualStyleBackColor = true;

            // UserFlag04Panel
            this.UserFlag04Panel.Controls.Add(this.CUserFlag04CheckBox);
            this.UserFlag04Panel.Location = new Point(3, 87);
            this.UserFlag04Panel.Name = "UserFlag04Panel";
            this.UserFlag04Panel.Size = new Size(300, 22);
            this.UserFlag04Panel.TabIndex = 279;

            // CUserFlag04CheckBox
            this.CUserFlag04CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag04CheckBox.Location = new Point(160, 0);
            this.CUserFlag04CheckBox.Name = "CUserFlag04CheckBox";
            this.CUserFlag04CheckBox.Size = new Size(145, 21);
            this.CUserFlag04CheckBox.TabIndex = 231;
            this.CUserFlag04CheckBox.Text = "UserFlag 4";
            this.CUserFlag04CheckBox.UseVisualStyleBackColor = true;

            // UserFlag05Panel
            this.UserFlag05Panel.Controls.Add(this.CUserFlag05CheckBox);
            this.UserFlag05Panel.Location = new Point(3, 115);
            this.UserFlag05Panel.Name = "UserFlag05Panel";
            this.UserFlag05Panel.Size = new Size(300, 22);
            this.UserFlag05Panel.TabIndex = 278;

            // CUserFlag05CheckBox
            this.CUserFlag05CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag05CheckBox.Location = new Point(160, 0);
            this.CUserFlag05CheckBox.Name = "CUserFlag05CheckBox";
            this.CUserFlag05CheckBox.Size = new Size(145, 21);
            this.CUserFlag05CheckBox.TabIndex = 233;
            this.CUserFlag05CheckBox.Text = "UserFlag 5";
            this.CUserFlag05CheckBox.UseVisualStyleBackColor = true;

            // UserFlag06Panel
            this.UserFlag06Panel.Controls.Add(this.CUserFlag06CheckBox);
            this.UserFlag06Panel.Location = new Point(3, 143);
            this.UserFlag06Panel.Name = "UserFlag06Panel";
            this.UserFlag06Panel.Size = new Size(300, 22);
            this.UserFlag06Panel.TabIndex = 277;

            // CUserFlag06CheckBox
            this.CUserFlag06CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag06CheckBox.Location = new Point(160, 0);
            this.CUserFlag06CheckBox.Name = "CUserFlag06CheckBox";
            this.CUserFlag06CheckBox.Size = new Size(145, 21);
            this.CUserFlag06CheckBox.TabIndex = 235;
            this.CUserFlag06CheckBox.Text = "UserFlag 6";
            this.CUserFlag06CheckBox.UseVisualStyleBackColor = true;

            // UserFlag07Panel
            this.UserFlag07Panel.Controls.Add(this.CUserFlag07CheckBox);
            this.UserFlag07Panel.Location = new Point(3, 171);
            this.UserFlag07Panel.Name = "UserFlag07Panel";
            this.UserFlag07Panel.Size = new Size(300, 22);
            this.UserFlag07Panel.TabIndex = 282;

            // CUserFlag07CheckBox
            this.CUserFlag07CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag07CheckBox.Location = new Point(160, 0);
            this.CUserFlag07CheckBox.Name = "CUserFlag07CheckBox";
            this.CUserFlag07CheckBox.Size = new Size(145, 21);
            this.CUserFlag07CheckBox.TabIndex = 237;
            this.CUserFlag07CheckBox.Text = "UserFlag 7";
            this.CUserFlag07CheckBox.UseVisualStyleBackColor = true;

            // UserFlag08Panel
            this.UserFlag08Panel.Controls.Add(this.CUserFlag08CheckBox);
            this.UserFlag08Panel.Location = new Point(3, 199);
            this.UserFlag08Panel.Name = "UserFlag08Panel";
            this.UserFlag08Panel.Size = new Size(300, 22);
            this.UserFlag08Panel.TabIndex = 280;

            // CUserFlag08CheckBox
            this.CUserFlag08CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag08CheckBox.Location = new Point(160, 0);
            this.CUserFlag08CheckBox.Name = "CUserFlag08CheckBox";
            this.CUserFlag08CheckBox.Size = new Size(145, 21);
            this.CUserFlag08CheckBox.TabIndex = 239;
            this.CUserFlag08CheckBox.Text = "UserFlag 8";
            this.CUserFlag08CheckBox.UseVisualStyleBackColor = true;

            // UserFlag09Panel
            this.UserFlag09Panel.Controls.Add(this.CUserFlag09CheckBox);
            this.UserFlag09Panel.Location = new Point(3, 227);
            this.UserFlag09Panel.Name = "UserFlag09Panel";
            this.UserFlag09Panel.Size = new Size(300, 22);
            this.UserFlag09Panel.TabIndex = 283;

            // CUserFlag09CheckBox
            this.CUserFlag09CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag09CheckBox.Location = new Point(160, 0);
            this.CUserFlag09CheckBox.Name = "CUserFlag09CheckBox";
            this.CUserFlag09CheckBox.Size = new Size(145, 21);
            this.CUserFlag09CheckBox.TabIndex = 241;
            this.CUserFlag09CheckBox.Text = "UserFlag 9";
            this.CUserFlag09CheckBox.UseVisualStyleBackColor = true;

            // UserFlag10Panel
            this.UserFlag10Panel.Controls.Add(this.CUserFlag10CheckBox);
            this.UserFlag10Panel.Location = new Point(3, 255);
            this.UserFlag10Panel.Name = "UserFlag10Panel";
            this.UserFlag10Panel.Size = new Size(300, 22);
            this.UserFlag10Panel.TabIndex = 244;

            // CUserFlag10CheckBox
            this.CUserFlag10CheckBox.Font = new Font("Segoe UI", 10F);
            this.CUserFlag10CheckBox.Location = new Point(160, 0);
            this.CUserFlag10CheckBox.Name = "CUserFlag10CheckBox";
            this.CUserFlag10CheckBox.Size = new Size(145, 21);
            this.CUserFlag10CheckBox.TabIndex = 243;
            this.CUserFlag10CheckBox.Text = "UserFlag 10";
            this.CUserFlag10CheckBox.UseVisualStyleBackColor = true;

            // UserField01Text
            this.UserField01Text.BackColor = Color.Transparent;
            this.UserField01Text.Binding = "";
            this.UserField01Text.Inline = true;
            this.UserField01Text.Label = "UserField1:";
            this.UserField01Text.LabelWidth = 160;
            this.UserField01Text.Location = new Point(3, 283);
            this.UserField01Text.MinimumSize = new Size(110, 31);
            this.UserField01Text.Name = "UserField01Text";
            this.UserField01Text.Size = new Size(300, 31);
            this.UserField01Text.TabIndex = 284;

            // UserField02Text
            this.UserField02Text.BackColor = Color.Transparent;
            this.UserField02Text.Binding = "";
            this.UserField02Text.Inline = true;
            this.UserField02Text.Label = "UserField2:";
            this.UserField02Text.LabelWidth = 160;
            this.UserField02Text.Location = new Point(3, 320);
            this.UserField02Text.MinimumSize = new Size(110, 31);
            this.UserField02Text.Name = "UserField02Text";
            this.UserField02Text.Size = new Size(300, 31);
            this.UserField02Text.TabIndex = 285;

            // UserField03Text
            this.UserField03Text.BackColor = Color.Transparent;
            this.UserField03Text.Binding = "";
            this.UserField03Text.Inline = true;
            this.UserField03Text.Label = "UserField3:";
            this.UserField03Text.LabelWidth = 160;
            this.UserField03Text.Location = new Point(3, 357);
            this.UserField03Text.MinimumSize = new Size(110, 31);
            this.UserField03Text.Name = "UserField03Text";
            this.UserField03Text.Size = new Size(300, 31);
            this.UserField03Text.TabIndex = 286;

            // UserField04Text
            this.UserField04Text.BackColor = Color.Transparent;
            this.UserField04Text.Binding = "";
            this.UserField04Text.Inline = true;
            this.UserField04Text.Label = "UserField4:";
            this.UserField04Text.LabelWidth = 160;
            this.UserField04Text.Location = new Point(3, 394);
            this.UserField04Text.MinimumSize = new Size(110, 31);
            this.UserField04Text.Name = "UserField04Text";
            this.UserField04Text.Size = new Size(300, 31);
            this.UserField04Text.TabIndex = 287;

            // UserField05Text
            this.UserField05Text.BackColor = Color.Transparent;
            this.UserField05Text.Binding = "";
            this.UserField05Text.Inline = true;
            this.UserField05Text.Label = "UserField5:";
            this.UserField05Text.LabelWidth = 160;
            this.UserField05Text.Location = new Point(3, 431);
            this.UserField05Text.MinimumSize = new Size(110, 31);
            this.UserField05Text.Name = "UserField05Text";
            this.UserField05Text.Size = new Size(300, 31);
            this.UserField05Text.TabIndex = 288;

            // UserField06Text
            this.UserField06Text.BackColor = Color.Transparent;
            this.UserField06Text.Binding = "";
            this.UserField06Text.Inline = true;
            this.UserField06Text.Label = "UserField6:";
            this.UserField06Text.LabelWidth = 160;
            this.UserField06Text.Location = new Point(309, 3);
            this.UserField06Text.MinimumSize = new Size(110, 31);
            this.UserField06Text.Name = "UserField06Text";
            this.UserField06Text.Size = new Size(300, 31);
            this.UserField06Text.TabIndex = 289;

            // UserField07Text
            this.UserField07Text.BackColor = Color.Transparent;
            this.UserField07Text.Binding = "";
            this.UserField07Text.Inline = true;
            this.UserField07Text.Label = "UserField7:";
            this.UserField07Text.LabelWidth = 160;
            this.UserField07Text.Location = new Point(309, 40);
            this.UserField07Text.MinimumSize = new Size(110, 31);
            this.UserField07Text.Name = "UserField07Text";
            this.UserField07Text.Size = new Size(300, 31);
            this.UserField07Text.TabIndex = 290;

            // UserField08Text
            this.UserField08Text.BackColor = Color.Transparent;
            this.UserField08Text.Binding = "";
            this.UserField08Text.Inline = true;
            this.UserField08Text.Label = "UserField8:";
            this.UserField08Text.LabelWidth = 160;
            this.UserField08Text.Location = new Point(309, 77);
            this.UserField08Text.MinimumSize = new Size(110, 31);
            this.UserField08Text.Name = "UserField08Text";
            this.UserField08Text.Size = new Size(300, 31);
            this.UserField08Text.TabIndex = 291;

            // UserField09Text
            this.UserField09Text.BackColor = Color.Transparent;
            this.UserField09Text.Binding = "";
            this.UserField09Text.Inline = true;
            this.UserField09Text.Label = "UserField9:";
            this.UserField09Text.LabelWidth = 160;
            this.UserField09Text.Location = new Point(309, 114);
            this.UserField09Text.MinimumSize = new Size(110, 31);
            this.UserField09Text.Name = "UserField09Text";
            this.UserField09Text.Size = new Size(300, 31);
            this.UserField09Text.TabIndex = 292;

            // UserField10Text
            this.UserField10Text.BackColor = Color.Transparent;
            this.UserField10Text.Binding = "";
            this.UserField10Text.Inline = true;
            this.UserField10Text.Label = "UserField10:";
            this.UserField10Text.LabelWidth = 160;
            this.UserField10Text.Location = new Point(309, 151);
            this.UserField10Text.MinimumSize = new Size(110, 31);
            this.UserField10Text.Name = "UserField10Text";
            this.UserField10Text.Size = new Size(300, 31);
            this.UserField10Text.TabIndex = 293;

            // User01Date
            this.User01Date.BackColor = Color.Transparent;
            this.User01Date.Binding = resources.GetObject("User01Date.Binding");
            this.User01Date.DateFormat = "dd MMMM yyyy";
            this.User01Date.HasTime = false;
            this.User01Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User01Date.Inline = true;
            this.User01Date.IsNullDate = true;
            this.User01Date.Label = "UserDate1:";
            this.User01Date.LabelWidth = 160;
            this.User01Date.Location = new Point(309, 188);
            this.User01Date.MaximumSize = new Size(0, 0);
            this.User01Date.MinimumSize = new Size(110, 31);
            this.User01Date.Name = "User01Date";
            this.User01Date.Size = new Size(300, 31);
            this.User01Date.TabIndex = 294;
            this.User01Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User01Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User02Date
            this.User02Date.BackColor = Color.Transparent;
            this.User02Date.Binding = resources.GetObject("User02Date.Binding");
            this.User02Date.DateFormat = "dd MMMM yyyy";
            this.User02Date.HasTime = false;
            this.User02Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User02Date.Inline = true;
            this.User02Date.IsNullDate = true;
            this.User02Date.Label = "UserDate02:";
            this.User02Date.LabelWidth = 160;
            this.User02Date.Location = new Point(309, 225);
            this.User02Date.MaximumSize = new Size(0, 0);
            this.User02Date.MinimumSize = new Size(110, 31);
            this.User02Date.Name = "User02Date";
            this.User02Date.Size = new Size(300, 31);
            this.User02Date.TabIndex = 295;
            this.User02Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User02Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User03Date
            this.User03Date.BackColor = Color.Transparent;
            this.User03Date.Binding = resources.GetObject("User03Date.Binding");
            this.User03Date.DateFormat = "dd MMMM yyyy";
            this.User03Date.HasTime = false;
            this.User03Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User03Date.Inline = true;
            this.User03Date.IsNullDate = true;
            this.User03Date.Label = "UserDate03:";
            this.User03Date.LabelWidth = 160;
            this.User03Date.Location = new Point(309, 262);
            this.User03Date.MaximumSize = new Size(0, 0);
            this.User03Date.MinimumSize = new Size(110, 31);
            this.User03Date.Name = "User03Date";
            this.User03Date.Size = new Size(300, 31);
            this.User03Date.TabIndex = 296;
            this.User03Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User03Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User04Date
            this.User04Date.BackColor = Color.Transparent;
            this.User04Date.Binding = resources.GetObject("User04Date.Binding");
            this.User04Date.DateFormat = "dd MMMM yyyy";
            this.User04Date.HasTime = false;
            this.User04Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User04Date.Inline = true;
            this.User04Date.IsNullDate = true;
            this.User04Date.Label = "UserDate04:";
            this.User04Date.LabelWidth = 160;
            this.User04Date.Location = new Point(309, 299);
            this.User04Date.MaximumSize = new Size(0, 0);
            this.User04Date.MinimumSize = new Size(110, 31);
            this.User04Date.Name = "User04Date";
            this.User04Date.Size = new Size(300, 31);
            this.User04Date.TabIndex = 297;
            this.User04Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User04Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User05Date
            this.User05Date.BackColor = Color.Transparent;
            this.User05Date.Binding = resources.GetObject("User05Date.Binding");
            this.User05Date.DateFormat = "dd MMMM yyyy";
            this.User05Date.HasTime = false;
            this.User05Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User05Date.Inline = true;
            this.User05Date.IsNullDate = true;
            this.User05Date.Label = "UserDate05:";
            this.User05Date.LabelWidth = 160;
            this.User05Date.Location = new Point(309, 336);
            this.User05Date.MaximumSize = new Size(0, 0);
            this.User05Date.MinimumSize = new Size(110, 31);
            this.User05Date.Name = "User05Date";
            this.User05Date.Size = new Size(300, 31);
            this.User05Date.TabIndex = 298;
            this.User05Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User05Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User06Date
            this.User06Date.BackColor = Color.Transparent;
            this.User06Date.Binding = resources.GetObject("User06Date.Binding");
            this.User06Date.DateFormat = "dd MMMM yyyy";
            this.User06Date.HasTime = false;
            this.User06Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User06Date.Inline = true;
            this.User06Date.IsNullDate = true;
            this.User06Date.Label = "UserDate06:";
            this.User06Date.LabelWidth = 160;
            this.User06Date.Location = new Point(309, 373);
            this.User06Date.MaximumSize = new Size(0, 0);
            this.User06Date.MinimumSize = new Size(110, 31);
            this.User06Date.Name = "User06Date";
            this.User06Date.Size = new Size(300, 31);
            this.User06Date.TabIndex = 299;
            this.User06Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User06Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User07Date
            this.User07Date.BackColor = Color.Transparent;
            this.User07Date.Binding = resources.GetObject("User07Date.Binding");
            this.User07Date.DateFormat = "dd MMMM yyyy";
            this.User07Date.HasTime = false;
            this.User07Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User07Date.Inline = true;
            this.User07Date.IsNullDate = true;
            this.User07Date.Label = "UserDate07:";
            this.User07Date.LabelWidth = 160;
            this.User07Date.Location = new Point(309, 410);
            this.User07Date.MaximumSize = new Size(0, 0);
            this.User07Date.MinimumSize = new Size(110, 31);
            this.User07Date.Name = "User07Date";
            this.User07Date.Size = new Size(300, 31);
            this.User07Date.TabIndex = 300;
            this.User07Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User07Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User08Date
            this.User08Date.BackColor = Color.Transparent;
            this.User08Date.Binding = resources.GetObject("User08Date.Binding");
            this.User08Date.DateFormat = "dd MMMM yyyy";
            this.User08Date.HasTime = false;
            this.User08Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User08Date.Inline = true;
            this.User08Date.IsNullDate = true;
            this.User08Date.Label = "UserDate08:";
            this.User08Date.LabelWidth = 160;
            this.User08Date.Location = new Point(309, 447);
            this.User08Date.MaximumSize = new Size(0, 0);
            this.User08Date.MinimumSize = new Size(110, 31);
            this.User08Date.Name = "User08Date";
            this.User08Date.Size = new Size(300, 31);
            this.User08Date.TabIndex = 301;
            this.User08Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User08Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User09Date
            this.User09Date.BackColor = Color.Transparent;
            this.User09Date.Binding = resources.GetObject("User09Date.Binding");
            this.User09Date.DateFormat = "dd MMMM yyyy";
            this.User09Date.HasTime = false;
            this.User09Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User09Date.Inline = true;
            this.User09Date.IsNullDate = true;
            this.User09Date.Label = "UserDate09:";
            this.User09Date.LabelWidth = 160;
            this.User09Date.Location = new Point(615, 3);
            this.User09Date.MaximumSize = new Size(0, 0);
            this.User09Date.MinimumSize = new Size(110, 31);
            this.User09Date.Name = "User09Date";
            this.User09Date.Size = new Size(300, 31);
            this.User09Date.TabIndex = 302;
            this.User09Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User09Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // User10Date
            this.User10Date.BackColor = Color.Transparent;
            this.User10Date.Binding = resources.GetObject("User10Date.Binding");
            this.User10Date.DateFormat = "dd MMMM yyyy";
            this.User10Date.HasTime = false;
            this.User10Date.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.User10Date.Inline = true;
            this.User10Date.IsNullDate = true;
            this.User10Date.Label = "UserDate10:";
            this.User10Date.LabelWidth = 160;
            this.User10Date.Location = new Point(615, 40);
            this.User10Date.MaximumSize = new Size(0, 0);
            this.User10Date.MinimumSize = new Size(110, 31);
            this.User10Date.Name = "User10Date";
            this.User10Date.Size = new Size(300, 31);
            this.User10Date.TabIndex = 303;
            this.User10Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.User10Date.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);

            // UserValue01Text
            this.UserValue01Text.BackColor = Color.Transparent;
            this.UserValue01Text.Binding = "";
            this.UserValue01Text.Inline = true;
            this.UserValue01Text.Label = "UserValue01:";
            this.UserValue01Text.LabelWidth = 160;
            this.UserValue01Text.Location = new Point(615, 77);
            this.UserValue01Text.MinimumSize = new Size(110, 31);
            this.UserValue01Text.Name = "UserValue01Text";
            this.UserValue01Text.Size = new Size(300, 31);
            this.UserValue01Text.TabIndex = 304;

            // UserValue02Text
            this.UserValue02Text.BackColor = Color.Transparent;
            this.UserValue02Text.Binding = "";
            this.UserValue02Text.Inline = true;
            this.UserValue02Text.Label = "UserValue02:";
            this.UserValue02Text.LabelWidth = 160;
            this.UserValue02Text.Location = new Point(615, 114);
            this.UserValue02Text.MinimumSize = new Size(110, 31);
            this.UserValue02Text.Name = "UserValue02Text";
            this.UserValue02Text.Size = new Size(300, 31);
            this.UserValue02Text.TabIndex = 305;

            // UserValue03Text
            this.UserValue03Text.BackColor = Color.Transparent;
            this.UserValue03Text.Binding = "";
            this.UserValue03Text.Inline = true;
            this.UserValue03Text.Label = "UserValue03:";
            this.UserValue03Text.LabelWidth = 160;
            this.UserValue03Text.Location = new Point(615, 151);
            this.UserValue03Text.MinimumSize = new Size(110, 31);
            this.UserValue03Text.Name = "UserValue03Text";
            this.UserValue03Text.Size = new Size(300, 31);
            this.UserValue03Text.TabIndex = 306;

            // UserValue04Text
            this.UserValue04Text.BackColor = Color.Transparent;
            this.UserValue04Text.Binding = "";
            this.UserValue04Text.Inline = true;
            this.UserValue04Text.Label = "UserValue04:";
            this.UserValue04Text.LabelWidth = 160;
            this.UserValue04Text.Location = new Point(615, 188);
            this.UserValue04Text.MinimumSize = new Size(110, 31);
            this.UserValue04Text.Name = "UserValue04Text";
            this.UserValue04Text.Size = new Size(300, 31);
            this.UserValue04Text.TabIndex = 307;

            // UserValue05Text
            this.UserValue05Text.BackColor = Color.Transparent;
            this.UserValue05Text.Binding = "";
            this.UserValue05Text.Inline = true;
            this.UserValue05Text.Label = "UserValue05:";
            this.UserValue05Text.LabelWidth = 160;
            this.UserValue05Text.Location = new Point(615, 225);
            this.UserValue05Text.MinimumSize = new Size(110, 31);
            this.UserValue05Text.Name = "UserValue05Text";
            this.UserValue05Text.Size = new Size(300, 31);
            this.UserValue05Text.TabIndex = 308;

            // UserValue06Text
            this.UserValue06Text.BackColor = Color.Transparent;
            this.UserValue06Text.Binding = "";
            this.UserValue06Text.Inline = true;
            this.UserValue06Text.Label = "UserValue06:";
            this.UserValue06Text.LabelWidth = 160;
            this.UserValue06Text.Location = new Point(615, 262);
            this.UserValue06Text.MinimumSize = new Size(110, 31);
            this.UserValue06Text.Name = "UserValue06Text";
            this.UserValue06Text.Size = new Size(300, 31);
            this.UserValue06Text.TabIndex = 309;

            // UserValue07Text
            this.UserValue07Text.BackColor = Color.Transparent;
            this.UserValue07Text.Binding = "";
            this.UserValue07Text.Inline = true;
            this.UserValue07Text.Label = "UserValue07:";
            this.UserValue07Text.LabelWidth = 160;
            this.UserValue07Text.Location = new Point(615, 299);
            this.UserValue07Text.MinimumSize = new Size(110, 31);
            this.UserValue07Text.Name = "UserValue07Text";
            this.UserValue07Text.Size = new Size(300, 31);
            this.UserValue07Text.TabIndex = 310;

            // UserValue08Text
            this.UserValue08Text.BackColor = Color.Transparent;
            this.UserValue08Text.Binding = "";
            this.UserValue08Text.Inline = true;
            this.UserValue08Text.Label = "UserValue08:";
            this.UserValue08Text.LabelWidth = 160;
            this.UserValue08Text.Location = new Point(615, 336);
            this.UserValue08Text.MinimumSize = new Size(110, 31);
            this.UserValue08Text.Name = "UserValue08Text";
            this.UserValue08Text.Size = new Size(300, 31);
            this.UserValue08Text.TabIndex = 311;

            // UserValue09Text
            this.UserValue09Text.BackColor = Color.Transparent;
            this.UserValue09Text.Binding = "";
            this.UserValue09Text.Inline = true;
            this.UserValue09Text.Label = "UserValue09:";
            this.UserValue09Text.LabelWidth = 160;
            this.UserValue09Text.Location = new Point(615, 373);
            this.UserValue09Text.MinimumSize = new Size(110, 31);
            this.UserValue09Text.Name = "UserValue09Text";
            this.UserValue09Text.Size = new Size(300, 31);
            this.UserValue09Text.TabIndex = 312;

            // UserValue10Text
            this.UserValue10Text.BackColor = Color.Transparent;
            this.UserValue10Text.Binding = "";
            this.UserValue10Text.Inline = true;
            this.UserValue10Text.Label = "UserValue10:";
            this.UserValue10Text.LabelWidth = 160;
            this.UserValue10Text.Location = new Point(615, 410);
            this.UserValue10Text.MinimumSize = new Size(110, 31);
            this.UserValue10Text.Name = "UserValue10Text";
            this.UserValue10Text.Size = new Size(300, 31);
            this.UserValue10Text.TabIndex = 313;

            // PAYETabPage
            this.PAYETabPage.Controls.Add(this.PAYELeavingFastDate);
            this.PAYETabPage.Controls.Add(this.p45FastDate);
            this.PAYETabPage.Controls.Add(this.NotSignedRadioButton);
            this.PAYETabPage.Controls.Add(this.label16);
            this.PAYETabPage.Controls.Add(this.NoStatementRadioButton);
            this.PAYETabPage.Controls.Add(this.StatementCRadioButton);
            this.PAYETabPage.Controls.Add(this.StatementBRadioButton);
            this.PAYETabPage.Controls.Add(this.StatementARadioButton);
            this.PAYETabPage.Controls.Add(this.NoP46RadioButton);
            this.PAYETabPage.Controls.Add(this.totalTaxTextBox);
            this.PAYETabPage.Controls.Add(this.label21);
            this.PAYETabPage.Controls.Add(this.totalPayTextBox);
            this.PAYETabPage.Controls.Add(this.label19);
            this.PAYETabPage.Controls.Add(this.periodTextBox);
            this.PAYETabPage.Controls.Add(this.label20);
            this.PAYETabPage.Controls.Add(this.label17);
            this.PAYETabPage.Controls.Add(this.taxCodeTextBox);
            this.PAYETabPage.Controls.Add(this.label18);
            this.PAYETabPage.Controls.Add(this.TaxDistrictTextBox);
            this.PAYETabPage.Controls.Add(this.label15);
            this.PAYETabPage.Controls.Add(this.taxOfficeButton);
            this.PAYETabPage.Controls.Add(this.taxRefLabel);
            this.PAYETabPage.Controls.Add(this.taxRefTextBox);
            this.PAYETabPage.Controls.Add(this.NILabel);
            this.PAYETabPage.Controls.Add(this.NITextBox);
            this.PAYETabPage.Controls.Add(this.p45Label);
            this.PAYETabPage.Location = new Point(4, 22);
            this.PAYETabPage.Name = "PAYETabPage";
            this.PAYETabPage.Size = new Size(983, 482);
            this.PAYETabPage.TabIndex = 10;
            this.PAYETabPage.Text = "PAYE";
            this.PAYETabPage.UseVisualStyleBackColor = true;

            // PAYELeavingFastDate
            this.PAYELeavingFastDate.Binding = resources.GetObject("PAYELeavingFastDate.Binding");
            this.PAYELeavingFastDate.IsNullDate = true;
            this.PAYELeavingFastDate.Location = new Point(106, 200);
            this.PAYELeavingFastDate.Name = "PAYELeavingFastDate";
            this.PAYELeavingFastDate.Size = new Size(114, 21);
            this.PAYELeavingFastDate.TabIndex = 268;

            // p45FastDate
            this.p45FastDate.Binding = resources.GetObject("p45FastDate.Binding");
            this.p45FastDate.IsNullDate = true;
            this.p45FastDate.Location = new Point(108, 77);
            this.p45FastDate.Name = "p45FastDate";
            this.p45FastDate.Size = new Size(112, 21);
            this.p45FastDate.TabIndex = 267;

            // NotSignedRadioButton
            this.NotSignedRadioButton.AutoSize = true;
            this.NotSignedRadioButton.Location = new Point(286, 160);
            this.NotSignedRadioButton.Name = "NotSignedRadioButton";
            this.NotSignedRadioButton.Size = new Size(147, 17);
            this.NotSignedRadioButton.TabIndex = 197;
            this.NotSignedRadioButton.TabStop = true;
            this.NotSignedRadioButton.Text = "Statement not signed";
            this.NotSignedRadioButton.UseVisualStyleBackColor = true;
            this.NotSignedRadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // label16
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Location = new Point(273, 17);
            this.label16.Name = "label16";
            this.label16.Size = new Size(168, 13);
            this.label16.TabIndex = 196;
            this.label16.Text = "New Employee - P45 Details";
            this.label16.TextAlign = ContentAlignment.TopRight;

            // NoStatementRadioButton
            this.NoStatementRadioButton.AutoSize = true;
            this.NoStatementRadioButton.Location = new Point(286, 137);
            this.NoStatementRadioButton.Name = "NoStatementRadioButton";
            this.NoStatementRadioButton.Size = new Size(141, 17);
            this.NoStatementRadioButton.TabIndex = 195;
            this.NoStatementRadioButton.TabStop = true;
            this.NoStatementRadioButton.Text = "No Statement ticked";
            this.NoStatementRadioButton.UseVisualStyleBackColor = true;
            this.NoStatementRadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // StatementCRadioButton
            this.StatementCRadioButton.AutoSize = true;
            this.StatementCRadioButton.Location = new Point(286, 114);
            this.StatementCRadioButton.Name = "StatementCRadioButton";
            this.StatementCRadioButton.Size = new Size(97, 17);
            this.StatementCRadioButton.TabIndex = 194;
            this.StatementCRadioButton.TabStop = true;
            this.StatementCRadioButton.Text = "Statement C";
            this.StatementCRadioButton.UseVisualStyleBackColor = true;
            this.StatementCRadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // StatementBRadioButton
            this.StatementBRadioButton.AutoSize = true;
            this.StatementBRadioButton.Location = new Point(286, 94);
            this.StatementBRadioButton.Name = "StatementBRadioButton";
            this.StatementBRadioButton.Size = new Size(96, 17);
            this.StatementBRadioButton.TabIndex = 193;
            this.StatementBRadioButton.TabStop = true;
            this.StatementBRadioButton.Text = "Statement B";
            this.StatementBRadioButton.UseVisualStyleBackColor = true;
            this.StatementBRadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // StatementARadioButton
            this.StatementARadioButton.AutoSize = true;
            this.StatementARadioButton.Location = new Point(286, 71);
            this.StatementARadioButton.Name = "StatementARadioButton";
            this.StatementARadioButton.Size = new Size(96, 17);
            this.StatementARadioButton.TabIndex = 192;
            this.StatementARadioButton.TabStop = true;
            this.StatementARadioButton.Text = "Statement A";
            this.StatementARadioButton.UseVisualStyleBackColor = true;
            this.StatementARadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // NoP46RadioButton
            this.NoP46RadioButton.AutoSize = true;
            this.NoP46RadioButton.Location = new Point(286, 48);
            this.NoP46RadioButton.Name = "NoP46RadioButton";
            this.NoP46RadioButton.Size = new Size(117, 17);
            this.NoP46RadioButton.TabIndex = 191;
            this.NoP46RadioButton.TabStop = true;
            this.NoP46RadioButton.Text = "No P46 required";
            this.NoP46RadioButton.UseVisualStyleBackColor = true;
            this.NoP46RadioButton.CheckedChanged += new EventHandler(this.P46Info_CheckedChanged);

            // totalTaxTextBox
            this.totalTaxTextBox.Location = new Point(106, 281);
            this.totalTaxTextBox.Name = "totalTaxTextBox";
            this.totalTaxTextBox.Size = new Size(114, 21);
            this.totalTaxTextBox.TabIndex = 190;

            // label21
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.Location = new Point(27, 289);
            this.label21.Name = "label21";
            this.label21.Size = new Size(63, 13);
            this.label21.TabIndex = 189;
            this.label21.Text = "Total Tax:";
            this.label21.TextAlign = ContentAlignment.TopRight;

            // totalPayTextBox
            this.totalPayTextBox.Location = new Point(106, 254);
            this.totalPayTextBox.Name = "totalPayTextBox";
            this.totalPayTextBox.Size = new Size(114, 21);
            this.totalPayTextBox.TabIndex = 188;

            // label19
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Location = new Point(30, 262);
            this.label19.Name = "label19";
            this.label19.Size = new Size(64, 13);
            this.label19.TabIndex = 187;
            this.label19.Text = "Total Pay:";
            this.label19.TextAlign = ContentAlignment.TopRight;

            // periodTextBox
            this.periodTextBox.Location = new Point(106, 227);
            this.periodTextBox.Name = "periodTextBox";
            this.periodTextBox.Size = new Size(114, 21);
            this.periodTextBox.TabIndex = 186;

            // label20
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Location = new Point(47, 235);
            this.label20.Name = "label20";
            this.label20.Size = new Size(48, 13);
            this.label20.TabIndex = 185;
            this.label20.Text = "Period:";
            this.label20.TextAlign = ContentAlignment.TopRight;

            // label17
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Location = new Point(8, 208);
            this.label17.Name = "label17";
            this.label17.Size = new Size(87, 13);
            this.label17.TabIndex = 183;
            this.label17.Text = "Leaving Date:";
            this.label17.TextAlign = ContentAlignment.TopRight;

            // taxCodeTextBox
            this.taxCodeTextBox.BackColor = Color.Cyan;
            this.taxCodeTextBox.Location = new Point(106, 173);
            this.taxCodeTextBox.Name = "taxCodeTextBox";
            this.taxCodeTextBox.Size = new Size(114, 21);
            this.taxCodeTextBox.TabIndex = 182;

            // label18
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Location = new Point(28, 181);
            this.label18.Name = "label18";
            this.label18.Size = new Size(66, 13);
            this.label18.TabIndex = 181;
            this.label18.Text = "Tax Code:";
            this.label18.TextAlign = ContentAlignment.TopRight;

            // TaxDistrictTextBox
            this.TaxDistrictTextBox.BackColor = Color.Cyan;
            this.TaxDistrictTextBox.Location = new Point(106, 119);
            this.TaxDistrictTextBox.Name = "TaxDistrictTextBox";
            this.TaxDistrictTextBox.Size = new Size(114, 21);
            this.TaxDistrictTextBox.TabIndex = 178;

            // label15
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Location = new Point(23, 127);
            this.label15.Name = "label15";
            this.label15.Size = new Size(76, 13);
            this.label15.TabIndex = 177;
            this.label15.Text = "Tax District:";
            this.label15.TextAlign = ContentAlignment.TopRight;

            // taxOfficeButton
            this.taxOfficeButton.FlatStyle = FlatStyle.System;
            this.taxOfficeButton.Location = new Point(226, 48);
            this.taxOfficeButton.Name = "taxOfficeButton";
            this.taxOfficeButton.Size = new Size(24, 22);
            this.taxOfficeButton.TabIndex = 175;
            this.taxOfficeButton.Text = "...";
            this.taxOfficeButton.Click += new EventHandler(this.taxOfficeButton_Click);

            // taxRefLabel
            this.taxRefLabel.AutoSize = true;
            this.taxRefLabel.BackColor = Color.Transparent;
            this.taxRefLabel.Location = new Point(18, 52);
            this.taxRefLabel.Name = "taxRefLabel";
            this.taxRefLabel.Size = new Size(81, 13);
            this.taxRefLabel.TabIndex = 176;
            this.taxRefLabel.Text = "Tax Ref. No.:";
            this.taxRefLabel.TextAlign = ContentAlignment.TopRight;

            // taxRefTextBox
            this.taxRefTextBox.BackColor = Color.Cyan;
            this.taxRefTextBox.Location = new Point(108, 50);
            this.taxRefTextBox.Name = "taxRefTextBox";
            this.taxRefTextBox.Size = new Size(112, 21);
            this.taxRefTextBox.TabIndex = 174;

            // NILabel
            this.NILabel.AutoSize = true;
            this.NILabel.BackColor = Color.Transparent;
            this.NILabel.Location = new Point(18, 19);
            this.NILabel.Name = "NILabel";
            this.NILabel.Size = new Size(82, 13);
            this.NILabel.TabIndex = 173;
            this.NILabel.Text = "N.I. Number:";
            this.NILabel.TextAlign = ContentAlignment.TopRight;

            // NITextBox
            this.NITextBox.BackColor = Color.Cyan;
            this.NITextBox.Location = new Point(108, 17);
            this.NITextBox.Name = "NITextBox";
            this.NITextBox.Size = new Size(112, 21);
            this.NITextBox.TabIndex = 171;

            // p45Label
            this.p45Label.AutoSize = true;
            this.p45Label.BackColor = Color.Transparent;
            this.p45Label.Location = new Point(36, 83);
            this.p45Label.Name = "p45Label";
            this.p45Label.Size = new Size(64, 13);
            this.p45Label.TabIndex = 170;
            this.p45Label.Text = "P45 Date:";

            // CISTabPage
            this.CISTabPage.Controls.Add(this.validateButton);
            this.CISTabPage.Controls.Add(this.reportStatusLabel);
            this.CISTabPage.Controls.Add(this.reportButton);
            this.CISTabPage.Controls.Add(this.printButton);
            this.CISTabPage.Controls.Add(this.detailsGroupBox);
            this.CISTabPage.Controls.Add(this.partnerGroupBox);
            this.CISTabPage.Controls.Add(this.label3);
            this.CISTabPage.Controls.Add(this.statusTypeComboBox);
            this.CISTabPage.Location = new Point(4, 22);
            this.CISTabPage.Name = "CISTabPage";
            this.CISTabPage.Size = new Size(983, 482);
            this.CISTabPage.TabIndex = 9;
            this.CISTabPage.Text = "CIS";
            this.CISTabPage.UseVisualStyleBackColor = true;

            // validateButton
            this.validateButton.Location = new Point(405, 11);
            this.validateButton.Name = "validateButton";
            this.validateButton.Size = new Size(99, 23);
            this.validateButton.TabIndex = 30;
            this.validateButton.Text = "Validate";
            this.validateButton.UseVisualStyleBackColor = true;
            this.validateButton.Click += new EventHandler(this.validateButton_Click);

            // reportStatusLabel
            this.reportStatusLabel.AutoSize = true;
            this.reportStatusLabel.Location = new Point(268, 388);
            this.reportStatusLabel.Name = "reportStatusLabel";
            this.reportStatusLabel.Size = new Size(90, 13);
            this.reportStatusLabel.TabIndex = 29;
            this.reportStatusLabel.Text = "Report Status:";

            // reportButton
            this.reportButton.Enabled = false;
            this.reportButton.Location = new Point(301, 11);
            this.reportButton.Name = "reportButton";
            this.reportButton.Size = new Size(99, 23);
            this.reportButton.TabIndex = 28;
            this.reportButton.Text = "Submit Report";
            this.reportButton.UseVisualStyleBackColor = true;
            this.reportButton.Click += new EventHandler(this.reportButton_Click);

            // printButton
            this.printButton.Location = new Point(220, 11);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(75, 23);
            this.printButton.TabIndex = 27;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;

            // detailsGroupBox
            this.detailsGroupBox.Controls.Add(this.dateMatchedFastDate);
            this.detailsGroupBox.Controls.Add(this.CIS333CheckBox);
            this.detailsGroupBox.Controls.Add(this.contractAgreedCheckBox);
            this.detailsGroupBox.Controls.Add(this.NiNumberTextBox);
            this.detailsGroupBox.Controls.Add(this.verificationCodeTextBox);
            this.detailsGroupBox.Controls.Add(this.CIS300NameTextBox);
            this.detailsGroupBox.Controls.Add(this.label12);
            this.detailsGroupBox.Controls.Add(this.label11);
            this.detailsGroupBox.Controls.Add(this.label9);
            this.detailsGroupBox.Controls.Add(this.label8);
            this.detailsGroupBox.Controls.Add(this.companyRegNoTextBox);
            this.detailsGroupBox.Controls.Add(this.UTRTextBox);
            this.detailsGroupBox.Controls.Add(this.taxStatusComboBox);
            this.detailsGroupBox.Controls.Add(this.supplierCodeTextBox);
            this.detailsGroupBox.Controls.Add(this.label7);
            this.detailsGroupBox.Controls.Add(this.label6);
            this.detailsGroupBox.Controls.Add(this.label5);
            this.detailsGroupBox.Controls.Add(this.label4);
            this.detailsGroupBox.Location = new Point(4, 48);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new Size(261, 337);
            this.detailsGroupBox.TabIndex = 26;
            this.detailsGroupBox.TabStop = false;
            this.detailsGroupBox.Text = "Details";

            // dateMatchedFastDate
            this.dateMatchedFastDate.Binding = resources.GetObject("dateMatchedFastDate.Binding");
            this.dateMatchedFastDate.IsNullDate = true;
            this.dateMatchedFastDate.Location = new Point(129, 242);
            this.dateMatchedFastDate.Name = "dateMatchedFastDate";
            this.dateMatchedFastDate.Size = new Size(120, 21);
            this.dateMatchedFastDate.TabIndex = 269;

            // CIS333CheckBox
            this.CIS333CheckBox.AutoSize = true;
            this.CIS333CheckBox.Location = new Point(10, 312);
            this.CIS333CheckBox.Name = "CIS333CheckBox";
            this.CIS333CheckBox.Size = new Size(127, 17);
            this.CIS333CheckBox.TabIndex = 40;
            this.CIS333CheckBox.Text = "CIS 333 Checked";
            this.CIS333CheckBox.UseVisualStyleBackColor = true;

            // contractAgreedCheckBox
            this.contractAgreedCheckBox.AutoSize = true;
            this.contractAgreedCheckBox.Location = new Point(10, 289);
            this.contractAgreedCheckBox.Name = "contractAgreedCheckBox";
            this.contractAgreedCheckBox.Size = new Size(119, 17);
            this.contractAgreedCheckBox.TabIndex = 39;
            this.contractAgreedCheckBox.Text = "Contract agreed";
            this.contractAgreedCheckBox.UseVisualStyleBackColor = true;

            // NiNumberTextBox
            this.NiNumberTextBox.BackColor = Color.Cyan;
            this.NiNumberTextBox.Location = new Point(129, 215);
            this.NiNumberTextBox.Name = "NiNumberTextBox";
            this.NiNumberTextBox.Size = new Size(121, 21);
            this.NiNumberTextBox.TabIndex = 37;

            // verificationCodeTextBox
            this.verificationCodeTextBox.BackColor = Color.Cyan;
            this.verificationCodeTextBox.Location = new Point(129, 186);
            this.verificationCodeTextBox.Name = "verificationCodeTextBox";
            this.verificationCodeTextBox.Size = new Size(121, 21);
            this.verificationCodeTextBox.TabIndex = 36;

            // CIS300NameTextBox
            this.CIS300NameTextBox.Location = new Point(129, 161);
            this.CIS300NameTextBox.Name = "CIS300NameTextBox";
            this.CIS300NameTextBox.Size = new Size(121, 21);
            this.CIS300NameTextBox.TabIndex = 35;

            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(9, 251);
            this.label12.Name = "label12";
            this.label12.Size = new Size(90, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Date Matched:";

            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(9, 215);
            this.label11.Name = "label11";
            this.label11.Size = new Size(82, 13);
            this.label11.TabIndex = 33;
            this.label11.Text = "N.I. Number:";

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(7, 186);
            this.label9.Name = "label9";
            this.label9.Size = new Size(124, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "Verification Number:";

            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 161);
            this.label8.Name = "label8";
            this.label8.Size = new Size(92, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "CIS300 Name:";

            // companyRegNoTextBox
            this.companyRegNoTextBox.Location = new Point(128, 124);
            this.companyRegNoTextBox.Name = "companyRegNoTextBox";
            this.companyRegNoTextBox.Size = new Size(121, 21);
            this.companyRegNoTextBox.TabIndex = 30;

            // UTRTextBox
            this.UTRTextBox.BackColor = Color.Cyan;
            this.UTRTextBox.Location = new Point(128, 87);
            this.UTRTextBox.MaxLength = 10;
            this.UTRTextBox.Name = "UTRTextBox";
            this.UTRTextBox.Size = new Size(121, 21);
            this.UTRTextBox.TabIndex = 29;

            // taxStatusComboBox
            this.taxStatusComboBox.BackColor = Color.Cyan;
            this.taxStatusComboBox.FormattingEnabled = true;
            this.taxStatusComboBox.Items.AddRange(new object[] { "Unmatched ", "Gross", "Standard", "Higher" });
            this.taxStatusComboBox.Location = new Point(128, 54);
            this.taxStatusComboBox.Name = "taxStatusComboBox";
            this.taxStatusComboBox.Size = new Size(121, 21);
            this.taxStatusComboBox.TabIndex = 28;

            // supplierCodeTextBox
            this.supplierCodeTextBox.BackColor = Color.Cyan;
            this.supplierCodeTextBox.Location = new Point(128, 27);
            this.supplierCodeTextBox.Name = "supplierCodeTextBox";
            this.supplierCodeTextBox.Size = new Size(121, 21);
            this.supplierCodeTextBox.TabIndex = 27;

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 124);
            this.label7.Name = "label7";
            this.label7.Size = new Size(112, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Company Reg No:";

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 87);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "UTR:";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 54);
            this.label5.Name = "label5";
            this.label5.Size = new Size(72, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Tax Status:";

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 27);
            this.label4.Name = "label4";
            this.label4.Size = new Size(93, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Supplier Code:";

            // partnerGroupBox
            this.partnerGroupBox.Controls.Add(this.partnerNameTextBox);
            this.partnerGroupBox.Controls.Add(this.label22);
            this.partnerGroupBox.Controls.Add(this.partnersPostCodeTextBox);
            this.partnerGroupBox.Controls.Add(this.partnersUTRTextBox);
            this.partnerGroupBox.Controls.Add(this.label10);
            this.partnerGroupBox.Controls.Add(this.label14);
            this.partnerGroupBox.Controls.Add(this.partnersAddressTextBox);
            this.partnerGroupBox.Controls.Add(this.label13);
            this.partnerGroupBox.Location = new Point(271, 48);
            this.partnerGroupBox.Name = "partnerGroupBox";
            this.partnerGroupBox.Size = new Size(238, 337);
            this.partnerGroupBox.TabIndex = 25;
            this.partnerGroupBox.TabStop = false;
            this.partnerGroupBox.Text = "Partner Details";

            // partnerNameTextBox
            this.partnerNameTextBox.Location = new Point(123, 24);
            this.partnerNameTextBox.MaxLength = 32767;
            this.partnerNameTextBox.Name = "partnerNameTextBox";
            this.partnerNameTextBox.Size = new Size(100, 21);
            this.partnerNameTextBox.TabIndex = 32;

            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new Point(3, 24);
            this.label22.Name = "label22";
            this.label22.Size = new Size(100, 13);
            this.label22.TabIndex = 31;
            this.label22.Text = "Partner's Name:";

            // partnersPostCodeTextBox
            this.partnersPostCodeTextBox.Location = new Point(123, 222);
            this.partnersPostCodeTextBox.MaxLength = 9;
            this.partnersPostCodeTextBox.Name = "partnersPostCodeTextBox";
            this.partnersPostCodeTextBox.Size = new Size(100, 21);
            this.partnersPostCodeTextBox.TabIndex = 30;
            this.partnersPostCodeTextBox.Leave += new EventHandler(this.partnersPostCodeTextBox_Leave);

            // partnersUTRTextBox
            this.partnersUTRTextBox.Location = new Point(123, 249);
            this.partnersUTRTextBox.MaxLength = 10;
            this.partnersUTRTextBox.Name = "partnersUTRTextBox";
            this.partnersUTRTextBox.Size = new Size(100, 21);
            this.partnersUTRTextBox.TabIndex = 29;

            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(3, 249);
            this.label10.Name = "label10";
            this.label10.Size = new Size(90, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Partner's UTR:";

            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(3, 222);
            this.label14.Name = "label14";
            this.label14.Size = new Size(121, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Partner's PostCode:";

            // partnersAddressTextBox
            this.partnersAddressTextBox.Location = new Point(6, 74);
            this.partnersAddressTextBox.Multiline = true;
            this.partnersAddressTextBox.Name = "partnersAddressTextBox";
            this.partnersAddressTextBox.Size = new Size(217, 142);
            this.partnersAddressTextBox.TabIndex = 26;

            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(3, 51);
            this.label13.Name = "label13";
            this.label13.Size = new Size(113, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Partner's Address:";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Status Type";

            // statusTypeComboBox
            this.statusTypeComboBox.BackColor = Color.Cyan;
            this.statusTypeComboBox.FormattingEnabled = true;
            this.statusTypeComboBox.Items.AddRange(new object[] { "Sole trader ", "Partnership ", "Trust", "Company " });
            this.statusTypeComboBox.Location = new Point(93, 13);
            this.statusTypeComboBox.Name = "statusTypeComboBox";
            this.statusTypeComboBox.Size = new Size(121, 21);
            this.statusTypeComboBox.TabIndex = 0;
            this.statusTypeComboBox.SelectedIndexChanged += new EventHandler(this.statusTypeComboBox_SelectedIndexChanged);
            this.statusTypeComboBox.SelectionChangeCommitted += new EventHandler(this.statusTypeComboBox_SelectionChangeCommitted);

            // contractTabPage
            this.contractTabPage.Controls.Add(this.sharesPruchasedCheckBox);
            this.contractTabPage.Controls.Add(this.shareclassButton);
            this.contractTabPage.Controls.Add(this.shareClassComboBox);
            this.contractTabPage.Controls.Add(this.label2);
            this.contractTabPage.Controls.Add(this.contractorContractListControl);
            this.contractTabPage.Location = new Point(4, 22);
            this.contractTabPage.Name = "contractTabPage";
            this.contractTabPage.Padding = new Padding(15);
            this.contractTabPage.Size = new Size(983, 482);
            this.contractTabPage.TabIndex = 3;
            this.contractTabPage.Text = "Contracts";
            this.contractTabPage.UseVisualStyleBackColor = true;

            // sharesPruchasedCheckBox
            this.sharesPruchasedCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sharesPruchasedCheckBox.AutoSize = true;
            this.sharesPruchasedCheckBox.Enabled = false;
            this.sharesPruchasedCheckBox.Location = new Point(206, 1017);
            this.sharesPruchasedCheckBox.Name = "sharesPruchasedCheckBox";
            this.sharesPruchasedCheckBox.Size = new Size(143, 17);
            this.sharesPruchasedCheckBox.TabIndex = 3;
            this.sharesPruchasedCheckBox.Text = "Share(s) purchased.";
            this.sharesPruchasedCheckBox.UseVisualStyleBackColor = true;
            this.sharesPruchasedCheckBox.Visible = false;

            // shareclassButton
            this.shareclassButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.shareclassButton.Location = new Point(169, 994);
            this.shareclassButton.Name = "shareclassButton";
            this.shareclassButton.Size = new Size(25, 23);
            this.shareclassButton.TabIndex = 2;
            this.shareclassButton.Text = "..";
            this.shareclassButton.UseVisualStyleBackColor = true;
            this.shareclassButton.Visible = false;
            this.shareclassButton.Click += new EventHandler(this.shareclassButton_Click);

            // shareClassComboBox
            this.shareClassComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.shareClassComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shareClassComboBox.Location = new Point(122, 994);
            this.shareClassComboBox.Name = "shareClassComboBox";
            this.shareClassComboBox.Size = new Size(41, 21);
            this.shareClassComboBox.TabIndex = 1;
            this.shareClassComboBox.Visible = false;

            // label2
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(29, 998);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Share Class:";
            this.label2.Visible = false;

            // contractorContractListControl
            this.contractorContractListControl.BackColor = Color.Transparent;
            this.contractorContractListControl.Dock = DockStyle.Fill;
            this.contractorContractListControl.Enabled = false;
            this.contractorContractListControl.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.contractorContractListControl.Location = new Point(15, 15);
            this.contractorContractListControl.Name = "contractorContractListControl";
            this.contractorContractListControl.Size = new Size(953, 452);
            this.contractorContractListControl.TabIndex = 0;

            // taxRatesTabPage
            this.taxRatesTabPage.Controls.Add(this.contractorTaxRateListControl);
            this.taxRatesTabPage.Location = new Point(4, 22);
            this.taxRatesTabPage.Name = "taxRatesTabPage";
            this.taxRatesTabPage.Size = new Size(983, 482);
            this.taxRatesTabPage.TabIndex = 5;
            this.taxRatesTabPage.Text = "Tax Rates";
            this.taxRatesTabPage.UseVisualStyleBackColor = true;

            // contractorTaxRateListControl
            this.contractorTaxRateListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.contractorTaxRateListControl.BackColor = Color.Transparent;
            this.contractorTaxRateListControl.Enabled = false;
            this.contractorTaxRateListControl.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.contractorTaxRateListControl.Location = new Point(18, 3);
            this.contractorTaxRateListControl.Name = "contractorTaxRateListControl";
            this.contractorTaxRateListControl.Size = new Size(449, 990);
            this.contractorTaxRateListControl.TabIndex = 0;

            // timehseetsTabPage
            this.timehseetsTabPage.Controls.Add(this.timesheetsSummaryLabel);
            this.timehseetsTabPage.Controls.Add(this.timesheetsTaxYearUpDown);
            this.timehseetsTabPage.Controls.Add(this.timesheetsRefreshButton);
            this.timehseetsTabPage.Controls.Add(this.timesheetsTaxYearLabel);
            this.timehseetsTabPage.Controls.Add(this.contractorTimesheetsListControl);
            this.timehseetsTabPage.Location = new Point(4, 22);
            this.timehseetsTabPage.Name = "timehseetsTabPage";
            this.timehseetsTabPage.Padding = new Padding(15, 45, 15, 15);
            this.timehseetsTabPage.Size = new Size(983, 482);
            this.timehseetsTabPage.TabIndex = 6;
            this.timehseetsTabPage.Text = "Timesheets";
            this.timehseetsTabPage.UseVisualStyleBackColor = true;

            // timesheetsSummaryLabel
            this.timesheetsSummaryLabel.AutoSize = true;
            this.timesheetsSummaryLabel.Location = new Point(274, 21);
            this.timesheetsSummaryLabel.Name = "timesheetsSummaryLabel";
            this.timesheetsSummaryLabel.Size = new Size(21, 13);
            this.timesheetsSummaryLabel.TabIndex = 10;
            this.timesheetsSummaryLabel.Text = "xx";

            // timesheetsTaxYearUpDown
            this.timesheetsTaxYearUpDown.AutoSize = true;
            this.timesheetsTaxYearUpDown.Location = new Point(101, 13);
            this.timesheetsTaxYearUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.timesheetsTaxYearUpDown.Name = "timesheetsTaxYearUpDown";
            this.timesheetsTaxYearUpDown.Size = new Size(70, 21);
            this.timesheetsTaxYearUpDown.TabIndex = 0;

            // timesheetsRefreshButton
            this.timesheetsRefreshButton.Location = new Point(177, 13);
            this.timesheetsRefreshButton.Name = "timesheetsRefreshButton";
            this.timesheetsRefreshButton.Size = new Size(75, 23);
            this.timesheetsRefreshButton.TabIndex = 1;
            this.timesheetsRefreshButton.Text = "Refresh";
            this.timesheetsRefreshButton.UseVisualStyleBackColor = true;
            this.timesheetsRefreshButton.Click += new EventHandler(this.timesheetsRefreshButton_Click);

            // timesheetsTaxYearLabel
            this.timesheetsTaxYearLabel.AutoSize = true;
            this.timesheetsTaxYearLabel.Location = new Point(32, 18);
            this.timesheetsTaxYearLabel.Name = "timesheetsTaxYearLabel";
            this.timesheetsTaxYearLabel.RightToLeft = RightToLeft.No;
            this.timesheetsTaxYearLabel.Size = new Size(61, 13);
            this.timesheetsTaxYearLabel.TabIndex = 6;
            this.timesheetsTaxYearLabel.Text = "Tax Year:";

            // contractorTimesheetsListControl
            this.contractorTimesheetsListControl.BackColor = Color.Transparent;
            this.contractorTimesheetsListControl.Dock = DockStyle.Fill;
            this.contractorTimesheetsListControl.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.contractorTimesheetsListControl.Location = new Point(15, 45);
            this.contractorTimesheetsListControl.Name = "contractorTimesheetsListControl";
            this.contractorTimesheetsListControl.Size = new Size(953, 422);
            this.contractorTimesheetsListControl.TabIndex = 2;
            this.contractorTimesheetsListControl.TaxYear = 0;

            // paymentsTabPage
            this.paymentsTabPage.Controls.Add(this.exportToExcelButton);
            this.paymentsTabPage.Controls.Add(this.currencyComboBox);
            this.paymentsTabPage.Controls.Add(this.retainedLabel);
            this.paymentsTabPage.Controls.Add(this.paymentsSummaryLabel);
            this.paymentsTabPage.Controls.Add(this.paymentsRefreshButton);
            this.paymentsTabPage.Controls.Add(this.paymentsTaxYearLabel);
            this.paymentsTabPage.Controls.Add(this.paymentsTaxYearUpDown);
            this.paymentsTabPage.Controls.Add(this.contractorsPaymentsListControl);
            this.paymentsTabPage.Location = new Point(4, 22);
            this.paymentsTabPage.Name = "paymentsTabPage";
            this.paymentsTabPage.Padding = new Padding(15, 45, 15, 45);
            this.paymentsTabPage.Size = new Size(983, 482);
            this.paymentsTabPage.TabIndex = 7;
            this.paymentsTabPage.Text = TEXT_NOOFPAYEMNTS;
            this.paymentsTabPage.UseVisualStyleBackColor = true;

            // exportToExcelButton
            this.exportToExcelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.exportToExcelButton.Location = new Point(849, 13);
            this.exportToExcelButton.Name = "exportToExcelButton";
            this.exportToExcelButton.Size = new Size(116, 23);
            this.exportToExcelButton.TabIndex = 7;
            this.exportToExcelButton.Text = "Export into Excel";
            this.exportToExcelButton.UseVisualStyleBackColor = true;
            this.exportToExcelButton.Click += new EventHandler(this.exportToExcelButton_Click);

            // currencyComboBox
            this.currencyComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.currencyComboBox.FormattingEnabled = true;
            this.currencyComboBox.Items.AddRange(new object[] { "GBP", "EUR", "USD" });
            this.currencyComboBox.Location = new Point(23, 652);
            this.currencyComboBox.Margin = new Padding(4);
            this.currencyComboBox.Name = "currencyComboBox";
            this.currencyComboBox.Size = new Size(54, 21);
            this.currencyComboBox.TabIndex = 6;
            this.currencyComboBox.Text = "None";
            this.currencyComboBox.SelectedIndexChanged += new EventHandler(this.currencyComboBox_SelectedIndexChanged);

            // retainedLabel
            this.retainedLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.retainedLabel.AutoSize = true;
            this.retainedLabel.Location = new Point(89, 660);
            this.retainedLabel.Name = "retainedLabel";
            this.retainedLabel.Size = new Size(121, 13);
            this.retainedLabel.TabIndex = 5;
            this.retainedLabel.Text = "Retained Value 0.00";

            // paymentsSummaryLabel
            this.paymentsSummaryLabel.AutoSize = true;
            this.paymentsSummaryLabel.Location = new Point(274, 23);
            this.paymentsSummaryLabel.Name = "paymentsSummaryLabel";
            this.paymentsSummaryLabel.Size = new Size(21, 13);
            this.paymentsSummaryLabel.TabIndex = 4;
            this.paymentsSummaryLabel.Text = "xx";

            // paymentsRefreshButton
            this.paymentsRefreshButton.Location = new Point(172, 14);
            this.paymentsRefreshButton.Name = "paymentsRefreshButton";
            this.paymentsRefreshButton.Size = new Size(75, 23);
            this.paymentsRefreshButton.TabIndex = 1;
            this.paymentsRefreshButton.Text = "Refresh";
            this.paymentsRefreshButton.UseVisualStyleBackColor = true;
            this.paymentsRefreshButton.Click += new EventHandler(this.refreshPaymentsButton_Click);

            // paymentsTaxYearLabel
            this.paymentsTaxYearLabel.AutoSize = true;
            this.paymentsTaxYearLabel.Location = new Point(21, 23);
            this.paymentsTaxYearLabel.Name = "paymentsTaxYearLabel";
            this.paymentsTaxYearLabel.RightToLeft = RightToLeft.No;
            this.paymentsTaxYearLabel.Size = new Size(61, 13);
            this.paymentsTaxYearLabel.TabIndex = 2;
            this.paymentsTaxYearLabel.Text = "Tax Year:";

            // paymentsTaxYearUpDown
            this.paymentsTaxYearUpDown.Location = new Point(92, 15);
            this.paymentsTaxYearUpDown.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.paymentsTaxYearUpDown.Name = "paymentsTaxYearUpDown";
            this.paymentsTaxYearUpDown.Size = new Size(70, 21);
            this.paymentsTaxYearUpDown.TabIndex = 0;

            // contractorsPaymentsListControl
            this.contractorsPaymentsListControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.contractorsPaymentsListControl.BackColor = Color.Transparent;
            this.contractorsPaymentsListControl.Dock = DockStyle.Fill;
            this.contractorsPaymentsListControl.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.contractorsPaymentsListControl.Location = new Point(15, 45);
            this.contractorsPaymentsListControl.Name = "contractorsPaymentsListControl";
            this.contractorsPaymentsListControl.Size = new Size(953, 392);
            this.contractorsPaymentsListControl.TabIndex = 2;
            this.contractorsPaymentsListControl.TaxYear = 0;
            this.contractorsPaymentsListControl.OnRefreshEvent += new ContractorsPaymentsListControl.OnRefreshDelegate(this.contractorsPaymentsListControl_OnRefreshEvent);

            // ReportsTabPage
            this.ReportsTabPage.Controls.Add(this.contractorReports);
            this.ReportsTabPage.Location = new Point(4, 22);
            this.ReportsTabPage.Name = "ReportsTabPage";
            this.ReportsTabPage.Padding = new Padding(3);
            this.ReportsTabPage.Size = new Size(983, 482);
            this.ReportsTabPage.TabIndex = 18;
            this.ReportsTabPage.Text = "Reports";
            this.ReportsTabPage.UseVisualStyleBackColor = true;

            // contractorReports
            this.contractorReports.Dock = DockStyle.Fill;
            this.contractorReports.Location = new Point(3, 3);
            this.contractorReports.Name = "contractorReports";
            this.contractorReports.Size = new Size(977, 476);
            this.contractorReports.TabIndex = 0;

            // notesTabPage
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Location = new Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Size = new Size(983, 482);
            this.notesTabPage.TabIndex = 2;
            this.notesTabPage.Text = "Notes";
            this.notesTabPage.UseVisualStyleBackColor = true;

            // notesTextBox
            this.notesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.notesTextBox.Location = new Point(16, 18);
            this.notesTextBox.MaxLength = 999;
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.Size = new Size(951, 399);
            this.notesTextBox.TabIndex = 2;

            // notePadTabPage
            this.notePadTabPage.Controls.Add(this.NotepadFindTextBox);
            this.notePadTabPage.Controls.Add(this.NotpadFindLabel);
            this.notePadTabPage.Controls.Add(this.NotAuditedLabel);
            this.notePadTabPage.Controls.Add(this.NotePadTextBox);
            this.notePadTabPage.Location = new Point(4, 22);
            this.notePadTabPage.Name = "notePadTabPage";
            this.notePadTabPage.Padding = new Padding(3);
            this.notePadTabPage.Size = new Size(983, 482);
            this.notePadTabPage.TabIndex = 15;
            this.notePadTabPage.Text = "Note Pad";
            this.notePadTabPage.UseVisualStyleBackColor = true;

            // NotepadFindTextBox
            this.NotepadFindTextBox.Location = new Point(840, 11);
            this.NotepadFindTextBox.MaxLength = 199;
            this.NotepadFindTextBox.Name = "NotepadFindTextBox";
            this.NotepadFindTextBox.Size = new Size(127, 21);
            this.NotepadFindTextBox.TabIndex = 0;
            this.NotepadFindTextBox.TextChanged += new EventHandler(this.NotpadFindTextBox_TextChanged);

            // NotpadFindLabel
            this.NotpadFindLabel.AutoSize = true;
            this.NotpadFindLabel.Location = new Point(799, 14);
            this.NotpadFindLabel.Name = "NotpadFindLabel";
            this.NotpadFindLabel.Size = new Size(35, 13);
            this.NotpadFindLabel.TabIndex = 5;
            this.NotpadFindLabel.Text = "Find:";

            // NotAuditedLabel
            this.NotAuditedLabel.AutoSize = true;
            this.NotAuditedLabel.Location = new Point(31, 14);
            this.NotAuditedLabel.Name = "NotAuditedLabel";
            this.NotAuditedLabel.Size = new Size(546, 13);
            this.NotAuditedLabel.TabIndex = 4;
            this.NotAuditedLabel.Text = "Please not this is not audited. It is intended for extra notes too large to fit in the Audit system.";

            // NotePadTextBox
            this.NotePadTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.NotePadTextBox.Location = new Point(16, 42);
            this.NotePadTextBox.MaxLength = 99999;
            this.NotePadTextBox.Multiline = true;
            this.NotePadTextBox.Name = "NotePadTextBox";
            this.NotePadTextBox.ScrollBars = ScrollBars.Vertical;
            this.NotePadTextBox.Size = new Size(951, 387);
            this.NotePadTextBox.TabIndex = 1;
            this.NotePadTextBox.Enter += new EventHandler(this.NotePadTextBox_Enter);

            // auditTabPage
            this.auditTabPage.Controls.Add(this.OutputAuditExcel);
            this.auditTabPage.Controls.Add(this.auditGrid);
            this.auditTabPage.Location = new Point(4, 22);
            this.auditTabPage.Name = "auditTabPage";
            this.auditTabPage.Padding = new Padding(3);
            this.auditTabPage.Size = new Size(983, 482);
            this.auditTabPage.TabIndex = 12;
            this.auditTabPage.Text = "Audit";
            this.auditTabPage.UseVisualStyleBackColor = true;

            // OutputAuditExcel
            this.OutputAuditExcel.Location = new Point(825, 11);
            this.OutputAuditExcel.Name = "OutputAuditExcel";
            this.OutputAuditExcel.Size = new Size(107, 23);
            this.OutputAuditExcel.TabIndex = 2;
            this.OutputAuditExcel.Text = "Output to Excel";
            this.OutputAuditExcel.UseVisualStyleBackColor = true;
            this.OutputAuditExcel.Click += new EventHandler(this.OutputAuditExcel_Click);

            // auditGrid
            this.auditGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            auditGridDesignTimeLayout.LayoutString = resources.GetString("auditGrid_DesignTimeLayout.LayoutString");
            this.auditGrid.DesignTimeLayout = auditGridDesignTimeLayout;
            this.auditGrid.Location = new Point(3, 5);
            this.auditGrid.Name = "auditGrid";
            this.auditGrid.Size = new Size(974, 451);
            this.auditGrid.TabIndex = 1;

            // CVTabPage
            this.CVTabPage.Controls.Add(this.experienceGroupBox);
            this.CVTabPage.Location = new Point(4, 22);
            this.CVTabPage.Name = "CVTabPage";
            this.CVTabPage.Padding = new Padding(3);
            this.CVTabPage.Size = new Size(983, 482);
            this.CVTabPage.TabIndex = 13;
            this.CVTabPage.Text = "CV";
            this.CVTabPage.UseVisualStyleBackColor = true;

            // experienceGroupBox
            this.experienceGroupBox.Controls.Add(this.lastRankTextBox);
            this.experienceGroupBox.Controls.Add(this.lastRankLabel);
            this.experienceGroupBox.Controls.Add(this.lastVesselTextBox);
            this.experienceGroupBox.Controls.Add(this.contractExpiresCalendarCombo);
            this.experienceGroupBox.Controls.Add(this.contractExpiredLabel);
            this.experienceGroupBox.Controls.Add(this.lastVesselLabel);
            this.experienceGroupBox.Location = new Point(10, 6);
            this.experienceGroupBox.Name = "experienceGroupBox";
            this.experienceGroupBox.Size = new Size(399, 126);
            this.experienceGroupBox.TabIndex = 2;
            this.experienceGroupBox.TabStop = false;
            this.experienceGroupBox.Text = "Experience";

            // lastRankTextBox
            this.lastRankTextBox.Location = new Point(140, 20);
            this.lastRankTextBox.Name = "lastRankTextBox";
            this.lastRankTextBox.Size = new Size(121, 21);
            this.lastRankTextBox.TabIndex = 1;

            // lastRankLabel
            this.lastRankLabel.AutoSize = true;
            this.lastRankLabel.Location = new Point(98, 23);
            this.lastRankLabel.Name = "lastRankLabel";
            this.lastRankLabel.Size = new Size(36, 13);
            this.lastRankLabel.TabIndex = 0;
            this.lastRankLabel.Text = "Rank";

            // lastVesselTextBox
            this.lastVesselTextBox.Location = new Point(140, 47);
            this.lastVesselTextBox.Name = "lastVesselTextBox";
            this.lastVesselTextBox.Size = new Size(121, 21);
            this.lastVesselTextBox.TabIndex = 3;

            // contractExpiresCalendarCombo
            this.contractExpiresCalendarCombo.Location = new Point(140, 75);
            this.contractExpiresCalendarCombo.Name = "contractExpiresCalendarCombo";
            this.contractExpiresCalendarCombo.Size = new Size(121, 21);
            this.contractExpiresCalendarCombo.TabIndex = 5;
            this.contractExpiresCalendarCombo.Value = new DateTime(2011, 4, 19, 0, 0, 0, 0);

            // contractExpiredLabel
            this.contractExpiredLabel.AutoSize = true;
            this.contractExpiredLabel.Location = new Point(36, 77);
            this.contractExpiredLabel.Name = "contractExpiredLabel";
            this.contractExpiredLabel.Size = new Size(103, 13);
            this.contractExpiredLabel.TabIndex = 4;
            this.contractExpiredLabel.Text = "Contract expired";

            // lastVesselLabel
            this.lastVesselLabel.AutoSize = true;
            this.lastVesselLabel.Location = new Point(66, 50);
            this.lastVesselLabel.Name = "lastVesselLabel";
            this.lastVesselLabel.Size = new Size(70, 13);
            this.lastVesselLabel.TabIndex = 2;
            this.lastVesselLabel.Text = "Last Vessel";

            // qualificationTabPage
            this.qualificationTabPage.Controls.Add(this.DocumentNotesTextBox);
            this.qualificationTabPage.Controls.Add(this.qualificationListControl);
            this.qualificationTabPage.Location = new Point(4, 22);
            this.qualificationTabPage.Name = "qualificationTabPage";
            this.qualificationTabPage.Padding = new Padding(10, 10, 10, 40);
            this.qualificationTabPage.Size = new Size(983, 482);
            this.qualificationTabPage.TabIndex = 14;
            this.qualificationTabPage.Text = "Qualifications";
            this.qualificationTabPage.UseVisualStyleBackColor = true;

            // DocumentNotesTextBox
            this.DocumentNotesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DocumentNotesTextBox.Location = new Point(10, 426);
            this.DocumentNotesTextBox.Multiline = true;
            this.DocumentNotesTextBox.Name = "DocumentNotesTextBox";
            this.DocumentNotesTextBox.ScrollBars = ScrollBars.Vertical;
            this.DocumentNotesTextBox.Size = new Size(963, 53);
            this.DocumentNotesTextBox.TabIndex = 2;

            // qualificationListControl
            this.qualificationListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.qualificationListControl.AutoScroll = true;
            this.qualificationListControl.BorderStyle = BorderStyle.FixedSingle;
            this.qualificationListControl.Location = new Point(10, 10);
            this.qualificationListControl.Margin = new Padding(10);
            this.qualificationListControl.Name = "qualificationListControl";
            this.qualificationListControl.Padding = new Padding(10);
            this.qualificationListControl.Size = new Size(963, 409);
            this.qualificationListControl.TabIndex = 1;
            this.qualificationListControl.VisibleChanged += new EventHandler(this.qualificationListControl_VisibleChanged);

            // scheduleTabPage
            this.scheduleTabPage.Controls.Add(this.contractorCalenderControl1);
            this.scheduleTabPage.Location = new Point(4, 22);
            this.scheduleTabPage.Name = "scheduleTabPage";
            this.scheduleTabPage.Padding = new Padding(3);
            this.scheduleTabPage.Size = new Size(983, 482);
            this.scheduleTabPage.TabIndex = 16;
            this.scheduleTabPage.Text = "Schedule";
            this.scheduleTabPage.UseVisualStyleBackColor = true;

            // contractorCalenderControl1
            this.contractorCalenderControl1.Location = new Point(-1, 0);
            this.contractorCalenderControl1.Name = "contractorCalenderControl1";
            this.contractorCalenderControl1.Size = new Size(981, 460);
            this.contractorCalenderControl1.TabIndex = 0;
            this.contractorCalenderControl1.ControlUpdated += new ContractorCalenderControl.Updated(this.contractorCalenderControl1_ControlUpdated);

            // SchedulerNotesTabPage
            this.SchedulerNotesTabPage.Controls.Add(this.SchedulerNotesTextBox);
            this.SchedulerNotesTabPage.Location = new Point(4, 22);
            this.SchedulerNotesTabPage.Name = "SchedulerNotesTabPage";
            this.SchedulerNotesTabPage.Padding = new Padding(3);
            this.SchedulerNotesTabPage.Size = new Size(983, 482);
            this.SchedulerNotesTabPage.TabIndex = 19;
            this.SchedulerNotesTabPage.Text = "Scheduler Notes";
            this.SchedulerNotesTabPage.UseVisualStyleBackColor = true;

            // SchedulerNotesTextBox
            this.SchedulerNotesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SchedulerNotesTextBox.Location = new Point(4, 6);
            this.SchedulerNotesTextBox.MaxLength = 999;
            this.SchedulerNotesTextBox.Multiline = true;
            this.SchedulerNotesTextBox.Name = "SchedulerNotesTextBox";
            this.SchedulerNotesTextBox.Size = new Size(976, 470);
            this.SchedulerNotesTextBox.TabIndex = 3;

            // DocumentsTabPage
            this.DocumentsTabPage.Controls.Add(this.RemoveDocumentButton);
            this.DocumentsTabPage.Controls.Add(this.OpenDocumentButton);
            this.DocumentsTabPage.Controls.Add(this.documentsListBox);
            this.DocumentsTabPage.Controls.Add(this.dragdropGroupBox);
            this.DocumentsTabPage.Location = new Point(4, 22);
            this.DocumentsTabPage.Name = "DocumentsTabPage";
            this.DocumentsTabPage.Padding = new Padding(3);
            this.DocumentsTabPage.Size = new Size(983, 482);
            this.DocumentsTabPage.TabIndex = 19;
            this.DocumentsTabPage.Text = "Documents - Temporary";
            this.DocumentsTabPage.UseVisualStyleBackColor = true;

            // RemoveDocumentButton
            this.RemoveDocumentButton.Location = new Point(179, 455);
            this.RemoveDocumentButton.Name = "RemoveDocumentButton";
            this.RemoveDocumentButton.Size = new Size(75, 23);
            this.RemoveDocumentButton.TabIndex = 337;
            this.RemoveDocumentButton.Text = "Remove";
            this.RemoveDocumentButton.UseVisualStyleBackColor = true;
            this.RemoveDocumentButton.Click += new EventHandler(this.RemoveDocumentButton_Click);

            // OpenDocumentButton
            this.OpenDocumentButton.Location = new Point(98, 455);
            this.OpenDocumentButton.Name = "OpenDocumentButton";
            this.OpenDocumentButton.Size = new Size(75, 23);
            this.OpenDocumentButton.TabIndex = 336;
            this.OpenDocumentButton.Text = "Open";
            this.OpenDocumentButton.UseVisualStyleBackColor = true;
            this.OpenDocumentButton.Click += new EventHandler(this.OpenDocumentButton_Click);

            // documentsListBox
            this.documentsListBox.FormattingEnabled = true;
            this.documentsListBox.Location = new Point(6, 6);
            this.documentsListBox.Name = "documentsListBox";
            this.documentsListBox.Size = new Size(248, 446);
            this.documentsListBox.TabIndex = 335;
            this.documentsListBox.MouseDoubleClick += new MouseEventHandler(this.documentsListBox_MouseDoubleClick);

            // dragdropGroupBox
            this.dragdropGroupBox.AllowDrop = true;
            this.dragdropGroupBox.Location = new Point(260, 6);
            this.dragdropGroupBox.Name = "dragdropGroupBox";
            this.dragdropGroupBox.Size = new Size(715, 472);
            this.dragdropGroupBox.TabIndex = 0;
            this.dragdropGroupBox.TabStop = false;
            this.dragdropGroupBox.Text = "Drag and drop files here.";
            this.dragdropGroupBox.DragDrop += new DragEventHandler(this.dragdropGroupBox_DragDrop);
            this.dragdropGroupBox.DragEnter += new DragEventHandler(this.dragdropGroupBox_DragEnter);

            // saveMenu
            this.saveMenu.Image = (Image)resources.GetObject("saveMenu.Image");
            this.saveMenu.Key = "Save";
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Text = "Save";

            // ContractorDetailForm
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.ClientSize = new Size(991, 719);
            this.ControlBox = false;
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.LeftRebar1);
            this.Controls.Add(this.RightRebar1);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.BottomRebar1);
            this.DoubleBuffered = true;
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1007, 735);
            this.Name = "ContractorDetailForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Seafarer:";
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((ISupportInitialize)(this.photoPictureBox)).EndInit();
            ((ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((ISupportInitialize)(this.RightRebar1)).EndInit();
            ((ISupportInitialize)(this.TopRebar1)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.fieldsTabControl.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.bankDetailsGroupBox.ResumeLayout(false);
            this.bankDetailsGroupBox.PerformLayout();
            this.addressGroupBox.ResumeLayout(false);
            this.contactGroupBox.ResumeLayout(false);
            this.contactGroupBox.PerformLayout();
            this.contactTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.detailsFieldsGroupBox.ResumeLayout(false);
            this.emergencyGroupBox.ResumeLayout(false);
            this.nextOfKinGroupBox.ResumeLayout(false);
            this.complianceGroupBox.ResumeLayout(false);
            this.customTabPage.ResumeLayout(false);
            this.customFieldsFlowPanel.ResumeLayout(false);
            this.UserFlag01Panel.ResumeLayout(false);
            this.UserFlag02Panel.ResumeLayout(false);
            this.UserFlag03Panel.ResumeLayout(false);
            this.UserFlag04Panel.ResumeLayout(false);
            this.UserFlag05Panel.ResumeLayout(false);
            this.UserFlag06Panel.ResumeLayout(false);
            this.UserFlag07Panel.ResumeLayout(false);
            this.UserFlag08Panel.ResumeLayout(false);
            this.UserFlag09Panel.ResumeLayout(false);
            this.UserFlag10Panel.ResumeLayout(false);
            this.PAYETabPage.ResumeLayout(false);
            this.PAYETabPage.PerformLayout();
            this.CISTabPage.ResumeLayout(false);
            this.CISTabPage.PerformLayout();
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsGroupBox.PerformLayout();
            this.partnerGroupBox.ResumeLayout(false);
            this.partnerGroupBox.PerformLayout();
            this.contractTabPage.ResumeLayout(false);
            this.contractTabPage.PerformLayout();
            this.taxRatesTabPage.ResumeLayout(false);
            this.timehseetsTabPage.ResumeLayout(false);
            this.timehseetsTabPage.PerformLayout();
            ((ISupportInitialize)(this.timesheetsTaxYearUpDown)).EndInit();
            this.paymentsTabPage.ResumeLayout(false);
            this.paymentsTabPage.PerformLayout();
            ((ISupportInitialize)(this.paymentsTaxYearUpDown)).EndInit();
            this.ReportsTabPage.ResumeLayout(false);
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            this.notePadTabPage.ResumeLayout(false);
            this.notePadTabPage.PerformLayout();
            this.auditTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.auditGrid)).EndInit();
            this.CVTabPage.ResumeLayout(false);
            this.experienceGroupBox.ResumeLayout(false);
            this.experienceGroupBox.PerformLayout();
            this.qualificationTabPage.ResumeLayout(false);
            this.qualificationTabPage.PerformLayout();
            this.scheduleTabPage.ResumeLayout(false);
            this.SchedulerNotesTabPage.ResumeLayout(false);
            this.SchedulerNotesTabPage.PerformLayout();
            this.DocumentsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
