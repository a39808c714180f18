using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
	partial class ContractDetailForm
	{
		/// <summary>
		/// Part 1: creates the controls and lays out the details and leave tabs; parts 2 to 6 lay out the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.OKButton = new ButtonControl();
			this.contractTabControl = new System.Windows.Forms.TabControl();
			this.detailsTabPage = new System.Windows.Forms.TabPage();
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.firstPayDate2Label = new Label();
			this.adminFeePercentLabel = new Label();
			this.adminFeeFixedValueCheckBox = new CheckBox();
			this.NIAdminCurrencyLabel = new Label();
			this.applyButton = new ButtonControl();
			this.payRatesGroupBox = new GroupBox();
			this.removeContactButton = new ButtonControl();
			this.addContactButton = new ButtonControl();
			this.contractPayRateListUserControl = new ContractPayRateListControl();
			this.CopyButton = new ButtonControl();
			this.leaveTabPage = new TabPage();
			this.holidayGroupBox = new GroupBox();
			this.LoadTemplateButton = new ButtonControl();
			this.AddHolidayButton = new ButtonControl();
			this.EditHolidayButton = new ButtonControl();
			this.exportToExcelButton = new ButtonControl();
			this.cancelButton = new ButtonControl();
			this.wordTabPage = new TabPage();
			this.wordReportListBox = new ListBox();
			this.CreateTemplateButton = new ButtonControl();
			this.PrintWordButton = new ButtonControl();
			this.EditTemplateButton = new ButtonControl();
			this.DuplicateTemplateButton = new ButtonControl();
			this.ViewActiveButton = new ButtonControl();
			this.RemoveButton = new ButtonControl();
			this.FlightLabel = new Label();
			this.LeaveLabel = new Label();
			this.IsStudentCheckBox = new CheckBox();
			this.uploadDocumentButton = new ButtonControl();
			this.DigitalSignaturesGroupBox = new GroupBox();
			this.removButton = new ButtonControl();
			this.editButton = new ButtonControl();
			this.ShoreLeaveLabel = new Label();
			this.ShoreLeaveCheckBox = new CheckBox();
			this.ReferenceText = new TextControl();
			this.StructureSelect = new ComboControl();
			this.PayFrequencySelect = new ComboControl();
			this.RoleText = new TextControl();
			this.ContractTypeSelect = new ComboControl();
			this.PayrollSelect = new ComboControl();
			this.YearStartDate = new DateControl();
			this.StartDate = new DateControl();
			this.EndDate = new DateControl();
			this.AdminFeeNumber = new NumberControl();
			this.NIAdminNumber = new NumberControl();
			this.ActiveContractText = new TextControl();
			this.HolidayFlightDaysNumber = new NumberControl();
			this.ShoreLeaveNumber = new NumberControl();
			this.vesselTabPage = new TabPage();
			this.customTabPage = new TabPage();
			this.contractTabPage = new TabPage();
			this.contractOuterPanel = new Panel();
			this.ContractFlowLayoutPanel = new FlowLayoutPanel();
			this.PersonalPanel = new FlowLayoutPanel();
			this.RankNameLabel = new LabelControl();
			this.PassportNoLabel = new LabelControl();
			this.DateOfBirthLabel = new LabelControl();
			this.BirthPlaceLabel = new LabelControl();
			this.MobileLabel = new LabelControl();
			this.EmailLabel = new LabelControl();
			this.PermanentAddressLabel = new LabelControl();
			this.BankDetailsFlowPanel = new FlowLayoutPanel();
			this.BankDetailsLabel = new Label();
			this.BankDetailsBankNameLabel = new LabelControl();
			this.BankDetailsAccountNameLabel = new LabelControl();
			this.BankDetailsAccountNumberLabel = new LabelControl();
			this.BankDetailsSwiftLabel = new LabelControl();
			this.BankDetailsIBANLabel = new LabelControl();
			this.BankDetailsBankAddressLabel = new LabelControl();
			this.EmergencyContactPanel = new FlowLayoutPanel();
			this.EmergencyContactLabel = new Label();
			this.EmergencyContactNameLabel = new LabelControl();
			this.EmergencyContactTelLabel = new LabelControl();
			this.EmergencyContactMobileLabel = new LabelControl();
			this.EmergencyContactEmailLabel = new LabelControl();
			this.EmergencyContactAddressLabel = new LabelControl();
			this.EmployerPanel = new FlowLayoutPanel();
			this.EmployerLabel = new Label();
			this.EmployerNameLabel = new LabelControl();
			this.EmployerAddressLabel = new LabelControl();
			this.SalaryPanel = new FlowLayoutPanel();
			this.SalaryLabel = new Label();
			this.AnnualSalaryLabel = new LabelControl();
			this.PeriodSalaryLabel = new LabelControl();
			this.CurrencyLabel = new LabelControl();
			this.panel1 = new Panel();
			this.contractQualificationButton = new ButtonControl();
			this.addEditDocButton = new ButtonControl();
			this.viewDocButton = new ButtonControl();
			this.documentTextBox = new TextBox();
			this.reportListBox = new ListBox();
			this.printReportButton = new ButtonControl();
			this.customOuterPanel = new Panel();
			this.CustomFlowPanel = new FlowLayoutPanel();
			this.CustomFlowPanel1 = new FlowLayoutPanel();
			this.RepatriationText = new TextControl();
			this.NotesText = new TextControl();
			this.CommentsText = new TextControl();
			this.UserField4Text = new TextControl();
			this.UserField5Text = new TextControl();
			this.UserField6Text = new TextControl();
			this.UserField7Text = new TextControl();
			this.UserField8Text = new TextControl();
			this.UserField9Text = new TextControl();
			this.UserField10Text = new TextControl();
			this.CustomFlowPanel2 = new FlowLayoutPanel();
			this.vesselOuterPanel = new Panel();
			this.VesselFlowPanel = new FlowLayoutPanel();
			this.VesselOwnerPanel = new FlowLayoutPanel();
			this.VesselOwnerLabel = new Label();
			this.VesselOwnerNameLabel = new LabelControl();
			this.VesselOwnerAddressLabel = new LabelControl();
			this.FlagStateRepPanel = new FlowLayoutPanel();
			this.FlagStateRepresentativeLabel = new Label();
			this.FlagStateRepNameLabel = new LabelControl();
			this.FlagStateRepContactLabel = new LabelControl();
			this.FlagStateRepEmailLabel = new LabelControl();
			this.FlagStateRepTelLabel = new LabelControl();
			this.FlagStateRepAddressLabel = new LabelControl();
			this.PeriodEmploymentPanel = new FlowLayoutPanel();
			this.PeriodOfEmploymentLabel = new Label();
			this.PortOfEmbarkationText = new TextControl();
			this.PortOfDisembarkationText = new TextControl();
			this.DisembarkationInstructionsText = new TextControl();
			this.PaidAnnualLeaveEntitlementText = new TextControl();
			this.InsuranceAndMedicalCoverText = new TextControl();
			this.NoticePeriodText = new TextControl();
			this.CustomFlowPanel3 = new FlowLayoutPanel();
			this.userFlag1CheckBox = new CheckBox();
			this.userFlag2CheckBox = new CheckBox();
			this.userFlag3CheckBox = new CheckBox();
			this.userFlag4CheckBox = new CheckBox();
			this.userFlag5CheckBox = new CheckBox();
			this.userFlag6CheckBox = new CheckBox();
			this.userFlag7CheckBox = new CheckBox();
			this.userFlag8CheckBox = new CheckBox();
			this.userFlag9CheckBox = new CheckBox();
			this.userFlag10CheckBox = new CheckBox();
			this.UserDate1Date = new DateControl();
			this.UserDate2Date = new DateControl();
			this.UserDate3Date = new DateControl();
			this.UserDate4Date = new DateControl();
			this.UserDate5Date = new DateControl();
			this.UserDate6Date = new DateControl();
			this.UserDate7Date = new DateControl();
			this.UserDate8Date = new DateControl();
			this.UserDate9Date = new DateControl();
			this.UserDate10Date = new DateControl();
			this.UserValue1Number = new NumberControl();
			this.UserValue2Number = new NumberControl();
			this.UserValue3Number = new NumberControl();
			this.UserValue4Number = new NumberControl();
			this.UserValue5Number = new NumberControl();
			this.UserValue6Number = new NumberControl();
			this.UserValue7Number = new NumberControl();
			this.UserValue8Number = new NumberControl();
			this.UserValue9Number = new NumberControl();
			this.UserValue10Number = new NumberControl();
			this.contractDetailHeader = new Panel();
			this.startDateHeaderControl = new DateControl();
			this.endDateHeaderControl = new DateControl();
			this.currencyHeaderCustomComboBox = new ComboControl();
			this.endClientHeaderControl = new TextControl();
			this.agencyHeaderControl = new TextControl();
			this.notesControl = new TextControl();
			this.HolidayAccrualNumber = new NumberControl();
			this.ScheduleFlightValueLabel = new Label();
			this.ScheduleFlightLabel = new Label();
			this.accruedLabelControl = new LabelControl();
			this.totalLabelControl = new LabelControl();
			this.takenLabelControl = new LabelControl();
			this.CalendarItemsGrid = new ContractLeaveItemListControl();
			this.QualificationListGrid = new QualificationListGridControl();
			this.Custom1TabPage = new TabPage();
			this.ContractWizardButton = new ButtonControl();
			this.Custom1MainFlowPanel = new FlowLayoutPanel();
			this.Custom1Section1FlowPanel = new FlowLayoutPanel();
			this.Custom1UserField1Text = new TextControl();
			this.Custom1UserField2Text = new TextControl();
			this.Custom1UserField3Text = new TextControl();
			this.Custom1UserField4Text = new TextControl();
			this.Custom1UserField5Text = new TextControl();
			this.Custom1UserField6Text = new TextControl();
			this.Custom1UserField7Text = new TextControl();
			this.Custom1UserField8Text = new TextControl();
			this.Custom1UserField9Text = new TextControl();
			this.Custom1UserField10Text = new TextControl();
			this.Custom1Section2FlowPanel = new FlowLayoutPanel();
			this.Custom1UserFlag1CheckBox = new CheckBox();
			this.Custom1UserFlag2CheckBox = new CheckBox();
			this.Custom1UserFlag3CheckBox = new CheckBox();
			this.Custom1UserFlag4CheckBox = new CheckBox();
			this.Custom1UserFlag5CheckBox = new CheckBox();
			this.Custom1UserFlag6CheckBox = new CheckBox();
			this.Custom1UserFlag7CheckBox = new CheckBox();
			this.Custom1UserFlag8CheckBox = new CheckBox();
			this.Custom1UserFlag9CheckBox = new CheckBox();
			this.Custom1UserFlag10CheckBox = new CheckBox();
			this.Custom1Section3FlowPanel = new FlowLayoutPanel();
			this.Custom1UserDate1Date = new DateControl();
			this.Custom1UserDate2Date = new DateControl();
			this.Custom1UserDate3Date = new DateControl();
			this.Custom1UserDate6Date = new DateControl();
			this.Custom1UserDate9Date = new DateControl();
			this.Custom1UserValue2Number = new NumberControl();
			this.Custom1UserValue5Number = new NumberControl();
			this.Custom1UserValue8Number = new NumberControl();
			this.Custom1UserDate4Date = new DateControl();
			this.Custom1UserDate5Date = new DateControl();
			this.Custom1UserDate7Date = new DateControl();
			this.Custom1UserDate8Date = new DateControl();
			this.Custom1UserDate10Date = new DateControl();
			this.Custom1UserValue1Number = new NumberControl();
			this.Custom1UserValue3Number = new NumberControl();
			this.Custom1UserValue4Number = new NumberControl();
			this.Custom1UserValue6Number = new NumberControl();
			this.Custom1UserValue7Number = new NumberControl();
			this.Custom1UserValue9Number = new NumberControl();
			this.Custom1UserValue10Number = new NumberControl();
			this.Custom2TabPage = new TabPage();
			this.Custom2MainFlowPanel = new FlowLayoutPanel();
			this.Custom2Section1FlowPanel = new FlowLayoutPanel();
			this.Custom2UserField1Text = new TextControl();
			this.Custom2UserField2Text = new TextControl();
			this.Custom2UserField3Text = new TextControl();
			this.Custom2UserField4Text = new TextControl();
			this.Custom2UserField5Text = new TextControl();
			this.Custom2UserField6Text = new TextControl();
			this.Custom2UserField7Text = new TextControl();
			this.Custom2UserField8Text = new TextControl();
			this.Custom2UserField9Text = new TextControl();
			this.Custom2UserField10Text = new TextControl();
			this.Custom2Section2FlowPanel = new FlowLayoutPanel();
			this.Custom2UserFlag1CheckBox = new CheckBox();
			this.Custom2UserFlag2CheckBox = new CheckBox();
			this.Custom2UserFlag3CheckBox = new CheckBox();
			this.Custom2UserFlag4CheckBox = new CheckBox();
			this.Custom2UserFlag5CheckBox = new CheckBox();
			this.Custom2UserFlag6CheckBox = new CheckBox();
			this.Custom2UserFlag7CheckBox = new CheckBox();
			this.Custom2UserFlag8CheckBox = new CheckBox();
			this.Custom2UserFlag9CheckBox = new CheckBox();
			this.Custom2UserFlag10CheckBox = new CheckBox();
			this.Custom2Section3FlowPanel = new FlowLayoutPanel();
			this.Custom2UserDate1Date = new DateControl();
			this.Custom2UserDate2Date = new DateControl();
			this.Custom2UserDate3Date = new DateControl();
			this.Custom2UserDate6Date = new DateControl();
			this.Custom2UserDate9Date = new DateControl();
			this.Custom2UserValue2Number = new NumberControl();
			this.Custom2UserValue5Number = new NumberControl();
			this.Custom2UserValue8Number = new NumberControl();
			this.Custom2UserDate4Date = new DateControl();
			this.Custom2UserDate5Date = new DateControl();
			this.Custom2UserDate7Date = new DateControl();
			this.Custom2UserDate8Date = new DateControl();
			this.Custom2UserDate10Date = new DateControl();
			this.Custom2UserValue1Number = new NumberControl();
			this.Custom2UserValue3Number = new NumberControl();
			this.Custom2UserValue4Number = new NumberControl();
			this.Custom2UserValue6Number = new NumberControl();
			this.Custom2UserValue7Number = new NumberControl();
			this.Custom2UserValue9Number = new NumberControl();
			this.Custom2UserValue10Number = new NumberControl();
			this.Custom3TabPage = new TabPage();
			this.Custom3MainFlowPanel = new FlowLayoutPanel();
			this.Custom3Section1FlowPanel = new FlowLayoutPanel();
			this.Custom3UserField1Text = new TextControl();
			this.Custom3UserField2Text = new TextControl();
			this.Custom3UserField3Text = new TextControl();
			this.Custom3UserField4Text = new TextControl();
			this.Custom3UserField5Text = new TextControl();
			this.Custom3UserField6Text = new TextControl();
			this.Custom3UserField7Text = new TextControl();
			this.Custom3UserField8Text = new TextControl();
			this.Custom3UserField9Text = new TextControl();
			this.Custom3UserField10Text = new TextControl();
			this.Custom3Section2FlowPanel = new FlowLayoutPanel();
			this.Custom3UserFlag1CheckBox = new CheckBox();
			this.Custom3UserFlag2CheckBox = new CheckBox();
			this.Custom3UserFlag3CheckBox = new CheckBox();
			this.Custom3UserFlag4CheckBox = new CheckBox();
			this.Custom3UserFlag5CheckBox = new CheckBox();
			this.Custom3UserFlag6CheckBox = new CheckBox();
			this.Custom3UserFlag7CheckBox = new CheckBox();
			this.Custom3UserFlag8CheckBox = new CheckBox();
			this.Custom3UserFlag9CheckBox = new CheckBox();
			this.Custom3UserFlag10CheckBox = new CheckBox();
			this.Custom3Section3FlowPanel = new FlowLayoutPanel();
			this.Custom3UserDate1Date = new DateControl();
			this.Custom3UserDate2Date = new DateControl();
			this.Custom3UserDate3Date = new DateControl();
			this.Custom3UserDate6Date = new DateControl();
			this.Custom3UserDate9Date = new DateControl();
			this.Custom3UserValue2Number = new NumberControl();
			this.Custom3UserValue5Number = new NumberControl();
			this.Custom3UserValue8Number = new NumberControl();
			this.Custom3UserDate4Date = new DateControl();
			this.Custom3UserDate5Date = new DateControl();
			this.Custom3UserDate7Date = new DateControl();
			this.Custom3UserDate8Date = new DateControl();
			this.Custom3UserDate10Date = new DateControl();
			this.Custom3UserValue1Number = new NumberControl();
			this.Custom3UserValue3Number = new NumberControl();
			this.Custom3UserValue4Number = new NumberControl();
			this.Custom3UserValue6Number = new NumberControl();
			this.Custom3UserValue7Number = new NumberControl();
			this.Custom3UserValue9Number = new NumberControl();
			this.Custom3UserValue10Number = new NumberControl();
			this.contractTabControl.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			this.payRatesGroupBox.SuspendLayout();
			this.leaveTabPage.SuspendLayout();
			this.holidayGroupBox.SuspendLayout();
			this.wordTabPage.SuspendLayout();
			this.DigitalSignaturesGroupBox.SuspendLayout();
			this.vesselTabPage.SuspendLayout();
			this.vesselOuterPanel.SuspendLayout();
			this.VesselFlowPanel.SuspendLayout();
			this.VesselOwnerPanel.SuspendLayout();
			this.FlagStateRepPanel.SuspendLayout();
			this.PeriodEmploymentPanel.SuspendLayout();
			this.customTabPage.SuspendLayout();
			this.customOuterPanel.SuspendLayout();
			this.CustomFlowPanel.SuspendLayout();
			this.CustomFlowPanel1.SuspendLayout();
			this.CustomFlowPanel2.SuspendLayout();
			this.CustomFlowPanel3.SuspendLayout();
			this.contractTabPage.SuspendLayout();
			this.panel1.SuspendLayout();
			this.contractOuterPanel.SuspendLayout();
			this.ContractFlowLayoutPanel.SuspendLayout();
			this.PersonalPanel.SuspendLayout();
			this.BankDetailsFlowPanel.SuspendLayout();
			this.EmergencyContactPanel.SuspendLayout();
			this.EmployerPanel.SuspendLayout();
			this.SalaryPanel.SuspendLayout();
			this.Custom1TabPage.SuspendLayout();
			this.Custom1MainFlowPanel.SuspendLayout();
			this.Custom1Section1FlowPanel.SuspendLayout();
			this.Custom1Section2FlowPanel.SuspendLayout();
			this.Custom1Section3FlowPanel.SuspendLayout();
			this.Custom2TabPage.SuspendLayout();
			this.Custom2MainFlowPanel.SuspendLayout();
			this.Custom2Section1FlowPanel.SuspendLayout();
			this.Custom2Section2FlowPanel.SuspendLayout();
			this.Custom2Section3FlowPanel.SuspendLayout();
			this.Custom3TabPage.SuspendLayout();
			this.Custom3MainFlowPanel.SuspendLayout();
			this.Custom3Section1FlowPanel.SuspendLayout();
			this.Custom3Section2FlowPanel.SuspendLayout();
			this.Custom3Section3FlowPanel.SuspendLayout();
			this.contractDetailHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// contractTabControl
			// 
			this.contractTabControl.Controls.Add(this.detailsTabPage);
			this.contractTabControl.Controls.Add(this.leaveTabPage);
			this.contractTabControl.Controls.Add(this.customTabPage);
			this.contractTabControl.Controls.Add(this.Custom1TabPage);
			this.contractTabControl.Controls.Add(this.Custom2TabPage);
			this.contractTabControl.Controls.Add(this.Custom3TabPage);
			this.contractTabControl.Controls.Add(this.vesselTabPage);
			this.contractTabControl.Controls.Add(this.contractTabPage);
			this.contractTabControl.Controls.Add(this.wordTabPage);
			this.contractTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.contractTabControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.contractTabControl.Location = new System.Drawing.Point(12, 122);
			this.contractTabControl.Name = "contractTabControl";
			this.contractTabControl.SelectedIndex = 0;
			this.contractTabControl.Size = new System.Drawing.Size(970, 578);
			this.contractTabControl.TabIndex = 1;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Controls.Add(this.payRatesGroupBox);
			this.detailsTabPage.Controls.Add(this.StructureSelect);
			this.detailsTabPage.Controls.Add(this.PayFrequencySelect);
			this.detailsTabPage.Controls.Add(this.RoleText);
			this.detailsTabPage.Controls.Add(this.ContractTypeSelect);
			this.detailsTabPage.Controls.Add(this.PayrollSelect);
			this.detailsTabPage.Controls.Add(this.YearStartDate);
			this.detailsTabPage.Controls.Add(this.StartDate);
			this.detailsTabPage.Controls.Add(this.EndDate);
			this.detailsTabPage.Controls.Add(this.AdminFeeNumber);
			this.detailsTabPage.Controls.Add(this.NIAdminNumber);
			this.detailsTabPage.Controls.Add(this.IsStudentCheckBox);
			this.detailsTabPage.Controls.Add(this.NIAdminCurrencyLabel);
			this.detailsTabPage.Controls.Add(this.adminFeeFixedValueCheckBox);
			this.detailsTabPage.Controls.Add(this.adminFeePercentLabel);
			this.detailsTabPage.Controls.Add(this.notesControl);
			this.detailsTabPage.Location = new System.Drawing.Point(4, 26);
			this.detailsTabPage.Name = "detailsTabPage";
			this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.detailsTabPage.Size = new System.Drawing.Size(962, 548);
			this.detailsTabPage.TabIndex = 0;
			this.detailsTabPage.Text = "Details";
			this.detailsTabPage.UseVisualStyleBackColor = true;
			// 
			// StructureSelect
			// 
			this.StructureSelect.BackColor = System.Drawing.SystemColors.Control;
			this.StructureSelect.Binding = "";
			this.StructureSelect.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.StructureSelect.ForeColor = System.Drawing.SystemColors.WindowText;
			this.StructureSelect.Inline = true;
			this.StructureSelect.Label = "Structure:";
			this.StructureSelect.LabelWidth = 155;
			this.StructureSelect.Location = new System.Drawing.Point(0, 130);
			this.StructureSelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.StructureSelect.Name = "StructureSelect";
			this.StructureSelect.Required = true;
			this.StructureSelect.SelectedValue = null;
			this.StructureSelect.Size = new System.Drawing.Size(340, 31);
			this.StructureSelect.SuppressEvents = false;
			this.StructureSelect.TabIndex = 5;

			// 
			// PayFrequencySelect
			// 
			this.PayFrequencySelect.BackColor = System.Drawing.SystemColors.Control;
			this.PayFrequencySelect.Binding = "";
			this.PayFrequencySelect.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.PayFrequencySelect.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PayFrequencySelect.Inline = true;
			this.PayFrequencySelect.Label = "Pay Frequency:";
			this.PayFrequencySelect.LabelWidth = 155;
			this.PayFrequencySelect.Location = new System.Drawing.Point(0, 167);
			this.PayFrequencySelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.PayFrequencySelect.Name = "PayFrequencySelect";
			this.PayFrequencySelect.Required = true;
			this.PayFrequencySelect.SelectedValue = null;
			this.PayFrequencySelect.Size = new System.Drawing.Size(340, 31);
			this.PayFrequencySelect.SuppressEvents = false;
			this.PayFrequencySelect.TabIndex = 6;

			// 
			// RoleText
			// 
			this.RoleText.BackColor = System.Drawing.SystemColors.Control;
			this.RoleText.Binding = "";
			this.RoleText.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.RoleText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.RoleText.Inline = true;
			this.RoleText.Label = "Role:";
			this.RoleText.LabelWidth = 155;
			this.RoleText.Location = new System.Drawing.Point(0, 315);
			this.RoleText.MinimumSize = new System.Drawing.Size(110, 24);
			this.RoleText.Name = "RoleText";
			this.RoleText.Required = true;
			this.RoleText.Size = new System.Drawing.Size(340, 31);
			this.RoleText.TabIndex = 10;

			// 
			// ContractTypeSelect
			// 
			this.ContractTypeSelect.BackColor = System.Drawing.SystemColors.Control;
			this.ContractTypeSelect.Binding = "";
			this.ContractTypeSelect.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ContractTypeSelect.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ContractTypeSelect.Inline = true;
			this.ContractTypeSelect.Label = "Contract Type:";
			this.ContractTypeSelect.LabelWidth = 155;
			this.ContractTypeSelect.Location = new System.Drawing.Point(0, 352);
			this.ContractTypeSelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.ContractTypeSelect.Name = "ContractTypeSelect";
			this.ContractTypeSelect.Required = true;
			this.ContractTypeSelect.SelectedValue = null;
			this.ContractTypeSelect.Size = new System.Drawing.Size(340, 31);
			this.ContractTypeSelect.SuppressEvents = false;
			this.ContractTypeSelect.TabIndex = 11;

			// 
			// PayrollSelect
			// 
			this.PayrollSelect.BackColor = System.Drawing.SystemColors.Control;
			this.PayrollSelect.Binding = "";
			this.PayrollSelect.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.PayrollSelect.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PayrollSelect.Inline = true;
			this.PayrollSelect.Label = "Payroll:";
			this.PayrollSelect.LabelWidth = 155;
			this.PayrollSelect.Location = new System.Drawing.Point(0, 389);
			this.PayrollSelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.PayrollSelect.Name = "PayrollSelect";
			this.PayrollSelect.Required = true;
			this.PayrollSelect.SelectedValue = null;
			this.PayrollSelect.ShowButton = true;
			this.PayrollSelect.Size = new System.Drawing.Size(340, 31);
			this.PayrollSelect.SuppressEvents = false;
			this.PayrollSelect.TabIndex = 12;

			// 
			// YearStartDate
			// 
			this.YearStartDate.BackColor = System.Drawing.SystemColors.Control;
			this.YearStartDate.DateFormat = "dd MMMM yyyy";
			this.YearStartDate.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.YearStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.YearStartDate.HasTime = false;
			this.YearStartDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.YearStartDate.Inline = true;
			this.YearStartDate.IsNullDate = true;
			this.YearStartDate.Label = "Year to Date Start Date:";
			this.YearStartDate.LabelWidth = 155;
			this.YearStartDate.Location = new System.Drawing.Point(0, 204);
			this.YearStartDate.MinimumSize = new System.Drawing.Size(110, 24);
			this.YearStartDate.Name = "YearStartDate";
			this.YearStartDate.Required = true;
			this.YearStartDate.Size = new System.Drawing.Size(340, 31);
			this.YearStartDate.TabIndex = 7;
			this.YearStartDate.TimeFormat = "dd MMMM yyyy HH:mm";
			this.YearStartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			// 
			// StartDate
			// 
			this.StartDate.BackColor = System.Drawing.SystemColors.Control;
			this.StartDate.DateFormat = "dd MMMM yyyy";
			this.StartDate.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.StartDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.StartDate.HasTime = false;
			this.StartDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.StartDate.IsNullDate = true;
			this.StartDate.Label = "Start Date:";
			this.StartDate.LabelWidth = 180;
			this.StartDate.Location = new System.Drawing.Point(368, 3);
			this.StartDate.MaximumSize = new System.Drawing.Size(0, 0);
			this.StartDate.MinimumSize = new System.Drawing.Size(110, 31);
			this.StartDate.MultiLine = false;
			this.StartDate.Name = "StartDate";
			this.StartDate.Required = true;
			this.StartDate.Size = new System.Drawing.Size(200, 45);
			this.StartDate.TabIndex = 2;
			this.StartDate.TimeFormat = "dd MMMM yyyy HH:mm";
			this.StartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			// 
			// EndDate
			// 
			this.EndDate.BackColor = System.Drawing.SystemColors.Control;
			this.EndDate.DateFormat = "dd MMMM yyyy";
			this.EndDate.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.EndDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.EndDate.HasTime = false;
			this.EndDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.EndDate.IsNullDate = true;
			this.EndDate.Label = "End Date:";
			this.EndDate.LabelWidth = 180;
			this.EndDate.Location = new System.Drawing.Point(368, 54);
			this.EndDate.MaximumSize = new System.Drawing.Size(0, 0);
			this.EndDate.MinimumSize = new System.Drawing.Size(110, 31);
			this.EndDate.MultiLine = false;
			this.EndDate.Name = "EndDate";
			this.EndDate.Size = new System.Drawing.Size(200, 45);
			this.EndDate.TabIndex = 3;
			this.EndDate.TimeFormat = "dd MMMM yyyy HH:mm";
			this.EndDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			// 
			// AdminFeeNumber
			// 
			this.AdminFeeNumber.BackColor = System.Drawing.SystemColors.Control;
			this.AdminFeeNumber.Binding = "0.00";
			this.AdminFeeNumber.DecimalPlaces = 3;
			this.AdminFeeNumber.ErrorMessage = "Label Text Field cannot be blank.";
			this.AdminFeeNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.AdminFeeNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.AdminFeeNumber.Inline = true;
			this.AdminFeeNumber.Label = "Admin Fee:";
			this.AdminFeeNumber.Location = new System.Drawing.Point(428, 130);
			this.AdminFeeNumber.MaxValue = 999;
			this.AdminFeeNumber.MinimumSize = new System.Drawing.Size(110, 31);
			this.AdminFeeNumber.MinValue = 0;
			this.AdminFeeNumber.Name = "AdminFeeNumber";
			this.AdminFeeNumber.Required = true;
			this.AdminFeeNumber.Size = new System.Drawing.Size(173, 31);
			this.AdminFeeNumber.TabIndex = 13;

			// 
			// NIAdminNumber
			// 
			this.NIAdminNumber.BackColor = System.Drawing.SystemColors.Control;
			this.NIAdminNumber.Binding = "0.00";
			this.NIAdminNumber.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIAdminNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.NIAdminNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.NIAdminNumber.Inline = true;
			this.NIAdminNumber.Label = "NI Admin:";
			this.NIAdminNumber.Location = new System.Drawing.Point(428, 167);
			this.NIAdminNumber.MaxValue = 999;
			this.NIAdminNumber.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIAdminNumber.MinValue = 0;
			this.NIAdminNumber.Name = "NIAdminNumber";
			this.NIAdminNumber.Size = new System.Drawing.Size(173, 31);
			this.NIAdminNumber.TabIndex = 16;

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
			// adminFeeFixedValueCheckBox
			// 
			this.adminFeeFixedValueCheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.adminFeeFixedValueCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.adminFeeFixedValueCheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.adminFeeFixedValueCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.adminFeeFixedValueCheckBox.Location = new System.Drawing.Point(630, 134);
			this.adminFeeFixedValueCheckBox.Name = "adminFeeFixedValueCheckBox";
			this.adminFeeFixedValueCheckBox.Size = new System.Drawing.Size(151, 23);
			this.adminFeeFixedValueCheckBox.TabIndex = 15;
			this.adminFeeFixedValueCheckBox.Text = "Fixed value(not a %)";
			this.adminFeeFixedValueCheckBox.UseVisualStyleBackColor = false;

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
			// notesControl
			// 
			this.notesControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.notesControl.BackColor = System.Drawing.SystemColors.Control;
			this.notesControl.Binding = "";
			this.notesControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.notesControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.notesControl.Inline = true;
			this.notesControl.Label = "Notes:";
			this.notesControl.Location = new System.Drawing.Point(428, 204);
			this.notesControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.notesControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.notesControl.MultiLine = true;
			this.notesControl.Name = "notesControl";
			this.notesControl.Size = new System.Drawing.Size(353, 202);
			this.notesControl.TabIndex = 19;

			// 
			// payRatesGroupBox
			// 
			this.payRatesGroupBox.Controls.Add(this.contractPayRateListUserControl);
			this.payRatesGroupBox.Controls.Add(this.addContactButton);
			this.payRatesGroupBox.Controls.Add(this.removeContactButton);
			this.payRatesGroupBox.Controls.Add(this.LoadTemplateButton);
			this.payRatesGroupBox.Controls.Add(this.firstPayDate2Label);
			this.payRatesGroupBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.payRatesGroupBox.Location = new System.Drawing.Point(3, 415);
			this.payRatesGroupBox.Name = "payRatesGroupBox";
			this.payRatesGroupBox.Size = new System.Drawing.Size(953, 127);
			this.payRatesGroupBox.TabIndex = 20;
			this.payRatesGroupBox.TabStop = false;
			this.payRatesGroupBox.Text = "Pay Rates";
			// 
			// contractPayRateListUserControl
			// 
			this.contractPayRateListUserControl.Location = new System.Drawing.Point(6, 22);
			this.contractPayRateListUserControl.Name = "contractPayRateListUserControl";
			this.contractPayRateListUserControl.Size = new System.Drawing.Size(850, 99);
			this.contractPayRateListUserControl.TabIndex = 0;
			// 
			// addContactButton
			// 
			this.addContactButton.Location = new System.Drawing.Point(862, 22);
			this.addContactButton.Name = "addContactButton";
			this.addContactButton.Size = new System.Drawing.Size(85, 26);
			this.addContactButton.TabIndex = 1;
			this.addContactButton.Text = "Add";
			// 
			// removeContactButton
			// 
			this.removeContactButton.Location = new System.Drawing.Point(862, 54);
			this.removeContactButton.Name = "removeContactButton";
			this.removeContactButton.Size = new System.Drawing.Size(85, 26);
			this.removeContactButton.TabIndex = 2;
			this.removeContactButton.Text = "Remove";
			// 
			// LoadTemplateButton
			// 
			this.LoadTemplateButton.Location = new System.Drawing.Point(862, 86);
			this.LoadTemplateButton.Name = "LoadTemplateButton";
			this.LoadTemplateButton.Size = new System.Drawing.Size(85, 26);
			this.LoadTemplateButton.TabIndex = 3;
			this.LoadTemplateButton.Text = "Load Template";
			this.LoadTemplateButton.Click += new System.EventHandler(this.LoadTemplateButton_Click);
			// 
			// firstPayDate2Label
			// 
			this.firstPayDate2Label.Name = "firstPayDate2Label";
			this.firstPayDate2Label.Visible = false;
			// 
			// leaveTabPage
			// 
			this.leaveTabPage.Controls.Add(this.holidayGroupBox);
			this.leaveTabPage.Controls.Add(this.HolidayAccrualNumber);
			this.leaveTabPage.Controls.Add(this.HolidayFlightDaysNumber);
			this.leaveTabPage.Controls.Add(this.ShoreLeaveNumber);
			this.leaveTabPage.Controls.Add(this.ShoreLeaveCheckBox);
			this.leaveTabPage.Controls.Add(this.ShoreLeaveLabel);
			this.leaveTabPage.Controls.Add(this.FlightLabel);
			this.leaveTabPage.Controls.Add(this.LeaveLabel);
			this.leaveTabPage.Controls.Add(this.ScheduleFlightValueLabel);
			this.leaveTabPage.Controls.Add(this.ScheduleFlightLabel);
			this.leaveTabPage.Controls.Add(this.accruedLabelControl);
			this.leaveTabPage.Controls.Add(this.totalLabelControl);
			this.leaveTabPage.Controls.Add(this.takenLabelControl);
			this.leaveTabPage.Location = new System.Drawing.Point(4, 26);
			this.leaveTabPage.Name = "leaveTabPage";
			this.leaveTabPage.Size = new System.Drawing.Size(962, 548);
			this.leaveTabPage.TabIndex = 1;
			this.leaveTabPage.Text = "Leave";
			this.leaveTabPage.UseVisualStyleBackColor = true;
			// 
			// HolidayAccrualNumber
			// 
			this.HolidayAccrualNumber.BackColor = System.Drawing.SystemColors.Control;
			this.HolidayAccrualNumber.Binding = "0.00";
			this.HolidayAccrualNumber.DecimalPlaces = 4;
			this.HolidayAccrualNumber.ErrorMessage = "Label Text Field cannot be blank.";
			this.HolidayAccrualNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.HolidayAccrualNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.HolidayAccrualNumber.Inline = true;
			this.HolidayAccrualNumber.Label = "Accrued Leave:";
			this.HolidayAccrualNumber.LabelWidth = 155;
			this.HolidayAccrualNumber.Location = new System.Drawing.Point(31, 43);
			this.HolidayAccrualNumber.MaxValue = 100;
			this.HolidayAccrualNumber.MinimumSize = new System.Drawing.Size(110, 24);
			this.HolidayAccrualNumber.MinValue = -100;
			this.HolidayAccrualNumber.Name = "HolidayAccrualNumber";
			this.HolidayAccrualNumber.Size = new System.Drawing.Size(340, 31);
			this.HolidayAccrualNumber.TabIndex = 13;

			// 
			// HolidayFlightDaysNumber
			// 
			this.HolidayFlightDaysNumber.BackColor = System.Drawing.SystemColors.Control;
			this.HolidayFlightDaysNumber.Binding = "0.00";
			this.HolidayFlightDaysNumber.ErrorMessage = "Label Text Field cannot be blank.";
			this.HolidayFlightDaysNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.HolidayFlightDaysNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.HolidayFlightDaysNumber.Inline = true;
			this.HolidayFlightDaysNumber.Label = "Return Flights:";
			this.HolidayFlightDaysNumber.LabelWidth = 155;
			this.HolidayFlightDaysNumber.Location = new System.Drawing.Point(31, 214);
			this.HolidayFlightDaysNumber.MaxValue = 2000;
			this.HolidayFlightDaysNumber.MinimumSize = new System.Drawing.Size(110, 24);
			this.HolidayFlightDaysNumber.MinValue = -2000;
			this.HolidayFlightDaysNumber.Name = "HolidayFlightDaysNumber";
			this.HolidayFlightDaysNumber.Size = new System.Drawing.Size(340, 31);
			this.HolidayFlightDaysNumber.TabIndex = 18;

			// 
			// ShoreLeaveNumber
			// 
			this.ShoreLeaveNumber.BackColor = System.Drawing.SystemColors.Control;
			this.ShoreLeaveNumber.Binding = "0.00";
			this.ShoreLeaveNumber.DecimalPlaces = 4;
			this.ShoreLeaveNumber.ErrorMessage = "Label Text Field cannot be blank.";
			this.ShoreLeaveNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ShoreLeaveNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ShoreLeaveNumber.Inline = true;
			this.ShoreLeaveNumber.Label = "Accrued Leave:";
			this.ShoreLeaveNumber.LabelWidth = 155;
			this.ShoreLeaveNumber.Location = new System.Drawing.Point(30, 347);
			this.ShoreLeaveNumber.MaxValue = 2000;
			this.ShoreLeaveNumber.MinimumSize = new System.Drawing.Size(110, 24);
			this.ShoreLeaveNumber.MinValue = -2000;
			this.ShoreLeaveNumber.Name = "ShoreLeaveNumber";
			this.ShoreLeaveNumber.Size = new System.Drawing.Size(340, 31);
			this.ShoreLeaveNumber.TabIndex = 23;
			this.ShoreLeaveNumber.Visible = false;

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
			// ScheduleFlightLabel
			// 
			this.ScheduleFlightLabel.BackColor = System.Drawing.SystemColors.Control;
			this.ScheduleFlightLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ScheduleFlightLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ScheduleFlightLabel.Location = new System.Drawing.Point(66, 248);
			this.ScheduleFlightLabel.Name = "ScheduleFlightLabel";
			this.ScheduleFlightLabel.Size = new System.Drawing.Size(120, 25);
			this.ScheduleFlightLabel.TabIndex = 19;
			this.ScheduleFlightLabel.Text = "Individual Flights:";
			this.ScheduleFlightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// accruedLabelControl
			// 
			this.accruedLabelControl.BackColor = System.Drawing.SystemColors.Control;
			this.accruedLabelControl.Binding = "";
			this.accruedLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.accruedLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.accruedLabelControl.Inline = true;
			this.accruedLabelControl.Label = "Accrued:";
			this.accruedLabelControl.LabelWidth = 155;
			this.accruedLabelControl.Location = new System.Drawing.Point(31, 80);
			this.accruedLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.accruedLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
			this.accruedLabelControl.MultiLine = true;
			this.accruedLabelControl.Name = "accruedLabelControl";
			this.accruedLabelControl.Size = new System.Drawing.Size(340, 31);
			this.accruedLabelControl.TabIndex = 14;

			// 
			// totalLabelControl
			// 
			this.totalLabelControl.BackColor = System.Drawing.SystemColors.Control;
			this.totalLabelControl.Binding = "";
			this.totalLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.totalLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.totalLabelControl.Inline = true;
			this.totalLabelControl.Label = "Total:";
			this.totalLabelControl.LabelWidth = 155;
			this.totalLabelControl.Location = new System.Drawing.Point(31, 154);
			this.totalLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.totalLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
			this.totalLabelControl.MultiLine = true;
			this.totalLabelControl.Name = "totalLabelControl";
			this.totalLabelControl.Size = new System.Drawing.Size(340, 31);
			this.totalLabelControl.TabIndex = 16;

			// 
			// takenLabelControl
			// 
			this.takenLabelControl.BackColor = System.Drawing.SystemColors.Control;
			this.takenLabelControl.Binding = "";
			this.takenLabelControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.takenLabelControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.takenLabelControl.Inline = true;
			this.takenLabelControl.Label = "Taken:";
			this.takenLabelControl.LabelWidth = 155;
			this.takenLabelControl.Location = new System.Drawing.Point(31, 117);
			this.takenLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.takenLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
			this.takenLabelControl.MultiLine = true;
			this.takenLabelControl.Name = "takenLabelControl";
			this.takenLabelControl.Size = new System.Drawing.Size(340, 31);
			this.takenLabelControl.TabIndex = 15;

			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(739, 708);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(74, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(819, 708);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(74, 23);
			this.cancelButton.Text = "Cancel";
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// headerLabel
			// 
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Visible = false;
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Visible = false;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
		}
	}
}
