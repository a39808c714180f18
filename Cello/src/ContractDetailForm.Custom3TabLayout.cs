namespace Cello
{
	partial class ContractDetailForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractDetailForm));

            //
            // Custom2UserDate3Date
            //
            this.Custom2UserDate3Date.HasTime = false;
            this.Custom2UserDate3Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate3Date.Inline = true;
            this.Custom2UserDate3Date.IsNullDate = true;
            this.Custom2UserDate3Date.Label = "User Date 3";
            this.Custom2UserDate3Date.LabelHeight = 20;
            this.Custom2UserDate3Date.LabelWidth = 140;
            this.Custom2UserDate3Date.Location = new System.Drawing.Point(595, 3);
            this.Custom2UserDate3Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate3Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate3Date.Name = "Custom2UserDate3Date";
            this.Custom2UserDate3Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate3Date.TabIndex = 3;
            this.Custom2UserDate3Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate3Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate6Date
            //
            this.Custom2UserDate6Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate6Date.Binding = ((object)(resources.GetObject("Custom2UserDate6Date.Binding")));
            this.Custom2UserDate6Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate6Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate6Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate6Date.HasTime = false;
            this.Custom2UserDate6Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate6Date.Inline = true;
            this.Custom2UserDate6Date.IsNullDate = true;
            this.Custom2UserDate6Date.Label = "User Date 6";
            this.Custom2UserDate6Date.LabelHeight = 20;
            this.Custom2UserDate6Date.LabelWidth = 140;
            this.Custom2UserDate6Date.Location = new System.Drawing.Point(3, 40);
            this.Custom2UserDate6Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate6Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate6Date.Name = "Custom2UserDate6Date";
            this.Custom2UserDate6Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate6Date.TabIndex = 6;
            this.Custom2UserDate6Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate6Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate9Date
            //
            this.Custom2UserDate9Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate9Date.Binding = ((object)(resources.GetObject("Custom2UserDate9Date.Binding")));
            this.Custom2UserDate9Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate9Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate9Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate9Date.HasTime = false;
            this.Custom2UserDate9Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate9Date.Inline = true;
            this.Custom2UserDate9Date.IsNullDate = true;
            this.Custom2UserDate9Date.Label = "User Date 9";
            this.Custom2UserDate9Date.LabelHeight = 20;
            this.Custom2UserDate9Date.LabelWidth = 140;
            this.Custom2UserDate9Date.Location = new System.Drawing.Point(299, 40);
            this.Custom2UserDate9Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate9Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate9Date.Name = "Custom2UserDate9Date";
            this.Custom2UserDate9Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate9Date.TabIndex = 9;
            this.Custom2UserDate9Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate9Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate4Date
            //
            this.Custom2UserDate4Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate4Date.Binding = ((object)(resources.GetObject("Custom2UserDate4Date.Binding")));
            this.Custom2UserDate4Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate4Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate4Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate4Date.HasTime = false;
            this.Custom2UserDate4Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate4Date.Inline = true;
            this.Custom2UserDate4Date.IsNullDate = true;
            this.Custom2UserDate4Date.Label = "User Date 4";
            this.Custom2UserDate4Date.LabelHeight = 20;
            this.Custom2UserDate4Date.LabelWidth = 140;
            this.Custom2UserDate4Date.Location = new System.Drawing.Point(595, 40);
            this.Custom2UserDate4Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate4Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate4Date.Name = "Custom2UserDate4Date";
            this.Custom2UserDate4Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate4Date.TabIndex = 4;
            this.Custom2UserDate4Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate4Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate5Date
            //
            this.Custom2UserDate5Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate5Date.Binding = ((object)(resources.GetObject("Custom2UserDate5Date.Binding")));
            this.Custom2UserDate5Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate5Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate5Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate5Date.HasTime = false;
            this.Custom2UserDate5Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate5Date.Inline = true;
            this.Custom2UserDate5Date.IsNullDate = true;
            this.Custom2UserDate5Date.Label = "User Date 5";
            this.Custom2UserDate5Date.LabelHeight = 20;
            this.Custom2UserDate5Date.LabelWidth = 140;
            this.Custom2UserDate5Date.Location = new System.Drawing.Point(3, 77);
            this.Custom2UserDate5Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate5Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate5Date.Name = "Custom2UserDate5Date";
            this.Custom2UserDate5Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate5Date.TabIndex = 5;
            this.Custom2UserDate5Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate5Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate7Date
            //
            this.Custom2UserDate7Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate7Date.Binding = ((object)(resources.GetObject("Custom2UserDate7Date.Binding")));
            this.Custom2UserDate7Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate7Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate7Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate7Date.HasTime = false;
            this.Custom2UserDate7Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate7Date.Inline = true;
            this.Custom2UserDate7Date.IsNullDate = true;
            this.Custom2UserDate7Date.Label = "User Date 7";
            this.Custom2UserDate7Date.LabelHeight = 20;
            this.Custom2UserDate7Date.LabelWidth = 140;
            this.Custom2UserDate7Date.Location = new System.Drawing.Point(299, 77);
            this.Custom2UserDate7Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate7Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate7Date.Name = "Custom2UserDate7Date";
            this.Custom2UserDate7Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate7Date.TabIndex = 7;
            this.Custom2UserDate7Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate7Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate8Date
            //
            this.Custom2UserDate8Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate8Date.Binding = ((object)(resources.GetObject("Custom2UserDate8Date.Binding")));
            this.Custom2UserDate8Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate8Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate8Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate8Date.HasTime = false;
            this.Custom2UserDate8Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate8Date.Inline = true;
            this.Custom2UserDate8Date.IsNullDate = true;
            this.Custom2UserDate8Date.Label = "User Date 8";
            this.Custom2UserDate8Date.LabelHeight = 20;
            this.Custom2UserDate8Date.LabelWidth = 140;
            this.Custom2UserDate8Date.Location = new System.Drawing.Point(595, 77);
            this.Custom2UserDate8Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate8Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate8Date.Name = "Custom2UserDate8Date";
            this.Custom2UserDate8Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate8Date.TabIndex = 8;
            this.Custom2UserDate8Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate8Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserDate10Date
            //
            this.Custom2UserDate10Date.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserDate10Date.Binding = ((object)(resources.GetObject("Custom2UserDate10Date.Binding")));
            this.Custom2UserDate10Date.DateFormat = "dd MMMM yyyy";
            this.Custom2UserDate10Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserDate10Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserDate10Date.HasTime = false;
            this.Custom2UserDate10Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.Custom2UserDate10Date.Inline = true;
            this.Custom2UserDate10Date.IsNullDate = true;
            this.Custom2UserDate10Date.Label = "User Date 10";
            this.Custom2UserDate10Date.LabelHeight = 20;
            this.Custom2UserDate10Date.LabelWidth = 140;
            this.Custom2UserDate10Date.Location = new System.Drawing.Point(3, 114);
            this.Custom2UserDate10Date.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserDate10Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserDate10Date.Name = "Custom2UserDate10Date";
            this.Custom2UserDate10Date.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserDate10Date.TabIndex = 10;
            this.Custom2UserDate10Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.Custom2UserDate10Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

            //
            // Custom2UserValue1Number
            //
            this.Custom2UserValue1Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue1Number.Binding = "0.00";
            this.Custom2UserValue1Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue1Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue1Number.Inline = true;
            this.Custom2UserValue1Number.IsPassword = false;
            this.Custom2UserValue1Number.Label = "User Value 1";
            this.Custom2UserValue1Number.LabelHeight = 20;
            this.Custom2UserValue1Number.LabelWidth = 140;
            this.Custom2UserValue1Number.Location = new System.Drawing.Point(299, 114);
            this.Custom2UserValue1Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue1Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue1Number.Name = "Custom2UserValue1Number";
            this.Custom2UserValue1Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue1Number.TabIndex = 1;

            //
            // Custom2UserValue2Number
            //
            this.Custom2UserValue2Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue2Number.Binding = "0.00";
            this.Custom2UserValue2Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue2Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue2Number.Inline = true;
            this.Custom2UserValue2Number.IsPassword = false;
            this.Custom2UserValue2Number.Label = "User Value 2";
            this.Custom2UserValue2Number.LabelHeight = 20;
            this.Custom2UserValue2Number.LabelWidth = 140;
            this.Custom2UserValue2Number.Location = new System.Drawing.Point(595, 114);
            this.Custom2UserValue2Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue2Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue2Number.Name = "Custom2UserValue2Number";
            this.Custom2UserValue2Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue2Number.TabIndex = 2;

            //
            // Custom2UserValue3Number
            //
            this.Custom2UserValue3Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue3Number.Binding = "0.00";
            this.Custom2UserValue3Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue3Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue3Number.Inline = true;
            this.Custom2UserValue3Number.IsPassword = false;
            this.Custom2UserValue3Number.Label = "User Value 3";
            this.Custom2UserValue3Number.LabelHeight = 20;
            this.Custom2UserValue3Number.LabelWidth = 140;
            this.Custom2UserValue3Number.Location = new System.Drawing.Point(3, 151);
            this.Custom2UserValue3Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue3Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue3Number.Name = "Custom2UserValue3Number";
            this.Custom2UserValue3Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue3Number.TabIndex = 3;

            //
            // Custom2UserValue4Number
            //
            this.Custom2UserValue4Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue4Number.Binding = "0.00";
            this.Custom2UserValue4Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue4Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue4Number.Inline = true;
            this.Custom2UserValue4Number.IsPassword = false;
            this.Custom2UserValue4Number.Label = "User Value 4";
            this.Custom2UserValue4Number.LabelHeight = 20;
            this.Custom2UserValue4Number.LabelWidth = 140;
            this.Custom2UserValue4Number.Location = new System.Drawing.Point(299, 151);
            this.Custom2UserValue4Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue4Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue4Number.Name = "Custom2UserValue4Number";
            this.Custom2UserValue4Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue4Number.TabIndex = 4;

            //
            // Custom2UserValue5Number
            //
            this.Custom2UserValue5Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue5Number.Binding = "0.00";
            this.Custom2UserValue5Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue5Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue5Number.Inline = true;
            this.Custom2UserValue5Number.IsPassword = false;
            this.Custom2UserValue5Number.Label = "User Value 5";
            this.Custom2UserValue5Number.LabelHeight = 20;
            this.Custom2UserValue5Number.LabelWidth = 140;
            this.Custom2UserValue5Number.Location = new System.Drawing.Point(595, 151);
            this.Custom2UserValue5Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue5Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue5Number.Name = "Custom2UserValue5Number";
            this.Custom2UserValue5Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue5Number.TabIndex = 5;

            //
            // Custom2UserValue6Number
            //
            this.Custom2UserValue6Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue6Number.Binding = "0.00";
            this.Custom2UserValue6Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue6Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue6Number.Inline = true;
            this.Custom2UserValue6Number.IsPassword = false;
            this.Custom2UserValue6Number.Label = "User Value 6";
            this.Custom2UserValue6Number.LabelHeight = 20;
            this.Custom2UserValue6Number.LabelWidth = 140;
            this.Custom2UserValue6Number.Location = new System.Drawing.Point(3, 188);
            this.Custom2UserValue6Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue6Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue6Number.Name = "Custom2UserValue6Number";
            this.Custom2UserValue6Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue6Number.TabIndex = 6;

            //
            // Custom2UserValue7Number
            //
            this.Custom2UserValue7Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue7Number.Binding = "0.00";
            this.Custom2UserValue7Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue7Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue7Number.Inline = true;
            this.Custom2UserValue7Number.IsPassword = false;
            this.Custom2UserValue7Number.Label = "User Value 7";
            this.Custom2UserValue7Number.LabelHeight = 20;
            this.Custom2UserValue7Number.LabelWidth = 140;
            this.Custom2UserValue7Number.Location = new System.Drawing.Point(299, 188);
            this.Custom2UserValue7Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue7Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue7Number.Name = "Custom2UserValue7Number";
            this.Custom2UserValue7Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue7Number.TabIndex = 7;

            //
            // Custom2UserValue8Number
            //
            this.Custom2UserValue8Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue8Number.Binding = "0.00";
            this.Custom2UserValue8Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue8Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue8Number.Inline = true;
            this.Custom2UserValue8Number.IsPassword = false;
            this.Custom2UserValue8Number.Label = "User Value 8";
            this.Custom2UserValue8Number.LabelHeight = 20;
            this.Custom2UserValue8Number.LabelWidth = 140;
            this.Custom2UserValue8Number.Location = new System.Drawing.Point(595, 188);
            this.Custom2UserValue8Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue8Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue8Number.Name = "Custom2UserValue8Number";
            this.Custom2UserValue8Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue8Number.TabIndex = 8;

            //
            // Custom2UserValue9Number
            //
            this.Custom2UserValue9Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue9Number.Binding = "0.00";
            this.Custom2UserValue9Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue9Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue9Number.Inline = true;
            this.Custom2UserValue9Number.IsPassword = false;
            this.Custom2UserValue9Number.Label = "User Value 9";
            this.Custom2UserValue9Number.LabelHeight = 20;
            this.Custom2UserValue9Number.LabelWidth = 140;
            this.Custom2UserValue9Number.Location = new System.Drawing.Point(3, 225);
            this.Custom2UserValue9Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue9Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue9Number.Name = "Custom2UserValue9Number";
            this.Custom2UserValue9Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue9Number.TabIndex = 9;

            //
            // Custom2UserValue10Number
            //
            this.Custom2UserValue10Number.BackColor = System.Drawing.SystemColors.Control;
            this.Custom2UserValue10Number.Binding = "0.00";
            this.Custom2UserValue10Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Custom2UserValue10Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Custom2UserValue10Number.Inline = true;
            this.Custom2UserValue10Number.IsPassword = false;
            this.Custom2UserValue10Number.Label = "User Value 10";
            this.Custom2UserValue10Number.LabelHeight = 20;
            this.Custom2UserValue10Number.LabelWidth = 140;
            this.Custom2UserValue10Number.Location = new System.Drawing.Point(299, 225);
            this.Custom2UserValue10Number.MaximumSize = new System.Drawing.Size(1000, 31);
            this.Custom2UserValue10Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom2UserValue10Number.Name = "Custom2UserValue10Number";
            this.Custom2UserValue10Number.Size = new System.Drawing.Size(290, 31);
            this.Custom2UserValue10Number.TabIndex = 10;

            //
			// Custom3TabPage
			//
			this.Custom3TabPage.AutoScroll = true;
			this.Custom3TabPage.Controls.Add(this.Custom3MainFlowPanel);
			this.Custom3TabPage.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3TabPage.Location = new System.Drawing.Point(4, 26);
			this.Custom3TabPage.Name = "Custom3TabPage";
			this.Custom3TabPage.Size = new System.Drawing.Size(962, 549);
			this.Custom3TabPage.TabIndex = 9;
			this.Custom3TabPage.Text = "Custom Tab 3";
			this.Custom3TabPage.UseVisualStyleBackColor = true;

			//
			// Custom3MainFlowPanel
			//

			this.Custom3MainFlowPanel.AutoSize = true;
			this.Custom3MainFlowPanel.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3MainFlowPanel.Controls.Add(this.Custom3Section1FlowPanel);
			this.Custom3MainFlowPanel.Controls.Add(this.Custom3Section2FlowPanel);
			this.Custom3MainFlowPanel.Controls.Add(this.Custom3Section3FlowPanel);
			this.Custom3MainFlowPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Custom3MainFlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3MainFlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3MainFlowPanel.Location = new System.Drawing.Point(0, 0);
			this.Custom3MainFlowPanel.Name = "Custom3MainFlowPanel";
			this.Custom3MainFlowPanel.Size = new System.Drawing.Size(945, 693);
			this.Custom3MainFlowPanel.TabIndex = 1;

			//
			// Custom3Section1FlowPanel
			//
			this.Custom3Section1FlowPanel.AutoSize = true;
			this.Custom3Section1FlowPanel.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField1Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField2Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField3Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField4Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField5Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField6Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField7Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField8Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField9Text);
			this.Custom3Section1FlowPanel.Controls.Add(this.Custom3UserField10Text);
			this.Custom3Section1FlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3Section1FlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3Section1FlowPanel.Location = new System.Drawing.Point(3, 3);
			this.Custom3Section1FlowPanel.MinimumSize = new System.Drawing.Size(900, 2);
			this.Custom3Section1FlowPanel.Name = "Custom3Section1FlowPanel";
			this.Custom3Section1FlowPanel.Size = new System.Drawing.Size(900, 344);
			this.Custom3Section1FlowPanel.TabIndex = 1;

			//
			// Custom3UserField1Text
			//
			this.Custom3UserField1Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField1Text.Binding = "";
			this.Custom3UserField1Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField1Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField1Text.Inline = true;
			this.Custom3UserField1Text.IsPassword = false;
			this.Custom3UserField1Text.Label = "Repatriation:";
			this.Custom3UserField1Text.LabelHeight = 20;
			this.Custom3UserField1Text.LabelWidth = 140;
			this.Custom3UserField1Text.Location = new System.Drawing.Point(3, 3);
			this.Custom3UserField1Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField1Text.MultiLine = true;
			this.Custom3UserField1Text.Name = "Custom3UserField1Text";
			this.Custom3UserField1Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField1Text.TabIndex = 0;

			//
			// Custom3UserField2Text
			//
			this.Custom3UserField2Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField2Text.Binding = "";
			this.Custom3UserField2Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField2Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField2Text.Inline = true;
			this.Custom3UserField2Text.IsPassword = false;
			this.Custom3UserField2Text.Label = "Notes:";
			this.Custom3UserField2Text.LabelHeight = 20;
			this.Custom3UserField2Text.LabelWidth = 140;
			this.Custom3UserField2Text.Location = new System.Drawing.Point(299, 3);
			this.Custom3UserField2Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField2Text.MultiLine = true;
			this.Custom3UserField2Text.Name = "Custom3UserField2Text";
			this.Custom3UserField2Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField2Text.TabIndex = 1;

			//
			// Custom3UserField3Text
			//
			this.Custom3UserField3Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField3Text.Binding = "";
			this.Custom3UserField3Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField3Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField3Text.Inline = true;
			this.Custom3UserField3Text.IsPassword = false;
			this.Custom3UserField3Text.Label = "Comments:";
			this.Custom3UserField3Text.LabelHeight = 20;
			this.Custom3UserField3Text.LabelWidth = 140;
			this.Custom3UserField3Text.Location = new System.Drawing.Point(595, 3);
			this.Custom3UserField3Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField3Text.MultiLine = true;
			this.Custom3UserField3Text.Name = "Custom3UserField3Text";
			this.Custom3UserField3Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField3Text.TabIndex = 2;

			//
			// Custom3UserField4Text
			//
			this.Custom3UserField4Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField4Text.Binding = "";
			this.Custom3UserField4Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField4Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField4Text.Inline = true;
			this.Custom3UserField4Text.IsPassword = false;
			this.Custom3UserField4Text.Label = "UserField4";
			this.Custom3UserField4Text.LabelHeight = 20;
			this.Custom3UserField4Text.LabelWidth = 140;
			this.Custom3UserField4Text.Location = new System.Drawing.Point(3, 89);
			this.Custom3UserField4Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField4Text.MultiLine = true;
			this.Custom3UserField4Text.Name = "Custom3UserField4Text";
			this.Custom3UserField4Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField4Text.TabIndex = 3;

			//
			// Custom3UserField5Text
			//
			this.Custom3UserField5Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField5Text.Binding = "";
			this.Custom3UserField5Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField5Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField5Text.Inline = true;
			this.Custom3UserField5Text.IsPassword = false;
			this.Custom3UserField5Text.Label = "UserField5";
			this.Custom3UserField5Text.LabelHeight = 20;
			this.Custom3UserField5Text.LabelWidth = 140;
			this.Custom3UserField5Text.Location = new System.Drawing.Point(299, 89);
			this.Custom3UserField5Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField5Text.MultiLine = true;
			this.Custom3UserField5Text.Name = "Custom3UserField5Text";
			this.Custom3UserField5Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField5Text.TabIndex = 4;

			//
			// Custom3UserField6Text
			//
			this.Custom3UserField6Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField6Text.Binding = "";
			this.Custom3UserField6Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField6Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField6Text.Inline = true;
			this.Custom3UserField6Text.IsPassword = false;
			this.Custom3UserField6Text.Label = "UserField6";
			this.Custom3UserField6Text.LabelHeight = 20;
			this.Custom3UserField6Text.LabelWidth = 140;
			this.Custom3UserField6Text.Location = new System.Drawing.Point(595, 89);
			this.Custom3UserField6Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField6Text.MultiLine = true;
			this.Custom3UserField6Text.Name = "Custom3UserField6Text";
			this.Custom3UserField6Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField6Text.TabIndex = 5;

			//
			// Custom3UserField7Text
			//
			this.Custom3UserField7Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField7Text.Binding = "";
			this.Custom3UserField7Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField7Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField7Text.Inline = true;
			this.Custom3UserField7Text.IsPassword = false;
			this.Custom3UserField7Text.Label = "UserField7";
			this.Custom3UserField7Text.LabelHeight = 20;
			this.Custom3UserField7Text.LabelWidth = 140;
			this.Custom3UserField7Text.Location = new System.Drawing.Point(3, 175);
			this.Custom3UserField7Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField7Text.MultiLine = true;
			this.Custom3UserField7Text.Name = "Custom3UserField7Text";
			this.Custom3UserField7Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField7Text.TabIndex = 6;

			//
			// Custom3UserField8Text
			//
			this.Custom3UserField8Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField8Text.Binding = "";
			this.Custom3UserField8Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField8Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField8Text.Inline = true;
			this.Custom3UserField8Text.IsPassword = false;
			this.Custom3UserField8Text.Label = "UserField8";
			this.Custom3UserField8Text.LabelHeight = 20;
			this.Custom3UserField8Text.LabelWidth = 140;
			this.Custom3UserField8Text.Location = new System.Drawing.Point(299, 175);
			this.Custom3UserField8Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField8Text.MultiLine = true;
			this.Custom3UserField8Text.Name = "Custom3UserField8Text";
			this.Custom3UserField8Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField8Text.TabIndex = 7;

			//
			// Custom3UserField9Text
			//
			this.Custom3UserField9Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField9Text.Binding = "";
			this.Custom3UserField9Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField9Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField9Text.Inline = true;
			this.Custom3UserField9Text.IsPassword = false;
			this.Custom3UserField9Text.Label = "UserField9";
			this.Custom3UserField9Text.LabelHeight = 20;
			this.Custom3UserField9Text.LabelWidth = 140;
			this.Custom3UserField9Text.Location = new System.Drawing.Point(595, 175);
			this.Custom3UserField9Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField9Text.MultiLine = true;
			this.Custom3UserField9Text.Name = "Custom3UserField9Text";
			this.Custom3UserField9Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField9Text.TabIndex = 8;

			//
			// Custom3UserField10Text
			//
			this.Custom3UserField10Text.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserField10Text.Binding = "";
			this.Custom3UserField10Text.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserField10Text.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserField10Text.Inline = true;
			this.Custom3UserField10Text.IsPassword = false;
			this.Custom3UserField10Text.Label = "UserField10";
			this.Custom3UserField10Text.LabelHeight = 20;
			this.Custom3UserField10Text.LabelWidth = 140;
			this.Custom3UserField10Text.Location = new System.Drawing.Point(3, 261);
			this.Custom3UserField10Text.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserField10Text.MultiLine = true;
			this.Custom3UserField10Text.Name = "Custom3UserField10Text";
			this.Custom3UserField10Text.Size = new System.Drawing.Size(290, 80);
			this.Custom3UserField10Text.TabIndex = 9;

			//
			// Custom3Section2FlowPanel
			//
			this.Custom3Section2FlowPanel.AutoSize = true;
			this.Custom3Section2FlowPanel.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag1CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag2CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag3CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag4CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag5CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag6CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag7CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag8CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag9CheckBox);
			this.Custom3Section2FlowPanel.Controls.Add(this.Custom3UserFlag10CheckBox);
			this.Custom3Section2FlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3Section2FlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3Section2FlowPanel.Location = new System.Drawing.Point(3, 353);
			this.Custom3Section2FlowPanel.MinimumSize = new System.Drawing.Size(900, 2);
			this.Custom3Section2FlowPanel.Name = "Custom3Section2FlowPanel";
			this.Custom3Section2FlowPanel.Size = new System.Drawing.Size(900, 72);
			this.Custom3Section2FlowPanel.TabIndex = 2;

			//
			// Custom3UserFlag1CheckBox
			//
			this.Custom3UserFlag1CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag1CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag1CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag1CheckBox.Location = new System.Drawing.Point(3, 3);
			this.Custom3UserFlag1CheckBox.Name = "Custom3UserFlag1CheckBox";
			this.Custom3UserFlag1CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag1CheckBox.TabIndex = 0;
			this.Custom3UserFlag1CheckBox.Text = "UserFlag1";
			this.Custom3UserFlag1CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag1CheckBox.Visible = false;

			//
			// Custom3UserFlag2CheckBox
			//
			this.Custom3UserFlag2CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag2CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag2CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag2CheckBox.Location = new System.Drawing.Point(169, 3);
			this.Custom3UserFlag2CheckBox.Name = "Custom3UserFlag2CheckBox";
			this.Custom3UserFlag2CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag2CheckBox.TabIndex = 1;
			this.Custom3UserFlag2CheckBox.Text = "UserFlag2";
			this.Custom3UserFlag2CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag2CheckBox.Visible = false;

			//
			// Custom3UserFlag3CheckBox
			//
			this.Custom3UserFlag3CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag3CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag3CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag3CheckBox.Location = new System.Drawing.Point(335, 3);
			this.Custom3UserFlag3CheckBox.Name = "Custom3UserFlag3CheckBox";
			this.Custom3UserFlag3CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag3CheckBox.TabIndex = 2;
			this.Custom3UserFlag3CheckBox.Text = "UserFlag3";
			this.Custom3UserFlag3CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag3CheckBox.Visible = false;

			//
			// Custom3UserFlag4CheckBox
			//
			this.Custom3UserFlag4CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag4CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag4CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag4CheckBox.Location = new System.Drawing.Point(501, 3);
			this.Custom3UserFlag4CheckBox.Name = "Custom3UserFlag4CheckBox";
			this.Custom3UserFlag4CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag4CheckBox.TabIndex = 3;
			this.Custom3UserFlag4CheckBox.Text = "UserFlag4";
			this.Custom3UserFlag4CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag4CheckBox.Visible = false;

			//
			// Custom3UserFlag5CheckBox
			//
			this.Custom3UserFlag5CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag5CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag5CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag5CheckBox.Location = new System.Drawing.Point(667, 3);
			this.Custom3UserFlag5CheckBox.Name = "Custom3UserFlag5CheckBox";
			this.Custom3UserFlag5CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag5CheckBox.TabIndex = 4;
			this.Custom3UserFlag5CheckBox.Text = "UserFlag5";
			this.Custom3UserFlag5CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag5CheckBox.Visible = false;

			//
			// Custom3UserFlag6CheckBox
			//
			this.Custom3UserFlag6CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag6CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag6CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag6CheckBox.Location = new System.Drawing.Point(3, 39);
			this.Custom3UserFlag6CheckBox.Name = "Custom3UserFlag6CheckBox";
			this.Custom3UserFlag6CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag6CheckBox.TabIndex = 5;
			this.Custom3UserFlag6CheckBox.Text = "UserFlag6";
			this.Custom3UserFlag6CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag6CheckBox.Visible = false;

			//
			// Custom3UserFlag7CheckBox
			//
			this.Custom3UserFlag7CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag7CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag7CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag7CheckBox.Location = new System.Drawing.Point(169, 39);
			this.Custom3UserFlag7CheckBox.Name = "Custom3UserFlag7CheckBox";
			this.Custom3UserFlag7CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag7CheckBox.TabIndex = 6;
			this.Custom3UserFlag7CheckBox.Text = "UserFlag7";
			this.Custom3UserFlag7CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag7CheckBox.Visible = false;

			//
			// Custom3UserFlag8CheckBox
			//
			this.Custom3UserFlag8CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag8CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag8CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag8CheckBox.Location = new System.Drawing.Point(335, 39);
			this.Custom3UserFlag8CheckBox.Name = "Custom3UserFlag8CheckBox";
			this.Custom3UserFlag8CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag8CheckBox.TabIndex = 7;
			this.Custom3UserFlag8CheckBox.Text = "UserFlag8";
			this.Custom3UserFlag8CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag8CheckBox.Visible = false;

			//
			// Custom3UserFlag9CheckBox
			//
			this.Custom3UserFlag9CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag9CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag9CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag9CheckBox.Location = new System.Drawing.Point(501, 39);
			this.Custom3UserFlag9CheckBox.Name = "Custom3UserFlag9CheckBox";
			this.Custom3UserFlag9CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag9CheckBox.TabIndex = 8;
			this.Custom3UserFlag9CheckBox.Text = "UserFlag9";
			this.Custom3UserFlag9CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag9CheckBox.Visible = false;

			//
			// Custom3UserFlag10CheckBox
			//
			this.Custom3UserFlag10CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserFlag10CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserFlag10CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserFlag10CheckBox.Location = new System.Drawing.Point(667, 39);
			this.Custom3UserFlag10CheckBox.Name = "Custom3UserFlag10CheckBox";
			this.Custom3UserFlag10CheckBox.Size = new System.Drawing.Size(160, 30);
			this.Custom3UserFlag10CheckBox.TabIndex = 9;
			this.Custom3UserFlag10CheckBox.Text = "UserFlag10";
			this.Custom3UserFlag10CheckBox.UseVisualStyleBackColor = false;
			this.Custom3UserFlag10CheckBox.Visible = false;

			//
			// Custom3Section3FlowPanel
			//
			this.Custom3Section3FlowPanel.AutoSize = true;
			this.Custom3Section3FlowPanel.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate1Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate2Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate3Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate4Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate5Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate6Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate7Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate8Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate9Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserDate10Date);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue1Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue2Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue3Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue4Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue5Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue6Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue7Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue8Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue9Number);
			this.Custom3Section3FlowPanel.Controls.Add(this.Custom3UserValue10Number);
			this.Custom3Section3FlowPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3Section3FlowPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3Section3FlowPanel.Location = new System.Drawing.Point(3, 431);
			this.Custom3Section3FlowPanel.MinimumSize = new System.Drawing.Size(900, 0);
			this.Custom3Section3FlowPanel.Name = "Custom3Section3FlowPanel";
			this.Custom3Section3FlowPanel.Size = new System.Drawing.Size(900, 259);
			this.Custom3Section3FlowPanel.TabIndex = 3;

			//
			// Custom3UserDate1Date
			//
			this.Custom3UserDate1Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate1Date.Binding = ((object)(resources.GetObject("Custom3UserDate1Date.Binding")));
			this.Custom3UserDate1Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate1Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate1Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate1Date.HasTime = false;
			this.Custom3UserDate1Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate1Date.Inline = true;
			this.Custom3UserDate1Date.IsNullDate = true;
			this.Custom3UserDate1Date.Label = "User Date1";
			this.Custom3UserDate1Date.LabelHeight = 20;
			this.Custom3UserDate1Date.LabelWidth = 140;
			this.Custom3UserDate1Date.Location = new System.Drawing.Point(3, 3);
			this.Custom3UserDate1Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate1Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate1Date.Name = "Custom3UserDate1Date";
			this.Custom3UserDate1Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate1Date.TabIndex = 1;
			this.Custom3UserDate1Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate1Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate2Date
			//
			this.Custom3UserDate2Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate2Date.Binding = ((object)(resources.GetObject("Custom3UserDate2Date.Binding")));
			this.Custom3UserDate2Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate2Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate2Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate2Date.HasTime = false;
			this.Custom3UserDate2Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate2Date.Inline = true;
			this.Custom3UserDate2Date.IsNullDate = true;
			this.Custom3UserDate2Date.Label = "User Date 2";
			this.Custom3UserDate2Date.LabelHeight = 20;
			this.Custom3UserDate2Date.LabelWidth = 140;
			this.Custom3UserDate2Date.Location = new System.Drawing.Point(299, 3);
			this.Custom3UserDate2Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate2Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate2Date.Name = "Custom3UserDate2Date";
			this.Custom3UserDate2Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate2Date.TabIndex = 2;
			this.Custom3UserDate2Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate2Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate3Date
			//
			this.Custom3UserDate3Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate3Date.Binding = ((object)(resources.GetObject("Custom3UserDate3Date.Binding")));
			this.Custom3UserDate3Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate3Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate3Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate3Date.HasTime = false;
			this.Custom3UserDate3Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate3Date.Inline = true;
			this.Custom3UserDate3Date.IsNullDate = true;
			this.Custom3UserDate3Date.Label = "User Date 3";
			this.Custom3UserDate3Date.LabelHeight = 20;
			this.Custom3UserDate3Date.LabelWidth = 140;
			this.Custom3UserDate3Date.Location = new System.Drawing.Point(595, 3);
			this.Custom3UserDate3Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate3Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate3Date.Name = "Custom3UserDate3Date";
			this.Custom3UserDate3Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate3Date.TabIndex = 3;
			this.Custom3UserDate3Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate3Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate4Date
			//
			this.Custom3UserDate4Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate4Date.Binding = ((object)(resources.GetObject("Custom3UserDate4Date.Binding")));
			this.Custom3UserDate4Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate4Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate4Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate4Date.HasTime = false;
			this.Custom3UserDate4Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate4Date.Inline = true;
			this.Custom3UserDate4Date.IsNullDate = true;
			this.Custom3UserDate4Date.Label = "User Date 4";
			this.Custom3UserDate4Date.LabelHeight = 20;
			this.Custom3UserDate4Date.LabelWidth = 140;
			this.Custom3UserDate4Date.Location = new System.Drawing.Point(3, 40);
			this.Custom3UserDate4Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate4Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate4Date.Name = "Custom3UserDate4Date";
			this.Custom3UserDate4Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate4Date.TabIndex = 4;
			this.Custom3UserDate4Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate4Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate5Date
			//
			this.Custom3UserDate5Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate5Date.Binding = ((object)(resources.GetObject("Custom3UserDate5Date.Binding")));
			this.Custom3UserDate5Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate5Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate5Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate5Date.HasTime = false;
			this.Custom3UserDate5Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate5Date.Inline = true;
			this.Custom3UserDate5Date.IsNullDate = true;
			this.Custom3UserDate5Date.Label = "User Date 5";
			this.Custom3UserDate5Date.LabelHeight = 20;
			this.Custom3UserDate5Date.LabelWidth = 140;
			this.Custom3UserDate5Date.Location = new System.Drawing.Point(299, 40);
			this.Custom3UserDate5Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate5Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate5Date.Name = "Custom3UserDate5Date";
			this.Custom3UserDate5Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate5Date.TabIndex = 5;
			this.Custom3UserDate5Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate5Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate6Date
			//
			this.Custom3UserDate6Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate6Date.Binding = ((object)(resources.GetObject("Custom3UserDate6Date.Binding")));
			this.Custom3UserDate6Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate6Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate6Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate6Date.HasTime = false;
			this.Custom3UserDate6Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate6Date.Inline = true;
			this.Custom3UserDate6Date.IsNullDate = true;
			this.Custom3UserDate6Date.Label = "User Date 6";
			this.Custom3UserDate6Date.LabelHeight = 20;
			this.Custom3UserDate6Date.LabelWidth = 140;
			this.Custom3UserDate6Date.Location = new System.Drawing.Point(595, 40);
			this.Custom3UserDate6Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate6Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate6Date.Name = "Custom3UserDate6Date";
			this.Custom3UserDate6Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate6Date.TabIndex = 6;
			this.Custom3UserDate6Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate6Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate7Date
			//
			this.Custom3UserDate7Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate7Date.Binding = ((object)(resources.GetObject("Custom3UserDate7Date.Binding")));
			this.Custom3UserDate7Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate7Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate7Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate7Date.HasTime = false;
			this.Custom3UserDate7Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate7Date.Inline = true;
			this.Custom3UserDate7Date.IsNullDate = true;
			this.Custom3UserDate7Date.Label = "User Date 7";
			this.Custom3UserDate7Date.LabelHeight = 20;
			this.Custom3UserDate7Date.LabelWidth = 140;
			this.Custom3UserDate7Date.Location = new System.Drawing.Point(3, 77);
			this.Custom3UserDate7Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate7Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate7Date.Name = "Custom3UserDate7Date";
			this.Custom3UserDate7Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate7Date.TabIndex = 7;
			this.Custom3UserDate7Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate7Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate8Date
			//
            this.Custom3UserDate8Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate8Date.Binding = ((object)(resources.GetObject("Custom3UserDate8Date.Binding")));
			this.Custom3UserDate8Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate8Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate8Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate8Date.HasTime = false;
			this.Custom3UserDate8Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate8Date.Inline = true;
			this.Custom3UserDate8Date.IsNullDate = true;
			this.Custom3UserDate8Date.Label = "User Date 8";
			this.Custom3UserDate8Date.LabelHeight = 20;
			this.Custom3UserDate8Date.LabelWidth = 140;
			this.Custom3UserDate8Date.Location = new System.Drawing.Point(299, 77);
			this.Custom3UserDate8Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate8Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate8Date.Name = "Custom3UserDate8Date";
			this.Custom3UserDate8Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate8Date.TabIndex = 8;
			this.Custom3UserDate8Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate8Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate9Date
			//
            this.Custom3UserDate9Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate9Date.Binding = ((object)(resources.GetObject("Custom3UserDate9Date.Binding")));
			this.Custom3UserDate9Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate9Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate9Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate9Date.HasTime = false;
			this.Custom3UserDate9Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate9Date.Inline = true;
			this.Custom3UserDate9Date.IsNullDate = true;
			this.Custom3UserDate9Date.Label = "User Date 9";
			this.Custom3UserDate9Date.LabelHeight = 20;
			this.Custom3UserDate9Date.LabelWidth = 140;
			this.Custom3UserDate9Date.Location = new System.Drawing.Point(595, 77);
			this.Custom3UserDate9Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate9Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate9Date.Name = "Custom3UserDate9Date";
			this.Custom3UserDate9Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate9Date.TabIndex = 9;
			this.Custom3UserDate9Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate9Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserDate10Date
			//
			this.Custom3UserDate10Date.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserDate10Date.Binding = ((object)(resources.GetObject("Custom3UserDate10Date.Binding")));
			this.Custom3UserDate10Date.DateFormat = "dd MMMM yyyy";
			this.Custom3UserDate10Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserDate10Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserDate10Date.HasTime = false;
			this.Custom3UserDate10Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.Custom3UserDate10Date.Inline = true;
			this.Custom3UserDate10Date.IsNullDate = true;
			this.Custom3UserDate10Date.Label = "User Date 10";
			this.Custom3UserDate10Date.LabelHeight = 20;
			this.Custom3UserDate10Date.LabelWidth = 140;
			this.Custom3UserDate10Date.Location = new System.Drawing.Point(3, 114);
			this.Custom3UserDate10Date.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserDate10Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserDate10Date.Name = "Custom3UserDate10Date";
			this.Custom3UserDate10Date.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserDate10Date.TabIndex = 10;
			this.Custom3UserDate10Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.Custom3UserDate10Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);

			//
			// Custom3UserValue1Number
			//
            this.Custom3UserValue1Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue1Number.Binding = "0.00";
			this.Custom3UserValue1Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue1Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue1Number.Inline = true;
			this.Custom3UserValue1Number.IsPassword = false;
			this.Custom3UserValue1Number.Label = "User Value 1";
			this.Custom3UserValue1Number.LabelHeight = 20;
			this.Custom3UserValue1Number.LabelWidth = 140;
			this.Custom3UserValue1Number.Location = new System.Drawing.Point(299, 114);
			this.Custom3UserValue1Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue1Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue1Number.Name = "Custom3UserValue1Number";
			this.Custom3UserValue1Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue1Number.TabIndex = 11;

			//
			// Custom3UserValue2Number
			//
            this.Custom3UserValue2Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue2Number.Binding = "0.00";
			this.Custom3UserValue2Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue2Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue2Number.Inline = true;
			this.Custom3UserValue2Number.IsPassword = false;
			this.Custom3UserValue2Number.Label = "User Value 2";
			this.Custom3UserValue2Number.LabelHeight = 20;
			this.Custom3UserValue2Number.LabelWidth = 140;
			this.Custom3UserValue2Number.Location = new System.Drawing.Point(595, 114);
			this.Custom3UserValue2Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue2Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue2Number.Name = "Custom3UserValue2Number";
			this.Custom3UserValue2Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue2Number.TabIndex = 12;

			//
			// Custom3UserValue3Number
			//
            this.Custom3UserValue3Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue3Number.Binding = "0.00";
			this.Custom3UserValue3Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue3Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue3Number.Inline = true;
			this.Custom3UserValue3Number.IsPassword = false;
			this.Custom3UserValue3Number.Label = "User Value 3";
			this.Custom3UserValue3Number.LabelHeight = 20;
			this.Custom3UserValue3Number.LabelWidth = 140;
			this.Custom3UserValue3Number.Location = new System.Drawing.Point(3, 151);
			this.Custom3UserValue3Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue3Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue3Number.Name = "Custom3UserValue3Number";
			this.Custom3UserValue3Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue3Number.TabIndex = 13;

			//
			// Custom3UserValue4Number
			//
            this.Custom3UserValue4Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue4Number.Binding = "0.00";
			this.Custom3UserValue4Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue4Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue4Number.Inline = true;
			this.Custom3UserValue4Number.IsPassword = false;
			this.Custom3UserValue4Number.Label = "User Value 4";
			this.Custom3UserValue4Number.LabelHeight = 20;
			this.Custom3UserValue4Number.LabelWidth = 140;
			this.Custom3UserValue4Number.Location = new System.Drawing.Point(299, 151);
			this.Custom3UserValue4Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue4Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue4Number.Name = "Custom3UserValue4Number";
        }

		#endregion
	}
}
