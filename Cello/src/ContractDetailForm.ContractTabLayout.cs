/*
 * Lays out the contract tab's labelled fields, date pickers, panels and buttons, and wires their
 * handlers.
 */
namespace Cello
{
    public partial class ContractDetailForm
    {
        /// <summary>
        /// Every control field assigned here must already be constructed, or this throws.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractDetailForm));
            this.UserValue2Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue2Number.TabIndex = 5;
            // 
            // UserValue5Number
            // 
            this.UserValue5Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue5Number.Binding = "";
            this.UserValue5Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue5Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue5Number.Inline = true;
            this.UserValue5Number.IsPassword = false;
            this.UserValue5Number.Label = "User Value 5";
            this.UserValue5Number.LabelHeight = 20;
            this.UserValue5Number.LabelWidth = 140;
            this.UserValue5Number.Location = new System.Drawing.Point(3, 77);
            this.UserValue5Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue5Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue5Number.Name = "UserValue5Number";
            this.UserValue5Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue5Number.TabIndex = 6;
            // 
            // UserValue8Number
            // 
            this.UserValue8Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue8Number.Binding = "";
            this.UserValue8Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue8Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue8Number.Inline = true;
            this.UserValue8Number.IsPassword = false;
            this.UserValue8Number.Label = "User Value 8";
            this.UserValue8Number.LabelHeight = 20;
            this.UserValue8Number.LabelWidth = 140;
            this.UserValue8Number.Location = new System.Drawing.Point(299, 77);
            this.UserValue8Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue8Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue8Number.Name = "UserValue8Number";
            this.UserValue8Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue8Number.TabIndex = 7;
            // 
            // UserDate4Date
            // 
            this.UserDate4Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate4Date.Binding = resources.GetObject("UserDate4Date.Binding");
            this.UserDate4Date.DateFormat = "dd MMMM yyyy";
            this.UserDate4Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate4Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate4Date.HasTime = false;
            this.UserDate4Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate4Date.Inline = true;
            this.UserDate4Date.IsNullDate = true;
            this.UserDate4Date.Label = "User Date 4";
            this.UserDate4Date.LabelHeight = 20;
            this.UserDate4Date.LabelWidth = 140;
            this.UserDate4Date.Location = new System.Drawing.Point(595, 77);
            this.UserDate4Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserDate4Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate4Date.Name = "UserDate4Date";
            this.UserDate4Date.Size = new System.Drawing.Size(290, 31);
            this.UserDate4Date.TabIndex = 8;
            this.UserDate4Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate4Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate5Date
            // 
            this.UserDate5Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate5Date.Binding = resources.GetObject("UserDate5Date.Binding");
            this.UserDate5Date.DateFormat = "dd MMMM yyyy";
            this.UserDate5Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate5Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate5Date.HasTime = false;
            this.UserDate5Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate5Date.Inline = true;
            this.UserDate5Date.IsNullDate = true;
            this.UserDate5Date.Label = "User Date 5";
            this.UserDate5Date.LabelHeight = 20;
            this.UserDate5Date.LabelWidth = 140;
            this.UserDate5Date.Location = new System.Drawing.Point(3, 114);
            this.UserDate5Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserDate5Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate5Date.Name = "UserDate5Date";
            this.UserDate5Date.Size = new System.Drawing.Size(290, 31);
            this.UserDate5Date.TabIndex = 9;
            this.UserDate5Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate5Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate7Date
            // 
            this.UserDate7Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate7Date.Binding = resources.GetObject("UserDate7Date.Binding");
            this.UserDate7Date.DateFormat = "dd MMMM yyyy";
            this.UserDate7Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate7Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate7Date.HasTime = false;
            this.UserDate7Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate7Date.Inline = true;
            this.UserDate7Date.IsNullDate = true;
            this.UserDate7Date.Label = "User Date 7";
            this.UserDate7Date.LabelHeight = 20;
            this.UserDate7Date.LabelWidth = 140;
            this.UserDate7Date.Location = new System.Drawing.Point(299, 114);
            this.UserDate7Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserDate7Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate7Date.Name = "UserDate7Date";
            this.UserDate7Date.Size = new System.Drawing.Size(290, 31);
            this.UserDate7Date.TabIndex = 10;
            this.UserDate7Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate7Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate8Date
            // 
            this.UserDate8Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate8Date.Binding = resources.GetObject("UserDate8Date.Binding");
            this.UserDate8Date.DateFormat = "dd MMMM yyyy";
            this.UserDate8Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate8Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate8Date.HasTime = false;
            this.UserDate8Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate8Date.Inline = true;
            this.UserDate8Date.IsNullDate = true;
            this.UserDate8Date.Label = "User Date 8";
            this.UserDate8Date.LabelHeight = 20;
            this.UserDate8Date.LabelWidth = 140;
            this.UserDate8Date.Location = new System.Drawing.Point(595, 114);
            this.UserDate8Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserDate8Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate8Date.Name = "UserDate8Date";
            this.UserDate8Date.Size = new System.Drawing.Size(290, 31);
            this.UserDate8Date.TabIndex = 11;
            this.UserDate8Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate8Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserDate10Date
            // 
            this.UserDate10Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate10Date.Binding = resources.GetObject("UserDate10Date.Binding");
            this.UserDate10Date.DateFormat = "dd MMMM yyyy";
            this.UserDate10Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate10Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate10Date.HasTime = false;
            this.UserDate10Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate10Date.Inline = true;
            this.UserDate10Date.IsNullDate = true;
            this.UserDate10Date.Label = "User Date 10";
            this.UserDate10Date.LabelHeight = 20;
            this.UserDate10Date.LabelWidth = 140;
            this.UserDate10Date.Location = new System.Drawing.Point(3, 151);
            this.UserDate10Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserDate10Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate10Date.Name = "UserDate10Date";
            this.UserDate10Date.Size = new System.Drawing.Size(290, 31);
            this.UserDate10Date.TabIndex = 12;
            this.UserDate10Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate10Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // UserValue1Number
            // 
            this.UserValue1Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue1Number.Binding = "";
            this.UserValue1Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue1Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue1Number.Inline = true;
            this.UserValue1Number.IsPassword = false;
            this.UserValue1Number.Label = "User Value 1";
            this.UserValue1Number.LabelHeight = 20;
            this.UserValue1Number.LabelWidth = 140;
            this.UserValue1Number.Location = new System.Drawing.Point(299, 151);
            this.UserValue1Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue1Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue1Number.Name = "UserValue1Number";
            this.UserValue1Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue1Number.TabIndex = 13;
            // 
            // UserValue3Number
            // 
            this.UserValue3Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue3Number.Binding = "";
            this.UserValue3Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue3Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue3Number.Inline = true;
            this.UserValue3Number.IsPassword = false;
            this.UserValue3Number.Label = "User Value 3";
            this.UserValue3Number.LabelHeight = 20;
            this.UserValue3Number.LabelWidth = 140;
            this.UserValue3Number.Location = new System.Drawing.Point(595, 151);
            this.UserValue3Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue3Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue3Number.Name = "UserValue3Number";
            this.UserValue3Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue3Number.TabIndex = 14;
            // 
            // UserValue4Number
            // 
            this.UserValue4Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue4Number.Binding = "";
            this.UserValue4Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue4Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue4Number.Inline = true;
            this.UserValue4Number.IsPassword = false;
            this.UserValue4Number.Label = "User Value 4";
            this.UserValue4Number.LabelHeight = 20;
            this.UserValue4Number.LabelWidth = 140;
            this.UserValue4Number.Location = new System.Drawing.Point(3, 188);
            this.UserValue4Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue4Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue4Number.Name = "UserValue4Number";
            this.UserValue4Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue4Number.TabIndex = 15;
            // 
            // UserValue6Number
            // 
            this.UserValue6Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue6Number.Binding = "";
            this.UserValue6Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue6Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue6Number.Inline = true;
            this.UserValue6Number.IsPassword = false;
            this.UserValue6Number.Label = "User Value 6";
            this.UserValue6Number.LabelHeight = 20;
            this.UserValue6Number.LabelWidth = 140;
            this.UserValue6Number.Location = new System.Drawing.Point(299, 188);
            this.UserValue6Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue6Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue6Number.Name = "UserValue6Number";
            this.UserValue6Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue6Number.TabIndex = 16;
            // 
            // UserValue7Number
            // 
            this.UserValue7Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue7Number.Binding = "";
            this.UserValue7Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue7Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue7Number.Inline = true;
            this.UserValue7Number.IsPassword = false;
            this.UserValue7Number.Label = "User Value 7";
            this.UserValue7Number.LabelHeight = 20;
            this.UserValue7Number.LabelWidth = 140;
            this.UserValue7Number.Location = new System.Drawing.Point(595, 188);
            this.UserValue7Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue7Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue7Number.Name = "UserValue7Number";
            this.UserValue7Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue7Number.TabIndex = 17;
            // 
            // UserValue9Number
            // 
            this.UserValue9Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue9Number.Binding = "";
            this.UserValue9Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue9Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue9Number.Inline = true;
            this.UserValue9Number.IsPassword = false;
            this.UserValue9Number.Label = "User Value 9";
            this.UserValue9Number.LabelHeight = 20;
            this.UserValue9Number.LabelWidth = 140;
            this.UserValue9Number.Location = new System.Drawing.Point(3, 225);
            this.UserValue9Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue9Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue9Number.Name = "UserValue9Number";
            this.UserValue9Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue9Number.TabIndex = 18;
            // 
            // UserValue10Number
            // 
            this.UserValue10Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue10Number.Binding = "";
            this.UserValue10Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue10Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue10Number.Inline = true;
            this.UserValue10Number.IsPassword = false;
            this.UserValue10Number.Label = "User Value 10";
            this.UserValue10Number.LabelHeight = 20;
            this.UserValue10Number.LabelWidth = 140;
            this.UserValue10Number.Location = new System.Drawing.Point(299, 225);
            this.UserValue10Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.UserValue10Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue10Number.Name = "UserValue10Number";
            this.UserValue10Number.Size = new System.Drawing.Size(290, 31);
            this.UserValue10Number.TabIndex = 19;
            // 
            // contractTabPage
            // 
            this.contractTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.contractTabPage.Controls.Add(this.panel1);
            this.contractTabPage.Controls.Add(this.contractOuterPanel);
            this.contractTabPage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.contractTabPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.contractTabPage.Location = new System.Drawing.Point(4, 26);
            this.contractTabPage.Name = "contractTabPage";
            this.contractTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.contractTabPage.Size = new System.Drawing.Size(962, 549);
            this.contractTabPage.TabIndex = 6;
            this.contractTabPage.Tag = "Contract";
            this.contractTabPage.Text = "Contract";
            this.contractTabPage.Resize += new System.EventHandler(this.tabPage_Resize);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.contractQualificationButton);
            this.panel1.Controls.Add(this.addEditDocButton);
            this.panel1.Controls.Add(this.viewDocButton);
            this.panel1.Controls.Add(this.documentTextBox);
            this.panel1.Controls.Add(this.reportListBox);
            this.panel1.Controls.Add(this.printReportButton);
            this.panel1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.panel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panel1.Location = new System.Drawing.Point(12, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 83);
            this.panel1.TabIndex = 75;
            // 
            // contractQualificationButton
            // 
            this.contractQualificationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contractQualificationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contractQualificationButton.BackgroundImage")));
            this.contractQualificationButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.contractQualificationButton.Location = new System.Drawing.Point(884, 43);
            this.contractQualificationButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.contractQualificationButton.Name = "contractQualificationButton";
            this.contractQualificationButton.Size = new System.Drawing.Size(40, 36);
            this.contractQualificationButton.TabIndex = 5;
            this.contractQualificationButton.Text = "...";
            this.contractQualificationButton.Click += new System.EventHandler(this.contractQualificationButton_Click);
            // 
            // addEditDocButton
            // 
            this.addEditDocButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addEditDocButton.Location = new System.Drawing.Point(832, 4);
            this.addEditDocButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.addEditDocButton.Name = "addEditDocButton";
            this.addEditDocButton.Size = new System.Drawing.Size(92, 23);
            this.addEditDocButton.TabIndex = 3;
            this.addEditDocButton.Text = "Add / Edit";
            this.addEditDocButton.UseVisualStyleBackColor = true;
            this.addEditDocButton.Click += new System.EventHandler(this.addEditDocButton_Click);
            // 
            // viewDocButton
            // 
            this.viewDocButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.viewDocButton.Location = new System.Drawing.Point(776, 4);
            this.viewDocButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.viewDocButton.Name = "viewDocButton";
            this.viewDocButton.Size = new System.Drawing.Size(50, 23);
            this.viewDocButton.TabIndex = 2;
            this.viewDocButton.Text = "View";
            this.viewDocButton.UseVisualStyleBackColor = true;
            this.viewDocButton.Click += new System.EventHandler(this.viewDocButton_Click);
            // 
            // documentTextBox
            // 
            this.documentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.documentTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.documentTextBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.documentTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.documentTextBox.Location = new System.Drawing.Point(507, 3);
            this.documentTextBox.MaxLength = 80;
            this.documentTextBox.Name = "documentTextBox";
            this.documentTextBox.Size = new System.Drawing.Size(263, 25);
            this.documentTextBox.TabIndex = 1;
            // 
            // reportListBox
            // 
            this.reportListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportListBox.BackColor = System.Drawing.SystemColors.Control;
            this.reportListBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.reportListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.reportListBox.FormattingEnabled = true;
            this.reportListBox.ItemHeight = 17;
            this.reportListBox.Location = new System.Drawing.Point(3, 3);
            this.reportListBox.Name = "reportListBox";
            this.reportListBox.Size = new System.Drawing.Size(498, 72);
            this.reportListBox.TabIndex = 0;
            this.reportListBox.DoubleClick += new System.EventHandler(this.reportListBox_DoubleClick);
            // 
            // printReportButton
            // 
            this.printReportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printReportButton.Location = new System.Drawing.Point(507, 43);
            this.printReportButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.printReportButton.Name = "printReportButton";
            this.printReportButton.Size = new System.Drawing.Size(72, 33);
            this.printReportButton.TabIndex = 4;
            this.printReportButton.Text = "Print";
            this.printReportButton.Click += new System.EventHandler(this.printReportButton_Click);
            // 
            // contractOuterPanel
            // 
            this.contractOuterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contractOuterPanel.AutoScroll = true;
            this.contractOuterPanel.BackColor = System.Drawing.SystemColors.Control;
            this.contractOuterPanel.Controls.Add(this.ContractFlowLayoutPanel);
            this.contractOuterPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.contractOuterPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.contractOuterPanel.Location = new System.Drawing.Point(6, 6);
            this.contractOuterPanel.Name = "contractOuterPanel";
            this.contractOuterPanel.Size = new System.Drawing.Size(950, 392);
            this.contractOuterPanel.TabIndex = 74;
            // 
            // ContractFlowLayoutPanel
            // 
            this.ContractFlowLayoutPanel.AutoSize = true;
            this.ContractFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ContractFlowLayoutPanel.Controls.Add(this.PersonalPanel);
            this.ContractFlowLayoutPanel.Controls.Add(this.BankDetailsFlowPanel);
            this.ContractFlowLayoutPanel.Controls.Add(this.EmergencyContactPanel);
            this.ContractFlowLayoutPanel.Controls.Add(this.EmployerPanel);
            this.ContractFlowLayoutPanel.Controls.Add(this.SalaryPanel);
            this.ContractFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ContractFlowLayoutPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ContractFlowLayoutPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ContractFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ContractFlowLayoutPanel.Name = "ContractFlowLayoutPanel";
            this.ContractFlowLayoutPanel.Size = new System.Drawing.Size(933, 728);
            this.ContractFlowLayoutPanel.TabIndex = 2;
            // 
            // PersonalPanel
            // 
            this.PersonalPanel.BackColor = System.Drawing.SystemColors.Control;
            this.PersonalPanel.Controls.Add(this.PassportNoLabel);
            this.PersonalPanel.Controls.Add(this.DateOfBirthLabel);
            this.PersonalPanel.Controls.Add(this.BirthPlaceLabel);
            this.PersonalPanel.Controls.Add(this.RankNameLabel);
            this.PersonalPanel.Controls.Add(this.MobileLabel);
            this.PersonalPanel.Controls.Add(this.EmailLabel);
            this.PersonalPanel.Controls.Add(this.PermanentAddressLabel);
            this.PersonalPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PersonalPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PersonalPanel.Location = new System.Drawing.Point(3, 3);
            this.PersonalPanel.Name = "PersonalPanel";
            this.PersonalPanel.Size = new System.Drawing.Size(341, 324);
            this.PersonalPanel.TabIndex = 0;
            // 
            // PassportNoLabel
            // 
            this.PassportNoLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PassportNoLabel.Binding = "";
            this.PassportNoLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PassportNoLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PassportNoLabel.Inline = true;
            this.PassportNoLabel.Label = "Passport Number:";
            this.PassportNoLabel.LabelHeight = 20;
            this.PassportNoLabel.LabelWidth = 140;
            this.PassportNoLabel.Location = new System.Drawing.Point(3, 3);
            this.PassportNoLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.PassportNoLabel.MultiLine = true;
            this.PassportNoLabel.Name = "PassportNoLabel";
            this.PassportNoLabel.Size = new System.Drawing.Size(335, 25);
            this.PassportNoLabel.TabIndex = 0;
            // 
            // DateOfBirthLabel
            // 
            this.DateOfBirthLabel.BackColor = System.Drawing.SystemColors.Control;
            this.DateOfBirthLabel.Binding = "";
            this.DateOfBirthLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.DateOfBirthLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DateOfBirthLabel.Inline = true;
            this.DateOfBirthLabel.Label = "D.O.B:";
            this.DateOfBirthLabel.LabelHeight = 20;
            this.DateOfBirthLabel.LabelWidth = 140;
            this.DateOfBirthLabel.Location = new System.Drawing.Point(3, 34);
            this.DateOfBirthLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.DateOfBirthLabel.MultiLine = true;
            this.DateOfBirthLabel.Name = "DateOfBirthLabel";
            this.DateOfBirthLabel.Size = new System.Drawing.Size(335, 25);
            this.DateOfBirthLabel.TabIndex = 1;
            // 
            // BirthPlaceLabel
            // 
            this.BirthPlaceLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BirthPlaceLabel.Binding = "";
            this.BirthPlaceLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BirthPlaceLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BirthPlaceLabel.Inline = true;
            this.BirthPlaceLabel.Label = "Birth Place:";
            this.BirthPlaceLabel.LabelHeight = 20;
            this.BirthPlaceLabel.LabelWidth = 140;
            this.BirthPlaceLabel.Location = new System.Drawing.Point(3, 65);
            this.BirthPlaceLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BirthPlaceLabel.MultiLine = true;
            this.BirthPlaceLabel.Name = "BirthPlaceLabel";
            this.BirthPlaceLabel.Size = new System.Drawing.Size(335, 25);
            this.BirthPlaceLabel.TabIndex = 2;
            // 
            // RankNameLabel
            // 
            this.RankNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.RankNameLabel.Binding = "";
            this.RankNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.RankNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RankNameLabel.Inline = true;
            this.RankNameLabel.Label = "Rank:";
            this.RankNameLabel.LabelHeight = 20;
            this.RankNameLabel.LabelWidth = 140;
            this.RankNameLabel.Location = new System.Drawing.Point(3, 96);
            this.RankNameLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.RankNameLabel.MultiLine = true;
            this.RankNameLabel.Name = "RankNameLabel";
            this.RankNameLabel.Size = new System.Drawing.Size(335, 59);
            this.RankNameLabel.TabIndex = 3;
            // 
            // MobileLabel
            // 
            this.MobileLabel.BackColor = System.Drawing.SystemColors.Control;
            this.MobileLabel.Binding = "";
            this.MobileLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.MobileLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MobileLabel.Inline = true;
            this.MobileLabel.Label = "Mobile:";
            this.MobileLabel.LabelHeight = 20;
            this.MobileLabel.LabelWidth = 140;
            this.MobileLabel.Location = new System.Drawing.Point(3, 161);
            this.MobileLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.MobileLabel.MultiLine = true;
            this.MobileLabel.Name = "MobileLabel";
            this.MobileLabel.Size = new System.Drawing.Size(335, 25);
            this.MobileLabel.TabIndex = 4;
            // 
            // EmailLabel
            // 
            this.EmailLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmailLabel.Binding = "";
            this.EmailLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmailLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmailLabel.Inline = true;
            this.EmailLabel.Label = "Email:";
            this.EmailLabel.LabelHeight = 20;
            this.EmailLabel.LabelWidth = 140;
            this.EmailLabel.Location = new System.Drawing.Point(3, 192);
            this.EmailLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmailLabel.MultiLine = true;
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(335, 25);
            this.EmailLabel.TabIndex = 5;
            // 
            // PermanentAddressLabel
            // 
            this.PermanentAddressLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PermanentAddressLabel.Binding = "";
            this.PermanentAddressLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PermanentAddressLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PermanentAddressLabel.Inline = true;
            this.PermanentAddressLabel.Label = "Permanent Address:";
            this.PermanentAddressLabel.LabelHeight = 20;
            this.PermanentAddressLabel.LabelWidth = 140;
            this.PermanentAddressLabel.Location = new System.Drawing.Point(3, 223);
            this.PermanentAddressLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.PermanentAddressLabel.MultiLine = true;
            this.PermanentAddressLabel.Name = "PermanentAddressLabel";
            this.PermanentAddressLabel.Size = new System.Drawing.Size(335, 100);
            this.PermanentAddressLabel.TabIndex = 6;
            // 
            // BankDetailsFlowPanel
            // 
            this.BankDetailsFlowPanel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsBankNameLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsAccountNameLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsAccountNumberLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsSwiftLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsIBANLabel);
            this.BankDetailsFlowPanel.Controls.Add(this.BankDetailsBankAddressLabel);
            this.BankDetailsFlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsFlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsFlowPanel.Location = new System.Drawing.Point(350, 3);
            this.BankDetailsFlowPanel.Name = "BankDetailsFlowPanel";
            this.BankDetailsFlowPanel.Size = new System.Drawing.Size(383, 289);
            this.BankDetailsFlowPanel.TabIndex = 1;
            // 
            // BankDetailsLabel
            // 
            this.BankDetailsLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsLabel.Location = new System.Drawing.Point(3, 0);
            this.BankDetailsLabel.Name = "BankDetailsLabel";
            this.BankDetailsLabel.Size = new System.Drawing.Size(235, 28);
            this.BankDetailsLabel.TabIndex = 0;
            this.BankDetailsLabel.Text = "Bank Details";
            // 
            // BankDetailsBankNameLabel
            // 
            this.BankDetailsBankNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsBankNameLabel.Binding = "";
            this.BankDetailsBankNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsBankNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsBankNameLabel.Inline = true;
            this.BankDetailsBankNameLabel.Label = "Bank Name:";
            this.BankDetailsBankNameLabel.LabelHeight = 20;
            this.BankDetailsBankNameLabel.LabelWidth = 130;
            this.BankDetailsBankNameLabel.Location = new System.Drawing.Point(3, 31);
            this.BankDetailsBankNameLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsBankNameLabel.MultiLine = true;
            this.BankDetailsBankNameLabel.Name = "BankDetailsBankNameLabel";
            this.BankDetailsBankNameLabel.Size = new System.Drawing.Size(378, 25);
            this.BankDetailsBankNameLabel.TabIndex = 1;
            // 
            // BankDetailsAccountNameLabel
            // 
            this.BankDetailsAccountNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsAccountNameLabel.Binding = "";
            this.BankDetailsAccountNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsAccountNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsAccountNameLabel.Inline = true;
            this.BankDetailsAccountNameLabel.Label = "Account Name:";
            this.BankDetailsAccountNameLabel.LabelHeight = 20;
            this.BankDetailsAccountNameLabel.LabelWidth = 130;
            this.BankDetailsAccountNameLabel.Location = new System.Drawing.Point(3, 62);
            this.BankDetailsAccountNameLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsAccountNameLabel.MultiLine = true;
            this.BankDetailsAccountNameLabel.Name = "BankDetailsAccountNameLabel";
            this.BankDetailsAccountNameLabel.Size = new System.Drawing.Size(378, 25);
            this.BankDetailsAccountNameLabel.TabIndex = 2;
            // 
            // BankDetailsAccountNumberLabel
            // 
            this.BankDetailsAccountNumberLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsAccountNumberLabel.Binding = "";
            this.BankDetailsAccountNumberLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsAccountNumberLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsAccountNumberLabel.Inline = true;
            this.BankDetailsAccountNumberLabel.Label = "Account Number:";
            this.BankDetailsAccountNumberLabel.LabelHeight = 20;
            this.BankDetailsAccountNumberLabel.LabelWidth = 130;
            this.BankDetailsAccountNumberLabel.Location = new System.Drawing.Point(3, 93);
            this.BankDetailsAccountNumberLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsAccountNumberLabel.MultiLine = true;
            this.BankDetailsAccountNumberLabel.Name = "BankDetailsAccountNumberLabel";
            this.BankDetailsAccountNumberLabel.Size = new System.Drawing.Size(378, 25);
            this.BankDetailsAccountNumberLabel.TabIndex = 3;
            // 
            // BankDetailsSwiftLabel
            // 
            this.BankDetailsSwiftLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsSwiftLabel.Binding = "";
            this.BankDetailsSwiftLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsSwiftLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsSwiftLabel.Inline = true;
            this.BankDetailsSwiftLabel.Label = "SWIFT:";
            this.BankDetailsSwiftLabel.LabelHeight = 20;
            this.BankDetailsSwiftLabel.LabelWidth = 130;
            this.BankDetailsSwiftLabel.Location = new System.Drawing.Point(3, 124);
            this.BankDetailsSwiftLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsSwiftLabel.MultiLine = true;
            this.BankDetailsSwiftLabel.Name = "BankDetailsSwiftLabel";
            this.BankDetailsSwiftLabel.Size = new System.Drawing.Size(378, 25);
            this.BankDetailsSwiftLabel.TabIndex = 4;
            // 
            // BankDetailsIBANLabel
            // 
            this.BankDetailsIBANLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsIBANLabel.Binding = "";
            this.BankDetailsIBANLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsIBANLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsIBANLabel.Inline = true;
            this.BankDetailsIBANLabel.Label = "IBAN:";
            this.BankDetailsIBANLabel.LabelHeight = 20;
            this.BankDetailsIBANLabel.LabelWidth = 130;
            this.BankDetailsIBANLabel.Location = new System.Drawing.Point(3, 155);
            this.BankDetailsIBANLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsIBANLabel.MultiLine = true;
            this.BankDetailsIBANLabel.Name = "BankDetailsIBANLabel";
            this.BankDetailsIBANLabel.Size = new System.Drawing.Size(378, 25);
            this.BankDetailsIBANLabel.TabIndex = 5;
            // 
            // BankDetailsBankAddressLabel
            // 
            this.BankDetailsBankAddressLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BankDetailsBankAddressLabel.Binding = "";
            this.BankDetailsBankAddressLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BankDetailsBankAddressLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BankDetailsBankAddressLabel.Inline = true;
            this.BankDetailsBankAddressLabel.Label = "Bank Address:";
            this.BankDetailsBankAddressLabel.LabelHeight = 20;
            this.BankDetailsBankAddressLabel.LabelWidth = 130;
            this.BankDetailsBankAddressLabel.Location = new System.Drawing.Point(3, 186);
            this.BankDetailsBankAddressLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.BankDetailsBankAddressLabel.MultiLine = true;
            this.BankDetailsBankAddressLabel.Name = "BankDetailsBankAddressLabel";
            this.BankDetailsBankAddressLabel.Size = new System.Drawing.Size(378, 100);
            this.BankDetailsBankAddressLabel.TabIndex = 6;
            // 
            // EmergencyContactPanel
            // 
            this.EmergencyContactPanel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactLabel);
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactNameLabel);
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactTelLabel);
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactMobileLabel);
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactEmailLabel);
            this.EmergencyContactPanel.Controls.Add(this.EmergencyContactAddressLabel);
            this.EmergencyContactPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactPanel.Location = new System.Drawing.Point(3, 333);
            this.EmergencyContactPanel.Name = "EmergencyContactPanel";
            this.EmergencyContactPanel.Size = new System.Drawing.Size(341, 255);
            this.EmergencyContactPanel.TabIndex = 2;
            // 
            // EmergencyContactLabel
            // 
            this.EmergencyContactLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactLabel.Location = new System.Drawing.Point(3, 0);
            this.EmergencyContactLabel.Name = "EmergencyContactLabel";
            this.EmergencyContactLabel.Size = new System.Drawing.Size(235, 28);
            this.EmergencyContactLabel.TabIndex = 0;
            this.EmergencyContactLabel.Text = "Emergency Contact";
            // 
            // EmergencyContactNameLabel
            // 
            this.EmergencyContactNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactNameLabel.Binding = "";
            this.EmergencyContactNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactNameLabel.Inline = true;
            this.EmergencyContactNameLabel.Label = "Name:";
            this.EmergencyContactNameLabel.LabelHeight = 20;
            this.EmergencyContactNameLabel.LabelWidth = 140;
            this.EmergencyContactNameLabel.Location = new System.Drawing.Point(3, 31);
            this.EmergencyContactNameLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmergencyContactNameLabel.MultiLine = true;
            this.EmergencyContactNameLabel.Name = "EmergencyContactNameLabel";
            this.EmergencyContactNameLabel.Size = new System.Drawing.Size(335, 25);
            this.EmergencyContactNameLabel.TabIndex = 1;
            // 
            // EmergencyContactTelLabel
            // 
            this.EmergencyContactTelLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactTelLabel.Binding = "";
            this.EmergencyContactTelLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactTelLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactTelLabel.Inline = true;
            this.EmergencyContactTelLabel.Label = "Telephone:";
            this.EmergencyContactTelLabel.LabelHeight = 20;
            this.EmergencyContactTelLabel.LabelWidth = 140;
            this.EmergencyContactTelLabel.Location = new System.Drawing.Point(3, 62);
            this.EmergencyContactTelLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmergencyContactTelLabel.MultiLine = true;
            this.EmergencyContactTelLabel.Name = "EmergencyContactTelLabel";
            this.EmergencyContactTelLabel.Size = new System.Drawing.Size(335, 25);
            this.EmergencyContactTelLabel.TabIndex = 2;
            // 
            // EmergencyContactMobileLabel
            // 
            this.EmergencyContactMobileLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactMobileLabel.Binding = "";
            this.EmergencyContactMobileLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactMobileLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactMobileLabel.Inline = true;
            this.EmergencyContactMobileLabel.Label = "Mobile:";
            this.EmergencyContactMobileLabel.LabelHeight = 20;
            this.EmergencyContactMobileLabel.LabelWidth = 140;
            this.EmergencyContactMobileLabel.Location = new System.Drawing.Point(3, 93);
            this.EmergencyContactMobileLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmergencyContactMobileLabel.MultiLine = true;
            this.EmergencyContactMobileLabel.Name = "EmergencyContactMobileLabel";
            this.EmergencyContactMobileLabel.Size = new System.Drawing.Size(335, 25);
            this.EmergencyContactMobileLabel.TabIndex = 3;
            // 
            // EmergencyContactEmailLabel
            // 
            this.EmergencyContactEmailLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactEmailLabel.Binding = "";
            this.EmergencyContactEmailLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactEmailLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactEmailLabel.Inline = true;
            this.EmergencyContactEmailLabel.Label = "Email:";
            this.EmergencyContactEmailLabel.LabelHeight = 20;
            this.EmergencyContactEmailLabel.LabelWidth = 140;
            this.EmergencyContactEmailLabel.Location = new System.Drawing.Point(3, 124);
            this.EmergencyContactEmailLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmergencyContactEmailLabel.MultiLine = true;
            this.EmergencyContactEmailLabel.Name = "EmergencyContactEmailLabel";
            this.EmergencyContactEmailLabel.Size = new System.Drawing.Size(335, 25);
            this.EmergencyContactEmailLabel.TabIndex = 4;
            // 
            // EmergencyContactAddressLabel
            // 
            this.EmergencyContactAddressLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmergencyContactAddressLabel.Binding = "";
            this.EmergencyContactAddressLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmergencyContactAddressLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmergencyContactAddressLabel.Inline = true;
            this.EmergencyContactAddressLabel.Label = "Address:";
            this.EmergencyContactAddressLabel.LabelHeight = 20;
            this.EmergencyContactAddressLabel.LabelWidth = 140;
            this.EmergencyContactAddressLabel.Location = new System.Drawing.Point(3, 155);
            this.EmergencyContactAddressLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmergencyContactAddressLabel.MultiLine = true;
            this.EmergencyContactAddressLabel.Name = "EmergencyContactAddressLabel";
            this.EmergencyContactAddressLabel.Size = new System.Drawing.Size(335, 100);
            this.EmergencyContactAddressLabel.TabIndex = 5;
            // 
            // EmployerPanel
            // 
            this.EmployerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.EmployerPanel.Controls.Add(this.EmployerLabel);
            this.EmployerPanel.Controls.Add(this.EmployerNameLabel);
            this.EmployerPanel.Controls.Add(this.EmployerAddressLabel);
            this.EmployerPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmployerPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmployerPanel.Location = new System.Drawing.Point(350, 333);
            this.EmployerPanel.Name = "EmployerPanel";
            this.EmployerPanel.Size = new System.Drawing.Size(341, 203);
            this.EmployerPanel.TabIndex = 3;
            // 
            // EmployerLabel
            // 
            this.EmployerLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmployerLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmployerLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmployerLabel.Location = new System.Drawing.Point(3, 0);
            this.EmployerLabel.Name = "EmployerLabel";
            this.EmployerLabel.Size = new System.Drawing.Size(235, 28);
            this.EmployerLabel.TabIndex = 0;
            this.EmployerLabel.Text = "Employer";
            // 
            // EmployerNameLabel
            // 
            this.EmployerNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmployerNameLabel.Binding = "";
            this.EmployerNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmployerNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmployerNameLabel.Inline = true;
            this.EmployerNameLabel.Label = "Name:";
            this.EmployerNameLabel.LabelHeight = 20;
            this.EmployerNameLabel.LabelWidth = 130;
            this.EmployerNameLabel.Location = new System.Drawing.Point(3, 31);
            this.EmployerNameLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmployerNameLabel.MultiLine = true;
            this.EmployerNameLabel.Name = "EmployerNameLabel";
            this.EmployerNameLabel.Size = new System.Drawing.Size(327, 62);
            this.EmployerNameLabel.TabIndex = 1;
            // 
            // EmployerAddressLabel
            // 
            this.EmployerAddressLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EmployerAddressLabel.Binding = "";
            this.EmployerAddressLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.EmployerAddressLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EmployerAddressLabel.Inline = true;
            this.EmployerAddressLabel.Label = "Address:";
            this.EmployerAddressLabel.LabelHeight = 20;
            this.EmployerAddressLabel.LabelWidth = 130;
            this.EmployerAddressLabel.Location = new System.Drawing.Point(3, 99);
            this.EmployerAddressLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.EmployerAddressLabel.MultiLine = true;
            this.EmployerAddressLabel.Name = "EmployerAddressLabel";
            this.EmployerAddressLabel.Size = new System.Drawing.Size(327, 100);
            this.EmployerAddressLabel.TabIndex = 2;
            // 
            // SalaryPanel
            // 
            this.SalaryPanel.BackColor = System.Drawing.SystemColors.Control;
            this.SalaryPanel.Controls.Add(this.SalaryLabel);
            this.SalaryPanel.Controls.Add(this.AnnualSalaryLabel);
            this.SalaryPanel.Controls.Add(this.PeriodSalaryLabel);
            this.SalaryPanel.Controls.Add(this.CurrencyLabel);
            this.SalaryPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.SalaryPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SalaryPanel.Location = new System.Drawing.Point(3, 594);
            this.SalaryPanel.Name = "SalaryPanel";
            this.SalaryPanel.Size = new System.Drawing.Size(341, 131);
            this.SalaryPanel.TabIndex = 4;
            // 
            // SalaryLabel
            // 
            this.SalaryLabel.BackColor = System.Drawing.SystemColors.Control;
            this.SalaryLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.SalaryLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SalaryLabel.Location = new System.Drawing.Point(3, 0);
            this.SalaryLabel.Name = "SalaryLabel";
            this.SalaryLabel.Size = new System.Drawing.Size(235, 28);
            this.SalaryLabel.TabIndex = 0;
            this.SalaryLabel.Text = "Salary";
            // 
            // AnnualSalaryLabel
            // 
            this.AnnualSalaryLabel.BackColor = System.Drawing.SystemColors.Control;
            this.AnnualSalaryLabel.Binding = "";
            this.AnnualSalaryLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.AnnualSalaryLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AnnualSalaryLabel.Inline = true;
            this.AnnualSalaryLabel.Label = "Annual Salary:";
            this.AnnualSalaryLabel.LabelHeight = 20;
            this.AnnualSalaryLabel.LabelWidth = 140;
            this.AnnualSalaryLabel.Location = new System.Drawing.Point(3, 31);
            this.AnnualSalaryLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.AnnualSalaryLabel.MultiLine = true;
            this.AnnualSalaryLabel.Name = "AnnualSalaryLabel";
            this.AnnualSalaryLabel.Size = new System.Drawing.Size(335, 25);
            this.AnnualSalaryLabel.TabIndex = 1;
            // 
            // PeriodSalaryLabel
            // 
            this.PeriodSalaryLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PeriodSalaryLabel.Binding = "";
            this.PeriodSalaryLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.PeriodSalaryLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PeriodSalaryLabel.Inline = true;
            this.PeriodSalaryLabel.Label = "Period Salary:";
            this.PeriodSalaryLabel.LabelHeight = 20;
            this.PeriodSalaryLabel.LabelWidth = 140;
            this.PeriodSalaryLabel.Location = new System.Drawing.Point(3, 62);
            this.PeriodSalaryLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.PeriodSalaryLabel.MultiLine = true;
            this.PeriodSalaryLabel.Name = "PeriodSalaryLabel";
            this.PeriodSalaryLabel.Size = new System.Drawing.Size(335, 25);
            this.PeriodSalaryLabel.TabIndex = 2;
            // 
            // CurrencyLabel
            // 
            this.CurrencyLabel.BackColor = System.Drawing.SystemColors.Control;
            this.CurrencyLabel.Binding = "";
            this.CurrencyLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CurrencyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CurrencyLabel.Inline = true;
            this.CurrencyLabel.Label = "Currency:";
            this.CurrencyLabel.LabelHeight = 20;
            this.CurrencyLabel.LabelWidth = 140;
            this.CurrencyLabel.Location = new System.Drawing.Point(3, 93);
            this.CurrencyLabel.MinimumSize = new System.Drawing.Size(110, 25);
            this.CurrencyLabel.MultiLine = true;
            this.CurrencyLabel.Name = "CurrencyLabel";
            this.CurrencyLabel.Size = new System.Drawing.Size(335, 25);
            this.CurrencyLabel.TabIndex = 3;
            // 
            // Custom1TabPage
            // 
            this.Custom1TabPage.AutoScroll = true;
            this.Custom1TabPage.Controls.Add(this.Custom1MainFlowPanel);
            this.Custom1TabPage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1TabPage.Location = new System.Drawing.Point(4, 26);
            this.Custom1TabPage.Name = "Custom1TabPage";
            this.Custom1TabPage.Size = new System.Drawing.Size(962, 549);
            this.Custom1TabPage.TabIndex = 7;
            this.Custom1TabPage.Text = "Custom Tab 1";
            this.Custom1TabPage.UseVisualStyleBackColor = true;
            // 
            // Custom1MainFlowPanel
            // 
            this.Custom1MainFlowPanel.AutoSize = true;
            this.Custom1MainFlowPanel.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1MainFlowPanel.Controls.Add(this.Custom1Section1FlowPanel);
            this.Custom1MainFlowPanel.Controls.Add(this.Custom1Section2FlowPanel);
            this.Custom1MainFlowPanel.Controls.Add(this.Custom1Section3FlowPanel);
            this.Custom1MainFlowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Custom1MainFlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1MainFlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1MainFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.Custom1MainFlowPanel.Name = "Custom1MainFlowPanel";
            this.Custom1MainFlowPanel.Size = new System.Drawing.Size(945, 693);
            this.Custom1MainFlowPanel.TabIndex = 1;
            // 
            // Custom1Section1FlowPanel
            // 
            this.Custom1Section1FlowPanel.AutoSize = true;
            this.Custom1Section1FlowPanel.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField1Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField2Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField3Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField4Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField5Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField6Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField7Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField8Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField9Text);
            this.Custom1Section1FlowPanel.Controls.Add(this.Custom1UserField10Text);
            this.Custom1Section1FlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1Section1FlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1Section1FlowPanel.Location = new System.Drawing.Point(3, 3);
            this.Custom1Section1FlowPanel.MinimumSize = new System.Drawing.Size(900, 2);
            this.Custom1Section1FlowPanel.Name = "Custom1Section1FlowPanel";
            this.Custom1Section1FlowPanel.Size = new System.Drawing.Size(900, 344);
            this.Custom1Section1FlowPanel.TabIndex = 1;
            // 
            // Custom1UserField1Text
            // 
            this.Custom1UserField1Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField1Text.Binding = "";
            this.Custom1UserField1Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField1Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField1Text.Inline = true;
            this.Custom1UserField1Text.IsPassword = false;
            this.Custom1UserField1Text.Label = "Repatriation:";
            this.Custom1UserField1Text.LabelHeight = 20;
            this.Custom1UserField1Text.LabelWidth = 140;
            this.Custom1UserField1Text.Location = new System.Drawing.Point(3, 3);
            this.Custom1UserField1Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField1Text.MultiLine = true;
            this.Custom1UserField1Text.Name = "Custom1UserField1Text";
            this.Custom1UserField1Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField1Text.TabIndex = 0;
            // 
            // Custom1UserField2Text
            // 
            this.Custom1UserField2Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField2Text.Binding = "";
            this.Custom1UserField2Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField2Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField2Text.Inline = true;
            this.Custom1UserField2Text.IsPassword = false;
            this.Custom1UserField2Text.Label = "Notes:";
            this.Custom1UserField2Text.LabelHeight = 20;
            this.Custom1UserField2Text.LabelWidth = 140;
            this.Custom1UserField2Text.Location = new System.Drawing.Point(299, 3);
            this.Custom1UserField2Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField2Text.MultiLine = true;
            this.Custom1UserField2Text.Name = "Custom1UserField2Text";
            this.Custom1UserField2Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField2Text.TabIndex = 1;
            // 
            // Custom1UserField3Text
            // 
            this.Custom1UserField3Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField3Text.Binding = "";
            this.Custom1UserField3Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField3Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField3Text.Inline = true;
            this.Custom1UserField3Text.IsPassword = false;
            this.Custom1UserField3Text.Label = "Comments:";
            this.Custom1UserField3Text.LabelHeight = 20;
            this.Custom1UserField3Text.LabelWidth = 140;
            this.Custom1UserField3Text.Location = new System.Drawing.Point(595, 3);
            this.Custom1UserField3Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField3Text.MultiLine = true;
            this.Custom1UserField3Text.Name = "Custom1UserField3Text";
            this.Custom1UserField3Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField3Text.TabIndex = 2;
            // 
            // Custom1UserField4Text
            // 
            this.Custom1UserField4Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField4Text.Binding = "";
            this.Custom1UserField4Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField4Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField4Text.Inline = true;
            this.Custom1UserField4Text.IsPassword = false;
            this.Custom1UserField4Text.Label = "UserField4";
            this.Custom1UserField4Text.LabelHeight = 20;
            this.Custom1UserField4Text.LabelWidth = 140;
            this.Custom1UserField4Text.Location = new System.Drawing.Point(3, 89);
            this.Custom1UserField4Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField4Text.MultiLine = true;
            this.Custom1UserField4Text.Name = "Custom1UserField4Text";
            this.Custom1UserField4Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField4Text.TabIndex = 3;
            // 
            // Custom1UserField5Text
            // 
            this.Custom1UserField5Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField5Text.Binding = "";
            this.Custom1UserField5Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField5Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField5Text.Inline = true;
            this.Custom1UserField5Text.IsPassword = false;
            this.Custom1UserField5Text.Label = "UserField5";
            this.Custom1UserField5Text.LabelHeight = 20;
            this.Custom1UserField5Text.LabelWidth = 140;
            this.Custom1UserField5Text.Location = new System.Drawing.Point(299, 89);
            this.Custom1UserField5Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField5Text.MultiLine = true;
            this.Custom1UserField5Text.Name = "Custom1UserField5Text";
            this.Custom1UserField5Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField5Text.TabIndex = 4;
            // 
            // Custom1UserField6Text
            // 
            this.Custom1UserField6Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField6Text.Binding = "";
            this.Custom1UserField6Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField6Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField6Text.Inline = true;
            this.Custom1UserField6Text.IsPassword = false;
            this.Custom1UserField6Text.Label = "UserField6";
            this.Custom1UserField6Text.LabelHeight = 20;
            this.Custom1UserField6Text.LabelWidth = 140;
            this.Custom1UserField6Text.Location = new System.Drawing.Point(595, 89);
            this.Custom1UserField6Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField6Text.MultiLine = true;
            this.Custom1UserField6Text.Name = "Custom1UserField6Text";
            this.Custom1UserField6Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField6Text.TabIndex = 5;
            // 
            // Custom1UserField7Text
            // 
            this.Custom1UserField7Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField7Text.Binding = "";
            this.Custom1UserField7Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField7Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField7Text.Inline = true;
            this.Custom1UserField7Text.IsPassword = false;
            this.Custom1UserField7Text.Label = "UserField7";
            this.Custom1UserField7Text.LabelHeight = 20;
            this.Custom1UserField7Text.LabelWidth = 140;
            this.Custom1UserField7Text.Location = new System.Drawing.Point(3, 175);
            this.Custom1UserField7Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField7Text.MultiLine = true;
            this.Custom1UserField7Text.Name = "Custom1UserField7Text";
            this.Custom1UserField7Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField7Text.TabIndex = 6;
            // 
            // Custom1UserField8Text
            // 
            this.Custom1UserField8Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField8Text.Binding = "";
            this.Custom1UserField8Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField8Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField8Text.Inline = true;
            this.Custom1UserField8Text.IsPassword = false;
            this.Custom1UserField8Text.Label = "UserField8";
            this.Custom1UserField8Text.LabelHeight = 20;
            this.Custom1UserField8Text.LabelWidth = 140;
            this.Custom1UserField8Text.Location = new System.Drawing.Point(299, 175);
            this.Custom1UserField8Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField8Text.MultiLine = true;
            this.Custom1UserField8Text.Name = "Custom1UserField8Text";
            this.Custom1UserField8Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField8Text.TabIndex = 7;
            // 
            // Custom1UserField9Text
            // 
            this.Custom1UserField9Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField9Text.Binding = "";
            this.Custom1UserField9Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField9Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField9Text.Inline = true;
            this.Custom1UserField9Text.IsPassword = false;
            this.Custom1UserField9Text.Label = "UserField9";
            this.Custom1UserField9Text.LabelHeight = 20;
            this.Custom1UserField9Text.LabelWidth = 140;
            this.Custom1UserField9Text.Location = new System.Drawing.Point(595, 175);
            this.Custom1UserField9Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField9Text.MultiLine = true;
            this.Custom1UserField9Text.Name = "Custom1UserField9Text";
            this.Custom1UserField9Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField9Text.TabIndex = 8;
            // 
            // Custom1UserField10Text
            // 
            this.Custom1UserField10Text.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1UserField10Text.Binding = "";
            this.Custom1UserField10Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom1UserField10Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom1UserField10Text.Inline = true;
            this.Custom1UserField10Text.IsPassword = false;
            this.Custom1UserField10Text.Label = "UserField10";
            this.Custom1UserField10Text.LabelHeight = 20;
            this.Custom1UserField10Text.LabelWidth = 140;
            this.Custom1UserField10Text.Location = new System.Drawing.Point(3, 261);
            this.Custom1UserField10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserField10Text.MultiLine = true;
            this.Custom1UserField10Text.Name = "Custom1UserField10Text";
            this.Custom1UserField10Text.Size = new System.Drawing.Size(290, 80);
            this.Custom1UserField10Text.TabIndex = 9;
            // 
            // Custom1Section2FlowPanel
            // 
            this.Custom1Section2FlowPanel.AutoSize = true;
            this.Custom1Section2FlowPanel.BackColor = System.Drawing.SystemColors.Control;
            this.Custom1Section2FlowPanel.Controls.Add(this.Custom1UserFlag1CheckBox);
        }
    }
}
