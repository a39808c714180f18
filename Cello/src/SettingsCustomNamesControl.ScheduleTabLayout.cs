namespace Cello
{
    public partial class SettingsCustomNamesControl : System.Windows.Forms.UserControl {
        private void InitializeComponentPart2() {
            //
            // contractorUserSort8Control
            //
            contractorUserSort8Control.Location = new System.Drawing.Point(376, 419);
            contractorUserSort8Control.MaxLength = 20;
            contractorUserSort8Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort8Control.Name = "contractorUserSort8Control";
            contractorUserSort8Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort8Control.TabIndex = 25;
            //
            // contractorUserSort7Control
            //
            contractorUserSort7Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort7Control.Binding = "";
            contractorUserSort7Control.Inline = true;
            contractorUserSort7Control.Label = "UserSort7";
            contractorUserSort7Control.LabelWidth = 170;
            contractorUserSort7Control.Location = new System.Drawing.Point(376, 385);
            contractorUserSort7Control.MaxLength = 20;
            contractorUserSort7Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort7Control.Name = "contractorUserSort7Control";
            contractorUserSort7Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort7Control.TabIndex = 24;
            //
            // contractorUserSort6Control
            //
            contractorUserSort6Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort6Control.Binding = "";
            contractorUserSort6Control.Inline = true;
            contractorUserSort6Control.Label = "UserSort6";
            contractorUserSort6Control.LabelWidth = 170;
            contractorUserSort6Control.Location = new System.Drawing.Point(376, 351);
            contractorUserSort6Control.MaxLength = 20;
            contractorUserSort6Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort6Control.Name = "contractorUserSort6Control";
            contractorUserSort6Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort6Control.TabIndex = 23;
            //
            // contractorUserSort4Control
            //
            contractorUserSort4Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort4Control.Binding = "";
            contractorUserSort4Control.Inline = true;
            contractorUserSort4Control.Label = "UserSort4";
            contractorUserSort4Control.LabelWidth = 170;
            contractorUserSort4Control.Location = new System.Drawing.Point(376, 283);
            contractorUserSort4Control.MaxLength = 20;
            contractorUserSort4Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort4Control.Name = "contractorUserSort4Control";
            contractorUserSort4Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort4Control.TabIndex = 21;
            //
            // contractorUserSort3Control
            //
            contractorUserSort3Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort3Control.Binding = "";
            contractorUserSort3Control.Inline = true;
            contractorUserSort3Control.Label = "UserSort3";
            contractorUserSort3Control.LabelWidth = 170;
            contractorUserSort3Control.Location = new System.Drawing.Point(376, 249);
            contractorUserSort3Control.MaxLength = 20;
            contractorUserSort3Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort3Control.Name = "contractorUserSort3Control";
            contractorUserSort3Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort3Control.TabIndex = 20;
            //
            // contractorUserSort5Control
            //
            contractorUserSort5Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort5Control.Binding = "";
            contractorUserSort5Control.Inline = true;
            contractorUserSort5Control.Label = "UserSort5";
            contractorUserSort5Control.LabelWidth = 170;
            contractorUserSort5Control.Location = new System.Drawing.Point(376, 317);
            contractorUserSort5Control.MaxLength = 20;
            contractorUserSort5Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort5Control.Name = "contractorUserSort5Control";
            contractorUserSort5Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort5Control.TabIndex = 22;
            //
            // contractorUserSort2Control
            //
            contractorUserSort2Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort2Control.Binding = "";
            contractorUserSort2Control.Inline = true;
            contractorUserSort2Control.Label = "UserSort2";
            contractorUserSort2Control.LabelWidth = 170;
            contractorUserSort2Control.Location = new System.Drawing.Point(376, 215);
            contractorUserSort2Control.MaxLength = 20;
            contractorUserSort2Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort2Control.Name = "contractorUserSort2Control";
            contractorUserSort2Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort2Control.TabIndex = 19;
            //
            // contractorUserSort1Control
            //
            contractorUserSort1Control.BackColor = System.Drawing.Color.Transparent;
            contractorUserSort1Control.Binding = "";
            contractorUserSort1Control.Inline = true;
            contractorUserSort1Control.Label = "UserSort1";
            contractorUserSort1Control.LabelWidth = 170;
            contractorUserSort1Control.Location = new System.Drawing.Point(376, 181);
            contractorUserSort1Control.MaxLength = 20;
            contractorUserSort1Control.MinimumSize = new System.Drawing.Size(110, 31);
            contractorUserSort1Control.Name = "contractorUserSort1Control";
            contractorUserSort1Control.Size = new System.Drawing.Size(314, 31);
            contractorUserSort1Control.TabIndex = 18;
            //
            // emergencyNameControl
            //
            emergencyNameControl.BackColor = System.Drawing.Color.Transparent;
            emergencyNameControl.Binding = "";
            emergencyNameControl.Inline = true;
            emergencyNameControl.Label = "Emergency Name";
            emergencyNameControl.LabelWidth = 170;
            emergencyNameControl.Location = new System.Drawing.Point(376, 147);
            emergencyNameControl.MaxLength = 20;
            emergencyNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            emergencyNameControl.Name = "emergencyNameControl";
            emergencyNameControl.Size = new System.Drawing.Size(314, 31);
            emergencyNameControl.TabIndex = 17;
            //
            // nextOfKinControl
            //
            nextOfKinControl.BackColor = System.Drawing.Color.Transparent;
            nextOfKinControl.Binding = "";
            nextOfKinControl.Inline = true;
            nextOfKinControl.Label = "Next of Kin";
            nextOfKinControl.LabelWidth = 170;
            nextOfKinControl.Location = new System.Drawing.Point(376, 113);
            nextOfKinControl.MaxLength = 20;
            nextOfKinControl.MinimumSize = new System.Drawing.Size(110, 31);
            nextOfKinControl.Name = "nextOfKinControl";
            nextOfKinControl.Size = new System.Drawing.Size(314, 31);
            nextOfKinControl.TabIndex = 16;
            //
            // pluralPayslipNameControl
            //
            pluralPayslipNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralPayslipNameControl.Binding = "";
            pluralPayslipNameControl.Inline = true;
            pluralPayslipNameControl.Label = "Plural Payslip Name";
            pluralPayslipNameControl.LabelWidth = 170;
            pluralPayslipNameControl.Location = new System.Drawing.Point(376, 79);
            pluralPayslipNameControl.MaxLength = 20;
            pluralPayslipNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralPayslipNameControl.Name = "pluralPayslipNameControl";
            pluralPayslipNameControl.Size = new System.Drawing.Size(314, 31);
            pluralPayslipNameControl.TabIndex = 15;
            //
            // singularPayslipNameControl
            //
            singularPayslipNameControl.BackColor = System.Drawing.Color.Transparent;
            singularPayslipNameControl.Binding = "";
            singularPayslipNameControl.Inline = true;
            singularPayslipNameControl.Label = "Singular Payslip Name";
            singularPayslipNameControl.LabelWidth = 170;
            singularPayslipNameControl.Location = new System.Drawing.Point(376, 45);
            singularPayslipNameControl.MaxLength = 20;
            singularPayslipNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularPayslipNameControl.Name = "singularPayslipNameControl";
            singularPayslipNameControl.Size = new System.Drawing.Size(314, 31);
            singularPayslipNameControl.TabIndex = 14;
            //
            // pluralCompanyNameControl
            //
            pluralCompanyNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralCompanyNameControl.Binding = "";
            pluralCompanyNameControl.Inline = true;
            pluralCompanyNameControl.Label = "Plural Company Name";
            pluralCompanyNameControl.LabelWidth = 200;
            pluralCompanyNameControl.Location = new System.Drawing.Point(16, 487);
            pluralCompanyNameControl.MaxLength = 20;
            pluralCompanyNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralCompanyNameControl.Name = "pluralCompanyNameControl";
            pluralCompanyNameControl.Size = new System.Drawing.Size(344, 31);
            pluralCompanyNameControl.TabIndex = 13;
            //
            // singularCompanyNameControl
            //
            singularCompanyNameControl.BackColor = System.Drawing.Color.Transparent;
            singularCompanyNameControl.Binding = "";
            singularCompanyNameControl.Inline = true;
            singularCompanyNameControl.Label = "Singular Company Name";
            singularCompanyNameControl.LabelWidth = 200;
            singularCompanyNameControl.Location = new System.Drawing.Point(16, 453);
            singularCompanyNameControl.MaxLength = 20;
            singularCompanyNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularCompanyNameControl.Name = "singularCompanyNameControl";
            singularCompanyNameControl.Size = new System.Drawing.Size(344, 31);
            singularCompanyNameControl.TabIndex = 12;
            //
            // pluralEndClientNameControl
            //
            pluralEndClientNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralEndClientNameControl.Binding = "";
            pluralEndClientNameControl.Inline = true;
            pluralEndClientNameControl.Label = "Plural End Client Name";
            pluralEndClientNameControl.LabelWidth = 200;
            pluralEndClientNameControl.Location = new System.Drawing.Point(16, 419);
            pluralEndClientNameControl.MaxLength = 20;
            pluralEndClientNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralEndClientNameControl.Name = "pluralEndClientNameControl";
            pluralEndClientNameControl.Size = new System.Drawing.Size(344, 31);
            pluralEndClientNameControl.TabIndex = 11;
            //
            // singularEndClientNameControl
            //
            singularEndClientNameControl.BackColor = System.Drawing.Color.Transparent;
            singularEndClientNameControl.Binding = "";
            singularEndClientNameControl.Inline = true;
            singularEndClientNameControl.Label = "Singular End Client Name";
            singularEndClientNameControl.LabelWidth = 200;
            singularEndClientNameControl.Location = new System.Drawing.Point(16, 385);
            singularEndClientNameControl.MaxLength = 20;
            singularEndClientNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularEndClientNameControl.Name = "singularEndClientNameControl";
            singularEndClientNameControl.Size = new System.Drawing.Size(344, 31);
            singularEndClientNameControl.TabIndex = 10;
            //
            // pluralCVNameControl
            //
            pluralCVNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralCVNameControl.Binding = "";
            pluralCVNameControl.Inline = true;
            pluralCVNameControl.Label = "Plural CV Name";
            pluralCVNameControl.LabelWidth = 200;
            pluralCVNameControl.Location = new System.Drawing.Point(16, 351);
            pluralCVNameControl.MaxLength = 20;
            pluralCVNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralCVNameControl.Name = "pluralCVNameControl";
            pluralCVNameControl.Size = new System.Drawing.Size(344, 31);
            pluralCVNameControl.TabIndex = 9;
            //
            // pluralHolidayNameControl
            //
            pluralHolidayNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralHolidayNameControl.Binding = "";
            pluralHolidayNameControl.Inline = true;
            pluralHolidayNameControl.Label = "Plural Holiday Name";
            pluralHolidayNameControl.LabelWidth = 200;
            pluralHolidayNameControl.Location = new System.Drawing.Point(16, 283);
            pluralHolidayNameControl.MaxLength = 20;
            pluralHolidayNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralHolidayNameControl.Name = "pluralHolidayNameControl";
            pluralHolidayNameControl.Size = new System.Drawing.Size(344, 31);
            pluralHolidayNameControl.TabIndex = 7;
            //
            // singularHolidayNameControl
            //
            singularHolidayNameControl.BackColor = System.Drawing.Color.Transparent;
            singularHolidayNameControl.Binding = "";
            singularHolidayNameControl.Inline = true;
            singularHolidayNameControl.Label = "Singular Holiday Name";
            singularHolidayNameControl.LabelWidth = 200;
            singularHolidayNameControl.Location = new System.Drawing.Point(16, 249);
            singularHolidayNameControl.MaxLength = 20;
            singularHolidayNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularHolidayNameControl.Name = "singularHolidayNameControl";
            singularHolidayNameControl.Size = new System.Drawing.Size(344, 31);
            singularHolidayNameControl.TabIndex = 6;
            //
            // singularCVNameControl
            //
            singularCVNameControl.BackColor = System.Drawing.Color.Transparent;
            singularCVNameControl.Binding = "";
            singularCVNameControl.Inline = true;
            singularCVNameControl.Label = "Singular CV Name";
            singularCVNameControl.LabelWidth = 200;
            singularCVNameControl.Location = new System.Drawing.Point(16, 317);
            singularCVNameControl.MaxLength = 20;
            singularCVNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularCVNameControl.Name = "singularCVNameControl";
            singularCVNameControl.Size = new System.Drawing.Size(344, 31);
            singularCVNameControl.TabIndex = 8;
            //
            // pluralTimesheetNameControl
            //
            pluralTimesheetNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralTimesheetNameControl.Binding = "";
            pluralTimesheetNameControl.Inline = true;
            pluralTimesheetNameControl.Label = "Plural Timesheet Name";
            pluralTimesheetNameControl.LabelWidth = 200;
            pluralTimesheetNameControl.Location = new System.Drawing.Point(16, 215);
            pluralTimesheetNameControl.MaxLength = 20;
            pluralTimesheetNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralTimesheetNameControl.Name = "pluralTimesheetNameControl";
            pluralTimesheetNameControl.Size = new System.Drawing.Size(344, 31);
            pluralTimesheetNameControl.TabIndex = 5;
            //
            // singularTimesheetNameControl
            //
            singularTimesheetNameControl.BackColor = System.Drawing.Color.Transparent;
            singularTimesheetNameControl.Binding = "";
            singularTimesheetNameControl.Inline = true;
            singularTimesheetNameControl.Label = "Singular Timesheet Name";
            singularTimesheetNameControl.LabelWidth = 200;
            singularTimesheetNameControl.Location = new System.Drawing.Point(16, 181);
            singularTimesheetNameControl.MaxLength = 20;
            singularTimesheetNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularTimesheetNameControl.Name = "singularTimesheetNameControl";
            singularTimesheetNameControl.Size = new System.Drawing.Size(344, 31);
            singularTimesheetNameControl.TabIndex = 4;
            //
            // pluralQualNameControl
            //
            pluralQualNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralQualNameControl.Binding = "";
            pluralQualNameControl.Inline = true;
            pluralQualNameControl.Label = "Plural Qualification Name";
            pluralQualNameControl.LabelWidth = 200;
            pluralQualNameControl.Location = new System.Drawing.Point(16, 147);
            pluralQualNameControl.MaxLength = 20;
            pluralQualNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralQualNameControl.Name = "pluralQualNameControl";
            pluralQualNameControl.Size = new System.Drawing.Size(344, 31);
            pluralQualNameControl.TabIndex = 3;
            //
            // singularQualNameControl
            //
            singularQualNameControl.BackColor = System.Drawing.Color.Transparent;
            singularQualNameControl.Binding = "";
            singularQualNameControl.Inline = true;
            singularQualNameControl.Label = "Singular Qualification Name";
            singularQualNameControl.LabelWidth = 200;
            singularQualNameControl.Location = new System.Drawing.Point(16, 113);
            singularQualNameControl.MaxLength = 20;
            singularQualNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singularQualNameControl.Name = "singularQualNameControl";
            singularQualNameControl.Size = new System.Drawing.Size(344, 31);
            singularQualNameControl.TabIndex = 2;
            //
            // pluralContractorNameControl
            //
            pluralContractorNameControl.BackColor = System.Drawing.Color.Transparent;
            pluralContractorNameControl.Binding = "";
            pluralContractorNameControl.Inline = true;
            pluralContractorNameControl.Label = "Plural Contractor Name";
            pluralContractorNameControl.LabelWidth = 200;
            pluralContractorNameControl.Location = new System.Drawing.Point(16, 79);
            pluralContractorNameControl.MaxLength = 20;
            pluralContractorNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            pluralContractorNameControl.Name = "pluralContractorNameControl";
            pluralContractorNameControl.Size = new System.Drawing.Size(344, 31);
            pluralContractorNameControl.TabIndex = 1;
            //
            // singleContractorNameControl
            //
            singleContractorNameControl.BackColor = System.Drawing.Color.Transparent;
            singleContractorNameControl.Binding = "";
            singleContractorNameControl.Inline = true;
            singleContractorNameControl.Label = "Singular Contractor Name";
            singleContractorNameControl.LabelWidth = 200;
            singleContractorNameControl.Location = new System.Drawing.Point(16, 45);
            singleContractorNameControl.MaxLength = 20;
            singleContractorNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            singleContractorNameControl.Name = "singleContractorNameControl";
            singleContractorNameControl.Size = new System.Drawing.Size(344, 31);
            singleContractorNameControl.TabIndex = 0;
            //
            // ContractorExtTabPage
            //
            ContractorExtTabPage.Controls.Add(ContractorExtInfoIconControl);
            ContractorExtTabPage.Controls.Add(CextUserFlag10Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag9Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag8Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag6Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag5Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag7Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag4Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag2Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag1Control);
            ContractorExtTabPage.Controls.Add(CextUserFlag3Control);
            ContractorExtTabPage.Controls.Add(CextUserValue10Control);
            ContractorExtTabPage.Controls.Add(CextUserValue8Control);
            ContractorExtTabPage.Controls.Add(CextUserValue7Control);
            ContractorExtTabPage.Controls.Add(CextUserValue9Control);
            ContractorExtTabPage.Controls.Add(CextUserValue6Control);
            ContractorExtTabPage.Controls.Add(CextUserValue5Control);
            ContractorExtTabPage.Controls.Add(CextUserValue4Control);
            ContractorExtTabPage.Controls.Add(CextUserValue3Control);
            ContractorExtTabPage.Controls.Add(CextUserValue2Control);
            ContractorExtTabPage.Controls.Add(CextUserValue1Control);
            ContractorExtTabPage.Controls.Add(CextUserDate10Control);
            ContractorExtTabPage.Controls.Add(CextUserDate8Control);
            ContractorExtTabPage.Controls.Add(CextUserDate7Control);
            ContractorExtTabPage.Controls.Add(CextUserDate9Control);
            ContractorExtTabPage.Controls.Add(CextUserDate6Control);
            ContractorExtTabPage.Controls.Add(CextUserDate5Control);
            ContractorExtTabPage.Controls.Add(CextUserDate4Control);
            ContractorExtTabPage.Controls.Add(CextUserDate3Control);
            ContractorExtTabPage.Controls.Add(CextUserDate2Control);
            ContractorExtTabPage.Controls.Add(CextUserDate1Control);
            ContractorExtTabPage.Controls.Add(CextUserField10Control);
            ContractorExtTabPage.Controls.Add(CextUserField8Control);
            ContractorExtTabPage.Controls.Add(CextUserField7Control);
            ContractorExtTabPage.Controls.Add(CextUserField9Control);
            ContractorExtTabPage.Controls.Add(CextUserField6Control);
            ContractorExtTabPage.Controls.Add(CextUserField5Control);
            ContractorExtTabPage.Controls.Add(CextUserField4Control);
            ContractorExtTabPage.Controls.Add(CextUserField3Control);
            ContractorExtTabPage.Controls.Add(CextUserField2Control);
            ContractorExtTabPage.Controls.Add(CextUserField1Control);
            ContractorExtTabPage.Location = new System.Drawing.Point(4, 22);
            ContractorExtTabPage.Name = "ContractorExtTabPage";
            ContractorExtTabPage.Size = new System.Drawing.Size(716, 528);
            ContractorExtTabPage.TabIndex = 5;
            ContractorExtTabPage.Text = "Contractor Ext";
            ContractorExtTabPage.UseVisualStyleBackColor = true;
            //
            // ContractorExtInfoIconControl
            //
            ContractorExtInfoIconControl.Icon = StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            ContractorExtInfoIconControl.Location = new System.Drawing.Point(21, 12);
            ContractorExtInfoIconControl.Name = "ContractorExtInfoIconControl";
            ContractorExtInfoIconControl.Size = new System.Drawing.Size(25, 25);
            ContractorExtInfoIconControl.TabIndex = 46;
            ContractorExtInfoIconControl.MouseLeave += new System.EventHandler(InfoButtonIconControl_MouseLeave);
            ContractorExtInfoIconControl.MouseEnter += new System.EventHandler(InfoButtonIconControl_MouseEnter);
            //
            // CextUserFlag10Control
            //
            CextUserFlag10Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag10Control.Binding = "";
            CextUserFlag10Control.Inline = true;
            CextUserFlag10Control.Label = "UserFlag10";
            CextUserFlag10Control.LabelWidth = 90;
            CextUserFlag10Control.Location = new System.Drawing.Point(478, 424);
            CextUserFlag10Control.MaxLength = 20;
            CextUserFlag10Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag10Control.Name = "CextUserFlag10Control";
            CextUserFlag10Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag10Control.TabIndex = 39;
            //
            // CextUserFlag9Control
            //
            CextUserFlag9Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag9Control.Binding = "";
            CextUserFlag9Control.Inline = true;
            CextUserFlag9Control.Label = "UserFlag9";
            CextUserFlag9Control.LabelWidth = 90;
            CextUserFlag9Control.Location = new System.Drawing.Point(478, 390);
            CextUserFlag9Control.MaxLength = 20;
            CextUserFlag9Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag9Control.Name = "CextUserFlag9Control";
            CextUserFlag9Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag9Control.TabIndex = 38;
            //
            // CextUserFlag8Control
            //
            CextUserFlag8Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag8Control.Binding = "";
            CextUserFlag8Control.Inline = true;
            CextUserFlag8Control.Label = "UserFlag8";
            CextUserFlag8Control.LabelWidth = 90;
            CextUserFlag8Control.Location = new System.Drawing.Point(242, 492);
            CextUserFlag8Control.MaxLength = 20;
            CextUserFlag8Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag8Control.Name = "CextUserFlag8Control";
            CextUserFlag8Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag8Control.TabIndex = 37;
            //
            // CextUserFlag6Control
            //
            CextUserFlag6Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag6Control.Binding = "";
            CextUserFlag6Control.Inline = true;
            CextUserFlag6Control.Label = "UserFlag6";
            CextUserFlag6Control.LabelWidth = 90;
            CextUserFlag6Control.Location = new System.Drawing.Point(242, 424);
            CextUserFlag6Control.MaxLength = 20;
            CextUserFlag6Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag6Control.Name = "CextUserFlag6Control";
            CextUserFlag6Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag6Control.TabIndex = 35;
            //
            // CextUserFlag5Control
            //
            CextUserFlag5Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag5Control.Binding = "";
            CextUserFlag5Control.Inline = true;
            CextUserFlag5Control.Label = "UserFlag5";
            CextUserFlag5Control.LabelWidth = 90;
            CextUserFlag5Control.Location = new System.Drawing.Point(242, 390);
            CextUserFlag5Control.MaxLength = 20;
            CextUserFlag5Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag5Control.Name = "CextUserFlag5Control";
            CextUserFlag5Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag5Control.TabIndex = 34;
            //
            // CextUserFlag7Control
            //
            CextUserFlag7Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag7Control.Binding = "";
            CextUserFlag7Control.Inline = true;
            CextUserFlag7Control.Label = "UserFlag7";
            CextUserFlag7Control.LabelWidth = 90;
            CextUserFlag7Control.Location = new System.Drawing.Point(242, 458);
            CextUserFlag7Control.MaxLength = 20;
            CextUserFlag7Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag7Control.Name = "CextUserFlag7Control";
            CextUserFlag7Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag7Control.TabIndex = 36;
            //
            // CextUserFlag4Control
            //
            CextUserFlag4Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag4Control.Binding = "";
            CextUserFlag4Control.Inline = true;
            CextUserFlag4Control.Label = "UserFlag4";
            CextUserFlag4Control.LabelWidth = 90;
            CextUserFlag4Control.Location = new System.Drawing.Point(6, 492);
            CextUserFlag4Control.MaxLength = 20;
            CextUserFlag4Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag4Control.Name = "CextUserFlag4Control";
            CextUserFlag4Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag4Control.TabIndex = 33;
            //
            // CextUserFlag2Control
            //
            CextUserFlag2Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag2Control.Binding = "";
            CextUserFlag2Control.Inline = true;
            CextUserFlag2Control.Label = "UserFlag2";
            CextUserFlag2Control.LabelWidth = 90;
            CextUserFlag2Control.Location = new System.Drawing.Point(6, 424);
            CextUserFlag2Control.MaxLength = 20;
            CextUserFlag2Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag2Control.Name = "CextUserFlag2Control";
            CextUserFlag2Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag2Control.TabIndex = 31;
            //
            // CextUserFlag1Control
            //
            CextUserFlag1Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag1Control.Binding = "";
            CextUserFlag1Control.Inline = true;
            CextUserFlag1Control.Label = "UserFlag1";
            CextUserFlag1Control.LabelWidth = 90;
            CextUserFlag1Control.Location = new System.Drawing.Point(6, 390);
            CextUserFlag1Control.MaxLength = 20;
            CextUserFlag1Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag1Control.Name = "CextUserFlag1Control";
            CextUserFlag1Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag1Control.TabIndex = 30;
            //
            // CextUserFlag3Control
            //
            CextUserFlag3Control.BackColor = System.Drawing.Color.Transparent;
            CextUserFlag3Control.Binding = "";
            CextUserFlag3Control.Inline = true;
            CextUserFlag3Control.Label = "UserFlag3";
            CextUserFlag3Control.LabelWidth = 90;
            CextUserFlag3Control.Location = new System.Drawing.Point(6, 458);
            CextUserFlag3Control.MaxLength = 20;
            CextUserFlag3Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserFlag3Control.Name = "CextUserFlag3Control";
            CextUserFlag3Control.Size = new System.Drawing.Size(230, 31);
            CextUserFlag3Control.TabIndex = 32;
            //
            // CextUserValue10Control
            //
            CextUserValue10Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue10Control.Binding = "";
            CextUserValue10Control.Inline = true;
            CextUserValue10Control.Label = "UserValue10";
            CextUserValue10Control.LabelWidth = 90;
            CextUserValue10Control.Location = new System.Drawing.Point(478, 351);
            CextUserValue10Control.MaxLength = 20;
            CextUserValue10Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue10Control.Name = "CextUserValue10Control";
            CextUserValue10Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue10Control.TabIndex = 29;
            //
            // CextUserValue8Control
            //
            CextUserValue8Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue8Control.Binding = "";
            CextUserValue8Control.Inline = true;
            CextUserValue8Control.Label = "UserValue8";
            CextUserValue8Control.LabelWidth = 90;
            CextUserValue8Control.Location = new System.Drawing.Point(478, 283);
            CextUserValue8Control.MaxLength = 20;
            CextUserValue8Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue8Control.Name = "CextUserValue8Control";
            CextUserValue8Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue8Control.TabIndex = 27;
            //
            // CextUserValue7Control
            //
            CextUserValue7Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue7Control.Binding = "";
            CextUserValue7Control.Inline = true;
            CextUserValue7Control.Label = "UserValue7";
            CextUserValue7Control.LabelWidth = 90;
            CextUserValue7Control.Location = new System.Drawing.Point(478, 249);
            CextUserValue7Control.MaxLength = 20;
            CextUserValue7Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue7Control.Name = "CextUserValue7Control";
            CextUserValue7Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue7Control.TabIndex = 26;
            //
            // CextUserValue9Control
            //
            CextUserValue9Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue9Control.Binding = "";
            CextUserValue9Control.Inline = true;
            CextUserValue9Control.Label = "UserValue9";
            CextUserValue9Control.LabelWidth = 90;
            CextUserValue9Control.Location = new System.Drawing.Point(478, 317);
            CextUserValue9Control.MaxLength = 20;
            CextUserValue9Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue9Control.Name = "CextUserValue9Control";
            CextUserValue9Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue9Control.TabIndex = 28;
            //
            // CextUserValue6Control
            //
            CextUserValue6Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue6Control.Binding = "";
            CextUserValue6Control.Inline = true;
            CextUserValue6Control.Label = "UserValue6";
            CextUserValue6Control.LabelWidth = 90;
            CextUserValue6Control.Location = new System.Drawing.Point(478, 215);
            CextUserValue6Control.MaxLength = 20;
            CextUserValue6Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue6Control.Name = "CextUserValue6Control";
            CextUserValue6Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue6Control.TabIndex = 25;
            //
            // CextUserValue5Control
            //
            CextUserValue5Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue5Control.Binding = "";
            CextUserValue5Control.Inline = true;
            CextUserValue5Control.Label = "UserValue5";
            CextUserValue5Control.LabelWidth = 90;
            CextUserValue5Control.Location = new System.Drawing.Point(478, 181);
            CextUserValue5Control.MaxLength = 20;
            CextUserValue5Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue5Control.Name = "CextUserValue5Control";
            CextUserValue5Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue5Control.TabIndex = 24;
            //
            // CextUserValue4Control
            //
            CextUserValue4Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue4Control.Binding = "";
            CextUserValue4Control.Inline = true;
            CextUserValue4Control.Label = "UserValue4";
            CextUserValue4Control.LabelWidth = 90;
            CextUserValue4Control.Location = new System.Drawing.Point(478, 147);
            CextUserValue4Control.MaxLength = 20;
            CextUserValue4Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue4Control.Name = "CextUserValue4Control";
            CextUserValue4Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue4Control.TabIndex = 23;
            //
            // CextUserValue3Control
            //
            CextUserValue3Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue3Control.Binding = "";
            CextUserValue3Control.Inline = true;
            CextUserValue3Control.Label = "UserValue3";
            CextUserValue3Control.LabelWidth = 90;
            CextUserValue3Control.Location = new System.Drawing.Point(478, 113);
            CextUserValue3Control.MaxLength = 20;
            CextUserValue3Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue3Control.Name = "CextUserValue3Control";
            CextUserValue3Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue3Control.TabIndex = 22;
            //
            // CextUserValue2Control
            //
            CextUserValue2Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue2Control.Binding = "";
            CextUserValue2Control.Inline = true;
            CextUserValue2Control.Label = "UserValue2";
            CextUserValue2Control.LabelWidth = 90;
            CextUserValue2Control.Location = new System.Drawing.Point(478, 79);
            CextUserValue2Control.MaxLength = 20;
            CextUserValue2Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue2Control.Name = "CextUserValue2Control";
            CextUserValue2Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue2Control.TabIndex = 21;
            //
            // CextUserValue1Control
            //
            CextUserValue1Control.BackColor = System.Drawing.Color.Transparent;
            CextUserValue1Control.Binding = "";
            CextUserValue1Control.Inline = true;
            CextUserValue1Control.Label = "UserValue1";
            CextUserValue1Control.LabelWidth = 90;
            CextUserValue1Control.Location = new System.Drawing.Point(478, 45);
            CextUserValue1Control.MaxLength = 20;
            CextUserValue1Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserValue1Control.Name = "CextUserValue1Control";
            CextUserValue1Control.Size = new System.Drawing.Size(230, 31);
            CextUserValue1Control.TabIndex = 20;
            //
            // CextUserDate10Control
            //
            CextUserDate10Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate10Control.Binding = "";
            CextUserDate10Control.Inline = true;
            CextUserDate10Control.Label = "UserDate10";
            CextUserDate10Control.LabelWidth = 90;
            CextUserDate10Control.Location = new System.Drawing.Point(242, 351);
            CextUserDate10Control.MaxLength = 20;
            CextUserDate10Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate10Control.Name = "CextUserDate10Control";
            CextUserDate10Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate10Control.TabIndex = 19;
            //
            // CextUserDate8Control
            //
            CextUserDate8Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate8Control.Binding = "";
            CextUserDate8Control.Inline = true;
            CextUserDate8Control.Label = "UserDate8";
            CextUserDate8Control.LabelWidth = 90;
            CextUserDate8Control.Location = new System.Drawing.Point(242, 283);
            CextUserDate8Control.MaxLength = 20;
            CextUserDate8Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate8Control.Name = "CextUserDate8Control";
            CextUserDate8Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate8Control.TabIndex = 17;
            //
            // CextUserDate7Control
            //
            CextUserDate7Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate7Control.Binding = "";
            CextUserDate7Control.Inline = true;
            CextUserDate7Control.Label = "UserDate7";
            CextUserDate7Control.LabelWidth = 90;
            CextUserDate7Control.Location = new System.Drawing.Point(242, 249);
            CextUserDate7Control.MaxLength = 20;
            CextUserDate7Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate7Control.Name = "CextUserDate7Control";
            CextUserDate7Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate7Control.TabIndex = 16;
            //
            // CextUserDate9Control
            //
            CextUserDate9Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate9Control.Binding = "";
            CextUserDate9Control.Inline = true;
            CextUserDate9Control.Label = "UserDate9";
            CextUserDate9Control.LabelWidth = 90;
            CextUserDate9Control.Location = new System.Drawing.Point(242, 317);
            CextUserDate9Control.MaxLength = 20;
            CextUserDate9Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate9Control.Name = "CextUserDate9Control";
            CextUserDate9Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate9Control.TabIndex = 18;
            //
            // CextUserDate6Control
            //
            CextUserDate6Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate6Control.Binding = "";
            CextUserDate6Control.Inline = true;
            CextUserDate6Control.Label = "UserDate6";
            CextUserDate6Control.LabelWidth = 90;
            CextUserDate6Control.Location = new System.Drawing.Point(242, 215);
            CextUserDate6Control.MaxLength = 20;
            CextUserDate6Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate6Control.Name = "CextUserDate6Control";
            CextUserDate6Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate6Control.TabIndex = 15;
            //
            // CextUserDate5Control
            //
            CextUserDate5Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate5Control.Binding = "";
            CextUserDate5Control.Inline = true;
            CextUserDate5Control.Label = "UserDate5";
            CextUserDate5Control.LabelWidth = 90;
            CextUserDate5Control.Location = new System.Drawing.Point(242, 181);
            CextUserDate5Control.MaxLength = 20;
            CextUserDate5Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate5Control.Name = "CextUserDate5Control";
            CextUserDate5Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate5Control.TabIndex = 14;
            //
            // CextUserDate4Control
            //
            CextUserDate4Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate4Control.Binding = "";
            CextUserDate4Control.Inline = true;
            CextUserDate4Control.Label = "UserDate4";
            CextUserDate4Control.LabelWidth = 90;
            CextUserDate4Control.Location = new System.Drawing.Point(242, 147);
            CextUserDate4Control.MaxLength = 20;
            CextUserDate4Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate4Control.Name = "CextUserDate4Control";
            CextUserDate4Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate4Control.TabIndex = 13;
            //
            // CextUserDate3Control
            //
            CextUserDate3Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate3Control.Binding = "";
            CextUserDate3Control.Inline = true;
            CextUserDate3Control.Label = "UserDate3";
            CextUserDate3Control.LabelWidth = 90;
            CextUserDate3Control.Location = new System.Drawing.Point(242, 113);
            CextUserDate3Control.MaxLength = 20;
            CextUserDate3Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate3Control.Name = "CextUserDate3Control";
            CextUserDate3Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate3Control.TabIndex = 12;
            //
            // CextUserDate2Control
            //
            CextUserDate2Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate2Control.Binding = "";
            CextUserDate2Control.Inline = true;
            CextUserDate2Control.Label = "UserDate2";
            CextUserDate2Control.LabelWidth = 90;
            CextUserDate2Control.Location = new System.Drawing.Point(242, 79);
            CextUserDate2Control.MaxLength = 20;
            CextUserDate2Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate2Control.Name = "CextUserDate2Control";
            CextUserDate2Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate2Control.TabIndex = 11;
            //
            // CextUserDate1Control
            //
            CextUserDate1Control.BackColor = System.Drawing.Color.Transparent;
            CextUserDate1Control.Binding = "";
            CextUserDate1Control.Inline = true;
            CextUserDate1Control.Label = "UserDate1";
            CextUserDate1Control.LabelWidth = 90;
            CextUserDate1Control.Location = new System.Drawing.Point(242, 45);
            CextUserDate1Control.MaxLength = 20;
            CextUserDate1Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserDate1Control.Name = "CextUserDate1Control";
            CextUserDate1Control.Size = new System.Drawing.Size(230, 31);
            CextUserDate1Control.TabIndex = 10;
            //
            // CextUserField10Control
            //
            CextUserField10Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField10Control.Binding = "";
            CextUserField10Control.Inline = true;
            CextUserField10Control.Label = "UserField10";
            CextUserField10Control.LabelWidth = 90;
            CextUserField10Control.Location = new System.Drawing.Point(6, 351);
            CextUserField10Control.MaxLength = 20;
            CextUserField10Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField10Control.Name = "CextUserField10Control";
            CextUserField10Control.Size = new System.Drawing.Size(230, 31);
            CextUserField10Control.TabIndex = 9;
            //
            // CextUserField8Control
            //
            CextUserField8Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField8Control.Binding = "";
            CextUserField8Control.Inline = true;
            CextUserField8Control.Label = "UserField8";
            CextUserField8Control.LabelWidth = 90;
            CextUserField8Control.Location = new System.Drawing.Point(6, 283);
            CextUserField8Control.MaxLength = 20;
            CextUserField8Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField8Control.Name = "CextUserField8Control";
            CextUserField8Control.Size = new System.Drawing.Size(230, 31);
            CextUserField8Control.TabIndex = 7;
            //
            // CextUserField7Control
            //
            CextUserField7Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField7Control.Binding = "";
            CextUserField7Control.Inline = true;
            CextUserField7Control.Label = "UserField7";
            CextUserField7Control.LabelWidth = 90;
            CextUserField7Control.Location = new System.Drawing.Point(6, 249);
            CextUserField7Control.MaxLength = 20;
            CextUserField7Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField7Control.Name = "CextUserField7Control";
            CextUserField7Control.Size = new System.Drawing.Size(230, 31);
            CextUserField7Control.TabIndex = 6;
            //
            // CextUserField9Control
            //
            CextUserField9Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField9Control.Binding = "";
            CextUserField9Control.Inline = true;
            CextUserField9Control.Label = "UserField9";
            CextUserField9Control.LabelWidth = 90;
            CextUserField9Control.Location = new System.Drawing.Point(6, 317);
            CextUserField9Control.MaxLength = 20;
            CextUserField9Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField9Control.Name = "CextUserField9Control";
            CextUserField9Control.Size = new System.Drawing.Size(230, 31);
            CextUserField9Control.TabIndex = 8;
            //
            // CextUserField6Control
            //
            CextUserField6Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField6Control.Binding = "";
            CextUserField6Control.Inline = true;
            CextUserField6Control.Label = "UserField6";
            CextUserField6Control.LabelWidth = 90;
            CextUserField6Control.Location = new System.Drawing.Point(6, 215);
            CextUserField6Control.MaxLength = 20;
            CextUserField6Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField6Control.Name = "CextUserField6Control";
            CextUserField6Control.Size = new System.Drawing.Size(230, 31);
            CextUserField6Control.TabIndex = 5;
            //
            // CextUserField5Control
            //
            CextUserField5Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField5Control.Binding = "";
            CextUserField5Control.Inline = true;
            CextUserField5Control.Label = "UserField5";
            CextUserField5Control.LabelWidth = 90;
            CextUserField5Control.Location = new System.Drawing.Point(6, 181);
            CextUserField5Control.MaxLength = 20;
            CextUserField5Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField5Control.Name = "CextUserField5Control";
            CextUserField5Control.Size = new System.Drawing.Size(230, 31);
            CextUserField5Control.TabIndex = 4;
            //
            // CextUserField4Control
            //
            CextUserField4Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField4Control.Binding = "";
            CextUserField4Control.Inline = true;
            CextUserField4Control.Label = "UserField4";
            CextUserField4Control.LabelWidth = 90;
            CextUserField4Control.Location = new System.Drawing.Point(6, 147);
            CextUserField4Control.MaxLength = 20;
            CextUserField4Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField4Control.Name = "CextUserField4Control";
            CextUserField4Control.Size = new System.Drawing.Size(230, 31);
            CextUserField4Control.TabIndex = 3;
            //
            // CextUserField3Control
            //
            CextUserField3Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField3Control.Binding = "";
            CextUserField3Control.Inline = true;
            CextUserField3Control.Label = "UserField3";
            CextUserField3Control.LabelWidth = 90;
            CextUserField3Control.Location = new System.Drawing.Point(6, 113);
            CextUserField3Control.MaxLength = 20;
            CextUserField3Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField3Control.Name = "CextUserField3Control";
            CextUserField3Control.Size = new System.Drawing.Size(230, 31);
            CextUserField3Control.TabIndex = 2;
            //
            // CextUserField2Control
            //
            CextUserField2Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField2Control.Binding = "";
            CextUserField2Control.Inline = true;
            CextUserField2Control.Label = "UserField2";
            CextUserField2Control.LabelWidth = 90;
            CextUserField2Control.Location = new System.Drawing.Point(6, 79);
            CextUserField2Control.MaxLength = 20;
            CextUserField2Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField2Control.Name = "CextUserField2Control";
            CextUserField2Control.Size = new System.Drawing.Size(230, 31);
            CextUserField2Control.TabIndex = 1;
            //
            // CextUserField1Control
            //
            CextUserField1Control.BackColor = System.Drawing.Color.Transparent;
            CextUserField1Control.Binding = "";
            CextUserField1Control.Inline = true;
            CextUserField1Control.Label = "UserField1";
            CextUserField1Control.LabelWidth = 90;
            CextUserField1Control.Location = new System.Drawing.Point(6, 45);
            CextUserField1Control.MaxLength = 20;
            CextUserField1Control.MinimumSize = new System.Drawing.Size(110, 31);
            CextUserField1Control.Name = "CextUserField1Control";
            CextUserField1Control.Size = new System.Drawing.Size(230, 31);
            CextUserField1Control.TabIndex = 0;
            //
            // scheduleTabPage
            //
            scheduleTabPage.Controls.Add(ScheduleInfoIconControl);
            scheduleTabPage.Controls.Add(scheduleUserFlag10Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag9Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag8Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag6Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag5Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag7Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag4Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag2Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag1Control);
            scheduleTabPage.Controls.Add(scheduleUserFlag3Control);
            scheduleTabPage.Controls.Add(scheduleUserValue10Control);
            scheduleTabPage.Controls.Add(scheduleUserValue8Control);
            scheduleTabPage.Controls.Add(scheduleUserValue7Control);
            scheduleTabPage.Controls.Add(scheduleUserValue9Control);
            scheduleTabPage.Controls.Add(scheduleUserValue6Control);
            scheduleTabPage.Controls.Add(scheduleUserValue5Control);
            scheduleTabPage.Controls.Add(scheduleUserValue4Control);
            scheduleTabPage.Controls.Add(scheduleUserValue3Control);
            scheduleTabPage.Controls.Add(scheduleUserValue2Control);
            scheduleTabPage.Controls.Add(scheduleUserValue1Control);
            scheduleTabPage.Controls.Add(scheduleUserDate10Control);
            scheduleTabPage.Controls.Add(scheduleUserDate8Control);
            scheduleTabPage.Controls.Add(scheduleUserDate7Control);
            scheduleTabPage.Controls.Add(scheduleUserDate9Control);
            scheduleTabPage.Controls.Add(scheduleUserDate6Control);
            scheduleTabPage.Controls.Add(scheduleUserDate5Control);
            scheduleTabPage.Controls.Add(scheduleUserDate4Control);
            scheduleTabPage.Controls.Add(scheduleUserDate3Control);
            scheduleTabPage.Controls.Add(scheduleUserDate2Control);
            scheduleTabPage.Controls.Add(scheduleUserDate1Control);
            scheduleTabPage.Controls.Add(scheduleUserField10Control);
            scheduleTabPage.Controls.Add(scheduleUserField8Control);
            scheduleTabPage.Controls.Add(scheduleUserField7Control);
            scheduleTabPage.Controls.Add(scheduleUserField9Control);
            scheduleTabPage.Controls.Add(scheduleUserField6Control);
            scheduleTabPage.Controls.Add(scheduleUserField5Control);
            scheduleTabPage.Controls.Add(scheduleUserField4Control);
            scheduleTabPage.Controls.Add(scheduleUserField3Control);
            scheduleTabPage.Controls.Add(scheduleUserField2Control);
            scheduleTabPage.Controls.Add(scheduleUserField1Control);
            scheduleTabPage.Location = new System.Drawing.Point(4, 22);
            scheduleTabPage.Name = "scheduleTabPage";
            scheduleTabPage.Padding = new System.Windows.Forms.Padding(3);
            scheduleTabPage.Size = new System.Drawing.Size(716, 528);
            scheduleTabPage.TabIndex = 6;
            scheduleTabPage.Text = "Schedule";
            scheduleTabPage.UseVisualStyleBackColor = true;
            //
            // ScheduleInfoIconControl
            //
            ScheduleInfoIconControl.Icon = StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            ScheduleInfoIconControl.Location = new System.Drawing.Point(21, 12);
            ScheduleInfoIconControl.Name = "ScheduleInfoIconControl";
            ScheduleInfoIconControl.Size = new System.Drawing.Size(25, 25);
            ScheduleInfoIconControl.TabIndex = 44;
            ScheduleInfoIconControl.MouseLeave += new System.EventHandler(InfoButtonIconControl_MouseLeave);
            ScheduleInfoIconControl.MouseEnter += new System.EventHandler(InfoButtonIconControl_MouseEnter);
            //
            // scheduleUserFlag10Control
            //
            scheduleUserFlag10Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag10Control.Binding = "";
            scheduleUserFlag10Control.Inline = true;
            scheduleUserFlag10Control.Label = "UserFlag10";
            scheduleUserFlag10Control.LabelWidth = 90;
            scheduleUserFlag10Control.Location = new System.Drawing.Point(478, 424);
            scheduleUserFlag10Control.MaxLength = 20;
            scheduleUserFlag10Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag10Control.Name = "scheduleUserFlag10Control";
            scheduleUserFlag10Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag10Control.TabIndex = 39;
            //
            // scheduleUserFlag9Control
            //
            scheduleUserFlag9Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag9Control.Binding = "";
            scheduleUserFlag9Control.Inline = true;
            scheduleUserFlag9Control.Label = "UserFlag9";
            scheduleUserFlag9Control.LabelWidth = 90;
            scheduleUserFlag9Control.Location = new System.Drawing.Point(478, 390);
            scheduleUserFlag9Control.MaxLength = 20;
            scheduleUserFlag9Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag9Control.Name = "scheduleUserFlag9Control";
            scheduleUserFlag9Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag9Control.TabIndex = 38;
            //
            // scheduleUserFlag8Control
            //
            scheduleUserFlag8Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag8Control.Binding = "";
            scheduleUserFlag8Control.Inline = true;
            scheduleUserFlag8Control.Label = "UserFlag8";
            scheduleUserFlag8Control.LabelWidth = 90;
            scheduleUserFlag8Control.Location = new System.Drawing.Point(242, 492);
            scheduleUserFlag8Control.MaxLength = 20;
            scheduleUserFlag8Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag8Control.Name = "scheduleUserFlag8Control";
            scheduleUserFlag8Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag8Control.TabIndex = 37;
            //
            // scheduleUserFlag6Control
            //
            scheduleUserFlag6Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag6Control.Binding = "";
            scheduleUserFlag6Control.Inline = true;
            scheduleUserFlag6Control.Label = "UserFlag6";
            scheduleUserFlag6Control.LabelWidth = 90;
            scheduleUserFlag6Control.Location = new System.Drawing.Point(242, 424);
            scheduleUserFlag6Control.MaxLength = 20;
            scheduleUserFlag6Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag6Control.Name = "scheduleUserFlag6Control";
            scheduleUserFlag6Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag6Control.TabIndex = 35;
            //
            // scheduleUserFlag5Control
            //
            scheduleUserFlag5Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag5Control.Binding = "";
            scheduleUserFlag5Control.Inline = true;
            scheduleUserFlag5Control.Label = "UserFlag5";
            scheduleUserFlag5Control.LabelWidth = 90;
            scheduleUserFlag5Control.Location = new System.Drawing.Point(242, 390);
            scheduleUserFlag5Control.MaxLength = 20;
            scheduleUserFlag5Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag5Control.Name = "scheduleUserFlag5Control";
            scheduleUserFlag5Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag5Control.TabIndex = 34;
            //
            // scheduleUserFlag7Control
            //
            scheduleUserFlag7Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag7Control.Binding = "";
            scheduleUserFlag7Control.Inline = true;
            scheduleUserFlag7Control.Label = "UserFlag7";
            scheduleUserFlag7Control.LabelWidth = 90;
            scheduleUserFlag7Control.Location = new System.Drawing.Point(242, 458);
            scheduleUserFlag7Control.MaxLength = 20;
            scheduleUserFlag7Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag7Control.Name = "scheduleUserFlag7Control";
            scheduleUserFlag7Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag7Control.TabIndex = 36;
            //
            // scheduleUserFlag4Control
            //
            scheduleUserFlag4Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag4Control.Binding = "";
            scheduleUserFlag4Control.Inline = true;
            scheduleUserFlag4Control.Label = "UserFlag4";
            scheduleUserFlag4Control.LabelWidth = 90;
            scheduleUserFlag4Control.Location = new System.Drawing.Point(6, 492);
            scheduleUserFlag4Control.MaxLength = 20;
            scheduleUserFlag4Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag4Control.Name = "scheduleUserFlag4Control";
            scheduleUserFlag4Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag4Control.TabIndex = 33;
            //
            // scheduleUserFlag2Control
            //
            scheduleUserFlag2Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag2Control.Binding = "";
            scheduleUserFlag2Control.Inline = true;
            scheduleUserFlag2Control.Label = "UserFlag2";
            scheduleUserFlag2Control.LabelWidth = 90;
            scheduleUserFlag2Control.Location = new System.Drawing.Point(6, 424);
            scheduleUserFlag2Control.MaxLength = 20;
            scheduleUserFlag2Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag2Control.Name = "scheduleUserFlag2Control";
            scheduleUserFlag2Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag2Control.TabIndex = 31;
            //
            // scheduleUserFlag1Control
            //
            scheduleUserFlag1Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag1Control.Binding = "";
            scheduleUserFlag1Control.Inline = true;
            scheduleUserFlag1Control.Label = "UserFlag1";
            scheduleUserFlag1Control.LabelWidth = 90;
            scheduleUserFlag1Control.Location = new System.Drawing.Point(6, 390);
            scheduleUserFlag1Control.MaxLength = 20;
            scheduleUserFlag1Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag1Control.Name = "scheduleUserFlag1Control";
            scheduleUserFlag1Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag1Control.TabIndex = 30;
            //
            // scheduleUserFlag3Control
            //
            scheduleUserFlag3Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserFlag3Control.Binding = "";
            scheduleUserFlag3Control.Inline = true;
            scheduleUserFlag3Control.Label = "UserFlag3";
            scheduleUserFlag3Control.LabelWidth = 90;
            scheduleUserFlag3Control.Location = new System.Drawing.Point(6, 458);
            scheduleUserFlag3Control.MaxLength = 20;
            scheduleUserFlag3Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserFlag3Control.Name = "scheduleUserFlag3Control";
            scheduleUserFlag3Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserFlag3Control.TabIndex = 32;
            //
            // scheduleUserValue10Control
            //
            scheduleUserValue10Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserValue10Control.Binding = "";
            scheduleUserValue10Control.Inline = true;
            scheduleUserValue10Control.Label = "UserValue10";
            scheduleUserValue10Control.LabelWidth = 90;
            scheduleUserValue10Control.Location = new System.Drawing.Point(478, 351);
            scheduleUserValue10Control.MaxLength = 20;
            scheduleUserValue10Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue10Control.Name = "scheduleUserValue10Control";
            scheduleUserValue10Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue10Control.TabIndex = 29;
            //
            // scheduleUserValue8Control
            //
            scheduleUserValue8Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserValue8Control.Binding = "";
            scheduleUserValue8Control.Inline = true;
            scheduleUserValue8Control.Label = "UserValue8";
            scheduleUserValue8Control.LabelWidth = 90;
            scheduleUserValue8Control.Location = new System.Drawing.Point(478, 283);
            scheduleUserValue8Control.MaxLength = 20;
            scheduleUserValue8Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue8Control.Name = "scheduleUserValue8Control";
            scheduleUserValue8Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue8Control.TabIndex = 27;
            //
            // scheduleUserValue7Control
            //
            scheduleUserValue7Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserValue7Control.Binding = "";
            scheduleUserValue7Control.Inline = true;
            scheduleUserValue7Control.Label = "UserValue7";
            scheduleUserValue7Control.LabelWidth = 90;
            scheduleUserValue7Control.Location = new System.Drawing.Point(478, 249);
            scheduleUserValue7Control.MaxLength = 20;
            scheduleUserValue7Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue7Control.Name = "scheduleUserValue7Control";
            scheduleUserValue7Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue7Control.TabIndex = 26;
            //
            // scheduleUserValue9Control
            //
            scheduleUserValue9Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserValue9Control.Binding = "";
            scheduleUserValue9Control.Inline = true;
            scheduleUserValue9Control.Label = "UserValue9";
            scheduleUserValue9Control.LabelWidth = 90;
            scheduleUserValue9Control.Location = new System.Drawing.Point(478, 317);
            scheduleUserValue9Control.MaxLength = 20;
            scheduleUserValue9Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue9Control.Name = "scheduleUserValue9Control";
            scheduleUserValue9Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue9Control.TabIndex = 28;
            //
            // scheduleUserValue6Control
            //
            scheduleUserValue6Control.BackColor = System.Drawing.Color.Transparent;
            scheduleUserValue6Control.Binding = "";
            scheduleUserValue6Control.Inline = true;
            scheduleUserValue6Control.Label = "UserValue6";
            scheduleUserValue6Control.LabelWidth = 90;
            scheduleUserValue6Control.Location = new System.Drawing.Point(478, 215);
            scheduleUserValue6Control.MaxLength = 20;
            scheduleUserValue6Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue6Control.Name = "scheduleUserValue6Control";
            scheduleUserValue6Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue6Control.TabIndex = 25;
            //
            // scheduleUserValue5Control
            //
            scheduleUserValue5Control.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
