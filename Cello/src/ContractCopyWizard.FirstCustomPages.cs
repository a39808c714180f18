/*
 * Lays out the contract-copy wizard's end-date inputs and two scrolling custom-field pages.
 */
namespace Cello
{
    public partial class ContractCopyWizard : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Only sets properties, so every control here must be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCopyWizard));
            this.ExistingContractEndDateCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExistingContractEndDateCheckBox.Location = new System.Drawing.Point(88, 30);
            this.ExistingContractEndDateCheckBox.Name = "ExistingContractEndDateCheckBox";
            this.ExistingContractEndDateCheckBox.Size = new System.Drawing.Size(277, 21);
            this.ExistingContractEndDateCheckBox.TabIndex = 0;
            this.ExistingContractEndDateCheckBox.Text = "Close the existing contract?";
            this.ExistingContractEndDateCheckBox.UseVisualStyleBackColor = true;
            this.ExistingContractEndDateCheckBox.CheckedChanged += new System.EventHandler(this.ExistingContractEndDateCheckBox_CheckedChanged);
            // 
            // FinishExistingEndDateControl
            // 
            this.FinishExistingEndDateControl.BackColor = System.Drawing.Color.Transparent;
            this.FinishExistingEndDateControl.Binding = ((object)(resources.GetObject("FinishExistingEndDateControl.Binding")));
            this.FinishExistingEndDateControl.DateFormat = "dd MMMM yyyy";
            this.FinishExistingEndDateControl.Enabled = false;
            this.FinishExistingEndDateControl.HasTime = false;
            this.FinishExistingEndDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishExistingEndDateControl.IsNullDate = true;
            this.FinishExistingEndDateControl.Label = "Contract End Date:";
            this.FinishExistingEndDateControl.LabelWidth = 140;
            this.FinishExistingEndDateControl.Location = new System.Drawing.Point(88, 128);
            this.FinishExistingEndDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.FinishExistingEndDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.FinishExistingEndDateControl.Name = "FinishExistingEndDateControl";
            this.FinishExistingEndDateControl.Required = true;
            this.FinishExistingEndDateControl.Size = new System.Drawing.Size(320, 45);
            this.FinishExistingEndDateControl.TabIndex = 2;
            this.FinishExistingEndDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.FinishExistingEndDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FinishExistingEndDateControl.TextChanged += new System.EventHandler(this.CheckContractOverlapOnLeave);
            this.ContractCopyWizardPage3.AutoScroll = true;
            this.ContractCopyWizardPage3.Controls.Add(this.CustomFlowPanel);
            this.ContractCopyWizardPage3.Name = "ContractCopyWizardPage3";
            this.ContractCopyWizardPage3.Size = new System.Drawing.Size(933, 577);
            this.ContractCopyWizardPage3.Text = "Custom Fields 1";
            // 
            // CustomFlowPanel
            // 
            this.CustomFlowPanel.AutoSize = true;
            this.CustomFlowPanel.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel.Controls.Add(this.CustomFlowPanel1);
            this.CustomFlowPanel.Controls.Add(this.CustomFlowPanel2);
            this.CustomFlowPanel.Controls.Add(this.CustomFlowPanel3);
            this.CustomFlowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CustomFlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.CustomFlowPanel.Name = "CustomFlowPanel";
            this.CustomFlowPanel.Size = new System.Drawing.Size(916, 940);
            this.CustomFlowPanel.TabIndex = 1;
            // 
            // CustomFlowPanel1
            // 
            this.CustomFlowPanel1.AutoSize = true;
            this.CustomFlowPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel1.Controls.Add(this.UserField1Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField2Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField3Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField4Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField5Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField6Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField7Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField8Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField9Text);
            this.CustomFlowPanel1.Controls.Add(this.UserField10Text);
            this.CustomFlowPanel1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel1.Location = new System.Drawing.Point(3, 3);
            this.CustomFlowPanel1.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel1.Name = "CustomFlowPanel1";
            this.CustomFlowPanel1.Size = new System.Drawing.Size(900, 408);
            this.CustomFlowPanel1.TabIndex = 385;
            // 
            // UserField1Text
            // 
            this.UserField1Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField1Text.Binding = "";
            this.UserField1Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField1Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField1Text.Label = "UserField1";
            this.UserField1Text.LabelHeight = 25;
            this.UserField1Text.LabelWidth = 280;
            this.UserField1Text.Location = new System.Drawing.Point(3, 10);
            this.UserField1Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField1Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField1Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField1Text.MultiLine = true;
            this.UserField1Text.Name = "UserField1Text";
            this.UserField1Text.Size = new System.Drawing.Size(290, 89);
            this.UserField1Text.TabIndex = 0;
            // 
            // UserField2Text
            // 
            this.UserField2Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField2Text.Binding = "";
            this.UserField2Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField2Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField2Text.Label = "UserField2";
            this.UserField2Text.LabelHeight = 25;
            this.UserField2Text.LabelWidth = 280;
            this.UserField2Text.Location = new System.Drawing.Point(299, 10);
            this.UserField2Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField2Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField2Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField2Text.MultiLine = true;
            this.UserField2Text.Name = "UserField2Text";
            this.UserField2Text.Size = new System.Drawing.Size(290, 89);
            this.UserField2Text.TabIndex = 1;
            // 
            // UserField3Text
            // 
            this.UserField3Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField3Text.Binding = "";
            this.UserField3Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField3Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField3Text.Label = "UserField3";
            this.UserField3Text.LabelHeight = 25;
            this.UserField3Text.LabelWidth = 280;
            this.UserField3Text.Location = new System.Drawing.Point(595, 10);
            this.UserField3Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField3Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField3Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField3Text.MultiLine = true;
            this.UserField3Text.Name = "UserField3Text";
            this.UserField3Text.Size = new System.Drawing.Size(290, 89);
            this.UserField3Text.TabIndex = 2;
            // 
            // UserField4Text
            // 
            this.UserField4Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField4Text.Binding = "";
            this.UserField4Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField4Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField4Text.Label = "UserField4";
            this.UserField4Text.LabelHeight = 25;
            this.UserField4Text.LabelWidth = 280;
            this.UserField4Text.Location = new System.Drawing.Point(3, 112);
            this.UserField4Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField4Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField4Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField4Text.MultiLine = true;
            this.UserField4Text.Name = "UserField4Text";
            this.UserField4Text.Size = new System.Drawing.Size(290, 89);
            this.UserField4Text.TabIndex = 3;
            // 
            // UserField5Text
            // 
            this.UserField5Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField5Text.Binding = "";
            this.UserField5Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField5Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField5Text.Label = "UserField5";
            this.UserField5Text.LabelHeight = 25;
            this.UserField5Text.LabelWidth = 280;
            this.UserField5Text.Location = new System.Drawing.Point(299, 112);
            this.UserField5Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField5Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField5Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField5Text.MultiLine = true;
            this.UserField5Text.Name = "UserField5Text";
            this.UserField5Text.Size = new System.Drawing.Size(290, 89);
            this.UserField5Text.TabIndex = 4;
            // 
            // UserField6Text
            // 
            this.UserField6Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField6Text.Binding = "";
            this.UserField6Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField6Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField6Text.Label = "UserField6";
            this.UserField6Text.LabelHeight = 25;
            this.UserField6Text.LabelWidth = 280;
            this.UserField6Text.Location = new System.Drawing.Point(595, 112);
            this.UserField6Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField6Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField6Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField6Text.MultiLine = true;
            this.UserField6Text.Name = "UserField6Text";
            this.UserField6Text.Size = new System.Drawing.Size(290, 89);
            this.UserField6Text.TabIndex = 5;
            // 
            // UserField7Text
            // 
            this.UserField7Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField7Text.Binding = "";
            this.UserField7Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField7Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField7Text.Label = "UserField7";
            this.UserField7Text.LabelHeight = 25;
            this.UserField7Text.LabelWidth = 280;
            this.UserField7Text.Location = new System.Drawing.Point(3, 214);
            this.UserField7Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField7Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField7Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField7Text.MultiLine = true;
            this.UserField7Text.Name = "UserField7Text";
            this.UserField7Text.Size = new System.Drawing.Size(290, 89);
            this.UserField7Text.TabIndex = 6;
            // 
            // UserField8Text
            // 
            this.UserField8Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField8Text.Binding = "";
            this.UserField8Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField8Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField8Text.Label = "UserField8";
            this.UserField8Text.LabelHeight = 25;
            this.UserField8Text.LabelWidth = 280;
            this.UserField8Text.Location = new System.Drawing.Point(299, 214);
            this.UserField8Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField8Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField8Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField8Text.MultiLine = true;
            this.UserField8Text.Name = "UserField8Text";
            this.UserField8Text.Size = new System.Drawing.Size(290, 89);
            this.UserField8Text.TabIndex = 7;
            // 
            // UserField9Text
            // 
            this.UserField9Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField9Text.Binding = "";
            this.UserField9Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField9Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField9Text.Label = "UserField9";
            this.UserField9Text.LabelHeight = 25;
            this.UserField9Text.LabelWidth = 280;
            this.UserField9Text.Location = new System.Drawing.Point(595, 214);
            this.UserField9Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField9Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField9Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField9Text.MultiLine = true;
            this.UserField9Text.Name = "UserField9Text";
            this.UserField9Text.Size = new System.Drawing.Size(290, 89);
            this.UserField9Text.TabIndex = 8;
            // 
            // UserField10Text
            // 
            this.UserField10Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField10Text.Binding = "";
            this.UserField10Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField10Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField10Text.Label = "UserField10";
            this.UserField10Text.LabelHeight = 25;
            this.UserField10Text.LabelWidth = 280;
            this.UserField10Text.Location = new System.Drawing.Point(3, 316);
            this.UserField10Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField10Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField10Text.MultiLine = true;
            this.UserField10Text.Name = "UserField10Text";
            this.UserField10Text.Size = new System.Drawing.Size(290, 89);
            this.UserField10Text.TabIndex = 9;
            // 
            // CustomFlowPanel2
            // 
            this.CustomFlowPanel2.AutoSize = true;
            this.CustomFlowPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel2.Controls.Add(this.userFlag1CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag2CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag3CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag4CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag5CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag6CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag7CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag8CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag9CheckBox);
            this.CustomFlowPanel2.Controls.Add(this.userFlag10CheckBox);
            this.CustomFlowPanel2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel2.Location = new System.Drawing.Point(3, 417);
            this.CustomFlowPanel2.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel2.Name = "CustomFlowPanel2";
            this.CustomFlowPanel2.Size = new System.Drawing.Size(900, 108);
            this.CustomFlowPanel2.TabIndex = 0;
            // 
            // userFlag1CheckBox
            // 
            this.userFlag1CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag1CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag1CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag1CheckBox.Location = new System.Drawing.Point(3, 3);
            this.userFlag1CheckBox.Name = "userFlag1CheckBox";
            this.userFlag1CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag1CheckBox.TabIndex = 0;
            this.userFlag1CheckBox.Text = "UserFlag1";
            this.userFlag1CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag2CheckBox
            // 
            this.userFlag2CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag2CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag2CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag2CheckBox.Location = new System.Drawing.Point(227, 3);
            this.userFlag2CheckBox.Name = "userFlag2CheckBox";
            this.userFlag2CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag2CheckBox.TabIndex = 1;
            this.userFlag2CheckBox.Text = "UserFlag2";
            this.userFlag2CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag3CheckBox
            // 
            this.userFlag3CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag3CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag3CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag3CheckBox.Location = new System.Drawing.Point(451, 3);
            this.userFlag3CheckBox.Name = "userFlag3CheckBox";
            this.userFlag3CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag3CheckBox.TabIndex = 2;
            this.userFlag3CheckBox.Text = "UserFlag3";
            this.userFlag3CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag4CheckBox
            // 
            this.userFlag4CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag4CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag4CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag4CheckBox.Location = new System.Drawing.Point(675, 3);
            this.userFlag4CheckBox.Name = "userFlag4CheckBox";
            this.userFlag4CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag4CheckBox.TabIndex = 3;
            this.userFlag4CheckBox.Text = "UserFlag4";
            this.userFlag4CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag5CheckBox
            // 
            this.userFlag5CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag5CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag5CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag5CheckBox.Location = new System.Drawing.Point(3, 39);
            this.userFlag5CheckBox.Name = "userFlag5CheckBox";
            this.userFlag5CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag5CheckBox.TabIndex = 4;
            this.userFlag5CheckBox.Text = "UserFlag5";
            this.userFlag5CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag6CheckBox
            // 
            this.userFlag6CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag6CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag6CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag6CheckBox.Location = new System.Drawing.Point(227, 39);
            this.userFlag6CheckBox.Name = "userFlag6CheckBox";
            this.userFlag6CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag6CheckBox.TabIndex = 5;
            this.userFlag6CheckBox.Text = "UserFlag6";
            this.userFlag6CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag7CheckBox
            // 
            this.userFlag7CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag7CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag7CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag7CheckBox.Location = new System.Drawing.Point(451, 39);
            this.userFlag7CheckBox.Name = "userFlag7CheckBox";
            this.userFlag7CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag7CheckBox.TabIndex = 6;
            this.userFlag7CheckBox.Text = "UserFlag7";
            this.userFlag7CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag8CheckBox
            // 
            this.userFlag8CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag8CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag8CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag8CheckBox.Location = new System.Drawing.Point(675, 39);
            this.userFlag8CheckBox.Name = "userFlag8CheckBox";
            this.userFlag8CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag8CheckBox.TabIndex = 7;
            this.userFlag8CheckBox.Text = "UserFlag8";
            this.userFlag8CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag9CheckBox
            // 
            this.userFlag9CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag9CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag9CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag9CheckBox.Location = new System.Drawing.Point(3, 75);
            this.userFlag9CheckBox.Name = "userFlag9CheckBox";
            this.userFlag9CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag9CheckBox.TabIndex = 8;
            this.userFlag9CheckBox.Text = "UserFlag9";
            this.userFlag9CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag10CheckBox
            // 
            this.userFlag10CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag10CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag10CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag10CheckBox.Location = new System.Drawing.Point(227, 75);
            this.userFlag10CheckBox.Name = "userFlag10CheckBox";
            this.userFlag10CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag10CheckBox.TabIndex = 9;
            this.userFlag10CheckBox.Text = "UserFlag10";
            this.userFlag10CheckBox.UseVisualStyleBackColor = false;
            // 
            // CustomFlowPanel3
            // 
            this.CustomFlowPanel3.AutoSize = true;
            this.CustomFlowPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel3.Controls.Add(this.UserDate1Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate2Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate3Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate4Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate5Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate6Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate7Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate8Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate9Date);
            this.CustomFlowPanel3.Controls.Add(this.UserDate10Date);
            this.CustomFlowPanel3.Controls.Add(this.UserValue1Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue2Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue3Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue4Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue5Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue6Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue7Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue8Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue9Number);
            this.CustomFlowPanel3.Controls.Add(this.UserValue10Number);
            this.CustomFlowPanel3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel3.Location = new System.Drawing.Point(3, 531);
            this.CustomFlowPanel3.MinimumSize = new System.Drawing.Size(900, 0);
            this.CustomFlowPanel3.Name = "CustomFlowPanel3";
            this.CustomFlowPanel3.Size = new System.Drawing.Size(900, 406);
            this.CustomFlowPanel3.TabIndex = 1;
            // 
            // UserDate1Date
            // 
            this.UserDate1Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate1Date.Binding = ((object)(resources.GetObject("UserDate1Date.Binding")));
            this.UserDate1Date.DateFormat = "dd MMMM yyyy";
            this.UserDate1Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate1Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate1Date.HasTime = false;
            this.UserDate1Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate1Date.IsNullDate = true;
            this.UserDate1Date.Label = "User Date1";
            this.UserDate1Date.LabelWidth = 140;
            this.UserDate1Date.Location = new System.Drawing.Point(3, 10);
            this.UserDate1Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate1Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate1Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate1Date.Name = "UserDate1Date";
            this.UserDate1Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate1Date.TabIndex = 0;
            this.UserDate1Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate1Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate2Date
            // 
            this.UserDate2Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate2Date.Binding = ((object)(resources.GetObject("UserDate2Date.Binding")));
            this.UserDate2Date.DateFormat = "dd MMMM yyyy";
            this.UserDate2Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate2Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate2Date.HasTime = false;
            this.UserDate2Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate2Date.IsNullDate = true;
            this.UserDate2Date.Label = "User Date 2";
            this.UserDate2Date.LabelWidth = 140;
            this.UserDate2Date.Location = new System.Drawing.Point(299, 10);
            this.UserDate2Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate2Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate2Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate2Date.Name = "UserDate2Date";
            this.UserDate2Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate2Date.TabIndex = 1;
            this.UserDate2Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate2Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate3Date
            // 
            this.UserDate3Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate3Date.Binding = ((object)(resources.GetObject("UserDate3Date.Binding")));
            this.UserDate3Date.DateFormat = "dd MMMM yyyy";
            this.UserDate3Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate3Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate3Date.HasTime = false;
            this.UserDate3Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate3Date.IsNullDate = true;
            this.UserDate3Date.Label = "User Date 3";
            this.UserDate3Date.LabelWidth = 140;
            this.UserDate3Date.Location = new System.Drawing.Point(595, 10);
            this.UserDate3Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate3Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate3Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate3Date.Name = "UserDate3Date";
            this.UserDate3Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate3Date.TabIndex = 2;
            this.UserDate3Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate3Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate4Date
            // 
            this.UserDate4Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate4Date.Binding = ((object)(resources.GetObject("UserDate4Date.Binding")));
            this.UserDate4Date.DateFormat = "dd MMMM yyyy";
            this.UserDate4Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate4Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate4Date.HasTime = false;
            this.UserDate4Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate4Date.IsNullDate = true;
            this.UserDate4Date.Label = "User Date 4";
            this.UserDate4Date.LabelWidth = 140;
            this.UserDate4Date.Location = new System.Drawing.Point(3, 68);
            this.UserDate4Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate4Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate4Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate4Date.Name = "UserDate4Date";
            this.UserDate4Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate4Date.TabIndex = 3;
            this.UserDate4Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate4Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate5Date
            // 
            this.UserDate5Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate5Date.Binding = ((object)(resources.GetObject("UserDate5Date.Binding")));
            this.UserDate5Date.DateFormat = "dd MMMM yyyy";
            this.UserDate5Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate5Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate5Date.HasTime = false;
            this.UserDate5Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate5Date.IsNullDate = true;
            this.UserDate5Date.Label = "User Date 5";
            this.UserDate5Date.LabelWidth = 140;
            this.UserDate5Date.Location = new System.Drawing.Point(299, 68);
            this.UserDate5Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate5Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate5Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate5Date.Name = "UserDate5Date";
            this.UserDate5Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate5Date.TabIndex = 4;
            this.UserDate5Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate5Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate6Date
            // 
            this.UserDate6Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate6Date.Binding = ((object)(resources.GetObject("UserDate6Date.Binding")));
            this.UserDate6Date.DateFormat = "dd MMMM yyyy";
            this.UserDate6Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate6Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate6Date.HasTime = false;
            this.UserDate6Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate6Date.IsNullDate = true;
            this.UserDate6Date.Label = "User Date 6";
            this.UserDate6Date.LabelWidth = 140;
            this.UserDate6Date.Location = new System.Drawing.Point(595, 68);
            this.UserDate6Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate6Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate6Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate6Date.Name = "UserDate6Date";
            this.UserDate6Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate6Date.TabIndex = 5;
            this.UserDate6Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate6Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate7Date
            // 
            this.UserDate7Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate7Date.Binding = ((object)(resources.GetObject("UserDate7Date.Binding")));
            this.UserDate7Date.DateFormat = "dd MMMM yyyy";
            this.UserDate7Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate7Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate7Date.HasTime = false;
            this.UserDate7Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate7Date.IsNullDate = true;
            this.UserDate7Date.Label = "User Date 7";
            this.UserDate7Date.LabelWidth = 140;
            this.UserDate7Date.Location = new System.Drawing.Point(3, 126);
            this.UserDate7Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate7Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate7Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate7Date.Name = "UserDate7Date";
            this.UserDate7Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate7Date.TabIndex = 6;
            this.UserDate7Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate7Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate8Date
            // 
            this.UserDate8Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate8Date.Binding = ((object)(resources.GetObject("UserDate8Date.Binding")));
            this.UserDate8Date.DateFormat = "dd MMMM yyyy";
            this.UserDate8Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate8Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate8Date.HasTime = false;
            this.UserDate8Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate8Date.IsNullDate = true;
            this.UserDate8Date.Label = "User Date 8";
            this.UserDate8Date.LabelWidth = 140;
            this.UserDate8Date.Location = new System.Drawing.Point(299, 126);
            this.UserDate8Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate8Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate8Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate8Date.Name = "UserDate8Date";
            this.UserDate8Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate8Date.TabIndex = 7;
            this.UserDate8Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate8Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate9Date
            // 
            this.UserDate9Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate9Date.Binding = ((object)(resources.GetObject("UserDate9Date.Binding")));
            this.UserDate9Date.DateFormat = "dd MMMM yyyy";
            this.UserDate9Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate9Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate9Date.HasTime = false;
            this.UserDate9Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate9Date.IsNullDate = true;
            this.UserDate9Date.Label = "User Date 9";
            this.UserDate9Date.LabelWidth = 140;
            this.UserDate9Date.Location = new System.Drawing.Point(595, 126);
            this.UserDate9Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate9Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate9Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate9Date.Name = "UserDate9Date";
            this.UserDate9Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate9Date.TabIndex = 8;
            this.UserDate9Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate9Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate10Date
            // 
            this.UserDate10Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate10Date.Binding = ((object)(resources.GetObject("UserDate10Date.Binding")));
            this.UserDate10Date.DateFormat = "dd MMMM yyyy";
            this.UserDate10Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate10Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate10Date.HasTime = false;
            this.UserDate10Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate10Date.IsNullDate = true;
            this.UserDate10Date.Label = "User Date 10";
            this.UserDate10Date.LabelWidth = 140;
            this.UserDate10Date.Location = new System.Drawing.Point(3, 184);
            this.UserDate10Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate10Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate10Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate10Date.Name = "UserDate10Date";
            this.UserDate10Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate10Date.TabIndex = 9;
            this.UserDate10Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate10Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserValue1Number
            // 
            this.UserValue1Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue1Number.Binding = "0.00";
            this.UserValue1Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue1Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue1Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue1Number.Label = "User Value 1";
            this.UserValue1Number.LabelWidth = 140;
            this.UserValue1Number.Location = new System.Drawing.Point(299, 184);
            this.UserValue1Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue1Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue1Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue1Number.Name = "UserValue1Number";
            this.UserValue1Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue1Number.TabIndex = 10;
            // 
            // UserValue2Number
            // 
            this.UserValue2Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue2Number.Binding = "0.00";
            this.UserValue2Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue2Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue2Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue2Number.Label = "User Value 2";
            this.UserValue2Number.LabelWidth = 140;
            this.UserValue2Number.Location = new System.Drawing.Point(595, 184);
            this.UserValue2Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue2Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue2Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue2Number.Name = "UserValue2Number";
            this.UserValue2Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue2Number.TabIndex = 11;
            // 
            // UserValue3Number
            // 
            this.UserValue3Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue3Number.Binding = "0.00";
            this.UserValue3Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue3Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue3Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue3Number.Label = "User Value 3";
            this.UserValue3Number.LabelWidth = 140;
            this.UserValue3Number.Location = new System.Drawing.Point(3, 242);
            this.UserValue3Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue3Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue3Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue3Number.Name = "UserValue3Number";
            this.UserValue3Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue3Number.TabIndex = 12;
            // 
            // UserValue4Number
            // 
            this.UserValue4Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue4Number.Binding = "0.00";
            this.UserValue4Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue4Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue4Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue4Number.Label = "User Value 4";
            this.UserValue4Number.LabelWidth = 140;
            this.UserValue4Number.Location = new System.Drawing.Point(299, 242);
            this.UserValue4Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue4Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue4Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue4Number.Name = "UserValue4Number";
            this.UserValue4Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue4Number.TabIndex = 13;
            // 
            // UserValue5Number
            // 
            this.UserValue5Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue5Number.Binding = "0.00";
            this.UserValue5Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue5Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue5Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue5Number.Label = "User Value 5";
            this.UserValue5Number.LabelWidth = 140;
            this.UserValue5Number.Location = new System.Drawing.Point(595, 242);
            this.UserValue5Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue5Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue5Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue5Number.Name = "UserValue5Number";
            this.UserValue5Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue5Number.TabIndex = 14;
            // 
            // UserValue6Number
            // 
            this.UserValue6Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue6Number.Binding = "0.00";
            this.UserValue6Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue6Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue6Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue6Number.Label = "User Value 6";
            this.UserValue6Number.LabelWidth = 140;
            this.UserValue6Number.Location = new System.Drawing.Point(3, 300);
            this.UserValue6Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue6Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue6Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue6Number.Name = "UserValue6Number";
            this.UserValue6Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue6Number.TabIndex = 15;
            // 
            // UserValue7Number
            // 
            this.UserValue7Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue7Number.Binding = "0.00";
            this.UserValue7Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue7Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue7Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue7Number.Label = "User Value 7";
            this.UserValue7Number.LabelWidth = 140;
            this.UserValue7Number.Location = new System.Drawing.Point(299, 300);
            this.UserValue7Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue7Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue7Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue7Number.Name = "UserValue7Number";
            this.UserValue7Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue7Number.TabIndex = 16;
            // 
            // UserValue8Number
            // 
            this.UserValue8Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue8Number.Binding = "0.00";
            this.UserValue8Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue8Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue8Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue8Number.Label = "User Value 8";
            this.UserValue8Number.LabelWidth = 140;
            this.UserValue8Number.Location = new System.Drawing.Point(595, 300);
            this.UserValue8Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue8Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue8Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue8Number.Name = "UserValue8Number";
            this.UserValue8Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue8Number.TabIndex = 17;
            // 
            // UserValue9Number
            // 
            this.UserValue9Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue9Number.Binding = "0.00";
            this.UserValue9Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue9Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue9Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue9Number.Label = "User Value 9";
            this.UserValue9Number.LabelWidth = 140;
            this.UserValue9Number.Location = new System.Drawing.Point(3, 358);
            this.UserValue9Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue9Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue9Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue9Number.Name = "UserValue9Number";
            this.UserValue9Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue9Number.TabIndex = 18;
            // 
            // UserValue10Number
            // 
            this.UserValue10Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue10Number.Binding = "0.00";
            this.UserValue10Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue10Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue10Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue10Number.Label = "User Value 10";
            this.UserValue10Number.LabelWidth = 140;
            this.UserValue10Number.Location = new System.Drawing.Point(299, 358);
            this.UserValue10Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue10Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue10Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue10Number.Name = "UserValue10Number";
            this.UserValue10Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue10Number.TabIndex = 19;
            // 
            // ContractCopyWizardPage4
            // 
            this.ContractCopyWizardPage4.AutoScroll = true;
            this.ContractCopyWizardPage4.Controls.Add(this.CustomFlowPanel4);
            this.ContractCopyWizardPage4.Name = "ContractCopyWizardPage4";
            this.ContractCopyWizardPage4.Size = new System.Drawing.Size(933, 577);
            this.ContractCopyWizardPage4.Text = "Custom Fields 2";
            // 
            // CustomFlowPanel4
            // 
            this.CustomFlowPanel4.AutoSize = true;
            this.CustomFlowPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel4.Controls.Add(this.CustomFlowPanel5);
            this.CustomFlowPanel4.Controls.Add(this.CustomFlowPanel6);
            this.CustomFlowPanel4.Controls.Add(this.CustomFlowPanel7);
            this.CustomFlowPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.CustomFlowPanel4.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel4.Location = new System.Drawing.Point(0, 0);
            this.CustomFlowPanel4.Name = "CustomFlowPanel4";
            this.CustomFlowPanel4.Size = new System.Drawing.Size(916, 940);
            this.CustomFlowPanel4.TabIndex = 2;
            // 
            // CustomFlowPanel5
            // 
            this.CustomFlowPanel5.AutoSize = true;
            this.CustomFlowPanel5.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel5.Controls.Add(this.UserField11Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField12Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField13Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField14Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField15Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField16Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField17Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField18Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField19Text);
            this.CustomFlowPanel5.Controls.Add(this.UserField20Text);
            this.CustomFlowPanel5.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel5.Location = new System.Drawing.Point(3, 3);
            this.CustomFlowPanel5.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel5.Name = "CustomFlowPanel5";
            this.CustomFlowPanel5.Size = new System.Drawing.Size(900, 408);
            this.CustomFlowPanel5.TabIndex = 385;
            // 
            // UserField11Text
            // 
            this.UserField11Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField11Text.Binding = "";
            this.UserField11Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField11Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField11Text.Label = "UserField11";
            this.UserField11Text.LabelHeight = 25;
            this.UserField11Text.LabelWidth = 280;
            this.UserField11Text.Location = new System.Drawing.Point(3, 10);
            this.UserField11Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField11Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField11Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField11Text.MultiLine = true;
            this.UserField11Text.Name = "UserField11Text";
            this.UserField11Text.Size = new System.Drawing.Size(290, 89);
            this.UserField11Text.TabIndex = 0;
            // 
            // UserField12Text
            // 
            this.UserField12Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField12Text.Binding = "";
            this.UserField12Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField12Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField12Text.Label = "UserField12";
            this.UserField12Text.LabelHeight = 25;
            this.UserField12Text.LabelWidth = 280;
            this.UserField12Text.Location = new System.Drawing.Point(299, 10);
            this.UserField12Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField12Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField12Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField12Text.MultiLine = true;
            this.UserField12Text.Name = "UserField12Text";
            this.UserField12Text.Size = new System.Drawing.Size(290, 89);
            this.UserField12Text.TabIndex = 1;
            // 
            // UserField13Text
            // 
            this.UserField13Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField13Text.Binding = "";
            this.UserField13Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField13Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField13Text.Label = "UserField13";
            this.UserField13Text.LabelHeight = 25;
            this.UserField13Text.LabelWidth = 280;
            this.UserField13Text.Location = new System.Drawing.Point(595, 10);
            this.UserField13Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField13Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField13Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField13Text.MultiLine = true;
            this.UserField13Text.Name = "UserField13Text";
            this.UserField13Text.Size = new System.Drawing.Size(290, 89);
            this.UserField13Text.TabIndex = 2;
            // 
            // UserField14Text
            // 
            this.UserField14Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField14Text.Binding = "";
            this.UserField14Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField14Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField14Text.Label = "UserField14";
            this.UserField14Text.LabelHeight = 25;
            this.UserField14Text.LabelWidth = 280;
            this.UserField14Text.Location = new System.Drawing.Point(3, 112);
            this.UserField14Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField14Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField14Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField14Text.MultiLine = true;
            this.UserField14Text.Name = "UserField14Text";
            this.UserField14Text.Size = new System.Drawing.Size(290, 89);
            this.UserField14Text.TabIndex = 3;
            // 
            // UserField15Text
            // 
            this.UserField15Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField15Text.Binding = "";
            this.UserField15Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField15Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField15Text.Label = "UserField15";
            this.UserField15Text.LabelHeight = 25;
            this.UserField15Text.LabelWidth = 280;
            this.UserField15Text.Location = new System.Drawing.Point(299, 112);
            this.UserField15Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField15Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField15Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField15Text.MultiLine = true;
            this.UserField15Text.Name = "UserField15Text";
            this.UserField15Text.Size = new System.Drawing.Size(290, 89);
            this.UserField15Text.TabIndex = 4;
            // 
            // UserField16Text
            // 
            this.UserField16Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField16Text.Binding = "";
            this.UserField16Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField16Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField16Text.Label = "UserField16";
            this.UserField16Text.LabelHeight = 25;
            this.UserField16Text.LabelWidth = 280;
            this.UserField16Text.Location = new System.Drawing.Point(595, 112);
            this.UserField16Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField16Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField16Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField16Text.MultiLine = true;
            this.UserField16Text.Name = "UserField16Text";
            this.UserField16Text.Size = new System.Drawing.Size(290, 89);
            this.UserField16Text.TabIndex = 5;
            // 
            // UserField17Text
            // 
            this.UserField17Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField17Text.Binding = "";
            this.UserField17Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField17Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField17Text.Label = "UserField17";
            this.UserField17Text.LabelHeight = 25;
            this.UserField17Text.LabelWidth = 280;
            this.UserField17Text.Location = new System.Drawing.Point(3, 214);
            this.UserField17Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField17Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField17Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField17Text.MultiLine = true;
            this.UserField17Text.Name = "UserField17Text";
            this.UserField17Text.Size = new System.Drawing.Size(290, 89);
            this.UserField17Text.TabIndex = 6;
            // 
            // UserField18Text
            // 
            this.UserField18Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField18Text.Binding = "";
            this.UserField18Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField18Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField18Text.Label = "UserField18";
            this.UserField18Text.LabelHeight = 25;
            this.UserField18Text.LabelWidth = 280;
            this.UserField18Text.Location = new System.Drawing.Point(299, 214);
            this.UserField18Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField18Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField18Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField18Text.MultiLine = true;
            this.UserField18Text.Name = "UserField18Text";
            this.UserField18Text.Size = new System.Drawing.Size(290, 89);
            this.UserField18Text.TabIndex = 7;
            // 
            // UserField19Text
            // 
            this.UserField19Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField19Text.Binding = "";
            this.UserField19Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField19Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField19Text.Label = "UserField19";
            this.UserField19Text.LabelHeight = 25;
            this.UserField19Text.LabelWidth = 280;
            this.UserField19Text.Location = new System.Drawing.Point(595, 214);
            this.UserField19Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField19Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField19Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField19Text.MultiLine = true;
            this.UserField19Text.Name = "UserField19Text";
            this.UserField19Text.Size = new System.Drawing.Size(290, 89);
            this.UserField19Text.TabIndex = 8;
            // 
            // UserField20Text
            // 
            this.UserField20Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField20Text.Binding = "";
            this.UserField20Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField20Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField20Text.Label = "UserField20";
            this.UserField20Text.LabelHeight = 25;
            this.UserField20Text.LabelWidth = 280;
            this.UserField20Text.Location = new System.Drawing.Point(3, 316);
            this.UserField20Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField20Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField20Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField20Text.MultiLine = true;
            this.UserField20Text.Name = "UserField20Text";
            this.UserField20Text.Size = new System.Drawing.Size(290, 89);
            this.UserField20Text.TabIndex = 9;
            // 
            // CustomFlowPanel6
            // 
            this.CustomFlowPanel6.AutoSize = true;
            this.CustomFlowPanel6.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel6.Controls.Add(this.userFlag11CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag12CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag13CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag14CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag15CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag16CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag17CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag18CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag19CheckBox);
            this.CustomFlowPanel6.Controls.Add(this.userFlag20CheckBox);
            this.CustomFlowPanel6.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel6.Location = new System.Drawing.Point(3, 417);
            this.CustomFlowPanel6.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel6.Name = "CustomFlowPanel6";
            this.CustomFlowPanel6.Size = new System.Drawing.Size(900, 108);
            this.CustomFlowPanel6.TabIndex = 0;
            // 
            // userFlag11CheckBox
            // 
            this.userFlag11CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag11CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag11CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag11CheckBox.Location = new System.Drawing.Point(3, 3);
            this.userFlag11CheckBox.Name = "userFlag11CheckBox";
            this.userFlag11CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag11CheckBox.TabIndex = 0;
            this.userFlag11CheckBox.Text = "UserFlag11";
            this.userFlag11CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag12CheckBox
            // 
            this.userFlag12CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag12CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag12CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag12CheckBox.Location = new System.Drawing.Point(227, 3);
            this.userFlag12CheckBox.Name = "userFlag12CheckBox";
            this.userFlag12CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag12CheckBox.TabIndex = 1;
            this.userFlag12CheckBox.Text = "UserFlag12";
            this.userFlag12CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag13CheckBox
            // 
            this.userFlag13CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag13CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag13CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag13CheckBox.Location = new System.Drawing.Point(451, 3);
            this.userFlag13CheckBox.Name = "userFlag13CheckBox";
            this.userFlag13CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag13CheckBox.TabIndex = 2;
            this.userFlag13CheckBox.Text = "UserFlag13";
            this.userFlag13CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag14CheckBox
            // 
            this.userFlag14CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag14CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag14CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag14CheckBox.Location = new System.Drawing.Point(675, 3);
            this.userFlag14CheckBox.Name = "userFlag14CheckBox";
            this.userFlag14CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag14CheckBox.TabIndex = 3;
            this.userFlag14CheckBox.Text = "UserFlag14";
            this.userFlag14CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag15CheckBox
            // 
            this.userFlag15CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag15CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag15CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag15CheckBox.Location = new System.Drawing.Point(3, 39);
            this.userFlag15CheckBox.Name = "userFlag15CheckBox";
            this.userFlag15CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag15CheckBox.TabIndex = 4;
            this.userFlag15CheckBox.Text = "UserFlag15";
            this.userFlag15CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag16CheckBox
            // 
            this.userFlag16CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag16CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag16CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag16CheckBox.Location = new System.Drawing.Point(227, 39);
            this.userFlag16CheckBox.Name = "userFlag16CheckBox";
            this.userFlag16CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag16CheckBox.TabIndex = 5;
            this.userFlag16CheckBox.Text = "UserFlag16";
            this.userFlag16CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag17CheckBox
            // 
            this.userFlag17CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag17CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag17CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag17CheckBox.Location = new System.Drawing.Point(451, 39);
            this.userFlag17CheckBox.Name = "userFlag17CheckBox";
            this.userFlag17CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag17CheckBox.TabIndex = 6;
            this.userFlag17CheckBox.Text = "UserFlag17";
            this.userFlag17CheckBox.UseVisualStyleBackColor = false;
            // 
            // userFlag18CheckBox
            // 
            this.userFlag18CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag18CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag18CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag18CheckBox.Location = new System.Drawing.Point(675, 39);
            this.userFlag18CheckBox.Name = "userFlag18CheckBox";
            this.userFlag18CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag18CheckBox.TabIndex = 7;
            this.userFlag18CheckBox.Text = "UserFlag18";
        }
    }
}
