using System;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    partial class AppointmentEditForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentEditForm));
            this.SaveButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.NoContractsLabel = new System.Windows.Forms.Label();
            this.DaysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.BalanceLabel = new System.Windows.Forms.Label();
            this.FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.FromText = new Cello.StandardControls.TextControl();
            this.ToText = new Cello.StandardControls.TextControl();
            this.OperatorDetailsText = new Cello.StandardControls.TextControl();
            this.BookingLocatorText = new Cello.StandardControls.TextControl();
            this.CrewMemberNotesText = new Cello.StandardControls.TextControl();
            this.LocText = new Cello.StandardControls.TextControl();
            this.DaysText = new Cello.StandardControls.NumberControl();
            this.ContractPanel = new System.Windows.Forms.Panel();
            this.ContractCombo = new Cello.StandardControls.ComboControl();
            this.DocumentPanel = new System.Windows.Forms.Panel();
            this.AddDoc1Button = new Cello.StandardControls.ButtonControl();
            this.ViewDoc1Button = new Cello.StandardControls.ButtonControl();
            this.Document1Text = new Cello.StandardControls.TextControl();
            this.DetailsPanel = new System.Windows.Forms.Panel();
            this.DetailsText = new Cello.StandardControls.TextControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.MainTabPage = new System.Windows.Forms.TabPage();
            this.DescriptionCombo = new Cello.StandardControls.ComboControl();
            this.ShoreAdjustmentNumber = new Cello.StandardControls.NumberControl();
            this.LeaveAdjustmentNumber = new Cello.StandardControls.NumberControl();
            this.EndDate = new Cello.StandardControls.DateControl();
            this.StartDate = new Cello.StandardControls.DateControl();
            this.CustomTabPage = new System.Windows.Forms.TabPage();
            this.customFieldsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.UserField01Text = new Cello.StandardControls.TextControl();
            this.UserField02Text = new Cello.StandardControls.TextControl();
            this.UserField03Text = new Cello.StandardControls.TextControl();
            this.UserField04Text = new Cello.StandardControls.TextControl();
            this.UserField05Text = new Cello.StandardControls.TextControl();
            this.UserField06Text = new Cello.StandardControls.TextControl();
            this.UserField07Text = new Cello.StandardControls.TextControl();
            this.UserField08Text = new Cello.StandardControls.TextControl();
            this.UserField09Text = new Cello.StandardControls.TextControl();
            this.UserField10Text = new Cello.StandardControls.TextControl();
            this.UserDate01Date = new Cello.StandardControls.DateControl();
            this.UserDate02Date = new Cello.StandardControls.DateControl();
            this.UserDate03Date = new Cello.StandardControls.DateControl();
            this.UserDate04Date = new Cello.StandardControls.DateControl();
            this.UserDate05Date = new Cello.StandardControls.DateControl();
            this.UserDate06Date = new Cello.StandardControls.DateControl();
            this.UserDate07Date = new Cello.StandardControls.DateControl();
            this.UserDate08Date = new Cello.StandardControls.DateControl();
            this.UserDate09Date = new Cello.StandardControls.DateControl();
            this.UserDate10Date = new Cello.StandardControls.DateControl();
            this.UserValue01Text = new Cello.StandardControls.TextControl();
            this.UserValue02Text = new Cello.StandardControls.TextControl();
            this.UserValue03Text = new Cello.StandardControls.TextControl();
            this.UserValue04Text = new Cello.StandardControls.TextControl();
            this.UserValue05Text = new Cello.StandardControls.TextControl();
            this.UserValue06Text = new Cello.StandardControls.TextControl();
            this.UserValue07Text = new Cello.StandardControls.TextControl();
            this.UserValue08Text = new Cello.StandardControls.TextControl();
            this.UserValue09Text = new Cello.StandardControls.TextControl();
            this.UserValue10Text = new Cello.StandardControls.TextControl();
            this.CUserFlag01CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag02CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag03CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag04CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag05CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag06CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag07CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag08CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag09CheckBox = new System.Windows.Forms.CheckBox();
            this.CUserFlag10CheckBox = new System.Windows.Forms.CheckBox();
            this.SchedulerButton = new Cello.StandardControls.ButtonControl();
            this.bankAccountTableAdapter1 = new Cello.Schemas.ContractorTableAdapters.BankAccountTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.DaysNumericUpDown)).BeginInit();
            this.FlowLayoutPanel.SuspendLayout();
            this.ContractPanel.SuspendLayout();
            this.DocumentPanel.SuspendLayout();
            this.DetailsPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.MainTabPage.SuspendLayout();
            this.CustomTabPage.SuspendLayout();
            this.customFieldsFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SaveButton.Location = new System.Drawing.Point(395, 646);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 25);
            this.SaveButton.TabIndex = 20;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(476, 646);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 25);
            this.ExitButton.TabIndex = 21;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // NoContractsLabel
            // 
            this.NoContractsLabel.AutoSize = true;
            this.NoContractsLabel.Location = new System.Drawing.Point(134, 12);
            this.NoContractsLabel.Name = "NoContractsLabel";
            this.NoContractsLabel.Size = new System.Drawing.Size(133, 13);
            this.NoContractsLabel.TabIndex = 17;
            this.NoContractsLabel.Tag = "Contract";
            this.NoContractsLabel.Text = "No active contracts found.";
            // 
            // DaysNumericUpDown
            // 
            this.DaysNumericUpDown.Location = new System.Drawing.Point(342, 82);
            this.DaysNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.DaysNumericUpDown.Name = "DaysNumericUpDown";
            this.DaysNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.DaysNumericUpDown.TabIndex = 304;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(404, 81);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(92, 25);
            this.AddButton.TabIndex = 305;
            this.AddButton.Text = "Add to end";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // BalanceLabel
            // 
            this.BalanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.BalanceLabel.Location = new System.Drawing.Point(135, 612);
            this.BalanceLabel.Name = "BalanceLabel";
            this.BalanceLabel.Size = new System.Drawing.Size(381, 17);
            this.BalanceLabel.TabIndex = 306;
            this.BalanceLabel.Text = "0";
            // 
            // FlowLayoutPanel
            // 
            this.FlowLayoutPanel.Controls.Add(this.FromText);
            this.FlowLayoutPanel.Controls.Add(this.ToText);
            this.FlowLayoutPanel.Controls.Add(this.OperatorDetailsText);
            this.FlowLayoutPanel.Controls.Add(this.BookingLocatorText);
            this.FlowLayoutPanel.Controls.Add(this.CrewMemberNotesText);
            this.FlowLayoutPanel.Controls.Add(this.LocText);
            this.FlowLayoutPanel.Controls.Add(this.DaysText);
            this.FlowLayoutPanel.Controls.Add(this.ContractPanel);
            this.FlowLayoutPanel.Controls.Add(this.DocumentPanel);
            this.FlowLayoutPanel.Controls.Add(this.DetailsPanel);
            this.FlowLayoutPanel.Location = new System.Drawing.Point(3, 165);
            this.FlowLayoutPanel.Name = "FlowLayoutPanel";
            this.FlowLayoutPanel.Size = new System.Drawing.Size(532, 431);
            this.FlowLayoutPanel.TabIndex = 307;
            // 
            // FromText
            // 
            this.FromText.Binding = "";
            this.FromText.BackColor = System.Drawing.Color.Transparent;
            this.FromText.ErrorMessage = "Label Text Field cannot be blank.";
            this.FromText.Inline = true;
            this.FromText.Label = "From:";
            this.FromText.LabelWidth = 125;
            this.FromText.Location = new System.Drawing.Point(3, 3);
            this.FromText.MinimumSize = new System.Drawing.Size(110, 31);
            this.FromText.Name = "FromText";
            this.FromText.Size = new System.Drawing.Size(510, 31);
            this.FromText.TabIndex = 319;
            // 
            // ToText
            // 
            this.ToText.Binding = "";
            this.ToText.BackColor = System.Drawing.Color.Transparent;
            this.ToText.ErrorMessage = "Label Text Field cannot be blank.";
            this.ToText.Inline = true;
            this.ToText.Label = "To:";
            this.ToText.LabelWidth = 125;
            this.ToText.Location = new System.Drawing.Point(3, 40);
            this.ToText.MinimumSize = new System.Drawing.Size(110, 31);
            this.ToText.Name = "ToText";
            this.ToText.Size = new System.Drawing.Size(510, 31);
            this.ToText.TabIndex = 319;
            // 
            // OperatorDetailsText
            // 
            this.OperatorDetailsText.Binding = "";
            this.OperatorDetailsText.BackColor = System.Drawing.Color.Transparent;
            this.OperatorDetailsText.ErrorMessage = "Label Text Field cannot be blank.";
            this.OperatorDetailsText.Inline = true;
            this.OperatorDetailsText.Label = "Operator Details:";
            this.OperatorDetailsText.LabelWidth = 125;
            this.OperatorDetailsText.Location = new System.Drawing.Point(3, 77);
            this.OperatorDetailsText.MinimumSize = new System.Drawing.Size(110, 31);
            this.OperatorDetailsText.Name = "OperatorDetailsText";
            this.OperatorDetailsText.Size = new System.Drawing.Size(510, 31);
            this.OperatorDetailsText.TabIndex = 319;
            // 
            // BookingLocatorText
            // 
            this.BookingLocatorText.Binding = "";
            this.BookingLocatorText.BackColor = System.Drawing.Color.Transparent;
            this.BookingLocatorText.ErrorMessage = "Label Text Field cannot be blank.";
            this.BookingLocatorText.Inline = true;
            this.BookingLocatorText.Label = "Booking Locator:";
            this.BookingLocatorText.LabelWidth = 125;
            this.BookingLocatorText.Location = new System.Drawing.Point(3, 114);
            this.BookingLocatorText.MinimumSize = new System.Drawing.Size(110, 31);
            this.BookingLocatorText.Name = "BookingLocatorText";
            this.BookingLocatorText.Size = new System.Drawing.Size(510, 31);
            this.BookingLocatorText.TabIndex = 319;
            // 
            // CrewMemberNotesText
            // 
            this.CrewMemberNotesText.Binding = "";
            this.CrewMemberNotesText.BackColor = System.Drawing.Color.Transparent;
            this.CrewMemberNotesText.ErrorMessage = "Label Text Field cannot be blank.";
            this.CrewMemberNotesText.Inline = true;
            this.CrewMemberNotesText.Label = "Crew Notes:";
            this.CrewMemberNotesText.LabelWidth = 125;
            this.CrewMemberNotesText.Location = new System.Drawing.Point(3, 151);
            this.CrewMemberNotesText.MinimumSize = new System.Drawing.Size(110, 31);
            this.CrewMemberNotesText.Name = "CrewMemberNotesText";
            this.CrewMemberNotesText.Size = new System.Drawing.Size(510, 31);
            this.CrewMemberNotesText.TabIndex = 319;
            // 
            // LocText
            // 
            this.LocText.Binding = "";
            this.LocText.BackColor = System.Drawing.Color.Transparent;
            this.LocText.ErrorMessage = "Label Text Field cannot be blank.";
            this.LocText.Inline = true;
            this.LocText.Label = "Location:";
            this.LocText.LabelWidth = 125;
            this.LocText.Location = new System.Drawing.Point(3, 188);
            this.LocText.MinimumSize = new System.Drawing.Size(110, 31);
            this.LocText.Name = "LocText";
            this.LocText.Size = new System.Drawing.Size(510, 31);
            this.LocText.TabIndex = 319;
            // 
            // DaysText
            // 
            this.DaysText.Binding = "0.00";
            this.DaysText.BackColor = System.Drawing.Color.Transparent;
            this.DaysText.ErrorMessage = "Label Text Field cannot be blank.";
            this.DaysText.Inline = true;
            this.DaysText.Label = "Days:";
            this.DaysText.LabelWidth = 125;
            this.DaysText.Location = new System.Drawing.Point(3, 225);
            this.DaysText.MinimumSize = new System.Drawing.Size(110, 31);
            this.DaysText.Name = "DaysText";
            this.DaysText.Size = new System.Drawing.Size(510, 31);
            this.DaysText.TabIndex = 319;
            // 
            // ContractPanel
            // 
            this.ContractPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ContractPanel.Controls.Add(this.NoContractsLabel);
            this.ContractPanel.Controls.Add(this.ContractCombo);
            this.ContractPanel.Location = new System.Drawing.Point(3, 262);
            this.ContractPanel.Name = "ContractPanel";
            this.ContractPanel.Size = new System.Drawing.Size(518, 39);
            this.ContractPanel.TabIndex = 313;
            // 
            // ContractCombo
            // 
            this.ContractCombo.Binding = "";
            this.ContractCombo.BackColor = System.Drawing.Color.Transparent;
            this.ContractCombo.Inline = true;
            this.ContractCombo.Label = "Contract:";
            this.ContractCombo.LabelWidth = 125;
            this.ContractCombo.Location = new System.Drawing.Point(0, 3);
            this.ContractCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.ContractCombo.Name = "ContractCombo";
            this.ContractCombo.SelectedValue = null;
            this.ContractCombo.Size = new System.Drawing.Size(510, 31);
            this.ContractCombo.SuppressEvents = false;
            this.ContractCombo.TabIndex = 318;
            // 
            // DocumentPanel
            // 
            this.DocumentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DocumentPanel.Controls.Add(this.AddDoc1Button);
            this.DocumentPanel.Controls.Add(this.ViewDoc1Button);
            this.DocumentPanel.Controls.Add(this.Document1Text);
            this.DocumentPanel.Location = new System.Drawing.Point(3, 307);
            this.DocumentPanel.Name = "DocumentPanel";
            this.DocumentPanel.Size = new System.Drawing.Size(518, 32);
            this.DocumentPanel.TabIndex = 315;
            // 
            // AddDoc1Button
            // 
            this.AddDoc1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddDoc1Button.Location = new System.Drawing.Point(460, 3);
            this.AddDoc1Button.Name = "AddDoc1Button";
            this.AddDoc1Button.Size = new System.Drawing.Size(50, 25);
            this.AddDoc1Button.TabIndex = 5;
            this.AddDoc1Button.Text = "Add";
            this.AddDoc1Button.UseVisualStyleBackColor = true;
            this.AddDoc1Button.Click += new System.EventHandler(this.AddDoc1Button_Click);
            // 
            // ViewDoc1Button
            // 
            this.ViewDoc1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewDoc1Button.Location = new System.Drawing.Point(398, 3);
            this.ViewDoc1Button.Name = "ViewDoc1Button";
            this.ViewDoc1Button.Size = new System.Drawing.Size(56, 25);
            this.ViewDoc1Button.TabIndex = 4;
            this.ViewDoc1Button.Text = "View";
            this.ViewDoc1Button.UseVisualStyleBackColor = true;
            this.ViewDoc1Button.Click += new System.EventHandler(this.ViewDoc1Button_Click);
            // 
            // Document1Text
            // 
            this.Document1Text.Binding = "";
            this.Document1Text.BackColor = System.Drawing.Color.Transparent;
            this.Document1Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.Document1Text.Inline = true;
            this.Document1Text.Label = "Document:";
            this.Document1Text.LabelWidth = 125;
            this.Document1Text.Location = new System.Drawing.Point(0, 1);
            this.Document1Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Document1Text.Name = "Document1Text";
            this.Document1Text.Size = new System.Drawing.Size(392, 31);
            this.Document1Text.TabIndex = 320;
            // 
            // DetailsPanel
            // 
            this.DetailsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsPanel.Controls.Add(this.DetailsText);
            this.DetailsPanel.Location = new System.Drawing.Point(3, 345);
            this.DetailsPanel.Name = "DetailsPanel";
            this.DetailsPanel.Size = new System.Drawing.Size(518, 37);
            this.DetailsPanel.TabIndex = 314;
            // 
            // DetailsText
            // 
            this.DetailsText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsText.Binding = "";
            this.DetailsText.BackColor = System.Drawing.Color.Transparent;
            this.DetailsText.ErrorMessage = "Label Text Field cannot be blank.";
            this.DetailsText.Inline = true;
            this.DetailsText.Label = "Details:";
            this.DetailsText.LabelWidth = 125;
            this.DetailsText.Location = new System.Drawing.Point(0, 3);
            this.DetailsText.MaximumSize = new System.Drawing.Size(0, 0);
            this.DetailsText.MinimumSize = new System.Drawing.Size(110, 31);
            this.DetailsText.MultiLine = true;
            this.DetailsText.Name = "DetailsText";
            this.DetailsText.Size = new System.Drawing.Size(518, 31);
            this.DetailsText.TabIndex = 320;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.MainTabPage);
            this.tabControl1.Controls.Add(this.CustomTabPage);
            this.tabControl1.Location = new System.Drawing.Point(6, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(545, 626);
            this.tabControl1.TabIndex = 308;
            // 
            // MainTabPage
            // 
            this.MainTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MainTabPage.Controls.Add(this.DescriptionCombo);
            this.MainTabPage.Controls.Add(this.ShoreAdjustmentNumber);
            this.MainTabPage.Controls.Add(this.LeaveAdjustmentNumber);
            this.MainTabPage.Controls.Add(this.EndDate);
            this.MainTabPage.Controls.Add(this.StartDate);
            this.MainTabPage.Controls.Add(this.BalanceLabel);
            this.MainTabPage.Controls.Add(this.FlowLayoutPanel);
            this.MainTabPage.Controls.Add(this.AddButton);
            this.MainTabPage.Controls.Add(this.DaysNumericUpDown);
            this.MainTabPage.Location = new System.Drawing.Point(4, 22);
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabPage.Size = new System.Drawing.Size(537, 600);
            this.MainTabPage.TabIndex = 0;
            this.MainTabPage.Text = "Main";
            // 
            // DescriptionCombo
            // 
            this.DescriptionCombo.Binding = "";
            this.DescriptionCombo.BackColor = System.Drawing.Color.Transparent;
            this.DescriptionCombo.Inline = true;
            this.DescriptionCombo.Label = "Description:";
            this.DescriptionCombo.LabelWidth = 125;
            this.DescriptionCombo.Location = new System.Drawing.Point(6, 7);
            this.DescriptionCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.DescriptionCombo.Name = "DescriptionCombo";
            this.DescriptionCombo.Required = true;
            this.DescriptionCombo.SelectedValue = null;
            this.DescriptionCombo.ShowButton = true;
            this.DescriptionCombo.Size = new System.Drawing.Size(275, 31);
            this.DescriptionCombo.SuppressEvents = false;
            this.DescriptionCombo.TabIndex = 317;
            this.DescriptionCombo.SelectionChangedByTheUser += new System.EventHandler(this.DescriptionCombo_SelectionChangedByTheUser);
            this.DescriptionCombo.ButtonClicked += new System.EventHandler(this.DescriptionCombo_ButtonClicked);
            // 
            // ShoreAdjustmentNumber
            // 
            this.ShoreAdjustmentNumber.Binding = "0.00";
            this.ShoreAdjustmentNumber.BackColor = System.Drawing.Color.Transparent;
            this.ShoreAdjustmentNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.ShoreAdjustmentNumber.Inline = true;
            this.ShoreAdjustmentNumber.Label = "Shore Adjustment:";
            this.ShoreAdjustmentNumber.LabelWidth = 125;
            this.ShoreAdjustmentNumber.Location = new System.Drawing.Point(279, 128);
            this.ShoreAdjustmentNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.ShoreAdjustmentNumber.Name = "ShoreAdjustmentNumber";
            this.ShoreAdjustmentNumber.Size = new System.Drawing.Size(237, 31);
            this.ShoreAdjustmentNumber.TabIndex = 316;
            // 
            // LeaveAdjustmentNumber
            // 
            this.LeaveAdjustmentNumber.Binding = "0.00";
            this.LeaveAdjustmentNumber.BackColor = System.Drawing.Color.Transparent;
            this.LeaveAdjustmentNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.LeaveAdjustmentNumber.Inline = true;
            this.LeaveAdjustmentNumber.Label = "Leave Adjustment:";
            this.LeaveAdjustmentNumber.LabelWidth = 125;
            this.LeaveAdjustmentNumber.Location = new System.Drawing.Point(6, 128);
            this.LeaveAdjustmentNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.LeaveAdjustmentNumber.Name = "LeaveAdjustmentNumber";
            this.LeaveAdjustmentNumber.Size = new System.Drawing.Size(275, 31);
            this.LeaveAdjustmentNumber.TabIndex = 315;
            // 
            // EndDate
            // 
            this.EndDate.Binding = ((object)(resources.GetObject("EndDate.Binding")));
            this.EndDate.BackColor = System.Drawing.Color.Transparent;
            this.EndDate.DateFormat = "dd MMMM yyyy";
            this.EndDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.EndDate.HasTime = false;
            this.EndDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EndDate.Inline = true;
            this.EndDate.IsNullDate = true;
            this.EndDate.Label = "End Date:";
            this.EndDate.LabelWidth = 125;
            this.EndDate.Location = new System.Drawing.Point(6, 81);
            this.EndDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(275, 31);
            this.EndDate.TabIndex = 314;
            this.EndDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.EndDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EndDate.ValidateValue += new Cello.StandardControls.BaseControl.ValidateValueHandler(this.StartAndEndDate_ValidateValue);
            // 
            // StartDate
            // 
            this.StartDate.Binding = ((object)(resources.GetObject("StartDate.Binding")));
            this.StartDate.BackColor = System.Drawing.Color.Transparent;
            this.StartDate.DateFormat = "dd MMMM yyyy";
            this.StartDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.StartDate.HasTime = false;
            this.StartDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.StartDate.Inline = true;
            this.StartDate.IsNullDate = true;
            this.StartDate.Label = "Start Date:";
            this.StartDate.LabelWidth = 125;
            this.StartDate.Location = new System.Drawing.Point(6, 44);
            this.StartDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(275, 31);
            this.StartDate.TabIndex = 313;
            this.StartDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.StartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.StartDate.ValidateValue += new Cello.StandardControls.BaseControl.ValidateValueHandler(this.StartAndEndDate_ValidateValue);
            // 
            // CustomTabPage
            // 
            this.CustomTabPage.Controls.Add(this.customFieldsFlowPanel);
            this.CustomTabPage.Location = new System.Drawing.Point(4, 22);
            this.CustomTabPage.Name = "CustomTabPage";
            this.CustomTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.CustomTabPage.Size = new System.Drawing.Size(537, 600);
            this.CustomTabPage.TabIndex = 1;
            this.CustomTabPage.Text = "Custom";
            this.CustomTabPage.UseVisualStyleBackColor = true;
            // 
            // customFieldsFlowPanel
            // 
            this.customFieldsFlowPanel.AutoScroll = true;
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
            this.customFieldsFlowPanel.Controls.Add(this.UserDate01Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate02Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate03Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate04Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate05Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate06Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate07Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate08Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate09Date);
            this.customFieldsFlowPanel.Controls.Add(this.UserDate10Date);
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
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag01CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag02CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag03CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag04CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag05CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag06CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag07CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag08CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag09CheckBox);
            this.customFieldsFlowPanel.Controls.Add(this.CUserFlag10CheckBox);
            this.customFieldsFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customFieldsFlowPanel.Location = new System.Drawing.Point(3, 3);
            this.customFieldsFlowPanel.Name = "customFieldsFlowPanel";
            this.customFieldsFlowPanel.Size = new System.Drawing.Size(531, 594);
            this.customFieldsFlowPanel.TabIndex = 1;
            // 
            // UserField01Text
            // 
            this.UserField01Text.Binding = "";
            this.UserField01Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField01Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField01Text.Inline = true;
            this.UserField01Text.Label = "UserField1:";
            this.UserField01Text.LabelWidth = 125;
            this.UserField01Text.Location = new System.Drawing.Point(3, 3);
            this.UserField01Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField01Text.Name = "UserField01Text";
            this.UserField01Text.Size = new System.Drawing.Size(251, 31);
            this.UserField01Text.TabIndex = 320;
            // 
            // UserField02Text
            // 
            this.UserField02Text.Binding = "";
            this.UserField02Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField02Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField02Text.Inline = true;
            this.UserField02Text.Label = "UserField2:";
            this.UserField02Text.LabelWidth = 125;
            this.UserField02Text.Location = new System.Drawing.Point(260, 3);
            this.UserField02Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField02Text.Name = "UserField02Text";
            this.UserField02Text.Size = new System.Drawing.Size(251, 31);
            this.UserField02Text.TabIndex = 321;
            // 
            // UserField03Text
            // 
            this.UserField03Text.Binding = "";
            this.UserField03Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField03Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField03Text.Inline = true;
            this.UserField03Text.Label = "UserField3:";
            this.UserField03Text.LabelWidth = 125;
            this.UserField03Text.Location = new System.Drawing.Point(3, 40);
            this.UserField03Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField03Text.Name = "UserField03Text";
            this.UserField03Text.Size = new System.Drawing.Size(251, 31);
            this.UserField03Text.TabIndex = 322;
            // 
            // UserField04Text
            // 
            this.UserField04Text.Binding = "";
            this.UserField04Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField04Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField04Text.Inline = true;
            this.UserField04Text.Label = "UserField4:";
            this.UserField04Text.LabelWidth = 125;
            this.UserField04Text.Location = new System.Drawing.Point(260, 40);
            this.UserField04Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField04Text.Name = "UserField04Text";
            this.UserField04Text.Size = new System.Drawing.Size(251, 31);
            this.UserField04Text.TabIndex = 323;
            // 
            // UserField05Text
            // 
            this.UserField05Text.Binding = "";
            this.UserField05Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField05Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField05Text.Inline = true;
            this.UserField05Text.Label = "UserField5:";
            this.UserField05Text.LabelWidth = 125;
            this.UserField05Text.Location = new System.Drawing.Point(3, 77);
            this.UserField05Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField05Text.Name = "UserField05Text";
            this.UserField05Text.Size = new System.Drawing.Size(251, 31);
            this.UserField05Text.TabIndex = 324;
            // 
            // UserField06Text
            // 
            this.UserField06Text.Binding = "";
            this.UserField06Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField06Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField06Text.Inline = true;
            this.UserField06Text.Label = "UserField6:";
            this.UserField06Text.LabelWidth = 125;
            this.UserField06Text.Location = new System.Drawing.Point(260, 77);
            this.UserField06Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField06Text.Name = "UserField06Text";
            this.UserField06Text.Size = new System.Drawing.Size(251, 31);
            this.UserField06Text.TabIndex = 325;
            // 
            // UserField07Text
            // 
            this.UserField07Text.Binding = "";
            this.UserField07Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField07Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField07Text.Inline = true;
            this.UserField07Text.Label = "UserField7:";
            this.UserField07Text.LabelWidth = 125;
            this.UserField07Text.Location = new System.Drawing.Point(3, 114);
            this.UserField07Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField07Text.Name = "UserField07Text";
            this.UserField07Text.Size = new System.Drawing.Size(251, 31);
            this.UserField07Text.TabIndex = 326;
            // 
            // UserField08Text
            // 
            this.UserField08Text.Binding = "";
            this.UserField08Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField08Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField08Text.Inline = true;
            this.UserField08Text.Label = "UserField8:";
            this.UserField08Text.LabelWidth = 125;
            this.UserField08Text.Location = new System.Drawing.Point(260, 114);
            this.UserField08Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField08Text.Name = "UserField08Text";
            this.UserField08Text.Size = new System.Drawing.Size(251, 31);
            this.UserField08Text.TabIndex = 327;
            // 
            // UserField09Text
            // 
            this.UserField09Text.Binding = "";
            this.UserField09Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField09Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField09Text.Inline = true;
            this.UserField09Text.Label = "UserField9:";
            this.UserField09Text.LabelWidth = 125;
            this.UserField09Text.Location = new System.Drawing.Point(3, 151);
            this.UserField09Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField09Text.Name = "UserField09Text";
            this.UserField09Text.Size = new System.Drawing.Size(251, 31);
            this.UserField09Text.TabIndex = 328;
            // 
            // UserField10Text
            // 
            this.UserField10Text.Binding = "";
            this.UserField10Text.BackColor = System.Drawing.Color.Transparent;
            this.UserField10Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserField10Text.Inline = true;
            this.UserField10Text.Label = "UserField10:";
            this.UserField10Text.LabelWidth = 125;
            this.UserField10Text.Location = new System.Drawing.Point(260, 151);
            this.UserField10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField10Text.Name = "UserField10Text";
            this.UserField10Text.Size = new System.Drawing.Size(251, 31);
            this.UserField10Text.TabIndex = 329;
            // 
            // UserDate01Date
            // 
            this.UserDate01Date.Binding = ((object)(resources.GetObject("UserDate01Date.Binding")));
            this.UserDate01Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate01Date.DateFormat = "dd MMMM yyyy";
            this.UserDate01Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate01Date.HasTime = false;
            this.UserDate01Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate01Date.Inline = true;
            this.UserDate01Date.IsNullDate = true;
            this.UserDate01Date.Label = "UserDate1:";
            this.UserDate01Date.LabelWidth = 125;
            this.UserDate01Date.Location = new System.Drawing.Point(3, 188);
            this.UserDate01Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate01Date.Name = "UserDate01Date";
            this.UserDate01Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate01Date.TabIndex = 340;
            this.UserDate01Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate01Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate02Date
            // 
            this.UserDate02Date.Binding = ((object)(resources.GetObject("UserDate02Date.Binding")));
            this.UserDate02Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate02Date.DateFormat = "dd MMMM yyyy";
            this.UserDate02Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate02Date.HasTime = false;
            this.UserDate02Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate02Date.Inline = true;
            this.UserDate02Date.IsNullDate = true;
            this.UserDate02Date.Label = "UserDate2:";
            this.UserDate02Date.LabelWidth = 125;
            this.UserDate02Date.Location = new System.Drawing.Point(260, 188);
            this.UserDate02Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate02Date.Name = "UserDate02Date";
            this.UserDate02Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate02Date.TabIndex = 331;
            this.UserDate02Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate02Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate03Date
            // 
            this.UserDate03Date.Binding = ((object)(resources.GetObject("UserDate03Date.Binding")));
            this.UserDate03Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate03Date.DateFormat = "dd MMMM yyyy";
            this.UserDate03Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate03Date.HasTime = false;
            this.UserDate03Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate03Date.Inline = true;
            this.UserDate03Date.IsNullDate = true;
            this.UserDate03Date.Label = "UserDate3:";
            this.UserDate03Date.LabelWidth = 125;
            this.UserDate03Date.Location = new System.Drawing.Point(3, 225);
            this.UserDate03Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate03Date.Name = "UserDate03Date";
            this.UserDate03Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate03Date.TabIndex = 332;
            this.UserDate03Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate03Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate04Date
            // 
            this.UserDate04Date.Binding = ((object)(resources.GetObject("UserDate04Date.Binding")));
            this.UserDate04Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate04Date.DateFormat = "dd MMMM yyyy";
            this.UserDate04Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate04Date.HasTime = false;
            this.UserDate04Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate04Date.Inline = true;
            this.UserDate04Date.IsNullDate = true;
            this.UserDate04Date.Label = "UserDate4:";
            this.UserDate04Date.LabelWidth = 125;
            this.UserDate04Date.Location = new System.Drawing.Point(260, 225);
            this.UserDate04Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate04Date.Name = "UserDate04Date";
            this.UserDate04Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate04Date.TabIndex = 333;
            this.UserDate04Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate04Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate05Date
            // 
            this.UserDate05Date.Binding = ((object)(resources.GetObject("UserDate05Date.Binding")));
            this.UserDate05Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate05Date.DateFormat = "dd MMMM yyyy";
            this.UserDate05Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate05Date.HasTime = false;
            this.UserDate05Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate05Date.Inline = true;
            this.UserDate05Date.IsNullDate = true;
            this.UserDate05Date.Label = "UserDate5:";
            this.UserDate05Date.LabelWidth = 125;
            this.UserDate05Date.Location = new System.Drawing.Point(3, 262);
            this.UserDate05Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate05Date.Name = "UserDate05Date";
            this.UserDate05Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate05Date.TabIndex = 334;
            this.UserDate05Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate05Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate06Date
            // 
            this.UserDate06Date.Binding = ((object)(resources.GetObject("UserDate06Date.Binding")));
            this.UserDate06Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate06Date.DateFormat = "dd MMMM yyyy";
            this.UserDate06Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate06Date.HasTime = false;
            this.UserDate06Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate06Date.Inline = true;
            this.UserDate06Date.IsNullDate = true;
            this.UserDate06Date.Label = "UserDate6:";
            this.UserDate06Date.LabelWidth = 125;
            this.UserDate06Date.Location = new System.Drawing.Point(260, 262);
            this.UserDate06Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate06Date.Name = "UserDate06Date";
            this.UserDate06Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate06Date.TabIndex = 335;
            this.UserDate06Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate06Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate07Date
            // 
            this.UserDate07Date.Binding = ((object)(resources.GetObject("UserDate07Date.Binding")));
            this.UserDate07Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate07Date.DateFormat = "dd MMMM yyyy";
            this.UserDate07Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate07Date.HasTime = false;
            this.UserDate07Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate07Date.Inline = true;
            this.UserDate07Date.IsNullDate = true;
            this.UserDate07Date.Label = "UserDate7:";
            this.UserDate07Date.LabelWidth = 125;
            this.UserDate07Date.Location = new System.Drawing.Point(3, 299);
            this.UserDate07Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate07Date.Name = "UserDate07Date";
            this.UserDate07Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate07Date.TabIndex = 336;
            this.UserDate07Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate07Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate08Date
            // 
            this.UserDate08Date.Binding = ((object)(resources.GetObject("UserDate08Date.Binding")));
            this.UserDate08Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate08Date.DateFormat = "dd MMMM yyyy";
            this.UserDate08Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate08Date.HasTime = false;
            this.UserDate08Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate08Date.Inline = true;
            this.UserDate08Date.IsNullDate = true;
            this.UserDate08Date.Label = "UserDate8:";
            this.UserDate08Date.LabelWidth = 125;
            this.UserDate08Date.Location = new System.Drawing.Point(260, 299);
            this.UserDate08Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate08Date.Name = "UserDate08Date";
            this.UserDate08Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate08Date.TabIndex = 337;
            this.UserDate08Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate08Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate09Date
            // 
            this.UserDate09Date.Binding = ((object)(resources.GetObject("UserDate09Date.Binding")));
            this.UserDate09Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate09Date.DateFormat = "dd MMMM yyyy";
            this.UserDate09Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate09Date.HasTime = false;
            this.UserDate09Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate09Date.Inline = true;
            this.UserDate09Date.IsNullDate = true;
            this.UserDate09Date.Label = "UserDate9:";
            this.UserDate09Date.LabelWidth = 125;
            this.UserDate09Date.Location = new System.Drawing.Point(3, 336);
            this.UserDate09Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate09Date.Name = "UserDate09Date";
            this.UserDate09Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate09Date.TabIndex = 338;
            this.UserDate09Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate09Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate10Date
            // 
            this.UserDate10Date.Binding = ((object)(resources.GetObject("UserDate10Date.Binding")));
            this.UserDate10Date.BackColor = System.Drawing.Color.Transparent;
            this.UserDate10Date.DateFormat = "dd MMMM yyyy";
            this.UserDate10Date.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserDate10Date.HasTime = false;
            this.UserDate10Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate10Date.Inline = true;
            this.UserDate10Date.IsNullDate = true;
            this.UserDate10Date.Label = "UserDate10:";
            this.UserDate10Date.LabelWidth = 125;
            this.UserDate10Date.Location = new System.Drawing.Point(260, 336);
            this.UserDate10Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate10Date.Name = "UserDate10Date";
            this.UserDate10Date.Size = new System.Drawing.Size(251, 31);
            this.UserDate10Date.TabIndex = 339;
            this.UserDate10Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate10Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserValue01Text
            // 
            this.UserValue01Text.Binding = "";
            this.UserValue01Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue01Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue01Text.Inline = true;
            this.UserValue01Text.Label = "UserValue1:";
            this.UserValue01Text.LabelWidth = 125;
            this.UserValue01Text.Location = new System.Drawing.Point(3, 373);
            this.UserValue01Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue01Text.Name = "UserValue01Text";
            this.UserValue01Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue01Text.TabIndex = 341;
            // 
            // UserValue02Text
            // 
            this.UserValue02Text.Binding = "";
            this.UserValue02Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue02Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue02Text.Inline = true;
            this.UserValue02Text.Label = "UserValue2:";
            this.UserValue02Text.LabelWidth = 125;
            this.UserValue02Text.Location = new System.Drawing.Point(260, 373);
            this.UserValue02Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue02Text.Name = "UserValue02Text";
            this.UserValue02Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue02Text.TabIndex = 342;
            // 
            // UserValue03Text
            // 
            this.UserValue03Text.Binding = "";
            this.UserValue03Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue03Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue03Text.Inline = true;
            this.UserValue03Text.Label = "UserValue3:";
            this.UserValue03Text.LabelWidth = 125;
            this.UserValue03Text.Location = new System.Drawing.Point(3, 410);
            this.UserValue03Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue03Text.Name = "UserValue03Text";
            this.UserValue03Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue03Text.TabIndex = 343;
            // 
            // UserValue04Text
            // 
            this.UserValue04Text.Binding = "";
            this.UserValue04Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue04Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue04Text.Inline = true;
            this.UserValue04Text.Label = "UserValue4:";
            this.UserValue04Text.LabelWidth = 125;
            this.UserValue04Text.Location = new System.Drawing.Point(260, 410);
            this.UserValue04Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue04Text.Name = "UserValue04Text";
            this.UserValue04Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue04Text.TabIndex = 344;
            // 
            // UserValue05Text
            // 
            this.UserValue05Text.Binding = "";
            this.UserValue05Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue05Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue05Text.Inline = true;
            this.UserValue05Text.Label = "UserValue:5";
            this.UserValue05Text.LabelWidth = 125;
            this.UserValue05Text.Location = new System.Drawing.Point(3, 447);
            this.UserValue05Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue05Text.Name = "UserValue05Text";
            this.UserValue05Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue05Text.TabIndex = 345;
            // 
            // UserValue06Text
            // 
            this.UserValue06Text.Binding = "";
            this.UserValue06Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue06Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue06Text.Inline = true;
            this.UserValue06Text.Label = "UserValue6:";
            this.UserValue06Text.LabelWidth = 125;
            this.UserValue06Text.Location = new System.Drawing.Point(260, 447);
            this.UserValue06Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue06Text.Name = "UserValue06Text";
            this.UserValue06Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue06Text.TabIndex = 346;
            // 
            // UserValue07Text
            // 
            this.UserValue07Text.Binding = "";
            this.UserValue07Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue07Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue07Text.Inline = true;
            this.UserValue07Text.Label = "UserValue7:";
            this.UserValue07Text.LabelWidth = 125;
            this.UserValue07Text.Location = new System.Drawing.Point(3, 484);
            this.UserValue07Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue07Text.Name = "UserValue07Text";
            this.UserValue07Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue07Text.TabIndex = 347;
            // 
            // UserValue08Text
            // 
            this.UserValue08Text.Binding = "";
            this.UserValue08Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue08Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue08Text.Inline = true;
            this.UserValue08Text.Label = "UserValue8:";
            this.UserValue08Text.LabelWidth = 125;
            this.UserValue08Text.Location = new System.Drawing.Point(260, 484);
            this.UserValue08Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue08Text.Name = "UserValue08Text";
            this.UserValue08Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue08Text.TabIndex = 348;
            // 
            // UserValue09Text
            // 
            this.UserValue09Text.Binding = "";
            this.UserValue09Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue09Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue09Text.Inline = true;
            this.UserValue09Text.Label = "UserValue9:";
            this.UserValue09Text.LabelWidth = 125;
            this.UserValue09Text.Location = new System.Drawing.Point(3, 521);
            this.UserValue09Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue09Text.Name = "UserValue09Text";
            this.UserValue09Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue09Text.TabIndex = 349;
            // 
            // UserValue10Text
            // 
            this.UserValue10Text.Binding = "";
            this.UserValue10Text.BackColor = System.Drawing.Color.Transparent;
            this.UserValue10Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue10Text.Inline = true;
            this.UserValue10Text.Label = "UserValue10:";
            this.UserValue10Text.LabelWidth = 125;
            this.UserValue10Text.Location = new System.Drawing.Point(260, 521);
            this.UserValue10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue10Text.Name = "UserValue10Text";
            this.UserValue10Text.Size = new System.Drawing.Size(251, 31);
            this.UserValue10Text.TabIndex = 350;
            // 
            // CUserFlag01CheckBox
            // 
            this.CUserFlag01CheckBox.Location = new System.Drawing.Point(3, 558);
            this.CUserFlag01CheckBox.Name = "CUserFlag01CheckBox";
            this.CUserFlag01CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag01CheckBox.TabIndex = 225;
            this.CUserFlag01CheckBox.Text = "UserFlag 1";
            this.CUserFlag01CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag02CheckBox
            // 
            this.CUserFlag02CheckBox.Location = new System.Drawing.Point(260, 558);
            this.CUserFlag02CheckBox.Name = "CUserFlag02CheckBox";
            this.CUserFlag02CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag02CheckBox.TabIndex = 227;
            this.CUserFlag02CheckBox.Text = "UserFlag 2";
            this.CUserFlag02CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag03CheckBox
            // 
            this.CUserFlag03CheckBox.Location = new System.Drawing.Point(3, 585);
            this.CUserFlag03CheckBox.Name = "CUserFlag03CheckBox";
            this.CUserFlag03CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag03CheckBox.TabIndex = 229;
            this.CUserFlag03CheckBox.Text = "UserFlag 3";
            this.CUserFlag03CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag04CheckBox
            // 
            this.CUserFlag04CheckBox.Location = new System.Drawing.Point(260, 585);
            this.CUserFlag04CheckBox.Name = "CUserFlag04CheckBox";
            this.CUserFlag04CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag04CheckBox.TabIndex = 231;
            this.CUserFlag04CheckBox.Text = "UserFlag 4";
            this.CUserFlag04CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag05CheckBox
            // 
            this.CUserFlag05CheckBox.Location = new System.Drawing.Point(3, 612);
            this.CUserFlag05CheckBox.Name = "CUserFlag05CheckBox";
            this.CUserFlag05CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag05CheckBox.TabIndex = 233;
            this.CUserFlag05CheckBox.Text = "UserFlag 5";
            this.CUserFlag05CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag06CheckBox
            // 
            this.CUserFlag06CheckBox.Location = new System.Drawing.Point(260, 612);
            this.CUserFlag06CheckBox.Name = "CUserFlag06CheckBox";
            this.CUserFlag06CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag06CheckBox.TabIndex = 235;
            this.CUserFlag06CheckBox.Text = "UserFlag 6";
            this.CUserFlag06CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag07CheckBox
            // 
            this.CUserFlag07CheckBox.Location = new System.Drawing.Point(3, 639);
            this.CUserFlag07CheckBox.Name = "CUserFlag07CheckBox";
            this.CUserFlag07CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag07CheckBox.TabIndex = 237;
            this.CUserFlag07CheckBox.Text = "UserFlag 7";
            this.CUserFlag07CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag08CheckBox
            // 
            this.CUserFlag08CheckBox.Location = new System.Drawing.Point(260, 639);
            this.CUserFlag08CheckBox.Name = "CUserFlag08CheckBox";
            this.CUserFlag08CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag08CheckBox.TabIndex = 239;
            this.CUserFlag08CheckBox.Text = "UserFlag 8";
            this.CUserFlag08CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag09CheckBox
            // 
            this.CUserFlag09CheckBox.Location = new System.Drawing.Point(3, 666);
            this.CUserFlag09CheckBox.Name = "CUserFlag09CheckBox";
            this.CUserFlag09CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag09CheckBox.TabIndex = 241;
            this.CUserFlag09CheckBox.Text = "UserFlag 9";
            this.CUserFlag09CheckBox.UseVisualStyleBackColor = true;
            // 
            // CUserFlag10CheckBox
            // 
            this.CUserFlag10CheckBox.Location = new System.Drawing.Point(260, 666);
            this.CUserFlag10CheckBox.Name = "CUserFlag10CheckBox";
            this.CUserFlag10CheckBox.Size = new System.Drawing.Size(251, 21);
            this.CUserFlag10CheckBox.TabIndex = 243;
            this.CUserFlag10CheckBox.Text = "UserFlag 10";
            this.CUserFlag10CheckBox.UseVisualStyleBackColor = true;
            // 
            // SchedulerButton
            // 
            this.SchedulerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SchedulerButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.SchedulerButton.Location = new System.Drawing.Point(10, 645);
            this.SchedulerButton.Name = "SchedulerButton";
            this.SchedulerButton.Size = new System.Drawing.Size(75, 25);
            this.SchedulerButton.TabIndex = 309;
            this.SchedulerButton.Text = "Scheduler";
            this.SchedulerButton.UseVisualStyleBackColor = true;
            this.SchedulerButton.Visible = false;
            this.SchedulerButton.Click += new System.EventHandler(this.SchedulerButton_Click);
            // 
            // bankAccountTableAdapter1
            // 
            this.bankAccountTableAdapter1.ClearBeforeFill = true;
            // 
            // AppointmentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 680);
            this.ControlBox = false;
            this.Controls.Add(this.SchedulerButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppointmentEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Appointment Editor";
            this.Shown += new System.EventHandler(this.AppointmentEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DaysNumericUpDown)).EndInit();
            this.FlowLayoutPanel.ResumeLayout(false);
            this.ContractPanel.ResumeLayout(false);
            this.ContractPanel.PerformLayout();
            this.DocumentPanel.ResumeLayout(false);
            this.DetailsPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.MainTabPage.ResumeLayout(false);
            this.CustomTabPage.ResumeLayout(false);
            this.customFieldsFlowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
