using Cello.StandardControls;

namespace Cello
{
    partial class SettingsCustomNamesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCustomNamesControl));
            this.CustomNamesTabControl = new System.Windows.Forms.TabControl();
            this.SystemTabPage = new System.Windows.Forms.TabPage();
            this.SystemColourGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemColourLabel = new System.Windows.Forms.Label();
            this.SystemColourButton = new ButtonControl();
            this.SystemNamesModeGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemCelloColourModeLabel = new System.Windows.Forms.Label();
            this.SystemAviationRadioButton = new System.Windows.Forms.RadioButton();
            this.SystemMarineRadioButton = new System.Windows.Forms.RadioButton();
            this.SystemContractorRadioButton = new System.Windows.Forms.RadioButton();
            this.SystemBootImageGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemPreviewButton = new ButtonControl();
            this.SystemBootImageLabel = new System.Windows.Forms.Label();
            this.SystemCustomBootImagePictureBox = new System.Windows.Forms.PictureBox();
            this.AgencyTabPage = new System.Windows.Forms.TabPage();
            this.AgencyInfoIconControl = new ButtonIconControl();
            this.agencyPluralCharteringControl = new TextControl();
            this.agencySingularCharteringControl = new TextControl();
            this.agencyAviationCodeControl = new TextControl();
            this.agencyAccontCodeControl = new TextControl();
            this.agencyUserSort20Control = new TextControl();
            this.agencyUserSort18Control = new TextControl();
            this.agencyUserSort17Control = new TextControl();
            this.agencyUserSort19Control = new TextControl();
            this.agencyUserSort16Control = new TextControl();
            this.agencyUserSort15Control = new TextControl();
            this.agencyUserSort14Control = new TextControl();
            this.agencyUserSort13Control = new TextControl();
            this.agencyUserSort12Control = new TextControl();
            this.agencyUserSort11Control = new TextControl();
            this.agencyUserSort10Control = new TextControl();
            this.agencyUserSort9Control = new TextControl();
            this.agencyUserSort8Control = new TextControl();
            this.agencyUserSort7Control = new TextControl();
            this.agencyUserSort6Control = new TextControl();
            this.agencyUserSort4Control = new TextControl();
            this.agencyUserSort3Control = new TextControl();
            this.agencyUserSort5Control = new TextControl();
            this.agencyUserSort2Control = new TextControl();
            this.agencyUserSort1Control = new TextControl();
            this.pluralAgencyQualControl = new TextControl();
            this.singularAgencyQualControl = new TextControl();
            this.pluralAgencyNameControl = new TextControl();
            this.singularAgencyNameControl = new TextControl();
            this.ContractorTabPage = new System.Windows.Forms.TabPage();
            this.ContractorInfoIconControl = new ButtonIconControl();
            this.contractorUserSort10Control = new TextControl();
            this.contractorUserSort9Control = new TextControl();
            this.contractorUserSort8Control = new TextControl();
            this.contractorUserSort7Control = new TextControl();
            this.contractorUserSort6Control = new TextControl();
            this.contractorUserSort4Control = new TextControl();
            this.contractorUserSort3Control = new TextControl();
            this.contractorUserSort5Control = new TextControl();
            this.contractorUserSort2Control = new TextControl();
            this.contractorUserSort1Control = new TextControl();
            this.emergencyNameControl = new TextControl();
            this.nextOfKinControl = new TextControl();
            this.pluralPayslipNameControl = new TextControl();
            this.singularPayslipNameControl = new TextControl();
            this.pluralCompanyNameControl = new TextControl();
            this.singularCompanyNameControl = new TextControl();
            this.pluralEndClientNameControl = new TextControl();
            this.singularEndClientNameControl = new TextControl();
            this.pluralCVNameControl = new TextControl();
            this.pluralHolidayNameControl = new TextControl();
            this.singularHolidayNameControl = new TextControl();
            this.singularCVNameControl = new TextControl();
            this.pluralTimesheetNameControl = new TextControl();
            this.singularTimesheetNameControl = new TextControl();
            this.pluralQualNameControl = new TextControl();
            this.singularQualNameControl = new TextControl();
            this.pluralContractorNameControl = new TextControl();
            this.singleContractorNameControl = new TextControl();
            this.ContractorExtTabPage = new System.Windows.Forms.TabPage();
            this.ContractorExtInfoIconControl = new ButtonIconControl();
            this.CextUserFlag10Control = new TextControl();
            this.CextUserFlag9Control = new TextControl();
            this.CextUserFlag8Control = new TextControl();
            this.CextUserFlag6Control = new TextControl();
            this.CextUserFlag5Control = new TextControl();
            this.CextUserFlag7Control = new TextControl();
            this.CextUserFlag4Control = new TextControl();
            this.CextUserFlag2Control = new TextControl();
            this.CextUserFlag1Control = new TextControl();
            this.CextUserFlag3Control = new TextControl();
            this.CextUserValue10Control = new TextControl();
            this.CextUserValue8Control = new TextControl();
            this.CextUserValue7Control = new TextControl();
            this.CextUserValue9Control = new TextControl();
            this.CextUserValue6Control = new TextControl();
            this.CextUserValue5Control = new TextControl();
            this.CextUserValue4Control = new TextControl();
            this.CextUserValue3Control = new TextControl();
            this.CextUserValue2Control = new TextControl();
            this.CextUserValue1Control = new TextControl();
            this.CextUserDate10Control = new TextControl();
            this.CextUserDate8Control = new TextControl();
            this.CextUserDate7Control = new TextControl();
            this.CextUserDate9Control = new TextControl();
            this.CextUserDate6Control = new TextControl();
            this.CextUserDate5Control = new TextControl();
            this.CextUserDate4Control = new TextControl();
            this.CextUserDate3Control = new TextControl();
            this.CextUserDate2Control = new TextControl();
            this.CextUserDate1Control = new TextControl();
            this.CextUserField10Control = new TextControl();
            this.CextUserField8Control = new TextControl();
            this.CextUserField7Control = new TextControl();
            this.CextUserField9Control = new TextControl();
            this.CextUserField6Control = new TextControl();
            this.CextUserField5Control = new TextControl();
            this.CextUserField4Control = new TextControl();
            this.CextUserField3Control = new TextControl();
            this.CextUserField2Control = new TextControl();
            this.CextUserField1Control = new TextControl();
            this.scheduleTabPage = new System.Windows.Forms.TabPage();
            this.ScheduleInfoIconControl = new ButtonIconControl();
            this.scheduleUserFlag10Control = new TextControl();
            this.scheduleUserFlag9Control = new TextControl();
            this.scheduleUserFlag8Control = new TextControl();
            this.scheduleUserFlag6Control = new TextControl();
            this.scheduleUserFlag5Control = new TextControl();
            this.scheduleUserFlag7Control = new TextControl();
            this.scheduleUserFlag4Control = new TextControl();
            this.scheduleUserFlag2Control = new TextControl();
            this.scheduleUserFlag1Control = new TextControl();
            this.scheduleUserFlag3Control = new TextControl();
            this.scheduleUserValue10Control = new TextControl();
            this.scheduleUserValue8Control = new TextControl();
            this.scheduleUserValue7Control = new TextControl();
            this.scheduleUserValue9Control = new TextControl();
            this.scheduleUserValue6Control = new TextControl();
            this.scheduleUserValue5Control = new TextControl();
            this.scheduleUserValue4Control = new TextControl();
            this.scheduleUserValue3Control = new TextControl();
            this.scheduleUserValue2Control = new TextControl();
            this.scheduleUserValue1Control = new TextControl();
            this.scheduleUserDate10Control = new TextControl();
            this.scheduleUserDate8Control = new TextControl();
            this.scheduleUserDate7Control = new TextControl();
            this.scheduleUserDate9Control = new TextControl();
            this.scheduleUserDate6Control = new TextControl();
            this.scheduleUserDate5Control = new TextControl();
            this.scheduleUserDate4Control = new TextControl();
            this.scheduleUserDate3Control = new TextControl();
            this.scheduleUserDate2Control = new TextControl();
            this.scheduleUserDate1Control = new TextControl();
            this.scheduleUserField10Control = new TextControl();
            this.scheduleUserField8Control = new TextControl();
            this.scheduleUserField7Control = new TextControl();
            this.scheduleUserField9Control = new TextControl();
            this.scheduleUserField6Control = new TextControl();
            this.scheduleUserField5Control = new TextControl();
            this.scheduleUserField4Control = new TextControl();
            this.scheduleUserField3Control = new TextControl();
            this.scheduleUserField2Control = new TextControl();
            this.scheduleUserField1Control = new TextControl();
            this.contractTabPage = new System.Windows.Forms.TabPage();
            this.CustomTabNameTextControl = new TextControl();
            this.InfoButtonIconControl = new ButtonIconControl();
            this.contractUserFlag10Control = new TextControl();
            this.contractUserFlag9Control = new TextControl();
            this.contractUserFlag8Control = new TextControl();
            this.contractUserFlag6Control = new TextControl();
            this.contractUserFlag5Control = new TextControl();
            this.contractUserFlag7Control = new TextControl();
            this.contractUserFlag4Control = new TextControl();
            this.contractUserFlag2Control = new TextControl();
            this.contractUserFlag1Control = new TextControl();
            this.contractUserFlag3Control = new TextControl();
            this.contractUserValue10Control = new TextControl();
            this.contractUserValue8Control = new TextControl();
            this.contractUserValue7Control = new TextControl();
            this.contractUserValue9Control = new TextControl();
            this.contractUserValue6Control = new TextControl();
            this.contractUserValue5Control = new TextControl();
            this.contractUserValue4Control = new TextControl();
            this.contractUserValue3Control = new TextControl();
            this.contractUserValue2Control = new TextControl();
            this.contractUserValue1Control = new TextControl();
            this.contractUserDate10Control = new TextControl();
            this.contractUserDate8Control = new TextControl();
            this.contractUserDate7Control = new TextControl();
            this.contractUserDate9Control = new TextControl();
            this.contractUserDate6Control = new TextControl();
            this.contractUserDate5Control = new TextControl();
            this.contractUserDate4Control = new TextControl();
            this.contractUserDate3Control = new TextControl();
            this.contractUserDate2Control = new TextControl();
            this.contractUserDate1Control = new TextControl();
            this.contractUserField10Control = new TextControl();
            this.contractUserField8Control = new TextControl();
            this.contractUserField7Control = new TextControl();
            this.contractUserField9Control = new TextControl();
            this.contractUserField6Control = new TextControl();
            this.contractUserField5Control = new TextControl();
            this.contractUserField4Control = new TextControl();
            this.contractUserField3Control = new TextControl();
            this.contractUserField2Control = new TextControl();
            this.contractUserField1Control = new TextControl();
            this.Custom1TabPage = new System.Windows.Forms.TabPage();
            this.InfoButtonIconControl1 = new ButtonIconControl();
            this.Custom1UserFlag10Text = new TextControl();
            this.Custom1UserFlag9Text = new TextControl();
            this.Custom1UserFlag8Text = new TextControl();
            this.Custom1UserFlag6Text = new TextControl();
            this.Custom1UserFlag5Text = new TextControl();
            this.Custom1UserFlag7Text = new TextControl();
            this.Custom1UserFlag4Text = new TextControl();
            this.Custom1UserFlag2Text = new TextControl();
            this.Custom1UserFlag1Text = new TextControl();
            this.Custom1UserFlag3Text = new TextControl();
            this.Custom1UserValue10Text = new TextControl();
            this.Custom1UserValue8Text = new TextControl();
            this.Custom1UserValue7Text = new TextControl();
            this.Custom1UserValue9Text = new TextControl();
            this.Custom1UserValue6Text = new TextControl();
            this.Custom1UserValue5Text = new TextControl();
            this.Custom1UserValue4Text = new TextControl();
            this.Custom1UserValue3Text = new TextControl();
            this.Custom1UserValue2Text = new TextControl();
            this.Custom1UserValue1Text = new TextControl();
            this.Custom1UserDate10Text = new TextControl();
            this.Custom1UserDate8Text = new TextControl();
            this.Custom1UserDate7Text = new TextControl();
            this.Custom1UserDate9Text = new TextControl();
            this.Custom1UserDate6Text = new TextControl();
            this.Custom1UserDate5Text = new TextControl();
            this.Custom1UserDate4Text = new TextControl();
            this.Custom1UserDate3Text = new TextControl();
            this.Custom1UserDate2Text = new TextControl();
            this.Custom1UserDate1Text = new TextControl();
            this.Custom1UserField10Text = new TextControl();
            this.Custom1UserField8Text = new TextControl();
            this.Custom1UserField7Text = new TextControl();
            this.Custom1UserField9Text = new TextControl();
            this.Custom1UserField6Text = new TextControl();
            this.Custom1UserField5Text = new TextControl();
            this.Custom1UserField4Text = new TextControl();
            this.Custom1UserField3Text = new TextControl();
            this.Custom1UserField2Text = new TextControl();
            this.Custom1UserField1Text = new TextControl();
            this.CustomTab1TabName = new TextControl();
            this.Custom2TabPage = new System.Windows.Forms.TabPage();
            this.InfoButtonIconControl2 = new ButtonIconControl();
            this.Custom2UserFlag10Text = new TextControl();
            this.Custom2UserFlag9Text = new TextControl();
            this.Custom2UserFlag8Text = new TextControl();
            this.Custom2UserFlag6Text = new TextControl();
            this.Custom2UserFlag5Text = new TextControl();
            this.Custom2UserFlag7Text = new TextControl();
            this.Custom2UserFlag4Text = new TextControl();
            this.Custom2UserFlag2Text = new TextControl();
            this.Custom2UserFlag1Text = new TextControl();
            this.Custom2UserFlag3Text = new TextControl();
            this.Custom2UserValue10Text = new TextControl();
            this.Custom2UserValue8Text = new TextControl();
            this.Custom2UserValue7Text = new TextControl();
            this.Custom2UserValue9Text = new TextControl();
            this.Custom2UserValue6Text = new TextControl();
            this.Custom2UserValue5Text = new TextControl();
            this.Custom2UserValue4Text = new TextControl();
            this.Custom2UserValue3Text = new TextControl();
            this.Custom2UserValue2Text = new TextControl();
            this.Custom2UserValue1Text = new TextControl();
            this.Custom2UserDate10Text = new TextControl();
            this.Custom2UserDate8Text = new TextControl();
            this.Custom2UserDate7Text = new TextControl();
            this.Custom2UserDate9Text = new TextControl();
            this.Custom2UserDate6Text = new TextControl();
            this.Custom2UserDate5Text = new TextControl();
            this.Custom2UserDate4Text = new TextControl();
            this.Custom2UserDate3Text = new TextControl();
            this.Custom2UserDate2Text = new TextControl();
            this.Custom2UserDate1Text = new TextControl();
            this.Custom2UserField10Text = new TextControl();
            this.Custom2UserField8Text = new TextControl();
            this.Custom2UserField7Text = new TextControl();
            this.Custom2UserField9Text = new TextControl();
            this.Custom2UserField6Text = new TextControl();
            this.Custom2UserField5Text = new TextControl();
            this.Custom2UserField4Text = new TextControl();
            this.Custom2UserField3Text = new TextControl();
            this.Custom2UserField2Text = new TextControl();
            this.Custom2UserField1Text = new TextControl();
            this.CustomTab2TabName = new TextControl();
            this.Custom3TabPage = new System.Windows.Forms.TabPage();
            this.InfoButtonIconControl3 = new ButtonIconControl();
            this.Custom3UserFlag10Text = new TextControl();
            this.Custom3UserFlag9Text = new TextControl();
            this.Custom3UserFlag8Text = new TextControl();
            this.Custom3UserFlag6Text = new TextControl();
            this.Custom3UserFlag5Text = new TextControl();
            this.Custom3UserFlag7Text = new TextControl();
            this.Custom3UserFlag4Text = new TextControl();
            this.Custom3UserFlag2Text = new TextControl();
            this.Custom3UserFlag1Text = new TextControl();
            this.Custom3UserFlag3Text = new TextControl();
            this.Custom3UserValue10Text = new TextControl();
            this.Custom3UserValue8Text = new TextControl();
            this.Custom3UserValue7Text = new TextControl();
            this.Custom3UserValue9Text = new TextControl();
            this.Custom3UserValue6Text = new TextControl();
            this.Custom3UserValue5Text = new TextControl();
            this.Custom3UserValue4Text = new TextControl();
            this.Custom3UserValue3Text = new TextControl();
            this.Custom3UserValue2Text = new TextControl();
            this.Custom3UserValue1Text = new TextControl();
            this.Custom3UserDate10Text = new TextControl();
            this.Custom3UserDate8Text = new TextControl();
            this.Custom3UserDate7Text = new TextControl();
            this.Custom3UserDate9Text = new TextControl();
            this.Custom3UserDate6Text = new TextControl();
            this.Custom3UserDate5Text = new TextControl();
            this.Custom3UserDate4Text = new TextControl();
            this.Custom3UserDate3Text = new TextControl();
            this.Custom3UserDate2Text = new TextControl();
            this.Custom3UserDate1Text = new TextControl();
            this.Custom3UserField10Text = new TextControl();
            this.Custom3UserField8Text = new TextControl();
            this.Custom3UserField7Text = new TextControl();
            this.Custom3UserField9Text = new TextControl();
            this.Custom3UserField6Text = new TextControl();
            this.Custom3UserField5Text = new TextControl();
            this.Custom3UserField4Text = new TextControl();
            this.Custom3UserField3Text = new TextControl();
            this.Custom3UserField2Text = new TextControl();
            this.Custom3UserField1Text = new TextControl();
            this.CustomTab3TabName = new TextControl();
            this.CustomTabInfoToolTip = new System.Windows.Forms.ToolTip(this.components);
            
            this.CustomNamesTabControl.SuspendLayout();
            this.SystemTabPage.SuspendLayout();
            this.SystemColourGroupBox.SuspendLayout();
            this.SystemNamesModeGroupBox.SuspendLayout();
            this.SystemBootImageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemCustomBootImagePictureBox)).BeginInit();
            this.AgencyTabPage.SuspendLayout();
            this.ContractorTabPage.SuspendLayout();
            this.ContractorExtTabPage.SuspendLayout();
            this.scheduleTabPage.SuspendLayout();
            this.contractTabPage.SuspendLayout();
            this.Custom1TabPage.SuspendLayout();
            this.Custom2TabPage.SuspendLayout();
            this.Custom3TabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // CustomNamesTabControl
            // 
            this.CustomNamesTabControl.Controls.Add(this.SystemTabPage);
            this.CustomNamesTabControl.Controls.Add(this.AgencyTabPage);
            this.CustomNamesTabControl.Controls.Add(this.ContractorTabPage);
            this.CustomNamesTabControl.Controls.Add(this.ContractorExtTabPage);
            this.CustomNamesTabControl.Controls.Add(scheduleTabPage);
            this.CustomNamesTabControl.Controls.Add(this.contractTabPage);
            this.CustomNamesTabControl.Controls.Add(this.Custom1TabPage);
            this.CustomNamesTabControl.Controls.Add(this.Custom2TabPage);
            this.CustomNamesTabControl.Controls.Add(this.Custom3TabPage);
            this.CustomNamesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomNamesTabControl.Location = new System.Drawing.Point(0, 0);
            this.CustomNamesTabControl.Name = "CustomNamesTabControl";
            this.CustomNamesTabControl.SelectedIndex = 0;
            this.CustomNamesTabControl.Size = new System.Drawing.Size(724, 554);
            this.CustomNamesTabControl.TabIndex = 0;
            // 
            // SystemTabPage
            // 
            this.SystemTabPage.Controls.Add(this.SystemColourGroupBox);
            this.SystemTabPage.Controls.Add(this.SystemNamesModeGroupBox);
            this.SystemTabPage.Controls.Add(this.SystemBootImageGroupBox);
            this.SystemTabPage.Location = new System.Drawing.Point(4, 22);
            this.SystemTabPage.Name = "SystemTabPage";
            this.SystemTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SystemTabPage.Size = new System.Drawing.Size(716, 528);
            this.SystemTabPage.TabIndex = 0;
            this.SystemTabPage.Text = "System";
            this.SystemTabPage.UseVisualStyleBackColor = true;
            // 
            // SystemColourGroupBox
            // 
            this.SystemColourGroupBox.Controls.Add(this.SystemColourLabel);
            this.SystemColourGroupBox.Controls.Add(this.SystemColourButton);
            this.SystemColourGroupBox.Location = new System.Drawing.Point(6, 336);
            this.SystemColourGroupBox.Name = "SystemColourGroupBox";
            this.SystemColourGroupBox.Size = new System.Drawing.Size(388, 177);
            this.SystemColourGroupBox.TabIndex = 96;
            this.SystemColourGroupBox.TabStop = false;
            this.SystemColourGroupBox.Text = "Default Colour";
            // 
            // SystemColourLabel
            // 
            this.SystemColourLabel.AutoSize = true;
            this.SystemColourLabel.Location = new System.Drawing.Point(6, 22);
            this.SystemColourLabel.Name = "SystemColourLabel";
            this.SystemColourLabel.Size = new System.Drawing.Size(279, 39);
            this.SystemColourLabel.TabIndex = 0;
            this.SystemColourLabel.Text = "This colour will be used to highlight all required information\r\nwithin Cello. This" +
    " textbox allows you to preview what this \r\nwill look like.";
            // 
            // SystemColourButton
            // 
            this.SystemColourButton.BackColor = System.Drawing.Color.Transparent;
            this.SystemColourButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SystemColourButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SystemColourButton.Location = new System.Drawing.Point(17, 146);
            this.SystemColourButton.Margin = new System.Windows.Forms.Padding(3);
            this.SystemColourButton.Name = "SystemColourButton";
            this.SystemColourButton.Size = new System.Drawing.Size(75, 23);
            this.SystemColourButton.TabIndex = 1;
            this.SystemColourButton.Text = "Colour";
            this.SystemColourButton.UseVisualStyleBackColor = true;
            this.SystemColourButton.Click += new System.EventHandler(this.SystemColourButton_Click);
            // 
            // SystemNamesModeGroupBox
            // 
            this.SystemNamesModeGroupBox.Controls.Add(this.SystemCelloColourModeLabel);
            this.SystemNamesModeGroupBox.Controls.Add(this.SystemAviationRadioButton);
            this.SystemNamesModeGroupBox.Controls.Add(this.SystemMarineRadioButton);
            this.SystemNamesModeGroupBox.Controls.Add(this.SystemContractorRadioButton);
            this.SystemNamesModeGroupBox.Location = new System.Drawing.Point(400, 336);
            this.SystemNamesModeGroupBox.Name = "SystemNamesModeGroupBox";
            this.SystemNamesModeGroupBox.Size = new System.Drawing.Size(302, 177);
            this.SystemNamesModeGroupBox.TabIndex = 95;
            this.SystemNamesModeGroupBox.TabStop = false;
            this.SystemNamesModeGroupBox.Text = "Cello Mode";
            // 
            // SystemCelloColourModeLabel
            // 
            this.SystemCelloColourModeLabel.Location = new System.Drawing.Point(114, 22);
            this.SystemCelloColourModeLabel.Name = "SystemCelloColourModeLabel";
            this.SystemCelloColourModeLabel.Size = new System.Drawing.Size(161, 79);
            this.SystemCelloColourModeLabel.TabIndex = 53;
            this.SystemCelloColourModeLabel.Text = "This will change the names and appearance to match the correct industry.";
            // 
            // SystemAviationRadioButton
            // 
            this.SystemAviationRadioButton.AutoSize = true;
            this.SystemAviationRadioButton.Location = new System.Drawing.Point(19, 68);
            this.SystemAviationRadioButton.Name = "SystemAviationRadioButton";
            this.SystemAviationRadioButton.Size = new System.Drawing.Size(63, 17);
            this.SystemAviationRadioButton.TabIndex = 2;
            this.SystemAviationRadioButton.Text = "Aviation";
            this.SystemAviationRadioButton.UseVisualStyleBackColor = true;
            this.SystemAviationRadioButton.CheckedChanged += new System.EventHandler(this.SystemNamesRadioButton_CheckedChanged);
            // 
            // SystemMarineRadioButton
            // 
            this.SystemMarineRadioButton.AutoSize = true;
            this.SystemMarineRadioButton.Location = new System.Drawing.Point(19, 45);
            this.SystemMarineRadioButton.Name = "SystemMarineRadioButton";
            this.SystemMarineRadioButton.Size = new System.Drawing.Size(57, 17);
            this.SystemMarineRadioButton.TabIndex = 1;
            this.SystemMarineRadioButton.Text = "Marine";
            this.SystemMarineRadioButton.UseVisualStyleBackColor = true;
            this.SystemMarineRadioButton.CheckedChanged += new System.EventHandler(this.SystemNamesRadioButton_CheckedChanged);
            // 
            // SystemContractorRadioButton
            // 
            this.SystemContractorRadioButton.AutoSize = true;
            this.SystemContractorRadioButton.Checked = true;
            this.SystemContractorRadioButton.Location = new System.Drawing.Point(19, 22);
            this.SystemContractorRadioButton.Name = "SystemContractorRadioButton";
            this.SystemContractorRadioButton.Size = new System.Drawing.Size(74, 17);
            this.SystemContractorRadioButton.TabIndex = 0;
            this.SystemContractorRadioButton.TabStop = true;
            this.SystemContractorRadioButton.Text = "Contractor";
            this.SystemContractorRadioButton.UseVisualStyleBackColor = true;
            this.SystemContractorRadioButton.CheckedChanged += new System.EventHandler(this.SystemNamesRadioButton_CheckedChanged);
            // 
            // SystemBootImageGroupBox
            // 
            this.SystemBootImageGroupBox.Controls.Add(this.SystemPreviewButton);
            this.SystemBootImageGroupBox.Controls.Add(this.SystemBootImageLabel);
            this.SystemBootImageGroupBox.Controls.Add(this.SystemCustomBootImagePictureBox);
            this.SystemBootImageGroupBox.Location = new System.Drawing.Point(6, 16);
            this.SystemBootImageGroupBox.Name = "SystemBootImageGroupBox";
            this.SystemBootImageGroupBox.Size = new System.Drawing.Size(696, 314);
            this.SystemBootImageGroupBox.TabIndex = 0;
            this.SystemBootImageGroupBox.TabStop = false;
            this.SystemBootImageGroupBox.Text = "Custom splash image";
            // 
            // SystemPreviewButton
            // 
            this.SystemPreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SystemPreviewButton.BackColor = System.Drawing.Color.Transparent;
            this.SystemPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SystemPreviewButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SystemPreviewButton.Location = new System.Drawing.Point(17, 283);
            this.SystemPreviewButton.Margin = new System.Windows.Forms.Padding(3);
            this.SystemPreviewButton.Name = "SystemPreviewButton";
            this.SystemPreviewButton.Size = new System.Drawing.Size(75, 23);
            this.SystemPreviewButton.TabIndex = 1;
            this.SystemPreviewButton.Text = "Preview";
            this.SystemPreviewButton.UseVisualStyleBackColor = true;
            this.SystemPreviewButton.Click += new System.EventHandler(this.SystemPreviewButton_Click);
            // 
            // SystemBootImageLabel
            // 
            this.SystemBootImageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SystemBootImageLabel.Location = new System.Drawing.Point(18, 225);
            this.SystemBootImageLabel.Name = "SystemBootImageLabel";
            this.SystemBootImageLabel.Size = new System.Drawing.Size(666, 57);
            this.SystemBootImageLabel.TabIndex = 0;
            this.SystemBootImageLabel.Text = "To upload a new splash image click on the image above and select a new image.\r\n\r" +
    "\nFor best results upload an image that is 963 pixels wide and 316 pixels high.";
            // 
            // SystemCustomBootImagePictureBox
            // 
            this.SystemCustomBootImagePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SystemCustomBootImagePictureBox.BackColor = System.Drawing.Color.LightGray;
            this.SystemCustomBootImagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SystemCustomBootImagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SystemCustomBootImagePictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("SystemCustomBootImagePictureBox.InitialImage")));
            this.SystemCustomBootImagePictureBox.Location = new System.Drawing.Point(21, 19);
            this.SystemCustomBootImagePictureBox.Name = "SystemCustomBootImagePictureBox";
            this.SystemCustomBootImagePictureBox.Size = new System.Drawing.Size(663, 201);
            this.SystemCustomBootImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SystemCustomBootImagePictureBox.TabIndex = 49;
            this.SystemCustomBootImagePictureBox.TabStop = false;
            this.SystemCustomBootImagePictureBox.Click += new System.EventHandler(this.SystemCustomBootImagePictureBox_Click);
            // 
            // AgencyTabPage
            // 
            this.AgencyTabPage.Controls.Add(this.AgencyInfoIconControl);
            this.AgencyTabPage.Controls.Add(this.agencyPluralCharteringControl);
            this.AgencyTabPage.Controls.Add(this.agencySingularCharteringControl);
            this.AgencyTabPage.Controls.Add(this.agencyAviationCodeControl);
            this.AgencyTabPage.Controls.Add(this.agencyAccontCodeControl);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort20Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort18Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort17Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort19Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort16Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort15Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort14Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort13Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort12Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort11Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort10Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort9Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort8Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort7Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort6Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort4Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort3Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort5Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort2Control);
            this.AgencyTabPage.Controls.Add(this.agencyUserSort1Control);
            this.AgencyTabPage.Controls.Add(this.pluralAgencyQualControl);
            this.AgencyTabPage.Controls.Add(this.singularAgencyQualControl);
            this.AgencyTabPage.Controls.Add(this.pluralAgencyNameControl);
            this.AgencyTabPage.Controls.Add(this.singularAgencyNameControl);
            this.AgencyTabPage.Location = new System.Drawing.Point(4, 22);
            this.AgencyTabPage.Name = "AgencyTabPage";
            this.AgencyTabPage.Size = new System.Drawing.Size(716, 528);
            this.AgencyTabPage.TabIndex = 2;
            this.AgencyTabPage.Text = "Agency";
            this.AgencyTabPage.UseVisualStyleBackColor = true;
            // 
            // AgencyInfoIconControl
            // 
            this.AgencyInfoIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            this.AgencyInfoIconControl.Location = new System.Drawing.Point(21, 12);
            this.AgencyInfoIconControl.Name = "AgencyInfoIconControl";
            this.AgencyInfoIconControl.Size = new System.Drawing.Size(25, 25);
            this.AgencyInfoIconControl.TabIndex = 45;
            this.AgencyInfoIconControl.MouseLeave += new System.EventHandler(this.InfoButtonIconControl_MouseLeave);
            this.AgencyInfoIconControl.MouseEnter += new System.EventHandler(this.InfoButtonIconControl_MouseEnter);
            // 
            // agencyPluralCharteringControl
            // 
            this.agencyPluralCharteringControl.BackColor = System.Drawing.Color.Transparent;
            this.agencyPluralCharteringControl.Binding = "";
            this.agencyPluralCharteringControl.Inline = true;
            this.agencyPluralCharteringControl.Label = "Plural Chartering Name";
            this.agencyPluralCharteringControl.LabelWidth = 230;
            this.agencyPluralCharteringControl.Location = new System.Drawing.Point(16, 283);
            this.agencyPluralCharteringControl.MaxLength = 20;
            this.agencyPluralCharteringControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyPluralCharteringControl.Name = "agencyPluralCharteringControl";
            this.agencyPluralCharteringControl.Size = new System.Drawing.Size(380, 31);
            this.agencyPluralCharteringControl.TabIndex = 7;
            // 
            // agencySingularCharteringControl
            // 
            this.agencySingularCharteringControl.BackColor = System.Drawing.Color.Transparent;
            this.agencySingularCharteringControl.Binding = "";
            this.agencySingularCharteringControl.Inline = true;
            this.agencySingularCharteringControl.Label = "Singular Chartering Name";
            this.agencySingularCharteringControl.LabelWidth = 230;
            this.agencySingularCharteringControl.Location = new System.Drawing.Point(16, 249);
            this.agencySingularCharteringControl.MaxLength = 20;
            this.agencySingularCharteringControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencySingularCharteringControl.Name = "agencySingularCharteringControl";
            this.agencySingularCharteringControl.Size = new System.Drawing.Size(380, 31);
            this.agencySingularCharteringControl.TabIndex = 6;
            // 
            // agencyAviationCodeControl
            // 
            this.agencyAviationCodeControl.BackColor = System.Drawing.Color.Transparent;
            this.agencyAviationCodeControl.Binding = "";
            this.agencyAviationCodeControl.Inline = true;
            this.agencyAviationCodeControl.Label = "Aviation Code Name";
            this.agencyAviationCodeControl.LabelWidth = 230;
            this.agencyAviationCodeControl.Location = new System.Drawing.Point(16, 215);
            this.agencyAviationCodeControl.MaxLength = 20;
            this.agencyAviationCodeControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyAviationCodeControl.Name = "agencyAviationCodeControl";
            this.agencyAviationCodeControl.Size = new System.Drawing.Size(380, 31);
            this.agencyAviationCodeControl.TabIndex = 5;
            // 
            // agencyAccontCodeControl
            // 
            this.agencyAccontCodeControl.BackColor = System.Drawing.Color.Transparent;
            this.agencyAccontCodeControl.Binding = "";
            this.agencyAccontCodeControl.Inline = true;
            this.agencyAccontCodeControl.Label = "Account Code Name";
            this.agencyAccontCodeControl.LabelWidth = 230;
            this.agencyAccontCodeControl.Location = new System.Drawing.Point(16, 181);
            this.agencyAccontCodeControl.MaxLength = 20;
            this.agencyAccontCodeControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyAccontCodeControl.Name = "agencyAccontCodeControl";
            this.agencyAccontCodeControl.Size = new System.Drawing.Size(380, 31);
            this.agencyAccontCodeControl.TabIndex = 4;
            // 
            // agencyUserSort20Control
            // 
            this.agencyUserSort20Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort20Control.Binding = "";
            this.agencyUserSort20Control.Inline = true;
            this.agencyUserSort20Control.Label = "UserSort20";
            this.agencyUserSort20Control.LabelWidth = 120;
            this.agencyUserSort20Control.Location = new System.Drawing.Point(402, 487);
            this.agencyUserSort20Control.MaxLength = 20;
            this.agencyUserSort20Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort20Control.Name = "agencyUserSort20Control";
            this.agencyUserSort20Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort20Control.TabIndex = 27;
            // 
            // agencyUserSort18Control
            // 
            this.agencyUserSort18Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort18Control.Binding = "";
            this.agencyUserSort18Control.Inline = true;
            this.agencyUserSort18Control.Label = "UserSort18";
            this.agencyUserSort18Control.LabelWidth = 120;
            this.agencyUserSort18Control.Location = new System.Drawing.Point(402, 419);
            this.agencyUserSort18Control.MaxLength = 20;
            this.agencyUserSort18Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort18Control.Name = "agencyUserSort18Control";
            this.agencyUserSort18Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort18Control.TabIndex = 25;
            // 
            // agencyUserSort17Control
            // 
            this.agencyUserSort17Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort17Control.Binding = "";
            this.agencyUserSort17Control.Inline = true;
            this.agencyUserSort17Control.Label = "UserSort17";
            this.agencyUserSort17Control.LabelWidth = 120;
            this.agencyUserSort17Control.Location = new System.Drawing.Point(402, 385);
            this.agencyUserSort17Control.MaxLength = 20;
            this.agencyUserSort17Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort17Control.Name = "agencyUserSort17Control";
            this.agencyUserSort17Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort17Control.TabIndex = 24;
            // 
            // agencyUserSort19Control
            // 
            this.agencyUserSort19Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort19Control.Binding = "";
            this.agencyUserSort19Control.Inline = true;
            this.agencyUserSort19Control.Label = "UserSort19";
            this.agencyUserSort19Control.LabelWidth = 120;
            this.agencyUserSort19Control.Location = new System.Drawing.Point(402, 453);
            this.agencyUserSort19Control.MaxLength = 20;
            this.agencyUserSort19Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort19Control.Name = "agencyUserSort19Control";
            this.agencyUserSort19Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort19Control.TabIndex = 26;
            // 
            // agencyUserSort16Control
            // 
            this.agencyUserSort16Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort16Control.Binding = "";
            this.agencyUserSort16Control.Inline = true;
            this.agencyUserSort16Control.Label = "UserSort16";
            this.agencyUserSort16Control.LabelWidth = 120;
            this.agencyUserSort16Control.Location = new System.Drawing.Point(402, 351);
            this.agencyUserSort16Control.MaxLength = 20;
            this.agencyUserSort16Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort16Control.Name = "agencyUserSort16Control";
            this.agencyUserSort16Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort16Control.TabIndex = 23;
            // 
            // agencyUserSort15Control
            // 
            this.agencyUserSort15Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort15Control.Binding = "";
            this.agencyUserSort15Control.Inline = true;
            this.agencyUserSort15Control.Label = "UserSort15";
            this.agencyUserSort15Control.LabelWidth = 120;
            this.agencyUserSort15Control.Location = new System.Drawing.Point(402, 317);
            this.agencyUserSort15Control.MaxLength = 20;
            this.agencyUserSort15Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort15Control.Name = "agencyUserSort15Control";
            this.agencyUserSort15Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort15Control.TabIndex = 22;
            // 
            // agencyUserSort14Control
            // 
            this.agencyUserSort14Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort14Control.Binding = "";
            this.agencyUserSort14Control.Inline = true;
            this.agencyUserSort14Control.Label = "UserSort14";
            this.agencyUserSort14Control.LabelWidth = 120;
            this.agencyUserSort14Control.Location = new System.Drawing.Point(402, 283);
            this.agencyUserSort14Control.MaxLength = 20;
            this.agencyUserSort14Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort14Control.Name = "agencyUserSort14Control";
            this.agencyUserSort14Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort14Control.TabIndex = 21;
            // 
            // agencyUserSort13Control
            // 
            this.agencyUserSort13Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort13Control.Binding = "";
            this.agencyUserSort13Control.Inline = true;
            this.agencyUserSort13Control.Label = "UserSort13";
            this.agencyUserSort13Control.LabelWidth = 120;
            this.agencyUserSort13Control.Location = new System.Drawing.Point(402, 249);
            this.agencyUserSort13Control.MaxLength = 20;
            this.agencyUserSort13Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort13Control.Name = "agencyUserSort13Control";
            this.agencyUserSort13Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort13Control.TabIndex = 20;
            // 
            // agencyUserSort12Control
            // 
            this.agencyUserSort12Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort12Control.Binding = "";
            this.agencyUserSort12Control.Inline = true;
            this.agencyUserSort12Control.Label = "UserSort12";
            this.agencyUserSort12Control.LabelWidth = 120;
            this.agencyUserSort12Control.Location = new System.Drawing.Point(402, 215);
            this.agencyUserSort12Control.MaxLength = 20;
            this.agencyUserSort12Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort12Control.Name = "agencyUserSort12Control";
            this.agencyUserSort12Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort12Control.TabIndex = 19;
            // 
            // agencyUserSort11Control
            // 
            this.agencyUserSort11Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort11Control.Binding = "";
            this.agencyUserSort11Control.Inline = true;
            this.agencyUserSort11Control.Label = "UserSort11";
            this.agencyUserSort11Control.LabelWidth = 120;
            this.agencyUserSort11Control.Location = new System.Drawing.Point(402, 181);
            this.agencyUserSort11Control.MaxLength = 20;
            this.agencyUserSort11Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort11Control.Name = "agencyUserSort11Control";
            this.agencyUserSort11Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort11Control.TabIndex = 18;
            // 
            // agencyUserSort10Control
            // 
            this.agencyUserSort10Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort10Control.Binding = "";
            this.agencyUserSort10Control.Inline = true;
            this.agencyUserSort10Control.Label = "UserSort10";
            this.agencyUserSort10Control.LabelWidth = 120;
            this.agencyUserSort10Control.Location = new System.Drawing.Point(402, 147);
            this.agencyUserSort10Control.MaxLength = 20;
            this.agencyUserSort10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort10Control.Name = "agencyUserSort10Control";
            this.agencyUserSort10Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort10Control.TabIndex = 17;
            // 
            // agencyUserSort9Control
            // 
            this.agencyUserSort9Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort9Control.Binding = "";
            this.agencyUserSort9Control.Inline = true;
            this.agencyUserSort9Control.Label = "UserSort9";
            this.agencyUserSort9Control.LabelWidth = 120;
            this.agencyUserSort9Control.Location = new System.Drawing.Point(402, 113);
            this.agencyUserSort9Control.MaxLength = 20;
            this.agencyUserSort9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort9Control.Name = "agencyUserSort9Control";
            this.agencyUserSort9Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort9Control.TabIndex = 16;
            // 
            // agencyUserSort8Control
            // 
            this.agencyUserSort8Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort8Control.Binding = "";
            this.agencyUserSort8Control.Inline = true;
            this.agencyUserSort8Control.Label = "UserSort8";
            this.agencyUserSort8Control.LabelWidth = 120;
            this.agencyUserSort8Control.Location = new System.Drawing.Point(402, 79);
            this.agencyUserSort8Control.MaxLength = 20;
            this.agencyUserSort8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort8Control.Name = "agencyUserSort8Control";
            this.agencyUserSort8Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort8Control.TabIndex = 15;
            // 
            // agencyUserSort7Control
            // 
            this.agencyUserSort7Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort7Control.Binding = "";
            this.agencyUserSort7Control.Inline = true;
            this.agencyUserSort7Control.Label = "UserSort7";
            this.agencyUserSort7Control.LabelWidth = 120;
            this.agencyUserSort7Control.Location = new System.Drawing.Point(402, 45);
            this.agencyUserSort7Control.MaxLength = 20;
            this.agencyUserSort7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort7Control.Name = "agencyUserSort7Control";
            this.agencyUserSort7Control.Size = new System.Drawing.Size(270, 31);
            this.agencyUserSort7Control.TabIndex = 14;
            // 
            // agencyUserSort6Control
            // 
            this.agencyUserSort6Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort6Control.Binding = "";
            this.agencyUserSort6Control.Inline = true;
            this.agencyUserSort6Control.Label = "UserSort6";
            this.agencyUserSort6Control.LabelWidth = 230;
            this.agencyUserSort6Control.Location = new System.Drawing.Point(16, 487);
            this.agencyUserSort6Control.MaxLength = 20;
            this.agencyUserSort6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort6Control.Name = "agencyUserSort6Control";
            this.agencyUserSort6Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort6Control.TabIndex = 13;
            // 
            // agencyUserSort4Control
            // 
            this.agencyUserSort4Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort4Control.Binding = "";
            this.agencyUserSort4Control.Inline = true;
            this.agencyUserSort4Control.Label = "UserSort4";
            this.agencyUserSort4Control.LabelWidth = 230;
            this.agencyUserSort4Control.Location = new System.Drawing.Point(16, 419);
            this.agencyUserSort4Control.MaxLength = 20;
            this.agencyUserSort4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort4Control.Name = "agencyUserSort4Control";
            this.agencyUserSort4Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort4Control.TabIndex = 11;
            // 
            // agencyUserSort3Control
            // 
            this.agencyUserSort3Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort3Control.Binding = "";
            this.agencyUserSort3Control.Inline = true;
            this.agencyUserSort3Control.Label = "UserSort3";
            this.agencyUserSort3Control.LabelWidth = 230;
            this.agencyUserSort3Control.Location = new System.Drawing.Point(16, 385);
            this.agencyUserSort3Control.MaxLength = 20;
            this.agencyUserSort3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort3Control.Name = "agencyUserSort3Control";
            this.agencyUserSort3Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort3Control.TabIndex = 10;
            // 
            // agencyUserSort5Control
            // 
            this.agencyUserSort5Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort5Control.Binding = "";
            this.agencyUserSort5Control.Inline = true;
            this.agencyUserSort5Control.Label = "UserSort5";
            this.agencyUserSort5Control.LabelWidth = 230;
            this.agencyUserSort5Control.Location = new System.Drawing.Point(16, 453);
            this.agencyUserSort5Control.MaxLength = 20;
            this.agencyUserSort5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort5Control.Name = "agencyUserSort5Control";
            this.agencyUserSort5Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort5Control.TabIndex = 12;
            // 
            // agencyUserSort2Control
            // 
            this.agencyUserSort2Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort2Control.Binding = "";
            this.agencyUserSort2Control.Inline = true;
            this.agencyUserSort2Control.Label = "UserSort2";
            this.agencyUserSort2Control.LabelWidth = 230;
            this.agencyUserSort2Control.Location = new System.Drawing.Point(16, 351);
            this.agencyUserSort2Control.MaxLength = 20;
            this.agencyUserSort2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort2Control.Name = "agencyUserSort2Control";
            this.agencyUserSort2Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort2Control.TabIndex = 9;
            // 
            // agencyUserSort1Control
            // 
            this.agencyUserSort1Control.BackColor = System.Drawing.Color.Transparent;
            this.agencyUserSort1Control.Binding = "";
            this.agencyUserSort1Control.Inline = true;
            this.agencyUserSort1Control.Label = "UserSort1";
            this.agencyUserSort1Control.LabelWidth = 230;
            this.agencyUserSort1Control.Location = new System.Drawing.Point(16, 317);
            this.agencyUserSort1Control.MaxLength = 20;
            this.agencyUserSort1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.agencyUserSort1Control.Name = "agencyUserSort1Control";
            this.agencyUserSort1Control.Size = new System.Drawing.Size(380, 31);
            this.agencyUserSort1Control.TabIndex = 8;
            // 
            // pluralAgencyQualControl
            // 
            this.pluralAgencyQualControl.BackColor = System.Drawing.Color.Transparent;
            this.pluralAgencyQualControl.Binding = "";
            this.pluralAgencyQualControl.Inline = true;
            this.pluralAgencyQualControl.Label = "Plural Agency Qualification Name";
            this.pluralAgencyQualControl.LabelWidth = 230;
            this.pluralAgencyQualControl.Location = new System.Drawing.Point(16, 147);
            this.pluralAgencyQualControl.MaxLength = 20;
            this.pluralAgencyQualControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.pluralAgencyQualControl.Name = "pluralAgencyQualControl";
            this.pluralAgencyQualControl.Size = new System.Drawing.Size(380, 31);
            this.pluralAgencyQualControl.TabIndex = 3;
            // 
            // singularAgencyQualControl
            // 
            this.singularAgencyQualControl.BackColor = System.Drawing.Color.Transparent;
            this.singularAgencyQualControl.Binding = "";
            this.singularAgencyQualControl.Inline = true;
            this.singularAgencyQualControl.Label = "Singular Agency Qualification Name";
            this.singularAgencyQualControl.LabelWidth = 230;
            this.singularAgencyQualControl.Location = new System.Drawing.Point(16, 113);
            this.singularAgencyQualControl.MaxLength = 20;
            this.singularAgencyQualControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.singularAgencyQualControl.Name = "singularAgencyQualControl";
            this.singularAgencyQualControl.Size = new System.Drawing.Size(380, 31);
            this.singularAgencyQualControl.TabIndex = 2;
            // 
            // pluralAgencyNameControl
            // 
            this.pluralAgencyNameControl.BackColor = System.Drawing.Color.Transparent;
            this.pluralAgencyNameControl.Binding = "";
            this.pluralAgencyNameControl.Inline = true;
            this.pluralAgencyNameControl.Label = "Plural Agency Name";
            this.pluralAgencyNameControl.LabelWidth = 230;
            this.pluralAgencyNameControl.Location = new System.Drawing.Point(16, 79);
            this.pluralAgencyNameControl.MaxLength = 20;
            this.pluralAgencyNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.pluralAgencyNameControl.Name = "pluralAgencyNameControl";
            this.pluralAgencyNameControl.Size = new System.Drawing.Size(380, 31);
            this.pluralAgencyNameControl.TabIndex = 1;
            // 
            // singularAgencyNameControl
            // 
            this.singularAgencyNameControl.BackColor = System.Drawing.Color.Transparent;
            this.singularAgencyNameControl.Binding = "";
            this.singularAgencyNameControl.Inline = true;
            this.singularAgencyNameControl.Label = "Singular Agency Name";
            this.singularAgencyNameControl.LabelWidth = 230;
            this.singularAgencyNameControl.Location = new System.Drawing.Point(16, 45);
            this.singularAgencyNameControl.MaxLength = 20;
            this.singularAgencyNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.singularAgencyNameControl.Name = "singularAgencyNameControl";
            this.singularAgencyNameControl.Size = new System.Drawing.Size(380, 31);
            this.singularAgencyNameControl.TabIndex = 0;
            // 
            // ContractorTabPage
            // 
            this.ContractorTabPage.Controls.Add(this.ContractorInfoIconControl);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort10Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort9Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort8Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort7Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort6Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort4Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort3Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort5Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort2Control);
            this.ContractorTabPage.Controls.Add(this.contractorUserSort1Control);
            this.ContractorTabPage.Controls.Add(this.emergencyNameControl);
            this.ContractorTabPage.Controls.Add(this.nextOfKinControl);
            this.ContractorTabPage.Controls.Add(this.pluralPayslipNameControl);
            this.ContractorTabPage.Controls.Add(this.singularPayslipNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralCompanyNameControl);
            this.ContractorTabPage.Controls.Add(this.singularCompanyNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralEndClientNameControl);
            this.ContractorTabPage.Controls.Add(this.singularEndClientNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralCVNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralHolidayNameControl);
            this.ContractorTabPage.Controls.Add(this.singularHolidayNameControl);
            this.ContractorTabPage.Controls.Add(this.singularCVNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralTimesheetNameControl);
            this.ContractorTabPage.Controls.Add(this.singularTimesheetNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralQualNameControl);
            this.ContractorTabPage.Controls.Add(this.singularQualNameControl);
            this.ContractorTabPage.Controls.Add(this.pluralContractorNameControl);
            this.ContractorTabPage.Controls.Add(this.singleContractorNameControl);
            this.ContractorTabPage.Location = new System.Drawing.Point(4, 22);
            this.ContractorTabPage.Name = "ContractorTabPage";
            this.ContractorTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ContractorTabPage.Size = new System.Drawing.Size(716, 528);
            this.ContractorTabPage.TabIndex = 1;
            this.ContractorTabPage.Text = "Contractor";
            this.ContractorTabPage.UseVisualStyleBackColor = true;
            // 
            // ContractorInfoIconControl
            // 
            this.ContractorInfoIconControl.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            this.ContractorInfoIconControl.Location = new System.Drawing.Point(21, 12);
            this.ContractorInfoIconControl.Name = "ContractorInfoIconControl";
            this.ContractorInfoIconControl.Size = new System.Drawing.Size(25, 25);
            this.ContractorInfoIconControl.TabIndex = 47;
            this.ContractorInfoIconControl.MouseLeave += new System.EventHandler(this.InfoButtonIconControl_MouseLeave);
            this.ContractorInfoIconControl.MouseEnter += new System.EventHandler(this.InfoButtonIconControl_MouseEnter);
            // 
            // contractorUserSort10Control
            // 
            this.contractorUserSort10Control.BackColor = System.Drawing.Color.Transparent;
            this.contractorUserSort10Control.Binding = "";
            this.contractorUserSort10Control.Inline = true;
            this.contractorUserSort10Control.Label = "UserSort10";
            this.contractorUserSort10Control.LabelWidth = 170;
            this.contractorUserSort10Control.Location = new System.Drawing.Point(376, 487);
            this.contractorUserSort10Control.MaxLength = 20;
            this.contractorUserSort10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractorUserSort10Control.Name = "contractorUserSort10Control";
            this.contractorUserSort10Control.Size = new System.Drawing.Size(314, 31);
            this.contractorUserSort10Control.TabIndex = 27;
            // 
            // contractorUserSort9Control
            // 
            this.contractorUserSort9Control.BackColor = System.Drawing.Color.Transparent;
            this.contractorUserSort9Control.Binding = "";
            this.contractorUserSort9Control.Inline = true;
            this.contractorUserSort9Control.Label = "UserSort9";
            this.contractorUserSort9Control.LabelWidth = 170;
            this.contractorUserSort9Control.Location = new System.Drawing.Point(376, 453);
            this.contractorUserSort9Control.MaxLength = 20;
            this.contractorUserSort9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractorUserSort9Control.Name = "contractorUserSort9Control";
            this.contractorUserSort9Control.Size = new System.Drawing.Size(314, 31);
            this.contractorUserSort9Control.TabIndex = 26;
            // 
            // contractorUserSort8Control
            // 
            this.contractorUserSort8Control.BackColor = System.Drawing.Color.Transparent;
            this.contractorUserSort8Control.Binding = "";
            this.contractorUserSort8Control.Inline = true;
            this.contractorUserSort8Control.Label = "UserSort8";
            this.contractorUserSort8Control.LabelWidth = 170;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion

        private System.Windows.Forms.TabControl CustomNamesTabControl;
        private System.Windows.Forms.TabPage SystemTabPage;
        private System.Windows.Forms.ToolTip CustomTabInfoToolTip;
        private System.Windows.Forms.TabPage AgencyTabPage;
        private TextControl agencyUserSort10Control;
        private TextControl agencyUserSort9Control;
        private TextControl agencyUserSort8Control;
        private TextControl agencyUserSort7Control;
        private TextControl agencyUserSort6Control;
        private TextControl agencyUserSort4Control;
        private TextControl agencyUserSort3Control;
        private TextControl agencyUserSort5Control;
        private TextControl agencyUserSort2Control;
        private TextControl agencyUserSort1Control;
        private TextControl pluralAgencyQualControl;
        private TextControl singularAgencyQualControl;
        private TextControl pluralAgencyNameControl;
        private TextControl singularAgencyNameControl;
        private System.Windows.Forms.TabPage ContractorTabPage;
        private TextControl pluralContractorNameControl;
        private TextControl singleContractorNameControl;
        private TextControl emergencyNameControl;
        private TextControl nextOfKinControl;
        private TextControl pluralPayslipNameControl;
        private TextControl singularPayslipNameControl;
        private TextControl pluralCompanyNameControl;
        private TextControl singularCompanyNameControl;
        private TextControl pluralEndClientNameControl;
        private TextControl singularEndClientNameControl;
        private TextControl pluralCVNameControl;
        private TextControl pluralHolidayNameControl;
        private TextControl singularHolidayNameControl;
        private TextControl singularCVNameControl;
        private TextControl pluralTimesheetNameControl;
        private TextControl singularTimesheetNameControl;
        private TextControl pluralQualNameControl;
        private TextControl singularQualNameControl;
        private TextControl agencyAviationCodeControl;
        private TextControl agencyAccontCodeControl;
        public System.Windows.Forms.TabPage contractTabPage;
        public System.Windows.Forms.TabPage Custom1TabPage;
        public System.Windows.Forms.TabPage Custom2TabPage;
        public System.Windows.Forms.TabPage Custom3TabPage;
        private System.Windows.Forms.GroupBox SystemBootImageGroupBox;
        private System.Windows.Forms.Label SystemBootImageLabel;
        private System.Windows.Forms.PictureBox SystemCustomBootImagePictureBox;
        private ButtonControl SystemPreviewButton;
        private TextControl contractorUserSort10Control;
        private TextControl contractorUserSort9Control;
        private TextControl contractorUserSort8Control;
        private TextControl contractorUserSort7Control;
        private TextControl contractorUserSort6Control;
        private TextControl contractorUserSort4Control;
        private TextControl contractorUserSort3Control;
        private TextControl contractorUserSort5Control;
        private TextControl contractorUserSort2Control;
        private TextControl contractorUserSort1Control;
        private TextControl agencyUserSort20Control;
        private TextControl agencyUserSort18Control;
        private TextControl agencyUserSort17Control;
        private TextControl agencyUserSort19Control;
        private TextControl agencyUserSort16Control;
        private TextControl agencyUserSort15Control;
        private TextControl agencyUserSort14Control;
        private TextControl agencyUserSort13Control;
        private TextControl agencyUserSort12Control;
        private TextControl agencyUserSort11Control;
        private ButtonIconControl AgencyInfoIconControl;
        private ButtonIconControl InfoButtonIconControl;
        private TextControl contractUserFlag10Control;
        private TextControl contractUserFlag9Control;
        private TextControl contractUserFlag8Control;
        private TextControl contractUserFlag6Control;
        private TextControl contractUserFlag5Control;
        private TextControl contractUserFlag7Control;
        private TextControl contractUserFlag4Control;
        private TextControl contractUserFlag2Control;
        private TextControl contractUserFlag1Control;
        private TextControl contractUserFlag3Control;
        private TextControl contractUserValue10Control;
        private TextControl contractUserValue8Control;
        private TextControl contractUserValue7Control;
        private TextControl contractUserValue9Control;
        private TextControl contractUserValue6Control;
        private TextControl contractUserValue5Control;
        private TextControl contractUserValue4Control;
        private TextControl contractUserValue3Control;
        private TextControl contractUserValue2Control;
        private TextControl contractUserValue1Control;
        private TextControl contractUserDate10Control;
        private TextControl contractUserDate8Control;
        private TextControl contractUserDate7Control;
        private TextControl contractUserDate9Control;
        private TextControl contractUserDate6Control;
        private TextControl contractUserDate5Control;
        private TextControl contractUserDate4Control;
        private TextControl contractUserDate3Control;
        private TextControl contractUserDate2Control;
        private TextControl contractUserDate1Control;
        private TextControl contractUserField10Control;
        private TextControl contractUserField8Control;
        private TextControl contractUserField7Control;
        private TextControl contractUserField9Control;
        private TextControl contractUserField6Control;
        private TextControl contractUserField5Control;
        private TextControl contractUserField4Control;
        private TextControl contractUserField3Control;
        private TextControl contractUserField2Control;
        private TextControl contractUserField1Control;
        private ButtonIconControl ContractorInfoIconControl;
        private ButtonIconControl InfoButtonIconControl1;
        private TextControl Custom1UserFlag10Text;
        private TextControl Custom1UserFlag9Text;
        private TextControl Custom1UserFlag8Text;
        private TextControl Custom1UserFlag6Text;
        private TextControl Custom1UserFlag5Text;
        private TextControl Custom1UserFlag7Text;
        private TextControl Custom1UserFlag4Text;
        private TextControl Custom1UserFlag2Text;
        private TextControl Custom1UserFlag1Text;
        private TextControl Custom1UserFlag3Text;
        private TextControl Custom1UserValue10Text;
        private TextControl Custom1UserValue8Text;
        private TextControl Custom1UserValue7Text;
        private TextControl Custom1UserValue9Text;
        private TextControl Custom1UserValue6Text;
        private TextControl Custom1UserValue5Text;
        private TextControl Custom1UserValue4Text;
        private TextControl Custom1UserValue3Text;
        private TextControl Custom1UserValue2Text;
        private TextControl Custom1UserValue1Text;
        private TextControl Custom1UserDate10Text;
        private TextControl Custom1UserDate8Text;
        private TextControl Custom1UserDate7Text;
        private TextControl Custom1UserDate9Text;
        private TextControl Custom1UserDate6Text;
        private TextControl Custom1UserDate5Text;
        private TextControl Custom1UserDate4Text;
        private TextControl Custom1UserDate3Text;
        private TextControl Custom1UserDate2Text;
        private TextControl Custom1UserDate1Text;
        private TextControl Custom1UserField10Text;
        private TextControl Custom1UserField8Text;
        private TextControl Custom1UserField7Text;
        private TextControl Custom1UserField9Text;
        private TextControl Custom1UserField6Text;
        private TextControl Custom1UserField5Text;
        private TextControl Custom1UserField4Text;
        private TextControl Custom1UserField3Text;
        private TextControl Custom1UserField2Text;
        private TextControl Custom1UserField1Text;
        private TextControl CustomTab1TabName;
        private ButtonIconControl InfoButtonIconControl2;
        private TextControl Custom2UserFlag10Text;
        private TextControl Custom2UserFlag9Text;
        private TextControl Custom2UserFlag8Text;
        private TextControl Custom2UserFlag6Text;
        private TextControl Custom2UserFlag5Text;
        private TextControl Custom2UserFlag7Text;
        private TextControl Custom2UserFlag4Text;
        private TextControl Custom2UserFlag2Text;
        private TextControl Custom2UserFlag1Text;
        private TextControl Custom2UserFlag3Text;
        private TextControl Custom2UserValue10Text;
        private TextControl Custom2UserValue8Text;
        private TextControl Custom2UserValue7Text;
        private TextControl Custom2UserValue9Text;
        private TextControl Custom2UserValue6Text;
        private TextControl Custom2UserValue5Text;
        private TextControl Custom2UserValue4Text;
        private TextControl Custom2UserValue3Text;
        private TextControl Custom2UserValue2Text;
        private TextControl Custom2UserValue1Text;
        private TextControl Custom2UserDate10Text;
        private TextControl Custom2UserDate8Text;
        private TextControl Custom2UserDate7Text;
        private TextControl Custom2UserDate9Text;
        private TextControl Custom2UserDate6Text;
        private TextControl Custom2UserDate5Text;
        private TextControl Custom2UserDate4Text;
        private TextControl Custom2UserDate3Text;
        private TextControl Custom2UserDate2Text;
        private TextControl Custom2UserDate1Text;
        private TextControl Custom2UserField10Text;
        private TextControl Custom2UserField8Text;
        private TextControl Custom2UserField7Text;
        private TextControl Custom2UserField9Text;
        private TextControl Custom2UserField6Text;
        private TextControl Custom2UserField5Text;
        private TextControl Custom2UserField4Text;
        private TextControl Custom2UserField3Text;
        private TextControl Custom2UserField2Text;
        private TextControl Custom2UserField1Text;
        private TextControl CustomTab2TabName;
        private ButtonIconControl InfoButtonIconControl3;
        private TextControl Custom3UserFlag10Text;
        private TextControl Custom3UserFlag9Text;
        private TextControl Custom3UserFlag8Text;
        private TextControl Custom3UserFlag6Text;
        private TextControl Custom3UserFlag5Text;
        private TextControl Custom3UserFlag7Text;
        private TextControl Custom3UserFlag4Text;
        private TextControl Custom3UserFlag2Text;
        private TextControl Custom3UserFlag1Text;
        private TextControl Custom3UserFlag3Text;
        private TextControl Custom3UserValue10Text;
        private TextControl Custom3UserValue8Text;
        private TextControl Custom3UserValue7Text;
        private TextControl Custom3UserValue9Text;
        private TextControl Custom3UserValue6Text;
        private TextControl Custom3UserValue5Text;
        private TextControl Custom3UserValue4Text;
        private TextControl Custom3UserValue3Text;
        private TextControl Custom3UserValue2Text;
        private TextControl Custom3UserValue1Text;
        private TextControl Custom3UserDate10Text;
        private TextControl Custom3UserDate8Text;
        private TextControl Custom3UserDate7Text;
        private TextControl Custom3UserDate9Text;
        private TextControl Custom3UserDate6Text;
        private TextControl Custom3UserDate5Text;
        private TextControl Custom3UserDate4Text;
        private TextControl Custom3UserDate3Text;
        private TextControl Custom3UserDate2Text;
        private TextControl Custom3UserDate1Text;
        private TextControl Custom3UserField10Text;
        private TextControl Custom3UserField8Text;
        private TextControl Custom3UserField7Text;
        private TextControl Custom3UserField9Text;
        private TextControl Custom3UserField6Text;
        private TextControl Custom3UserField5Text;
        private TextControl Custom3UserField4Text;
        private TextControl Custom3UserField3Text;
        private TextControl Custom3UserField2Text;
        private TextControl Custom3UserField1Text;
        private TextControl CustomTab3TabName;
        private TextControl agencySingularCharteringControl;
        private TextControl agencyPluralCharteringControl;
        private TextControl CustomTabNameTextControl;
        private System.Windows.Forms.GroupBox SystemColourGroupBox;
        private System.Windows.Forms.Label SystemColourLabel;
        private ButtonControl SystemColourButton;
        private System.Windows.Forms.GroupBox SystemNamesModeGroupBox;
        private System.Windows.Forms.Label SystemCelloColourModeLabel;
        private System.Windows.Forms.RadioButton SystemAviationRadioButton;
        private System.Windows.Forms.RadioButton SystemMarineRadioButton;
        private System.Windows.Forms.RadioButton SystemContractorRadioButton;
        private System.Windows.Forms.TabPage ContractorExtTabPage;
        private ButtonIconControl ContractorExtInfoIconControl;
        private TextControl CextUserFlag10Control;
        private TextControl CextUserFlag9Control;
        private TextControl CextUserFlag8Control;
        private TextControl CextUserFlag6Control;
        private TextControl CextUserFlag5Control;
        private TextControl CextUserFlag7Control;
        private TextControl CextUserFlag4Control;
        private TextControl CextUserFlag2Control;
        private TextControl CextUserFlag1Control;
        private TextControl CextUserFlag3Control;
        private TextControl CextUserValue10Control;
        private TextControl CextUserValue8Control;
        private TextControl CextUserValue7Control;
        private TextControl CextUserValue9Control;
        private TextControl CextUserValue6Control;
        private TextControl CextUserValue5Control;
        private TextControl CextUserValue4Control;
        private TextControl CextUserValue3Control;
        private TextControl CextUserValue2Control;
        private TextControl CextUserValue1Control;
        private TextControl CextUserDate10Control;
        private TextControl CextUserDate8Control;
        private TextControl CextUserDate7Control;
        private TextControl CextUserDate9Control;
        private TextControl CextUserDate6Control;
        private TextControl CextUserDate5Control;
        private TextControl CextUserDate4Control;
        private TextControl CextUserDate3Control;
        private TextControl CextUserDate2Control;
        private TextControl CextUserDate1Control;
        private TextControl CextUserField10Control;
        private TextControl CextUserField8Control;
        private TextControl CextUserField7Control;
        private TextControl CextUserField9Control;
        private TextControl CextUserField6Control;
        private TextControl CextUserField5Control;
        private TextControl CextUserField4Control;
        private TextControl CextUserField3Control;
        private TextControl CextUserField2Control;
        private TextControl CextUserField1Control;
        public System.Windows.Forms.TabPage scheduleTabPage;
        private ButtonIconControl ScheduleInfoIconControl;
        private TextControl scheduleUserFlag10Control;
        private TextControl scheduleUserFlag9Control;
        private TextControl scheduleUserFlag8Control;
        private TextControl scheduleUserFlag6Control;
        private TextControl scheduleUserFlag5Control;
        private TextControl scheduleUserFlag7Control;
        private TextControl scheduleUserFlag4Control;
        private TextControl scheduleUserFlag2Control;
        private TextControl scheduleUserFlag1Control;
        private TextControl scheduleUserFlag3Control;
        private TextControl scheduleUserValue10Control;
        private TextControl scheduleUserValue8Control;
        private TextControl scheduleUserValue7Control;
        private TextControl scheduleUserValue9Control;
        private TextControl scheduleUserValue6Control;
        private TextControl scheduleUserValue5Control;
        private TextControl scheduleUserValue4Control;
        private TextControl scheduleUserValue3Control;
        private TextControl scheduleUserValue2Control;
        private TextControl scheduleUserValue1Control;
        private TextControl scheduleUserDate10Control;
        private TextControl scheduleUserDate8Control;
        private TextControl scheduleUserDate7Control;
        private TextControl scheduleUserDate9Control;
        private TextControl scheduleUserDate6Control;
        private TextControl scheduleUserDate5Control;
        private TextControl scheduleUserDate4Control;
        private TextControl scheduleUserDate3Control;
        private TextControl scheduleUserDate2Control;
        private TextControl scheduleUserDate1Control;
        private TextControl scheduleUserField10Control;
        private TextControl scheduleUserField8Control;
        private TextControl scheduleUserField7Control;
        private TextControl scheduleUserField9Control;
        private TextControl scheduleUserField6Control;
        private TextControl scheduleUserField5Control;
        private TextControl scheduleUserField4Control;
        private TextControl scheduleUserField3Control;
        private TextControl scheduleUserField2Control;
        private TextControl scheduleUserField1Control;
    }
}
