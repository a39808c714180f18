namespace Cello
{
    public partial class ContractCopyWizard
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCopyWizard));
            this.ContractCopyWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.ContractCopyWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.EndClientTextControl = new Cello.StandardControls.TextControl();
            this.AgencyTextControl = new Cello.StandardControls.TextControl();
            this.CurrencyComboControl = new Cello.StandardControls.ComboControl();
            this.NotesTextControl = new Cello.StandardControls.TextControl();
            this.NIAdminNumberControl = new Cello.StandardControls.NumberControl();
            this.AdminFeeNumberControl = new Cello.StandardControls.NumberControl();
            this.LatestPayrollDateControl = new Cello.StandardControls.DateControl();
            this.EarliestPayrollDateControl = new Cello.StandardControls.DateControl();
            this.YearStartDateControl = new Cello.StandardControls.DateControl();
            this.PayrollComboControl = new Cello.StandardControls.ComboControl();
            this.ContractTypeComboControl = new Cello.StandardControls.ComboControl();
            this.RoleTextControl = new Cello.StandardControls.TextControl();
            this.PayFrequencyComboControl = new Cello.StandardControls.ComboControl();
            this.StructureComboControl = new Cello.StandardControls.ComboControl();
            this.IsStudentCheckBox = new System.Windows.Forms.CheckBox();
            this.NIAdminCurrencyLabel = new System.Windows.Forms.Label();
            this.AdminFeeFixedValueCheckBox = new System.Windows.Forms.CheckBox();
            this.adminFeePercentLabel = new System.Windows.Forms.Label();
            this.StartDateControl = new Cello.StandardControls.DateControl();
            this.EndDateControl = new Cello.StandardControls.DateControl();
            this.ContractCopyWizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.TotalLabelControl = new Cello.StandardControls.LabelControl();
            this.TakenLabelControl = new Cello.StandardControls.LabelControl();
            this.AccruedLabelControl = new Cello.StandardControls.LabelControl();
            this.ScheduleFlightValueLabel = new System.Windows.Forms.Label();
            this.IndividualFlightsLabel = new System.Windows.Forms.Label();
            this.ShoreLeaveNumberControl = new Cello.StandardControls.NumberControl();
            this.HolidayFlightsNumberControl = new Cello.StandardControls.NumberControl();
            this.HolidayAccrualNumberControl = new Cello.StandardControls.NumberControl();
            this.ShoreLeaveCheckBox = new System.Windows.Forms.CheckBox();
            this.ShoreLeaveLabel = new System.Windows.Forms.Label();
            this.FlightLabel = new System.Windows.Forms.Label();
            this.LeaveLabel = new System.Windows.Forms.Label();
            this.ContractCopyWizardPageFinish = new DevExpress.XtraWizard.CompletionWizardPage();
            this.WarningPayrollLabel = new System.Windows.Forms.Label();
            this.WarningContractOverlap = new System.Windows.Forms.Label();
            this.NewContractLabel = new System.Windows.Forms.Label();
            this.ExistingContractLabel = new System.Windows.Forms.Label();
            this.FinishNewEarliestPayrollDateControl = new Cello.StandardControls.DateControl();
            this.FinishNewStartDateControl = new Cello.StandardControls.DateControl();
            this.FinishExistingLatestPayrollDateControl = new Cello.StandardControls.DateControl();
            this.ExistingContractEndDateCheckBox = new System.Windows.Forms.CheckBox();
            this.FinishExistingEndDateControl = new Cello.StandardControls.DateControl();
            this.ContractCopyWizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.CustomFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CustomFlowPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserField1Text = new Cello.StandardControls.TextControl();
            this.UserField2Text = new Cello.StandardControls.TextControl();
            this.UserField3Text = new Cello.StandardControls.TextControl();
            this.UserField4Text = new Cello.StandardControls.TextControl();
            this.UserField5Text = new Cello.StandardControls.TextControl();
            this.UserField6Text = new Cello.StandardControls.TextControl();
            this.UserField7Text = new Cello.StandardControls.TextControl();
            this.UserField8Text = new Cello.StandardControls.TextControl();
            this.UserField9Text = new Cello.StandardControls.TextControl();
            this.UserField10Text = new Cello.StandardControls.TextControl();
            this.CustomFlowPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.userFlag1CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag2CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag3CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag4CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag5CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag6CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag7CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag8CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag9CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag10CheckBox = new System.Windows.Forms.CheckBox();
            this.CustomFlowPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserDate1Date = new Cello.StandardControls.DateControl();
            this.UserDate2Date = new Cello.StandardControls.DateControl();
            this.UserDate3Date = new Cello.StandardControls.DateControl();
            this.UserDate4Date = new Cello.StandardControls.DateControl();
            this.UserDate5Date = new Cello.StandardControls.DateControl();
            this.UserDate6Date = new Cello.StandardControls.DateControl();
            this.UserDate7Date = new Cello.StandardControls.DateControl();
            this.UserDate8Date = new Cello.StandardControls.DateControl();
            this.UserDate9Date = new Cello.StandardControls.DateControl();
            this.UserDate10Date = new Cello.StandardControls.DateControl();
            this.UserValue1Number = new Cello.StandardControls.NumberControl();
            this.UserValue2Number = new Cello.StandardControls.NumberControl();
            this.UserValue3Number = new Cello.StandardControls.NumberControl();
            this.UserValue4Number = new Cello.StandardControls.NumberControl();
            this.UserValue5Number = new Cello.StandardControls.NumberControl();
            this.UserValue6Number = new Cello.StandardControls.NumberControl();
            this.UserValue7Number = new Cello.StandardControls.NumberControl();
            this.UserValue8Number = new Cello.StandardControls.NumberControl();
            this.UserValue9Number = new Cello.StandardControls.NumberControl();
            this.UserValue10Number = new Cello.StandardControls.NumberControl();
            this.ContractCopyWizardPage4 = new DevExpress.XtraWizard.WizardPage();
            this.CustomFlowPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.CustomFlowPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserField11Text = new Cello.StandardControls.TextControl();
            this.UserField12Text = new Cello.StandardControls.TextControl();
            this.UserField13Text = new Cello.StandardControls.TextControl();
            this.UserField14Text = new Cello.StandardControls.TextControl();
            this.UserField15Text = new Cello.StandardControls.TextControl();
            this.UserField16Text = new Cello.StandardControls.TextControl();
            this.UserField17Text = new Cello.StandardControls.TextControl();
            this.UserField18Text = new Cello.StandardControls.TextControl();
            this.UserField19Text = new Cello.StandardControls.TextControl();
            this.UserField20Text = new Cello.StandardControls.TextControl();
            this.CustomFlowPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.userFlag11CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag12CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag13CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag14CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag15CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag16CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag17CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag18CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag19CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag20CheckBox = new System.Windows.Forms.CheckBox();
            this.CustomFlowPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserDate11Date = new Cello.StandardControls.DateControl();
            this.UserDate12Date = new Cello.StandardControls.DateControl();
            this.UserDate13Date = new Cello.StandardControls.DateControl();
            this.UserDate14Date = new Cello.StandardControls.DateControl();
            this.UserDate15Date = new Cello.StandardControls.DateControl();
            this.UserDate16Date = new Cello.StandardControls.DateControl();
            this.UserDate17Date = new Cello.StandardControls.DateControl();
            this.UserDate18Date = new Cello.StandardControls.DateControl();
            this.UserDate19Date = new Cello.StandardControls.DateControl();
            this.UserDate20Date = new Cello.StandardControls.DateControl();
            this.UserValue11Number = new Cello.StandardControls.NumberControl();
            this.UserValue12Number = new Cello.StandardControls.NumberControl();
            this.UserValue13Number = new Cello.StandardControls.NumberControl();
            this.UserValue14Number = new Cello.StandardControls.NumberControl();
            this.UserValue15Number = new Cello.StandardControls.NumberControl();
            this.UserValue16Number = new Cello.StandardControls.NumberControl();
            this.UserValue17Number = new Cello.StandardControls.NumberControl();
            this.UserValue18Number = new Cello.StandardControls.NumberControl();
            this.UserValue19Number = new Cello.StandardControls.NumberControl();
            this.UserValue20Number = new Cello.StandardControls.NumberControl();
            this.ContractCopyWizardPage5 = new DevExpress.XtraWizard.WizardPage();
            this.CustomFlowPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.CustomFlowPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserField21Text = new Cello.StandardControls.TextControl();
            this.UserField22Text = new Cello.StandardControls.TextControl();
            this.UserField23Text = new Cello.StandardControls.TextControl();
            this.UserField24Text = new Cello.StandardControls.TextControl();
            this.UserField25Text = new Cello.StandardControls.TextControl();
            this.UserField26Text = new Cello.StandardControls.TextControl();
            this.UserField27Text = new Cello.StandardControls.TextControl();
            this.UserField28Text = new Cello.StandardControls.TextControl();
            this.UserField29Text = new Cello.StandardControls.TextControl();
            this.UserField30Text = new Cello.StandardControls.TextControl();
            this.CustomFlowPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.userFlag21CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag22CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag23CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag24CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag25CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag26CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag27CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag28CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag29CheckBox = new System.Windows.Forms.CheckBox();
            this.userFlag30CheckBox = new System.Windows.Forms.CheckBox();
            this.CustomFlowPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserDate21Date = new Cello.StandardControls.DateControl();
            this.UserDate22Date = new Cello.StandardControls.DateControl();
            this.UserDate23Date = new Cello.StandardControls.DateControl();
            this.UserDate24Date = new Cello.StandardControls.DateControl();
            this.UserDate25Date = new Cello.StandardControls.DateControl();
            this.UserDate26Date = new Cello.StandardControls.DateControl();
            this.UserDate27Date = new Cello.StandardControls.DateControl();
            this.UserDate28Date = new Cello.StandardControls.DateControl();
            this.UserDate29Date = new Cello.StandardControls.DateControl();
            this.UserDate30Date = new Cello.StandardControls.DateControl();
            this.UserValue21Number = new Cello.StandardControls.NumberControl();
            this.UserValue22Number = new Cello.StandardControls.NumberControl();
            this.UserValue23Number = new Cello.StandardControls.NumberControl();
            this.UserValue24Number = new Cello.StandardControls.NumberControl();
            this.UserValue25Number = new Cello.StandardControls.NumberControl();
            this.UserValue26Number = new Cello.StandardControls.NumberControl();
            this.UserValue27Number = new Cello.StandardControls.NumberControl();
            this.UserValue28Number = new Cello.StandardControls.NumberControl();
            this.UserValue29Number = new Cello.StandardControls.NumberControl();
            this.UserValue30Number = new Cello.StandardControls.NumberControl();
            this.ContractCopyWizardPage6 = new DevExpress.XtraWizard.WizardPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserField31TextControl = new Cello.StandardControls.TextControl();
            this.UserField32TextControl = new Cello.StandardControls.TextControl();
            this.UserField33TextControl = new Cello.StandardControls.TextControl();
            this.UserField34TextControl = new Cello.StandardControls.TextControl();
            this.UserField35TextControl = new Cello.StandardControls.TextControl();
            this.UserField36TextControl = new Cello.StandardControls.TextControl();
            this.UserField37TextControl = new Cello.StandardControls.TextControl();
            this.UserField38TextControl = new Cello.StandardControls.TextControl();
            this.UserField39TextControl = new Cello.StandardControls.TextControl();
            this.UserField40TextControl = new Cello.StandardControls.TextControl();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserFlag31CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag32CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag33CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag34CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag35CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag36CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag37CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag38CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag39CheckBox = new System.Windows.Forms.CheckBox();
            this.UserFlag40CheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.UserDate31Date = new Cello.StandardControls.DateControl();
            this.UserDate32Date = new Cello.StandardControls.DateControl();
            this.UserDate33Date = new Cello.StandardControls.DateControl();
            this.UserDate34Date = new Cello.StandardControls.DateControl();
            this.UserDate35Date = new Cello.StandardControls.DateControl();
            this.UserDate36Date = new Cello.StandardControls.DateControl();
            this.UserDate37Date = new Cello.StandardControls.DateControl();
            this.UserDate38Date = new Cello.StandardControls.DateControl();
            this.UserDate39Date = new Cello.StandardControls.DateControl();
            this.UserDate40Date = new Cello.StandardControls.DateControl();
            this.UserValue31Number = new Cello.StandardControls.NumberControl();
            this.UserValue32Number = new Cello.StandardControls.NumberControl();
            this.UserValue33Number = new Cello.StandardControls.NumberControl();
            this.UserValue34Number = new Cello.StandardControls.NumberControl();
            this.UserValue35Number = new Cello.StandardControls.NumberControl();
            this.UserValue36Number = new Cello.StandardControls.NumberControl();
            this.UserValue37Number = new Cello.StandardControls.NumberControl();
            this.UserValue38Number = new Cello.StandardControls.NumberControl();
            this.UserValue39Number = new Cello.StandardControls.NumberControl();
            this.UserValue40Number = new Cello.StandardControls.NumberControl();
            ((System.ComponentModel.ISupportInitialize)(this.ContractCopyWizardControl)).BeginInit();
            this.ContractCopyWizardControl.SuspendLayout();
            this.ContractCopyWizardPage1.SuspendLayout();
            this.ContractCopyWizardPage2.SuspendLayout();
            this.ContractCopyWizardPageFinish.SuspendLayout();
            this.ContractCopyWizardPage3.SuspendLayout();
            this.CustomFlowPanel.SuspendLayout();
            this.CustomFlowPanel1.SuspendLayout();
            this.CustomFlowPanel2.SuspendLayout();
            this.CustomFlowPanel3.SuspendLayout();
            this.ContractCopyWizardPage4.SuspendLayout();
            this.CustomFlowPanel4.SuspendLayout();
            this.CustomFlowPanel5.SuspendLayout();
            this.CustomFlowPanel6.SuspendLayout();
            this.CustomFlowPanel7.SuspendLayout();
            this.ContractCopyWizardPage5.SuspendLayout();
            this.CustomFlowPanel8.SuspendLayout();
            this.CustomFlowPanel9.SuspendLayout();
            this.CustomFlowPanel10.SuspendLayout();
            this.CustomFlowPanel11.SuspendLayout();
            this.ContractCopyWizardPage6.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContractCopyWizardControl
            // 
            this.ContractCopyWizardControl.Appearance.Page.BackColor = System.Drawing.SystemColors.Control;
            this.ContractCopyWizardControl.Appearance.Page.Options.UseBackColor = true;
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage1);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage2);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPageFinish);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage3);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage4);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage5);
            this.ContractCopyWizardControl.Controls.Add(this.ContractCopyWizardPage6);
            this.ContractCopyWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractCopyWizardControl.Name = "ContractCopyWizardControl";
            this.ContractCopyWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.ContractCopyWizardPage1,
            this.ContractCopyWizardPage2,
            this.ContractCopyWizardPage3,
            this.ContractCopyWizardPage4,
            this.ContractCopyWizardPage5,
            this.ContractCopyWizardPage6,
            this.ContractCopyWizardPageFinish});
            this.ContractCopyWizardControl.Size = new System.Drawing.Size(993, 744);
            this.ContractCopyWizardControl.Text = "";
            this.ContractCopyWizardControl.UseCancelButton = false;
            this.ContractCopyWizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.ContractCopyWizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.ContractCopyWizardControl_CancelClick);
            this.ContractCopyWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.ContractCopyWizardControl_FinishClick);
            this.ContractCopyWizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.ContractCopyWizardControl_NextClick);
            // 
            // ContractCopyWizardPage1
            // 
            this.ContractCopyWizardPage1.Controls.Add(this.EndClientTextControl);
            this.ContractCopyWizardPage1.Controls.Add(this.AgencyTextControl);
            this.ContractCopyWizardPage1.Controls.Add(this.CurrencyComboControl);
            this.ContractCopyWizardPage1.Controls.Add(this.NotesTextControl);
            this.ContractCopyWizardPage1.Controls.Add(this.NIAdminNumberControl);
            this.ContractCopyWizardPage1.Controls.Add(this.AdminFeeNumberControl);
            this.ContractCopyWizardPage1.Controls.Add(this.LatestPayrollDateControl);
            this.ContractCopyWizardPage1.Controls.Add(this.EarliestPayrollDateControl);
            this.ContractCopyWizardPage1.Controls.Add(this.YearStartDateControl);
            this.ContractCopyWizardPage1.Controls.Add(this.PayrollComboControl);
            this.ContractCopyWizardPage1.Controls.Add(this.ContractTypeComboControl);
            this.ContractCopyWizardPage1.Controls.Add(this.RoleTextControl);
            this.ContractCopyWizardPage1.Controls.Add(this.PayFrequencyComboControl);
            this.ContractCopyWizardPage1.Controls.Add(this.StructureComboControl);
            this.ContractCopyWizardPage1.Controls.Add(this.IsStudentCheckBox);
            this.ContractCopyWizardPage1.Controls.Add(this.NIAdminCurrencyLabel);
            this.ContractCopyWizardPage1.Controls.Add(this.AdminFeeFixedValueCheckBox);
            this.ContractCopyWizardPage1.Controls.Add(this.adminFeePercentLabel);
            this.ContractCopyWizardPage1.Controls.Add(this.StartDateControl);
            this.ContractCopyWizardPage1.Controls.Add(this.EndDateControl);
            this.ContractCopyWizardPage1.Name = "ContractCopyWizardPage1";
            this.ContractCopyWizardPage1.Size = new System.Drawing.Size(933, 577);
            this.ContractCopyWizardPage1.Text = "Payroll Details";
            // 
            // EndClientTextControl
            // 
            this.EndClientTextControl.BackColor = System.Drawing.SystemColors.Control;
            this.EndClientTextControl.Binding = "";
            this.EndClientTextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EndClientTextControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EndClientTextControl.Label = "End Client:";
            this.EndClientTextControl.LabelWidth = 305;
            this.EndClientTextControl.Location = new System.Drawing.Point(3, 54);
            this.EndClientTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.EndClientTextControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.EndClientTextControl.Name = "EndClientTextControl";
            this.EndClientTextControl.Required = true;
            this.EndClientTextControl.ShowButton = true;
            this.EndClientTextControl.Size = new System.Drawing.Size(306, 45);
            this.EndClientTextControl.TabIndex = 1;
            this.EndClientTextControl.ButtonClicked += new System.EventHandler(this.ClientTextControl_ButtonClicked);
            // 
            // AgencyTextControl
            // 
            this.AgencyTextControl.BackColor = System.Drawing.SystemColors.Control;
            this.AgencyTextControl.Binding = "";
            this.AgencyTextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.AgencyTextControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AgencyTextControl.Label = "Agency:";
            this.AgencyTextControl.LabelWidth = 306;
            this.AgencyTextControl.Location = new System.Drawing.Point(3, 3);
            this.AgencyTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.AgencyTextControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.AgencyTextControl.Name = "AgencyTextControl";
            this.AgencyTextControl.Required = true;
            this.AgencyTextControl.ShowButton = true;
            this.AgencyTextControl.Size = new System.Drawing.Size(306, 45);
            this.AgencyTextControl.TabIndex = 0;
            this.AgencyTextControl.ButtonClicked += new System.EventHandler(this.AgencyTextControl_ButtonClicked);
            // 
            // CurrencyComboControl
            // 
            this.CurrencyComboControl.BackColor = System.Drawing.SystemColors.Control;
            this.CurrencyComboControl.Binding = "";
            this.CurrencyComboControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CurrencyComboControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CurrencyComboControl.Label = "Currency:";
            this.CurrencyComboControl.LabelWidth = 70;
            this.CurrencyComboControl.Location = new System.Drawing.Point(635, 3);
            this.CurrencyComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.CurrencyComboControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.CurrencyComboControl.Name = "CurrencyComboControl";
            this.CurrencyComboControl.Required = true;
            this.CurrencyComboControl.SelectedValue = null;
            this.CurrencyComboControl.Size = new System.Drawing.Size(146, 45);
            this.CurrencyComboControl.TabIndex = 4;
            this.CurrencyComboControl.SelectionChanged += new System.EventHandler(this.CurrencySelect_SelectedItemChanged);
            // 
            // NotesTextControl
            // 
            this.NotesTextControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.NotesTextControl.BackColor = System.Drawing.SystemColors.Control;
            this.NotesTextControl.Binding = "";
            this.NotesTextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.NotesTextControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NotesTextControl.Inline = true;
            this.NotesTextControl.Label = "Notes:";
            this.NotesTextControl.Location = new System.Drawing.Point(428, 204);
            this.NotesTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.NotesTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.NotesTextControl.MultiLine = true;
            this.NotesTextControl.Name = "NotesTextControl";
            this.NotesTextControl.Size = new System.Drawing.Size(353, 202);
            this.NotesTextControl.TabIndex = 19;
            // 
            // NIAdminNumberControl
            // 
            this.NIAdminNumberControl.BackColor = System.Drawing.SystemColors.Control;
            this.NIAdminNumberControl.Binding = "0.00";
            this.NIAdminNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.NIAdminNumberControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.NIAdminNumberControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NIAdminNumberControl.Inline = true;
            this.NIAdminNumberControl.Label = "NI Admin:";
            this.NIAdminNumberControl.Location = new System.Drawing.Point(428, 167);
            this.NIAdminNumberControl.MaxValue = 999;
            this.NIAdminNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.NIAdminNumberControl.MinValue = 0;
            this.NIAdminNumberControl.Name = "NIAdminNumberControl";
            this.NIAdminNumberControl.Size = new System.Drawing.Size(173, 31);
            this.NIAdminNumberControl.TabIndex = 16;
            this.NIAdminNumberControl.Leave += new System.EventHandler(this.NIAdminNumber_Leave);
            // 
            // AdminFeeNumberControl
            // 
            this.AdminFeeNumberControl.BackColor = System.Drawing.SystemColors.Control;
            this.AdminFeeNumberControl.Binding = "0.00";
            this.AdminFeeNumberControl.DecimalPlaces = 3;
            this.AdminFeeNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.AdminFeeNumberControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.AdminFeeNumberControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AdminFeeNumberControl.Inline = true;
            this.AdminFeeNumberControl.Label = "Admin Fee:";
            this.AdminFeeNumberControl.Location = new System.Drawing.Point(428, 130);
            this.AdminFeeNumberControl.MaxValue = 999;
            this.AdminFeeNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AdminFeeNumberControl.MinValue = 0;
            this.AdminFeeNumberControl.Name = "AdminFeeNumberControl";
            this.AdminFeeNumberControl.Required = true;
            this.AdminFeeNumberControl.Size = new System.Drawing.Size(173, 31);
            this.AdminFeeNumberControl.TabIndex = 13;
            // 
            // LatestPayrollDateControl
            // 
            this.LatestPayrollDateControl.BackColor = System.Drawing.SystemColors.Control;
            this.LatestPayrollDateControl.Binding = ((object)(resources.GetObject("LatestPayrollDateControl.Binding")));
            this.LatestPayrollDateControl.DateFormat = "dd MMMM yyyy";
            this.LatestPayrollDateControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.LatestPayrollDateControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LatestPayrollDateControl.HasTime = false;
            this.LatestPayrollDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.LatestPayrollDateControl.Inline = true;
            this.LatestPayrollDateControl.IsNullDate = true;
            this.LatestPayrollDateControl.Label = "Latest Payroll Date:";
            this.LatestPayrollDateControl.LabelWidth = 155;
            this.LatestPayrollDateControl.Location = new System.Drawing.Point(0, 278);
            this.LatestPayrollDateControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.LatestPayrollDateControl.Name = "LatestPayrollDateControl";
            this.LatestPayrollDateControl.Size = new System.Drawing.Size(340, 31);
            this.LatestPayrollDateControl.TabIndex = 9;
            this.LatestPayrollDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.LatestPayrollDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // EarliestPayrollDateControl
            // 
            this.EarliestPayrollDateControl.BackColor = System.Drawing.SystemColors.Control;
            this.EarliestPayrollDateControl.Binding = ((object)(resources.GetObject("EarliestPayrollDateControl.Binding")));
            this.EarliestPayrollDateControl.DateFormat = "dd MMMM yyyy";
            this.EarliestPayrollDateControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EarliestPayrollDateControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EarliestPayrollDateControl.HasTime = false;
            this.EarliestPayrollDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EarliestPayrollDateControl.Inline = true;
            this.EarliestPayrollDateControl.IsNullDate = true;
            this.EarliestPayrollDateControl.Label = "Earliest Payroll Date:";
            this.EarliestPayrollDateControl.LabelWidth = 155;
            this.EarliestPayrollDateControl.Location = new System.Drawing.Point(0, 241);
            this.EarliestPayrollDateControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.EarliestPayrollDateControl.Name = "EarliestPayrollDateControl";
            this.EarliestPayrollDateControl.Required = true;
            this.EarliestPayrollDateControl.Size = new System.Drawing.Size(340, 31);
            this.EarliestPayrollDateControl.TabIndex = 8;
            this.EarliestPayrollDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.EarliestPayrollDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EarliestPayrollDateControl.TextChanged += new System.EventHandler(this.CheckPayrollOverlapOnLeave);
            // 
            // YearStartDateControl
            // 
            this.YearStartDateControl.BackColor = System.Drawing.SystemColors.Control;
            this.YearStartDateControl.Binding = ((object)(resources.GetObject("YearStartDateControl.Binding")));
            this.YearStartDateControl.DateFormat = "dd MMMM yyyy";
            this.YearStartDateControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.YearStartDateControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.YearStartDateControl.HasTime = false;
            this.YearStartDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.YearStartDateControl.Inline = true;
            this.YearStartDateControl.IsNullDate = true;
            this.YearStartDateControl.Label = "Year to Date Start Date:";
            this.YearStartDateControl.LabelWidth = 155;
            this.YearStartDateControl.Location = new System.Drawing.Point(0, 204);
            this.YearStartDateControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.YearStartDateControl.Name = "YearStartDateControl";
            this.YearStartDateControl.Required = true;
            this.YearStartDateControl.Size = new System.Drawing.Size(340, 31);
            this.YearStartDateControl.TabIndex = 7;
            this.YearStartDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.YearStartDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // PayrollComboControl
            // 
            this.PayrollComboControl.BackColor = System.Drawing.SystemColors.Control;
            this.PayrollComboControl.Binding = "";
            this.PayrollComboControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PayrollComboControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PayrollComboControl.Inline = true;
            this.PayrollComboControl.Label = "Payroll:";
            this.PayrollComboControl.LabelWidth = 155;
            this.PayrollComboControl.Location = new System.Drawing.Point(0, 389);
            this.PayrollComboControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.PayrollComboControl.Name = "PayrollComboControl";
            this.PayrollComboControl.Required = true;
            this.PayrollComboControl.SelectedValue = null;
            this.PayrollComboControl.ShowButton = true;
            this.PayrollComboControl.Size = new System.Drawing.Size(340, 31);
            this.PayrollComboControl.SuppressEvents = false;
            this.PayrollComboControl.TabIndex = 12;
            this.PayrollComboControl.ButtonClicked += new System.EventHandler(this.PayrollSelect_ButtonClicked);
            // 
            // ContractTypeComboControl
            // 
            this.ContractTypeComboControl.BackColor = System.Drawing.SystemColors.Control;
            this.ContractTypeComboControl.Binding = "";
            this.ContractTypeComboControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ContractTypeComboControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ContractTypeComboControl.Inline = true;
            this.ContractTypeComboControl.Label = "Contract Type:";
            this.ContractTypeComboControl.LabelWidth = 155;
            this.ContractTypeComboControl.Location = new System.Drawing.Point(0, 352);
            this.ContractTypeComboControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.ContractTypeComboControl.Name = "ContractTypeComboControl";
            this.ContractTypeComboControl.Required = true;
            this.ContractTypeComboControl.SelectedValue = null;
            this.ContractTypeComboControl.Size = new System.Drawing.Size(340, 31);
            this.ContractTypeComboControl.SuppressEvents = false;
            this.ContractTypeComboControl.TabIndex = 11;
            // 
            // RoleTextControl
            // 
            this.RoleTextControl.BackColor = System.Drawing.SystemColors.Control;
            this.RoleTextControl.Binding = "";
            this.RoleTextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.RoleTextControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RoleTextControl.Inline = true;
            this.RoleTextControl.Label = "Role:";
            this.RoleTextControl.LabelWidth = 155;
            this.RoleTextControl.Location = new System.Drawing.Point(0, 315);
            this.RoleTextControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.RoleTextControl.Name = "RoleTextControl";
            this.RoleTextControl.Required = true;
            this.RoleTextControl.Size = new System.Drawing.Size(340, 31);
            this.RoleTextControl.TabIndex = 10;
            // 
            // PayFrequencyComboControl
            // 
            this.PayFrequencyComboControl.BackColor = System.Drawing.SystemColors.Control;
            this.PayFrequencyComboControl.Binding = "";
            this.PayFrequencyComboControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PayFrequencyComboControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PayFrequencyComboControl.Inline = true;
            this.PayFrequencyComboControl.Label = "Pay Frequency:";
            this.PayFrequencyComboControl.LabelWidth = 155;
            this.PayFrequencyComboControl.Location = new System.Drawing.Point(0, 167);
            this.PayFrequencyComboControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.PayFrequencyComboControl.Name = "PayFrequencyComboControl";
            this.PayFrequencyComboControl.Required = true;
            this.PayFrequencyComboControl.SelectedValue = null;
            this.PayFrequencyComboControl.Size = new System.Drawing.Size(340, 31);
            this.PayFrequencyComboControl.SuppressEvents = false;
            this.PayFrequencyComboControl.TabIndex = 6;
            this.PayFrequencyComboControl.SelectionChanged += new System.EventHandler(this.PayFrequencySelect_SelectionChangedByTheUser);
            this.PayFrequencyComboControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PayFrequencySelect_KeyUp);
            // 
            // StructureComboControl
            // 
            this.StructureComboControl.BackColor = System.Drawing.SystemColors.Control;
            this.StructureComboControl.Binding = "";
            this.StructureComboControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.StructureComboControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StructureComboControl.Inline = true;
            this.StructureComboControl.Label = "Structure:";
            this.StructureComboControl.LabelWidth = 155;
            this.StructureComboControl.Location = new System.Drawing.Point(0, 130);
            this.StructureComboControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.StructureComboControl.Name = "StructureComboControl";
            this.StructureComboControl.Required = true;
            this.StructureComboControl.SelectedValue = null;
            this.StructureComboControl.Size = new System.Drawing.Size(340, 31);
            this.StructureComboControl.SuppressEvents = false;
            this.StructureComboControl.TabIndex = 5;
            this.StructureComboControl.SelectionChanged += new System.EventHandler(this.StructureSelect_SelectedItemChanged);
            // 
            // IsStudentCheckBox
            // 
            this.IsStudentCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.IsStudentCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IsStudentCheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.IsStudentCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.IsStudentCheckBox.Location = new System.Drawing.Point(697, 170);
            this.IsStudentCheckBox.Name = "IsStudentCheckBox";
            this.IsStudentCheckBox.Size = new System.Drawing.Size(84, 23);
            this.IsStudentCheckBox.TabIndex = 18;
            this.IsStudentCheckBox.Text = "Student";
            this.IsStudentCheckBox.UseVisualStyleBackColor = false;
            // 
            // NIAdminCurrencyLabel
            // 
            this.NIAdminCurrencyLabel.AutoSize = true;
            this.NIAdminCurrencyLabel.BackColor = System.Drawing.SystemColors.Control;
            this.NIAdminCurrencyLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.NIAdminCurrencyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NIAdminCurrencyLabel.Location = new System.Drawing.Point(603, 173);
            this.NIAdminCurrencyLabel.Name = "NIAdminCurrencyLabel";
            this.NIAdminCurrencyLabel.Size = new System.Drawing.Size(35, 19);
            this.NIAdminCurrencyLabel.TabIndex = 17;
            this.NIAdminCurrencyLabel.Text = "GBP";
            // 
            // AdminFeeFixedValueCheckBox
            // 
            this.AdminFeeFixedValueCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.AdminFeeFixedValueCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AdminFeeFixedValueCheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.AdminFeeFixedValueCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AdminFeeFixedValueCheckBox.Location = new System.Drawing.Point(630, 134);
            this.AdminFeeFixedValueCheckBox.Name = "AdminFeeFixedValueCheckBox";
            this.AdminFeeFixedValueCheckBox.Size = new System.Drawing.Size(151, 23);
            this.AdminFeeFixedValueCheckBox.TabIndex = 15;
            this.AdminFeeFixedValueCheckBox.Text = "Fixed value(not a %)";
            this.AdminFeeFixedValueCheckBox.UseVisualStyleBackColor = false;
            this.AdminFeeFixedValueCheckBox.CheckStateChanged += new System.EventHandler(this.AdminFeeFixedValueCheckBox_CheckStateChanged);
            // 
            // adminFeePercentLabel
            // 
            this.adminFeePercentLabel.AutoSize = true;
            this.adminFeePercentLabel.BackColor = System.Drawing.SystemColors.Control;
            this.adminFeePercentLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.adminFeePercentLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.adminFeePercentLabel.Location = new System.Drawing.Point(601, 136);
            this.adminFeePercentLabel.Name = "adminFeePercentLabel";
            this.adminFeePercentLabel.Size = new System.Drawing.Size(20, 19);
            this.adminFeePercentLabel.TabIndex = 14;
            this.adminFeePercentLabel.Text = "%";
            // 
            // StartDateControl
            // 
            this.StartDateControl.BackColor = System.Drawing.SystemColors.Control;
            this.StartDateControl.Binding = ((object)(resources.GetObject("StartDateControl.Binding")));
            this.StartDateControl.DateFormat = "dd MMMM yyyy";
            this.StartDateControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.StartDateControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StartDateControl.HasTime = false;
            this.StartDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.StartDateControl.IsNullDate = true;
            this.StartDateControl.Label = "Start Date:";
            this.StartDateControl.LabelWidth = 180;
            this.StartDateControl.Location = new System.Drawing.Point(368, 3);
            this.StartDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.StartDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.StartDateControl.MultiLine = false;
            this.StartDateControl.Name = "StartDateControl";
            this.StartDateControl.Required = true;
            this.StartDateControl.Size = new System.Drawing.Size(200, 45);
            this.StartDateControl.TabIndex = 2;
            this.StartDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.StartDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.StartDateControl.TextChanged += new System.EventHandler(this.CheckContractOverlapOnLeave);
            // 
            // EndDateControl
            // 
            this.EndDateControl.BackColor = System.Drawing.SystemColors.Control;
            this.EndDateControl.Binding = ((object)(resources.GetObject("EndDateControl.Binding")));
            this.EndDateControl.DateFormat = "dd MMMM yyyy";
            this.EndDateControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EndDateControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EndDateControl.HasTime = false;
            this.EndDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EndDateControl.IsNullDate = true;
            this.EndDateControl.Label = "End Date:";
            this.EndDateControl.LabelWidth = 180;
            this.EndDateControl.Location = new System.Drawing.Point(368, 54);
            this.EndDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.EndDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.EndDateControl.MultiLine = false;
            this.EndDateControl.Name = "EndDateControl";
            this.EndDateControl.Size = new System.Drawing.Size(200, 45);
            this.EndDateControl.TabIndex = 3;
            this.EndDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.EndDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // ContractCopyWizardPage2
            // 
            this.ContractCopyWizardPage2.Controls.Add(this.TotalLabelControl);
            this.ContractCopyWizardPage2.Controls.Add(this.TakenLabelControl);
            this.ContractCopyWizardPage2.Controls.Add(this.AccruedLabelControl);
            this.ContractCopyWizardPage2.Controls.Add(this.ScheduleFlightValueLabel);
            this.ContractCopyWizardPage2.Controls.Add(this.IndividualFlightsLabel);
            this.ContractCopyWizardPage2.Controls.Add(this.ShoreLeaveNumberControl);
            this.ContractCopyWizardPage2.Controls.Add(this.HolidayFlightsNumberControl);
            this.ContractCopyWizardPage2.Controls.Add(this.HolidayAccrualNumberControl);
            this.ContractCopyWizardPage2.Controls.Add(this.ShoreLeaveCheckBox);
            this.ContractCopyWizardPage2.Controls.Add(this.ShoreLeaveLabel);
            this.ContractCopyWizardPage2.Controls.Add(this.FlightLabel);
            this.ContractCopyWizardPage2.Controls.Add(this.LeaveLabel);
            this.ContractCopyWizardPage2.Name = "ContractCopyWizardPage2";
            this.ContractCopyWizardPage2.Size = new System.Drawing.Size(933, 577);
            this.ContractCopyWizardPage2.Text = "Leave Details";
            // 
            // TotalLabelControl
            // 
            this.TotalLabelControl.BackColor = System.Drawing.SystemColors.Control;
            this.TotalLabelControl.Binding = "";
            this.TotalLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.TotalLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TotalLabelControl.Inline = true;
            this.TotalLabelControl.Label = "Total:";
            this.TotalLabelControl.LabelWidth = 155;
            this.TotalLabelControl.Location = new System.Drawing.Point(31, 154);
            this.TotalLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.TotalLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.TotalLabelControl.MultiLine = true;
            this.TotalLabelControl.Name = "TotalLabelControl";
            this.TotalLabelControl.Size = new System.Drawing.Size(340, 31);
            this.TotalLabelControl.TabIndex = 16;
            // 
            // TakenLabelControl
            // 
            this.TakenLabelControl.BackColor = System.Drawing.SystemColors.Control;
            this.TakenLabelControl.Binding = "";
            this.TakenLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.TakenLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TakenLabelControl.Inline = true;
            this.TakenLabelControl.Label = "Taken:";
            this.TakenLabelControl.LabelWidth = 155;
            this.TakenLabelControl.Location = new System.Drawing.Point(31, 117);
            this.TakenLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.TakenLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.TakenLabelControl.MultiLine = true;
            this.TakenLabelControl.Name = "TakenLabelControl";
            this.TakenLabelControl.Size = new System.Drawing.Size(340, 31);
            this.TakenLabelControl.TabIndex = 15;
            // 
            // AccruedLabelControl
            // 
            this.AccruedLabelControl.BackColor = System.Drawing.SystemColors.Control;
            this.AccruedLabelControl.Binding = "";
            this.AccruedLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.AccruedLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AccruedLabelControl.Inline = true;
            this.AccruedLabelControl.Label = "Accrued:";
            this.AccruedLabelControl.LabelWidth = 155;
            this.AccruedLabelControl.Location = new System.Drawing.Point(31, 80);
            this.AccruedLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.AccruedLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.AccruedLabelControl.MultiLine = true;
            this.AccruedLabelControl.Name = "AccruedLabelControl";
            this.AccruedLabelControl.Size = new System.Drawing.Size(340, 31);
            this.AccruedLabelControl.TabIndex = 14;
            // 
            // ScheduleFlightValueLabel
            // 
            this.ScheduleFlightValueLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ScheduleFlightValueLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ScheduleFlightValueLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ScheduleFlightValueLabel.Location = new System.Drawing.Point(189, 248);
            this.ScheduleFlightValueLabel.Name = "ScheduleFlightValueLabel";
            this.ScheduleFlightValueLabel.Size = new System.Drawing.Size(182, 25);
            this.ScheduleFlightValueLabel.TabIndex = 20;
            this.ScheduleFlightValueLabel.Text = "0.00";
            this.ScheduleFlightValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IndividualFlightsLabel
            // 
            this.IndividualFlightsLabel.BackColor = System.Drawing.SystemColors.Control;
            this.IndividualFlightsLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.IndividualFlightsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.IndividualFlightsLabel.Location = new System.Drawing.Point(66, 248);
            this.IndividualFlightsLabel.Name = "IndividualFlightsLabel";
            this.IndividualFlightsLabel.Size = new System.Drawing.Size(120, 25);
            this.IndividualFlightsLabel.TabIndex = 19;
            this.IndividualFlightsLabel.Text = "Individual Flights:";
            this.IndividualFlightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ShoreLeaveNumberControl
            // 
            this.ShoreLeaveNumberControl.BackColor = System.Drawing.SystemColors.Control;
            this.ShoreLeaveNumberControl.Binding = "0.00";
            this.ShoreLeaveNumberControl.DecimalPlaces = 4;
            this.ShoreLeaveNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.ShoreLeaveNumberControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ShoreLeaveNumberControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ShoreLeaveNumberControl.Inline = true;
            this.ShoreLeaveNumberControl.Label = "Accrued Leave:";
            this.ShoreLeaveNumberControl.LabelWidth = 155;
            this.ShoreLeaveNumberControl.Location = new System.Drawing.Point(30, 347);
            this.ShoreLeaveNumberControl.MaxValue = 2000;
            this.ShoreLeaveNumberControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.ShoreLeaveNumberControl.MinValue = -2000;
            this.ShoreLeaveNumberControl.Name = "ShoreLeaveNumberControl";
            this.ShoreLeaveNumberControl.Size = new System.Drawing.Size(340, 31);
            this.ShoreLeaveNumberControl.TabIndex = 23;
            this.ShoreLeaveNumberControl.Visible = false;
            // 
            // HolidayFlightsNumberControl
            // 
            this.HolidayFlightsNumberControl.BackColor = System.Drawing.SystemColors.Control;
            this.HolidayFlightsNumberControl.Binding = "0.00";
            this.HolidayFlightsNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.HolidayFlightsNumberControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.HolidayFlightsNumberControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HolidayFlightsNumberControl.Inline = true;
            this.HolidayFlightsNumberControl.Label = "Return Flights:";
            this.HolidayFlightsNumberControl.LabelWidth = 155;
            this.HolidayFlightsNumberControl.Location = new System.Drawing.Point(31, 214);
            this.HolidayFlightsNumberControl.MaxValue = 2000;
            this.HolidayFlightsNumberControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.HolidayFlightsNumberControl.MinValue = -2000;
            this.HolidayFlightsNumberControl.Name = "HolidayFlightsNumberControl";
            this.HolidayFlightsNumberControl.Size = new System.Drawing.Size(340, 31);
            this.HolidayFlightsNumberControl.TabIndex = 18;
            this.HolidayFlightsNumberControl.TextChanged += new System.EventHandler(this.HolidayFlightDaysTextBox_TextChanged);
            // 
            // HolidayAccrualNumberControl
            // 
            this.HolidayAccrualNumberControl.BackColor = System.Drawing.SystemColors.Control;
            this.HolidayAccrualNumberControl.Binding = "0.00";
            this.HolidayAccrualNumberControl.DecimalPlaces = 4;
            this.HolidayAccrualNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.HolidayAccrualNumberControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.HolidayAccrualNumberControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HolidayAccrualNumberControl.Inline = true;
            this.HolidayAccrualNumberControl.Label = "Accrued Leave:";
            this.HolidayAccrualNumberControl.LabelWidth = 155;
            this.HolidayAccrualNumberControl.Location = new System.Drawing.Point(31, 43);
            this.HolidayAccrualNumberControl.MaxValue = 100;
            this.HolidayAccrualNumberControl.MinimumSize = new System.Drawing.Size(110, 24);
            this.HolidayAccrualNumberControl.MinValue = -100;
            this.HolidayAccrualNumberControl.Name = "HolidayAccrualNumberControl";
            this.HolidayAccrualNumberControl.Size = new System.Drawing.Size(340, 31);
            this.HolidayAccrualNumberControl.TabIndex = 13;
            // 
            // ShoreLeaveCheckBox
            // 
            this.ShoreLeaveCheckBox.AutoSize = true;
            this.ShoreLeaveCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.ShoreLeaveCheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ShoreLeaveCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ShoreLeaveCheckBox.Location = new System.Drawing.Point(33, 297);
            this.ShoreLeaveCheckBox.Name = "ShoreLeaveCheckBox";
            this.ShoreLeaveCheckBox.Size = new System.Drawing.Size(135, 23);
            this.ShoreLeaveCheckBox.TabIndex = 21;
            this.ShoreLeaveCheckBox.Text = "Uses Shore Leave";
            this.ShoreLeaveCheckBox.UseVisualStyleBackColor = false;
            this.ShoreLeaveCheckBox.Visible = false;
            this.ShoreLeaveCheckBox.CheckedChanged += new System.EventHandler(this.ShoreLeaveCheckBox_CheckedChanged);
            // 
            // ShoreLeaveLabel
            // 
            this.ShoreLeaveLabel.AutoSize = true;
            this.ShoreLeaveLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ShoreLeaveLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ShoreLeaveLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ShoreLeaveLabel.Location = new System.Drawing.Point(52, 325);
            this.ShoreLeaveLabel.Name = "ShoreLeaveLabel";
            this.ShoreLeaveLabel.Size = new System.Drawing.Size(83, 19);
            this.ShoreLeaveLabel.TabIndex = 22;
            this.ShoreLeaveLabel.Text = "Shore Leave";
            this.ShoreLeaveLabel.Visible = false;
            // 
            // FlightLabel
            // 
            this.FlightLabel.AutoSize = true;
            this.FlightLabel.BackColor = System.Drawing.SystemColors.Control;
            this.FlightLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.FlightLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FlightLabel.Location = new System.Drawing.Point(53, 192);
            this.FlightLabel.Name = "FlightLabel";
            this.FlightLabel.Size = new System.Drawing.Size(49, 19);
            this.FlightLabel.TabIndex = 17;
            this.FlightLabel.Text = "Flights";
            // 
            // LeaveLabel
            // 
            this.LeaveLabel.AutoSize = true;
            this.LeaveLabel.BackColor = System.Drawing.SystemColors.Control;
            this.LeaveLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.LeaveLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LeaveLabel.Location = new System.Drawing.Point(51, 21);
            this.LeaveLabel.Name = "LeaveLabel";
            this.LeaveLabel.Size = new System.Drawing.Size(44, 19);
            this.LeaveLabel.TabIndex = 12;
            this.LeaveLabel.Text = "Leave";
            // 
            // ContractCopyWizardPageFinish
            // 
            this.ContractCopyWizardPageFinish.Controls.Add(this.WarningPayrollLabel);
            this.ContractCopyWizardPageFinish.Controls.Add(this.WarningContractOverlap);
            this.ContractCopyWizardPageFinish.Controls.Add(this.NewContractLabel);
            this.ContractCopyWizardPageFinish.Controls.Add(this.ExistingContractLabel);
            this.ContractCopyWizardPageFinish.Controls.Add(this.FinishNewEarliestPayrollDateControl);
            this.ContractCopyWizardPageFinish.Controls.Add(this.FinishNewStartDateControl);
            this.ContractCopyWizardPageFinish.Controls.Add(this.FinishExistingLatestPayrollDateControl);
            this.ContractCopyWizardPageFinish.Controls.Add(this.ExistingContractEndDateCheckBox);
            this.ContractCopyWizardPageFinish.Controls.Add(this.FinishExistingEndDateControl);
            this.ContractCopyWizardPageFinish.Name = "ContractCopyWizardPageFinish";
            this.ContractCopyWizardPageFinish.Size = new System.Drawing.Size(933, 577);
            // 
            // WarningPayrollLabel
            // 
            this.WarningPayrollLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningPayrollLabel.Location = new System.Drawing.Point(88, 335);
            this.WarningPayrollLabel.Name = "WarningPayrollLabel";
            this.WarningPayrollLabel.Size = new System.Drawing.Size(769, 30);
            this.WarningPayrollLabel.TabIndex = 8;
            this.WarningPayrollLabel.Text = "WARNING: The latest payroll date of the EXISTING contract overlaps with the earli" +
    "est payroll date of the NEW contract";
            // 
            // WarningContractOverlap
            // 
            this.WarningContractOverlap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningContractOverlap.Location = new System.Drawing.Point(88, 305);
            this.WarningContractOverlap.Name = "WarningContractOverlap";
            this.WarningContractOverlap.Size = new System.Drawing.Size(769, 30);
            this.WarningContractOverlap.TabIndex = 7;
            this.WarningContractOverlap.Text = "WARNING: The end date of the EXISTING contract overlaps with the start date of th" +
    "e NEW contract";
            // 
            // NewContractLabel
            // 
            this.NewContractLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NewContractLabel.Location = new System.Drawing.Point(534, 95);
            this.NewContractLabel.Name = "NewContractLabel";
            this.NewContractLabel.Size = new System.Drawing.Size(320, 30);
            this.NewContractLabel.TabIndex = 4;
            this.NewContractLabel.Text = "New Contract";
            // 
            // ExistingContractLabel
            // 
            this.ExistingContractLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExistingContractLabel.Location = new System.Drawing.Point(88, 95);
            this.ExistingContractLabel.Name = "ExistingContractLabel";
            this.ExistingContractLabel.Size = new System.Drawing.Size(320, 30);
            this.ExistingContractLabel.TabIndex = 1;
            this.ExistingContractLabel.Text = "Existing Contract";
            // 
            // FinishNewEarliestPayrollDateControl
            // 
            this.FinishNewEarliestPayrollDateControl.BackColor = System.Drawing.Color.Transparent;
            this.FinishNewEarliestPayrollDateControl.Binding = ((object)(resources.GetObject("FinishNewEarliestPayrollDateControl.Binding")));
            this.FinishNewEarliestPayrollDateControl.DateFormat = "dd MMMM yyyy";
            this.FinishNewEarliestPayrollDateControl.Enabled = false;
            this.FinishNewEarliestPayrollDateControl.HasTime = false;
            this.FinishNewEarliestPayrollDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishNewEarliestPayrollDateControl.IsNullDate = true;
            this.FinishNewEarliestPayrollDateControl.Label = "Earliest Payroll Date:";
            this.FinishNewEarliestPayrollDateControl.LabelWidth = 140;
            this.FinishNewEarliestPayrollDateControl.Location = new System.Drawing.Point(534, 179);
            this.FinishNewEarliestPayrollDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.FinishNewEarliestPayrollDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.FinishNewEarliestPayrollDateControl.Name = "FinishNewEarliestPayrollDateControl";
            this.FinishNewEarliestPayrollDateControl.Size = new System.Drawing.Size(320, 45);
            this.FinishNewEarliestPayrollDateControl.TabIndex = 6;
            this.FinishNewEarliestPayrollDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.FinishNewEarliestPayrollDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // FinishNewStartDateControl
            // 
            this.FinishNewStartDateControl.BackColor = System.Drawing.Color.Transparent;
            this.FinishNewStartDateControl.Binding = ((object)(resources.GetObject("FinishNewStartDateControl.Binding")));
            this.FinishNewStartDateControl.DateFormat = "dd MMMM yyyy";
            this.FinishNewStartDateControl.Enabled = false;
            this.FinishNewStartDateControl.HasTime = false;
            this.FinishNewStartDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishNewStartDateControl.IsNullDate = true;
            this.FinishNewStartDateControl.Label = "Contract Start Date:";
            this.FinishNewStartDateControl.LabelWidth = 140;
            this.FinishNewStartDateControl.Location = new System.Drawing.Point(534, 128);
            this.FinishNewStartDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.FinishNewStartDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.FinishNewStartDateControl.Name = "FinishNewStartDateControl";
            this.FinishNewStartDateControl.Size = new System.Drawing.Size(320, 45);
            this.FinishNewStartDateControl.TabIndex = 5;
            this.FinishNewStartDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.FinishNewStartDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // FinishExistingLatestPayrollDateControl
            // 
            this.FinishExistingLatestPayrollDateControl.BackColor = System.Drawing.Color.Transparent;
            this.FinishExistingLatestPayrollDateControl.Binding = ((object)(resources.GetObject("FinishExistingLatestPayrollDateControl.Binding")));
            this.FinishExistingLatestPayrollDateControl.DateFormat = "dd MMMM yyyy";
            this.FinishExistingLatestPayrollDateControl.Enabled = false;
            this.FinishExistingLatestPayrollDateControl.HasTime = false;
            this.FinishExistingLatestPayrollDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishExistingLatestPayrollDateControl.IsNullDate = true;
            this.FinishExistingLatestPayrollDateControl.Label = "Latest Payroll Date:";
            this.FinishExistingLatestPayrollDateControl.LabelWidth = 140;
            this.FinishExistingLatestPayrollDateControl.Location = new System.Drawing.Point(88, 179);
            this.FinishExistingLatestPayrollDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.FinishExistingLatestPayrollDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.FinishExistingLatestPayrollDateControl.Name = "FinishExistingLatestPayrollDateControl";
            this.FinishExistingLatestPayrollDateControl.Required = true;
            this.FinishExistingLatestPayrollDateControl.Size = new System.Drawing.Size(320, 45);
            this.FinishExistingLatestPayrollDateControl.TabIndex = 3;
            this.FinishExistingLatestPayrollDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.FinishExistingLatestPayrollDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishExistingLatestPayrollDateControl.TextChanged += new System.EventHandler(this.CheckPayrollOverlapOnLeave);
            // 
            // ExistingContractEndDateCheckBox
            // 
            this.ExistingContractEndDateCheckBox.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
