namespace Cello
{
    partial class MLCTemplateDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OkButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.Line1RadioButton = new System.Windows.Forms.RadioButton();
            this.Line2RadioButton = new System.Windows.Forms.RadioButton();
            this.Line3RadioButton = new System.Windows.Forms.RadioButton();
            this.Line4RadioButton = new System.Windows.Forms.RadioButton();
            this.Line5RadioButton = new System.Windows.Forms.RadioButton();
            this.Line6RadioButton = new System.Windows.Forms.RadioButton();
            this.Line7RadioButton = new System.Windows.Forms.RadioButton();
            this.Line8RadioButton = new System.Windows.Forms.RadioButton();
            this.Line9RadioButton = new System.Windows.Forms.RadioButton();
            this.Line10RadioButton = new System.Windows.Forms.RadioButton();
            this.DocGroupBox = new System.Windows.Forms.GroupBox();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.GuideTabPage = new System.Windows.Forms.TabPage();
            this.Page01TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage1 = new Cello.MLCTemplatePageControl();
            this.Page02TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage2 = new Cello.MLCTemplatePageControl();
            this.Page03TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage3 = new Cello.MLCTemplatePageControl();
            this.Page04TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage4 = new Cello.MLCTemplatePageControl();
            this.Page05TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage5 = new Cello.MLCTemplatePageControl();
            this.Page06TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage6 = new Cello.MLCTemplatePageControl();
            this.Page07TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage7 = new Cello.MLCTemplatePageControl();
            this.Page08TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage8 = new Cello.MLCTemplatePageControl();
            this.Page09TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage9 = new Cello.MLCTemplatePageControl();
            this.Page10TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage10 = new Cello.MLCTemplatePageControl();
            this.Page11TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage11 = new Cello.MLCTemplatePageControl();
            this.Page12TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage12 = new Cello.MLCTemplatePageControl();
            this.Page13TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage13 = new Cello.MLCTemplatePageControl();
            this.Page14TabPage = new System.Windows.Forms.TabPage();
            this.mlcTemplatePage14 = new Cello.MLCTemplatePageControl();
            this.ApplyButton = new Cello.StandardControls.ButtonControl();
            this.CreatedByTextControl = new Cello.StandardControls.TextControl();
            this.VersionTextControl = new Cello.StandardControls.TextControl();
            this.FlagTextControl = new Cello.StandardControls.TextControl();
            this.NameTextControl = new Cello.StandardControls.TextControl();
            this.DescriptionTextControl = new Cello.StandardControls.TextControl();
            this.BigTextControl = new Cello.StandardControls.TextControl();
            this.DocGroupBox.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GuideTabPage.SuspendLayout();
            this.Page01TabPage.SuspendLayout();
            this.Page02TabPage.SuspendLayout();
            this.Page03TabPage.SuspendLayout();
            this.Page04TabPage.SuspendLayout();
            this.Page05TabPage.SuspendLayout();
            this.Page06TabPage.SuspendLayout();
            this.Page07TabPage.SuspendLayout();
            this.Page08TabPage.SuspendLayout();
            this.Page09TabPage.SuspendLayout();
            this.Page10TabPage.SuspendLayout();
            this.Page11TabPage.SuspendLayout();
            this.Page12TabPage.SuspendLayout();
            this.Page13TabPage.SuspendLayout();
            this.Page14TabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(786, 593);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Location = new System.Drawing.Point(867, 593);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 1;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // Line1RadioButton
            // 
            this.Line1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line1RadioButton.Location = new System.Drawing.Point(39, 127);
            this.Line1RadioButton.Name = "Line1RadioButton";
            this.Line1RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line1RadioButton.TabIndex = 32;
            this.Line1RadioButton.Tag = "0";
            this.Line1RadioButton.Text = "Not Set";
            this.Line1RadioButton.UseVisualStyleBackColor = true;
            this.Line1RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line2RadioButton
            // 
            this.Line2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line2RadioButton.Location = new System.Drawing.Point(39, 163);
            this.Line2RadioButton.Name = "Line2RadioButton";
            this.Line2RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line2RadioButton.TabIndex = 33;
            this.Line2RadioButton.Tag = "1";
            this.Line2RadioButton.Text = "Not Set";
            this.Line2RadioButton.UseVisualStyleBackColor = true;
            this.Line2RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line3RadioButton
            // 
            this.Line3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line3RadioButton.Location = new System.Drawing.Point(39, 199);
            this.Line3RadioButton.Name = "Line3RadioButton";
            this.Line3RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line3RadioButton.TabIndex = 34;
            this.Line3RadioButton.Tag = "2";
            this.Line3RadioButton.Text = "Not Set";
            this.Line3RadioButton.UseVisualStyleBackColor = true;
            this.Line3RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line4RadioButton
            // 
            this.Line4RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line4RadioButton.Location = new System.Drawing.Point(39, 235);
            this.Line4RadioButton.Name = "Line4RadioButton";
            this.Line4RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line4RadioButton.TabIndex = 35;
            this.Line4RadioButton.Tag = "3";
            this.Line4RadioButton.Text = "Not Set";
            this.Line4RadioButton.UseVisualStyleBackColor = true;
            this.Line4RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line5RadioButton
            // 
            this.Line5RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line5RadioButton.Location = new System.Drawing.Point(39, 271);
            this.Line5RadioButton.Name = "Line5RadioButton";
            this.Line5RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line5RadioButton.TabIndex = 36;
            this.Line5RadioButton.Tag = "4";
            this.Line5RadioButton.Text = "Not Set";
            this.Line5RadioButton.UseVisualStyleBackColor = true;
            this.Line5RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line6RadioButton
            // 
            this.Line6RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line6RadioButton.Location = new System.Drawing.Point(39, 307);
            this.Line6RadioButton.Name = "Line6RadioButton";
            this.Line6RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line6RadioButton.TabIndex = 37;
            this.Line6RadioButton.Tag = "5";
            this.Line6RadioButton.Text = "Not Set";
            this.Line6RadioButton.UseVisualStyleBackColor = true;
            this.Line6RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line7RadioButton
            // 
            this.Line7RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line7RadioButton.Location = new System.Drawing.Point(39, 343);
            this.Line7RadioButton.Name = "Line7RadioButton";
            this.Line7RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line7RadioButton.TabIndex = 38;
            this.Line7RadioButton.Tag = "6";
            this.Line7RadioButton.Text = "Not Set";
            this.Line7RadioButton.UseVisualStyleBackColor = true;
            this.Line7RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line8RadioButton
            // 
            this.Line8RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line8RadioButton.Location = new System.Drawing.Point(39, 379);
            this.Line8RadioButton.Name = "Line8RadioButton";
            this.Line8RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line8RadioButton.TabIndex = 39;
            this.Line8RadioButton.Tag = "7";
            this.Line8RadioButton.Text = "Not Set";
            this.Line8RadioButton.UseVisualStyleBackColor = true;
            this.Line8RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line9RadioButton
            // 
            this.Line9RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line9RadioButton.Location = new System.Drawing.Point(39, 415);
            this.Line9RadioButton.Name = "Line9RadioButton";
            this.Line9RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line9RadioButton.TabIndex = 40;
            this.Line9RadioButton.Tag = "8";
            this.Line9RadioButton.Text = "Not Set";
            this.Line9RadioButton.UseVisualStyleBackColor = true;
            this.Line9RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // Line10RadioButton
            // 
            this.Line10RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.Line10RadioButton.Location = new System.Drawing.Point(39, 451);
            this.Line10RadioButton.Name = "Line10RadioButton";
            this.Line10RadioButton.Size = new System.Drawing.Size(137, 30);
            this.Line10RadioButton.TabIndex = 41;
            this.Line10RadioButton.Tag = "9";
            this.Line10RadioButton.Text = "Not Set";
            this.Line10RadioButton.UseVisualStyleBackColor = true;
            this.Line10RadioButton.CheckedChanged += new System.EventHandler(this.LineRadioButton_CheckedChanged);
            // 
            // DocGroupBox
            // 
            this.DocGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DocGroupBox.Controls.Add(this.BigTextControl);
            this.DocGroupBox.Controls.Add(this.DescriptionTextControl);
            this.DocGroupBox.Location = new System.Drawing.Point(173, 26);
            this.DocGroupBox.Name = "DocGroupBox";
            this.DocGroupBox.Size = new System.Drawing.Size(775, 464);
            this.DocGroupBox.TabIndex = 42;
            this.DocGroupBox.TabStop = false;
            this.DocGroupBox.Text = "MLC 2006 Guide";
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.GuideTabPage);
            this.MainTabControl.Controls.Add(this.Page01TabPage);
            this.MainTabControl.Controls.Add(this.Page02TabPage);
            this.MainTabControl.Controls.Add(this.Page03TabPage);
            this.MainTabControl.Controls.Add(this.Page04TabPage);
            this.MainTabControl.Controls.Add(this.Page05TabPage);
            this.MainTabControl.Controls.Add(this.Page06TabPage);
            this.MainTabControl.Controls.Add(this.Page07TabPage);
            this.MainTabControl.Controls.Add(this.Page08TabPage);
            this.MainTabControl.Controls.Add(this.Page09TabPage);
            this.MainTabControl.Controls.Add(this.Page10TabPage);
            this.MainTabControl.Controls.Add(this.Page11TabPage);
            this.MainTabControl.Controls.Add(this.Page12TabPage);
            this.MainTabControl.Controls.Add(this.Page13TabPage);
            this.MainTabControl.Controls.Add(this.Page14TabPage);
            this.MainTabControl.Location = new System.Drawing.Point(12, 65);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(1011, 519);
            this.MainTabControl.TabIndex = 43;
            // 
            // GuideTabPage
            // 
            this.GuideTabPage.Controls.Add(this.DocGroupBox);
            this.GuideTabPage.Controls.Add(this.Line1RadioButton);
            this.GuideTabPage.Controls.Add(this.Line10RadioButton);
            this.GuideTabPage.Controls.Add(this.Line2RadioButton);
            this.GuideTabPage.Controls.Add(this.Line9RadioButton);
            this.GuideTabPage.Controls.Add(this.Line3RadioButton);
            this.GuideTabPage.Controls.Add(this.Line8RadioButton);
            this.GuideTabPage.Controls.Add(this.Line4RadioButton);
            this.GuideTabPage.Controls.Add(this.Line7RadioButton);
            this.GuideTabPage.Controls.Add(this.Line5RadioButton);
            this.GuideTabPage.Controls.Add(this.Line6RadioButton);
            this.GuideTabPage.Location = new System.Drawing.Point(4, 22);
            this.GuideTabPage.Name = "GuideTabPage";
            this.GuideTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GuideTabPage.Size = new System.Drawing.Size(1003, 493);
            this.GuideTabPage.TabIndex = 0;
            this.GuideTabPage.Text = "Guide";
            this.GuideTabPage.UseVisualStyleBackColor = true;
            // 
            // Page01TabPage
            // 
            this.Page01TabPage.Controls.Add(this.mlcTemplatePage1);
            this.Page01TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page01TabPage.Name = "Page01TabPage";
            this.Page01TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Page01TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page01TabPage.TabIndex = 1;
            this.Page01TabPage.Text = "Page 1";
            this.Page01TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage1
            // 
            this.mlcTemplatePage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage1.Location = new System.Drawing.Point(3, 3);
            this.mlcTemplatePage1.Name = "mlcTemplatePage1";
            this.mlcTemplatePage1.Size = new System.Drawing.Size(997, 487);
            this.mlcTemplatePage1.TabIndex = 0;
            // 
            // Page02TabPage
            // 
            this.Page02TabPage.Controls.Add(this.mlcTemplatePage2);
            this.Page02TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page02TabPage.Name = "Page02TabPage";
            this.Page02TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page02TabPage.TabIndex = 2;
            this.Page02TabPage.Text = "Page 2";
            this.Page02TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage2
            // 
            this.mlcTemplatePage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage2.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage2.Name = "mlcTemplatePage2";
            this.mlcTemplatePage2.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage2.TabIndex = 1;
            // 
            // Page03TabPage
            // 
            this.Page03TabPage.Controls.Add(this.mlcTemplatePage3);
            this.Page03TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page03TabPage.Name = "Page03TabPage";
            this.Page03TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page03TabPage.TabIndex = 3;
            this.Page03TabPage.Text = "Page 3";
            this.Page03TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage3
            // 
            this.mlcTemplatePage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage3.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage3.Name = "mlcTemplatePage3";
            this.mlcTemplatePage3.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage3.TabIndex = 1;
            // 
            // Page04TabPage
            // 
            this.Page04TabPage.Controls.Add(this.mlcTemplatePage4);
            this.Page04TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page04TabPage.Name = "Page04TabPage";
            this.Page04TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page04TabPage.TabIndex = 4;
            this.Page04TabPage.Text = "Page 4";
            this.Page04TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage4
            // 
            this.mlcTemplatePage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage4.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage4.Name = "mlcTemplatePage4";
            this.mlcTemplatePage4.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage4.TabIndex = 1;
            // 
            // Page05TabPage
            // 
            this.Page05TabPage.Controls.Add(this.mlcTemplatePage5);
            this.Page05TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page05TabPage.Name = "Page05TabPage";
            this.Page05TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page05TabPage.TabIndex = 5;
            this.Page05TabPage.Text = "Page 5";
            this.Page05TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage5
            // 
            this.mlcTemplatePage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage5.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage5.Name = "mlcTemplatePage5";
            this.mlcTemplatePage5.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage5.TabIndex = 1;
            // 
            // Page06TabPage
            // 
            this.Page06TabPage.Controls.Add(this.mlcTemplatePage6);
            this.Page06TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page06TabPage.Name = "Page06TabPage";
            this.Page06TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page06TabPage.TabIndex = 6;
            this.Page06TabPage.Text = "Page 6";
            this.Page06TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage6
            // 
            this.mlcTemplatePage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage6.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage6.Name = "mlcTemplatePage6";
            this.mlcTemplatePage6.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage6.TabIndex = 1;
            // 
            // Page07TabPage
            // 
            this.Page07TabPage.Controls.Add(this.mlcTemplatePage7);
            this.Page07TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page07TabPage.Name = "Page07TabPage";
            this.Page07TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page07TabPage.TabIndex = 7;
            this.Page07TabPage.Text = "Page 7";
            this.Page07TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage7
            // 
            this.mlcTemplatePage7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage7.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage7.Name = "mlcTemplatePage7";
            this.mlcTemplatePage7.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage7.TabIndex = 1;
            // 
            // Page08TabPage
            // 
            this.Page08TabPage.Controls.Add(this.mlcTemplatePage8);
            this.Page08TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page08TabPage.Name = "Page08TabPage";
            this.Page08TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page08TabPage.TabIndex = 8;
            this.Page08TabPage.Text = "Page 8";
            this.Page08TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage8
            // 
            this.mlcTemplatePage8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage8.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage8.Name = "mlcTemplatePage8";
            this.mlcTemplatePage8.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage8.TabIndex = 1;
            // 
            // Page09TabPage
            // 
            this.Page09TabPage.Controls.Add(this.mlcTemplatePage9);
            this.Page09TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page09TabPage.Name = "Page09TabPage";
            this.Page09TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page09TabPage.TabIndex = 9;
            this.Page09TabPage.Text = "Page 9";
            this.Page09TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage9
            // 
            this.mlcTemplatePage9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage9.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage9.Name = "mlcTemplatePage9";
            this.mlcTemplatePage9.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage9.TabIndex = 1;
            // 
            // Page10TabPage
            // 
            this.Page10TabPage.Controls.Add(this.mlcTemplatePage10);
            this.Page10TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page10TabPage.Name = "Page10TabPage";
            this.Page10TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page10TabPage.TabIndex = 10;
            this.Page10TabPage.Text = "Page 10";
            this.Page10TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage10
            // 
            this.mlcTemplatePage10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage10.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage10.Name = "mlcTemplatePage10";
            this.mlcTemplatePage10.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage10.TabIndex = 1;
            // 
            // Page11TabPage
            // 
            this.Page11TabPage.Controls.Add(this.mlcTemplatePage11);
            this.Page11TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page11TabPage.Name = "Page11TabPage";
            this.Page11TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page11TabPage.TabIndex = 11;
            this.Page11TabPage.Text = "Page 11";
            this.Page11TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage11
            // 
            this.mlcTemplatePage11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage11.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage11.Name = "mlcTemplatePage11";
            this.mlcTemplatePage11.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage11.TabIndex = 1;
            // 
            // Page12TabPage
            // 
            this.Page12TabPage.Controls.Add(this.mlcTemplatePage12);
            this.Page12TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page12TabPage.Name = "Page12TabPage";
            this.Page12TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page12TabPage.TabIndex = 12;
            this.Page12TabPage.Text = "Page 12";
            this.Page12TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage12
            // 
            this.mlcTemplatePage12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage12.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage12.Name = "mlcTemplatePage12";
            this.mlcTemplatePage12.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage12.TabIndex = 1;
            // 
            // Page13TabPage
            // 
            this.Page13TabPage.Controls.Add(this.mlcTemplatePage13);
            this.Page13TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page13TabPage.Name = "Page13TabPage";
            this.Page13TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page13TabPage.TabIndex = 13;
            this.Page13TabPage.Text = "Page 13";
            this.Page13TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage13
            // 
            this.mlcTemplatePage13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage13.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage13.Name = "mlcTemplatePage13";
            this.mlcTemplatePage13.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage13.TabIndex = 1;
            // 
            // Page14TabPage
            // 
            this.Page14TabPage.Controls.Add(this.mlcTemplatePage14);
            this.Page14TabPage.Location = new System.Drawing.Point(4, 22);
            this.Page14TabPage.Name = "Page14TabPage";
            this.Page14TabPage.Size = new System.Drawing.Size(1003, 493);
            this.Page14TabPage.TabIndex = 14;
            this.Page14TabPage.Text = "Page 14";
            this.Page14TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcTemplatePage14
            // 
            this.mlcTemplatePage14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlcTemplatePage14.Location = new System.Drawing.Point(0, 0);
            this.mlcTemplatePage14.Name = "mlcTemplatePage14";
            this.mlcTemplatePage14.Size = new System.Drawing.Size(1003, 493);
            this.mlcTemplatePage14.TabIndex = 1;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.Location = new System.Drawing.Point(948, 593);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 44;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CreatedByTextControl
            // 
            this.CreatedByTextControl.BackColor = System.Drawing.Color.Transparent;
            this.CreatedByTextControl.Binding = "";
            this.CreatedByTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.CreatedByTextControl.Label = "Created By:";
            this.CreatedByTextControl.Location = new System.Drawing.Point(471, 12);
            this.CreatedByTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.CreatedByTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.CreatedByTextControl.Name = "CreatedByTextControl";
            this.CreatedByTextControl.Size = new System.Drawing.Size(110, 45);
            this.CreatedByTextControl.TabIndex = 48;
            // 
            // VersionTextControl
            // 
            this.VersionTextControl.BackColor = System.Drawing.Color.Transparent;
            this.VersionTextControl.Binding = "";
            this.VersionTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.VersionTextControl.Label = "Version:";
            this.VersionTextControl.Location = new System.Drawing.Point(355, 12);
            this.VersionTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.VersionTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.VersionTextControl.Name = "VersionTextControl";
            this.VersionTextControl.Size = new System.Drawing.Size(110, 45);
            this.VersionTextControl.TabIndex = 47;
            // 
            // FlagTextControl
            // 
            this.FlagTextControl.BackColor = System.Drawing.Color.Transparent;
            this.FlagTextControl.Binding = "";
            this.FlagTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.FlagTextControl.Label = "Flag:";
            this.FlagTextControl.Location = new System.Drawing.Point(239, 12);
            this.FlagTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.FlagTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.FlagTextControl.Name = "FlagTextControl";
            this.FlagTextControl.Size = new System.Drawing.Size(110, 45);
            this.FlagTextControl.TabIndex = 46;
            // 
            // NameTextControl
            // 
            this.NameTextControl.BackColor = System.Drawing.Color.Transparent;
            this.NameTextControl.Binding = "";
            this.NameTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.NameTextControl.Label = "Name:";
            this.NameTextControl.Location = new System.Drawing.Point(16, 12);
            this.NameTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.NameTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.NameTextControl.Name = "NameTextControl";
            this.NameTextControl.Size = new System.Drawing.Size(217, 45);
            this.NameTextControl.TabIndex = 45;
            // 
            // DescriptionTextControl
            // 
            this.DescriptionTextControl.BackColor = System.Drawing.Color.Transparent;
            this.DescriptionTextControl.Binding = "";
            this.DescriptionTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.DescriptionTextControl.Label = "Description:";
            this.DescriptionTextControl.Location = new System.Drawing.Point(19, 19);
            this.DescriptionTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.DescriptionTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.DescriptionTextControl.Name = "DescriptionTextControl";
            this.DescriptionTextControl.Size = new System.Drawing.Size(217, 45);
            this.DescriptionTextControl.TabIndex = 49;
            // 
            // BigTextControl
            // 
            this.BigTextControl.AutoScroll = true;
            this.BigTextControl.BackColor = System.Drawing.Color.Transparent;
            this.BigTextControl.Binding = "";
            this.BigTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.BigTextControl.Label = "";
            this.BigTextControl.LabelHeight = 0;
            this.BigTextControl.LabelWidth = 0;
            this.BigTextControl.Location = new System.Drawing.Point(19, 85);
            this.BigTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.BigTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.BigTextControl.Name = "BigTextControl";
            this.BigTextControl.Size = new System.Drawing.Size(750, 373);
            this.BigTextControl.TabIndex = 50;
            // 
            // MLCTemplateDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 628);
            this.ControlBox = false;
            this.Controls.Add(this.CreatedByTextControl);
            this.Controls.Add(this.VersionTextControl);
            this.Controls.Add(this.FlagTextControl);
            this.Controls.Add(this.NameTextControl);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(758, 447);
            this.Name = "MLCTemplateDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MLC";
            this.DocGroupBox.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GuideTabPage.ResumeLayout(false);
            this.Page01TabPage.ResumeLayout(false);
            this.Page02TabPage.ResumeLayout(false);
            this.Page03TabPage.ResumeLayout(false);
            this.Page04TabPage.ResumeLayout(false);
            this.Page05TabPage.ResumeLayout(false);
            this.Page06TabPage.ResumeLayout(false);
            this.Page07TabPage.ResumeLayout(false);
            this.Page08TabPage.ResumeLayout(false);
            this.Page09TabPage.ResumeLayout(false);
            this.Page10TabPage.ResumeLayout(false);
            this.Page11TabPage.ResumeLayout(false);
            this.Page12TabPage.ResumeLayout(false);
            this.Page13TabPage.ResumeLayout(false);
            this.Page14TabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Cello.StandardControls.ButtonControl OkButton;
        private Cello.StandardControls.ButtonControl ExitButton;
        private System.Windows.Forms.RadioButton Line1RadioButton;
        private System.Windows.Forms.RadioButton Line2RadioButton;
        private System.Windows.Forms.RadioButton Line3RadioButton;
        private System.Windows.Forms.RadioButton Line4RadioButton;
        private System.Windows.Forms.RadioButton Line5RadioButton;
        private System.Windows.Forms.RadioButton Line6RadioButton;
        private System.Windows.Forms.RadioButton Line7RadioButton;
        private System.Windows.Forms.RadioButton Line8RadioButton;
        private System.Windows.Forms.RadioButton Line9RadioButton;
        private System.Windows.Forms.RadioButton Line10RadioButton;
        private System.Windows.Forms.GroupBox DocGroupBox;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage GuideTabPage;
        private System.Windows.Forms.TabPage Page01TabPage;
        private System.Windows.Forms.TabPage Page02TabPage;
        private System.Windows.Forms.TabPage Page03TabPage;
        private System.Windows.Forms.TabPage Page04TabPage;
        private System.Windows.Forms.TabPage Page05TabPage;
        private System.Windows.Forms.TabPage Page06TabPage;
        private System.Windows.Forms.TabPage Page07TabPage;
        private System.Windows.Forms.TabPage Page08TabPage;
        private System.Windows.Forms.TabPage Page09TabPage;
        private System.Windows.Forms.TabPage Page10TabPage;
        private System.Windows.Forms.TabPage Page11TabPage;
        private System.Windows.Forms.TabPage Page12TabPage;
        private System.Windows.Forms.TabPage Page13TabPage;
        private System.Windows.Forms.TabPage Page14TabPage;
        private Cello.MLCTemplatePageControl mlcTemplatePage1;
        private Cello.MLCTemplatePageControl mlcTemplatePage2;
        private Cello.MLCTemplatePageControl mlcTemplatePage3;
        private Cello.MLCTemplatePageControl mlcTemplatePage4;
        private Cello.MLCTemplatePageControl mlcTemplatePage5;
        private Cello.MLCTemplatePageControl mlcTemplatePage6;
        private Cello.MLCTemplatePageControl mlcTemplatePage7;
        private Cello.MLCTemplatePageControl mlcTemplatePage8;
        private Cello.MLCTemplatePageControl mlcTemplatePage9;
        private Cello.MLCTemplatePageControl mlcTemplatePage10;
        private Cello.MLCTemplatePageControl mlcTemplatePage11;
        private Cello.MLCTemplatePageControl mlcTemplatePage12;
        private Cello.MLCTemplatePageControl mlcTemplatePage13;
        private Cello.MLCTemplatePageControl mlcTemplatePage14;
        private Cello.StandardControls.ButtonControl ApplyButton;
        private Cello.StandardControls.TextControl CreatedByTextControl;
        private Cello.StandardControls.TextControl VersionTextControl;
        private Cello.StandardControls.TextControl FlagTextControl;
        private Cello.StandardControls.TextControl NameTextControl;
        private Cello.StandardControls.TextControl DescriptionTextControl;
        private Cello.StandardControls.TextControl BigTextControl;
    }
}
