namespace Cello
{
    using System;
    using Cello.Data;
    using Cello.StandardControls;
    using DevExpress.XtraEditors;
    using DocuSign.eSign.Api;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ContractCopyWizard : FormControl
    {
		/// <summary>
		/// Finishes the designer setup. Its EndInit and ResumeLayout calls belong at the end.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCopyWizard));
			UserValue25Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue25Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue25Number.Label = "User Value 25";
			UserValue25Number.LabelWidth = 140;
			UserValue25Number.Location = new System.Drawing.Point(595, 242);
			UserValue25Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue25Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue25Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue25Number.Name = "UserValue25Number";
			UserValue25Number.Size = new System.Drawing.Size(290, 45);
			UserValue25Number.TabIndex = 14;
			// 
			// UserValue26Number
			// 
			UserValue26Number.BackColor = System.Drawing.SystemColors.Control;
			UserValue26Number.Binding = "0.00";
			UserValue26Number.ErrorMessage = "Label Text Field cannot be blank.";
			UserValue26Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue26Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue26Number.Label = "User Value 26";
			UserValue26Number.LabelWidth = 140;
			UserValue26Number.Location = new System.Drawing.Point(3, 300);
			UserValue26Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue26Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue26Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue26Number.Name = "UserValue26Number";
			UserValue26Number.Size = new System.Drawing.Size(290, 45);
			UserValue26Number.TabIndex = 15;
			// 
			// UserValue27Number
			// 
			UserValue27Number.BackColor = System.Drawing.SystemColors.Control;
			UserValue27Number.Binding = "0.00";
			UserValue27Number.ErrorMessage = "Label Text Field cannot be blank.";
			UserValue27Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue27Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue27Number.Label = "User Value 27";
			UserValue27Number.LabelWidth = 140;
			UserValue27Number.Location = new System.Drawing.Point(299, 300);
			UserValue27Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue27Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue27Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue27Number.Name = "UserValue27Number";
			UserValue27Number.Size = new System.Drawing.Size(290, 45);
			UserValue27Number.TabIndex = 16;
			// 
			// UserValue28Number
			// 
			UserValue28Number.BackColor = System.Drawing.SystemColors.Control;
			UserValue28Number.Binding = "0.00";
			UserValue28Number.ErrorMessage = "Label Text Field cannot be blank.";
			UserValue28Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue28Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue28Number.Label = "User Value 28";
			UserValue28Number.LabelWidth = 140;
			UserValue28Number.Location = new System.Drawing.Point(595, 300);
			UserValue28Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue28Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue28Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue28Number.Name = "UserValue28Number";
			UserValue28Number.Size = new System.Drawing.Size(290, 45);
			UserValue28Number.TabIndex = 17;
			// 
			// UserValue29Number
			// 
			UserValue29Number.BackColor = System.Drawing.SystemColors.Control;
			UserValue29Number.Binding = "0.00";
			UserValue29Number.ErrorMessage = "Label Text Field cannot be blank.";
			UserValue29Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue29Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue29Number.Label = "User Value 29";
			UserValue29Number.LabelWidth = 140;
			UserValue29Number.Location = new System.Drawing.Point(3, 358);
			UserValue29Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue29Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue29Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue29Number.Name = "UserValue29Number";
			UserValue29Number.Size = new System.Drawing.Size(290, 45);
			UserValue29Number.TabIndex = 18;
			// 
			// UserValue30Number
			// 
			UserValue30Number.BackColor = System.Drawing.SystemColors.Control;
			UserValue30Number.Binding = "0.00";
			UserValue30Number.ErrorMessage = "Label Text Field cannot be blank.";
			UserValue30Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			UserValue30Number.ForeColor = System.Drawing.SystemColors.WindowText;
			UserValue30Number.Label = "User Value 30";
			UserValue30Number.LabelWidth = 140;
			UserValue30Number.Location = new System.Drawing.Point(299, 358);
			UserValue30Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			UserValue30Number.MaximumSize = new System.Drawing.Size(0, 0);
			UserValue30Number.MinimumSize = new System.Drawing.Size(110, 31);
			UserValue30Number.Name = "UserValue30Number";
			UserValue30Number.Size = new System.Drawing.Size(290, 45);
			UserValue30Number.TabIndex = 19;
			// 
			// ContractCopyWizardPage6
			// 
			ContractCopyWizardPage6.AutoScroll = true;
			ContractCopyWizardPage6.Controls.Add(this.flowLayoutPanel1);
			ContractCopyWizardPage6.Name = "ContractCopyWizardPage6";
			ContractCopyWizardPage6.Size = new System.Drawing.Size(933, 577);
			ContractCopyWizardPage6.Text = "Custom Fields 4";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.flowLayoutPanel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(916, 940);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel2.Controls.Add(this.UserField31TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField32TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField33TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField34TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField35TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField36TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField37TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField38TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField39TextControl);
			this.flowLayoutPanel2.Controls.Add(this.UserField40TextControl);
			this.flowLayoutPanel2.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.flowLayoutPanel2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(900, 2);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(900, 408);
			this.flowLayoutPanel2.TabIndex = 385;
			// 
			// UserField31TextControl
			// 
			this.UserField31TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField31TextControl.Binding = "";
			this.UserField31TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField31TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField31TextControl.Label = "UserField1";
			this.UserField31TextControl.LabelHeight = 25;
			this.UserField31TextControl.LabelWidth = 280;
			this.UserField31TextControl.Location = new System.Drawing.Point(3, 10);
			this.UserField31TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField31TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField31TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField31TextControl.MultiLine = true;
			this.UserField31TextControl.Name = "UserField31TextControl";
			this.UserField31TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField31TextControl.TabIndex = 0;
			// 
			// UserField32TextControl
			// 
			this.UserField32TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField32TextControl.Binding = "";
			this.UserField32TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField32TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField32TextControl.Label = "UserField2";
			this.UserField32TextControl.LabelHeight = 25;
			this.UserField32TextControl.LabelWidth = 280;
			this.UserField32TextControl.Location = new System.Drawing.Point(299, 10);
			this.UserField32TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField32TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField32TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField32TextControl.MultiLine = true;
			this.UserField32TextControl.Name = "UserField32TextControl";
			this.UserField32TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField32TextControl.TabIndex = 1;
			// 
			// UserField33TextControl
			// 
			this.UserField33TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField33TextControl.Binding = "";
			this.UserField33TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField33TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField33TextControl.Label = "UserField3";
			this.UserField33TextControl.LabelHeight = 25;
			this.UserField33TextControl.LabelWidth = 280;
			this.UserField33TextControl.Location = new System.Drawing.Point(595, 10);
			this.UserField33TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField33TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField33TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField33TextControl.MultiLine = true;
			this.UserField33TextControl.Name = "UserField33TextControl";
			this.UserField33TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField33TextControl.TabIndex = 2;
			// 
			// UserField34TextControl
			// 
			this.UserField34TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField34TextControl.Binding = "";
			this.UserField34TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField34TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField34TextControl.Label = "UserField4";
			this.UserField34TextControl.LabelHeight = 25;
			this.UserField34TextControl.LabelWidth = 280;
			this.UserField34TextControl.Location = new System.Drawing.Point(3, 112);
			this.UserField34TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField34TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField34TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField34TextControl.MultiLine = true;
			this.UserField34TextControl.Name = "UserField34TextControl";
			this.UserField34TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField34TextControl.TabIndex = 3;
			// 
			// UserField35TextControl
			// 
			this.UserField35TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField35TextControl.Binding = "";
			this.UserField35TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField35TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField35TextControl.Label = "UserField5";
			this.UserField35TextControl.LabelHeight = 25;
			this.UserField35TextControl.LabelWidth = 280;
			this.UserField35TextControl.Location = new System.Drawing.Point(299, 112);
			this.UserField35TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField35TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField35TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField35TextControl.MultiLine = true;
			this.UserField35TextControl.Name = "UserField35TextControl";
			this.UserField35TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField35TextControl.TabIndex = 4;
			// 
			// UserField36TextControl
			// 
			this.UserField36TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField36TextControl.Binding = "";
			this.UserField36TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField36TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField36TextControl.Label = "UserField6";
			this.UserField36TextControl.LabelHeight = 25;
			this.UserField36TextControl.LabelWidth = 280;
			this.UserField36TextControl.Location = new System.Drawing.Point(595, 112);
			this.UserField36TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField36TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField36TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField36TextControl.MultiLine = true;
			this.UserField36TextControl.Name = "UserField36TextControl";
			this.UserField36TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField36TextControl.TabIndex = 5;
			// 
			// UserField37TextControl
			// 
			this.UserField37TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField37TextControl.Binding = "";
			this.UserField37TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField37TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField37TextControl.Label = "UserField7";
			this.UserField37TextControl.LabelHeight = 25;
			this.UserField37TextControl.LabelWidth = 280;
			this.UserField37TextControl.Location = new System.Drawing.Point(3, 214);
			this.UserField37TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField37TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField37TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField37TextControl.MultiLine = true;
			this.UserField37TextControl.Name = "UserField37TextControl";
			this.UserField37TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField37TextControl.TabIndex = 6;
			// 
			// UserField38TextControl
			// 
			this.UserField38TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField38TextControl.Binding = "";
			this.UserField38TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField38TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField38TextControl.Label = "UserField8";
			this.UserField38TextControl.LabelHeight = 25;
			this.UserField38TextControl.LabelWidth = 280;
			this.UserField38TextControl.Location = new System.Drawing.Point(299, 214);
			this.UserField38TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField38TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField38TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField38TextControl.MultiLine = true;
			this.UserField38TextControl.Name = "UserField38TextControl";
			this.UserField38TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField38TextControl.TabIndex = 7;
			// 
			// UserField39TextControl
			// 
			this.UserField39TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField39TextControl.Binding = "";
			this.UserField39TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField39TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField39TextControl.Label = "UserField9";
			this.UserField39TextControl.LabelHeight = 25;
			this.UserField39TextControl.LabelWidth = 280;
			this.UserField39TextControl.Location = new System.Drawing.Point(595, 214);
			this.UserField39TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField39TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField39TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField39TextControl.MultiLine = true;
			this.UserField39TextControl.Name = "UserField39TextControl";
			this.UserField39TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField39TextControl.TabIndex = 8;
			// 
			// UserField40TextControl
			// 
			this.UserField40TextControl.BackColor = System.Drawing.SystemColors.Control;
			this.UserField40TextControl.Binding = "";
			this.UserField40TextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserField40TextControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserField40TextControl.Label = "UserField10";
			this.UserField40TextControl.LabelHeight = 25;
			this.UserField40TextControl.LabelWidth = 280;
			this.UserField40TextControl.Location = new System.Drawing.Point(3, 316);
			this.UserField40TextControl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserField40TextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserField40TextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserField40TextControl.MultiLine = true;
			this.UserField40TextControl.Name = "UserField40TextControl";
			this.UserField40TextControl.Size = new System.Drawing.Size(290, 89);
			this.UserField40TextControl.TabIndex = 9;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.AutoSize = true;
			this.flowLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel3.Controls.Add(this.UserFlag31CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag32CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag33CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag34CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag35CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag36CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag37CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag38CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag39CheckBox);
			this.flowLayoutPanel3.Controls.Add(this.UserFlag40CheckBox);
			this.flowLayoutPanel3.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.flowLayoutPanel3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 417);
			this.flowLayoutPanel3.MinimumSize = new System.Drawing.Size(900, 2);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(900, 108);
			this.flowLayoutPanel3.TabIndex = 0;
			// 
			// UserFlag31CheckBox
			// 
			this.UserFlag31CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag31CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag31CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag31CheckBox.Location = new System.Drawing.Point(3, 3);
			this.UserFlag31CheckBox.Name = "UserFlag31CheckBox";
			this.UserFlag31CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag31CheckBox.TabIndex = 0;
			this.UserFlag31CheckBox.Text = "UserFlag1";
			this.UserFlag31CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag32CheckBox
			// 
			this.UserFlag32CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag32CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag32CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag32CheckBox.Location = new System.Drawing.Point(227, 3);
			this.UserFlag32CheckBox.Name = "UserFlag32CheckBox";
			this.UserFlag32CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag32CheckBox.TabIndex = 1;
			this.UserFlag32CheckBox.Text = "UserFlag2";
			this.UserFlag32CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag33CheckBox
			// 
			this.UserFlag33CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag33CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag33CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag33CheckBox.Location = new System.Drawing.Point(451, 3);
			this.UserFlag33CheckBox.Name = "UserFlag33CheckBox";
			this.UserFlag33CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag33CheckBox.TabIndex = 2;
			this.UserFlag33CheckBox.Text = "UserFlag3";
			this.UserFlag33CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag34CheckBox
			// 
			this.UserFlag34CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag34CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag34CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag34CheckBox.Location = new System.Drawing.Point(675, 3);
			this.UserFlag34CheckBox.Name = "UserFlag34CheckBox";
			this.UserFlag34CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag34CheckBox.TabIndex = 3;
			this.UserFlag34CheckBox.Text = "UserFlag4";
			this.UserFlag34CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag35CheckBox
			// 
			this.UserFlag35CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag35CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag35CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag35CheckBox.Location = new System.Drawing.Point(3, 39);
			this.UserFlag35CheckBox.Name = "UserFlag35CheckBox";
			this.UserFlag35CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag35CheckBox.TabIndex = 4;
			this.UserFlag35CheckBox.Text = "UserFlag5";
			this.UserFlag35CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag36CheckBox
			// 
			this.UserFlag36CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag36CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag36CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag36CheckBox.Location = new System.Drawing.Point(227, 39);
			this.UserFlag36CheckBox.Name = "UserFlag36CheckBox";
			this.UserFlag36CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag36CheckBox.TabIndex = 5;
			this.UserFlag36CheckBox.Text = "UserFlag6";
			this.UserFlag36CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag37CheckBox
			// 
			this.UserFlag37CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag37CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag37CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag37CheckBox.Location = new System.Drawing.Point(451, 39);
			this.UserFlag37CheckBox.Name = "UserFlag37CheckBox";
			this.UserFlag37CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag37CheckBox.TabIndex = 6;
			this.UserFlag37CheckBox.Text = "UserFlag7";
			this.UserFlag37CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag38CheckBox
			// 
			this.UserFlag38CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag38CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag38CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag38CheckBox.Location = new System.Drawing.Point(675, 39);
			this.UserFlag38CheckBox.Name = "UserFlag38CheckBox";
			this.UserFlag38CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag38CheckBox.TabIndex = 7;
			this.UserFlag38CheckBox.Text = "UserFlag8";
			this.UserFlag38CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag39CheckBox
			// 
			this.UserFlag39CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag39CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag39CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag39CheckBox.Location = new System.Drawing.Point(3, 75);
			this.UserFlag39CheckBox.Name = "UserFlag39CheckBox";
			this.UserFlag39CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag39CheckBox.TabIndex = 8;
			this.UserFlag39CheckBox.Text = "UserFlag9";
			this.UserFlag39CheckBox.UseVisualStyleBackColor = false;
			// 
			// UserFlag40CheckBox
			// 
			this.UserFlag40CheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.UserFlag40CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserFlag40CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserFlag40CheckBox.Location = new System.Drawing.Point(227, 75);
			this.UserFlag40CheckBox.Name = "UserFlag40CheckBox";
			this.UserFlag40CheckBox.Size = new System.Drawing.Size(218, 30);
			this.UserFlag40CheckBox.TabIndex = 9;
			this.UserFlag40CheckBox.Text = "UserFlag10";
			this.UserFlag40CheckBox.UseVisualStyleBackColor = false;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.AutoSize = true;
			this.flowLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel4.Controls.Add(this.UserDate31Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate32Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate33Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate34Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate35Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate36Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate37Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate38Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate39Date);
			this.flowLayoutPanel4.Controls.Add(this.UserDate40Date);
			this.flowLayoutPanel4.Controls.Add(this.UserValue31Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue32Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue33Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue34Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue35Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue36Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue37Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue38Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue39Number);
			this.flowLayoutPanel4.Controls.Add(this.UserValue40Number);
			this.flowLayoutPanel4.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.flowLayoutPanel4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 531);
			this.flowLayoutPanel4.MinimumSize = new System.Drawing.Size(900, 0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(900, 406);
			this.flowLayoutPanel4.TabIndex = 1;
			// 
			// UserDate31Date
			// 
			this.UserDate31Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate31Date.Binding = resources.GetObject("UserDate31Date.Binding");
			this.UserDate31Date.DateFormat = "dd MMMM yyyy";
			this.UserDate31Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate31Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate31Date.HasTime = false;
			this.UserDate31Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate31Date.IsNullDate = true;
			this.UserDate31Date.Label = "User Date1";
			this.UserDate31Date.LabelWidth = 140;
			this.UserDate31Date.Location = new System.Drawing.Point(3, 10);
			this.UserDate31Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate31Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate31Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate31Date.Name = "UserDate31Date";
			this.UserDate31Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate31Date.TabIndex = 0;
			this.UserDate31Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate31Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate32Date
			// 
			this.UserDate32Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate32Date.Binding = resources.GetObject("UserDate32Date.Binding");
			this.UserDate32Date.DateFormat = "dd MMMM yyyy";
			this.UserDate32Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate32Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate32Date.HasTime = false;
			this.UserDate32Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate32Date.IsNullDate = true;
			this.UserDate32Date.Label = "User Date 2";
			this.UserDate32Date.LabelWidth = 140;
			this.UserDate32Date.Location = new System.Drawing.Point(299, 10);
			this.UserDate32Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate32Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate32Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate32Date.Name = "UserDate32Date";
			this.UserDate32Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate32Date.TabIndex = 1;
			this.UserDate32Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate32Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate33Date
			// 
			this.UserDate33Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate33Date.Binding = resources.GetObject("UserDate33Date.Binding");
			this.UserDate33Date.DateFormat = "dd MMMM yyyy";
			this.UserDate33Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate33Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate33Date.HasTime = false;
			this.UserDate33Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate33Date.IsNullDate = true;
			this.UserDate33Date.Label = "User Date 3";
			this.UserDate33Date.LabelWidth = 140;
			this.UserDate33Date.Location = new System.Drawing.Point(595, 10);
			this.UserDate33Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate33Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate33Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate33Date.Name = "UserDate33Date";
			this.UserDate33Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate33Date.TabIndex = 2;
			this.UserDate33Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate33Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate34Date
			// 
			this.UserDate34Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate34Date.Binding = resources.GetObject("UserDate34Date.Binding");
			this.UserDate34Date.DateFormat = "dd MMMM yyyy";
			this.UserDate34Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate34Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate34Date.HasTime = false;
			this.UserDate34Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate34Date.IsNullDate = true;
			this.UserDate34Date.Label = "User Date 4";
			this.UserDate34Date.LabelWidth = 140;
			this.UserDate34Date.Location = new System.Drawing.Point(3, 68);
			this.UserDate34Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate34Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate34Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate34Date.Name = "UserDate34Date";
			this.UserDate34Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate34Date.TabIndex = 3;
			this.UserDate34Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate34Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate35Date
			// 
			this.UserDate35Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate35Date.Binding = resources.GetObject("UserDate35Date.Binding");
			this.UserDate35Date.DateFormat = "dd MMMM yyyy";
			this.UserDate35Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate35Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate35Date.HasTime = false;
			this.UserDate35Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate35Date.IsNullDate = true;
			this.UserDate35Date.Label = "User Date 5";
			this.UserDate35Date.LabelWidth = 140;
			this.UserDate35Date.Location = new System.Drawing.Point(299, 68);
			this.UserDate35Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate35Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate35Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate35Date.Name = "UserDate35Date";
			this.UserDate35Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate35Date.TabIndex = 4;
			this.UserDate35Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate35Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate36Date
			// 
			this.UserDate36Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate36Date.Binding = resources.GetObject("UserDate36Date.Binding");
			this.UserDate36Date.DateFormat = "dd MMMM yyyy";
			this.UserDate36Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate36Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate36Date.HasTime = false;
			this.UserDate36Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate36Date.IsNullDate = true;
			this.UserDate36Date.Label = "User Date 6";
			this.UserDate36Date.LabelWidth = 140;
			this.UserDate36Date.Location = new System.Drawing.Point(595, 68);
			this.UserDate36Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate36Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate36Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate36Date.Name = "UserDate36Date";
			this.UserDate36Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate36Date.TabIndex = 5;
			this.UserDate36Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate36Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate37Date
			// 
			this.UserDate37Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate37Date.Binding = resources.GetObject("UserDate37Date.Binding");
			this.UserDate37Date.DateFormat = "dd MMMM yyyy";
			this.UserDate37Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate37Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate37Date.HasTime = false;
			this.UserDate37Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate37Date.IsNullDate = true;
			this.UserDate37Date.Label = "User Date 7";
			this.UserDate37Date.LabelWidth = 140;
			this.UserDate37Date.Location = new System.Drawing.Point(3, 126);
			this.UserDate37Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate37Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate37Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate37Date.Name = "UserDate37Date";
			this.UserDate37Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate37Date.TabIndex = 6;
			this.UserDate37Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate37Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate38Date
			// 
			this.UserDate38Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate38Date.Binding = resources.GetObject("UserDate38Date.Binding");
			this.UserDate38Date.DateFormat = "dd MMMM yyyy";
			this.UserDate38Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate38Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate38Date.HasTime = false;
			this.UserDate38Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate38Date.IsNullDate = true;
			this.UserDate38Date.Label = "User Date 8";
			this.UserDate38Date.LabelWidth = 140;
			this.UserDate38Date.Location = new System.Drawing.Point(299, 126);
			this.UserDate38Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate38Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate38Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate38Date.Name = "UserDate38Date";
			this.UserDate38Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate38Date.TabIndex = 7;
			this.UserDate38Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate38Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate39Date
			// 
			this.UserDate39Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate39Date.Binding = resources.GetObject("UserDate39Date.Binding");
			this.UserDate39Date.DateFormat = "dd MMMM yyyy";
			this.UserDate39Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate39Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate39Date.HasTime = false;
			this.UserDate39Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate39Date.IsNullDate = true;
			this.UserDate39Date.Label = "User Date 9";
			this.UserDate39Date.LabelWidth = 140;
			this.UserDate39Date.Location = new System.Drawing.Point(595, 126);
			this.UserDate39Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate39Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate39Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate39Date.Name = "UserDate39Date";
			this.UserDate39Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate39Date.TabIndex = 8;
			this.UserDate39Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate39Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserDate40Date
			// 
			this.UserDate40Date.BackColor = System.Drawing.SystemColors.Control;
			this.UserDate40Date.Binding = resources.GetObject("UserDate40Date.Binding");
			this.UserDate40Date.DateFormat = "dd MMMM yyyy";
			this.UserDate40Date.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserDate40Date.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserDate40Date.HasTime = false;
			this.UserDate40Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.UserDate40Date.IsNullDate = true;
			this.UserDate40Date.Label = "User Date 10";
			this.UserDate40Date.LabelWidth = 140;
			this.UserDate40Date.Location = new System.Drawing.Point(3, 184);
			this.UserDate40Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserDate40Date.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserDate40Date.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserDate40Date.Name = "UserDate40Date";
			this.UserDate40Date.Size = new System.Drawing.Size(290, 45);
			this.UserDate40Date.TabIndex = 9;
			this.UserDate40Date.TimeFormat = "dd MMMM yyyy HH:mm";
			this.UserDate40Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// UserValue31Number
			// 
			this.UserValue31Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue31Number.Binding = "0.00";
			this.UserValue31Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue31Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue31Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue31Number.Label = "User Value 1";
			this.UserValue31Number.LabelWidth = 140;
			this.UserValue31Number.Location = new System.Drawing.Point(299, 184);
			this.UserValue31Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue31Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue31Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue31Number.Name = "UserValue31Number";
			this.UserValue31Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue31Number.TabIndex = 10;
			// 
			// UserValue32Number
			// 
			this.UserValue32Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue32Number.Binding = "0.00";
			this.UserValue32Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue32Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue32Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue32Number.Label = "User Value 2";
			this.UserValue32Number.LabelWidth = 140;
			this.UserValue32Number.Location = new System.Drawing.Point(595, 184);
			this.UserValue32Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue32Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue32Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue32Number.Name = "UserValue32Number";
			this.UserValue32Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue32Number.TabIndex = 11;
			// 
			// UserValue33Number
			// 
			this.UserValue33Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue33Number.Binding = "0.00";
			this.UserValue33Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue33Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue33Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue33Number.Label = "User Value 3";
			this.UserValue33Number.LabelWidth = 140;
			this.UserValue33Number.Location = new System.Drawing.Point(3, 242);
			this.UserValue33Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue33Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue33Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue33Number.Name = "UserValue33Number";
			this.UserValue33Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue33Number.TabIndex = 12;
			// 
			// UserValue34Number
			// 
			this.UserValue34Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue34Number.Binding = "0.00";
			this.UserValue34Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue34Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue34Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue34Number.Label = "User Value 4";
			this.UserValue34Number.LabelWidth = 140;
			this.UserValue34Number.Location = new System.Drawing.Point(299, 242);
			this.UserValue34Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue34Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue34Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue34Number.Name = "UserValue34Number";
			this.UserValue34Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue34Number.TabIndex = 13;
			// 
			// UserValue35Number
			// 
			this.UserValue35Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue35Number.Binding = "0.00";
			this.UserValue35Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue35Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue35Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue35Number.Label = "User Value 5";
			this.UserValue35Number.LabelWidth = 140;
			this.UserValue35Number.Location = new System.Drawing.Point(595, 242);
			this.UserValue35Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue35Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue35Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue35Number.Name = "UserValue35Number";
			this.UserValue35Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue35Number.TabIndex = 14;
			// 
			// UserValue36Number
			// 
			this.UserValue36Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue36Number.Binding = "0.00";
			this.UserValue36Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue36Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue36Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue36Number.Label = "User Value 6";
			this.UserValue36Number.LabelWidth = 140;
			this.UserValue36Number.Location = new System.Drawing.Point(3, 300);
			this.UserValue36Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue36Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue36Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue36Number.Name = "UserValue36Number";
			this.UserValue36Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue36Number.TabIndex = 15;
			// 
			// UserValue37Number
			// 
			this.UserValue37Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue37Number.Binding = "0.00";
			this.UserValue37Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue37Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue37Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue37Number.Label = "User Value 7";
			this.UserValue37Number.LabelWidth = 140;
			this.UserValue37Number.Location = new System.Drawing.Point(299, 300);
			this.UserValue37Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue37Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue37Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue37Number.Name = "UserValue37Number";
			this.UserValue37Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue37Number.TabIndex = 16;
			// 
			// UserValue38Number
			// 
			this.UserValue38Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue38Number.Binding = "0.00";
			this.UserValue38Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue38Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue38Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue38Number.Label = "User Value 8";
			this.UserValue38Number.LabelWidth = 140;
			this.UserValue38Number.Location = new System.Drawing.Point(595, 300);
			this.UserValue38Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue38Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue38Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue38Number.Name = "UserValue38Number";
			this.UserValue38Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue38Number.TabIndex = 17;
			// 
			// UserValue39Number
			// 
			this.UserValue39Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue39Number.Binding = "0.00";
			this.UserValue39Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue39Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue39Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue39Number.Label = "User Value 9";
			this.UserValue39Number.LabelWidth = 140;
			this.UserValue39Number.Location = new System.Drawing.Point(3, 358);
			this.UserValue39Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue39Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue39Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue39Number.Name = "UserValue39Number";
			this.UserValue39Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue39Number.TabIndex = 18;
			// 
			// UserValue40Number
			// 
			this.UserValue40Number.BackColor = System.Drawing.SystemColors.Control;
			this.UserValue40Number.Binding = "0.00";
			this.UserValue40Number.ErrorMessage = "Label Text Field cannot be blank.";
			this.UserValue40Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.UserValue40Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.UserValue40Number.Label = "User Value 10";
			this.UserValue40Number.LabelWidth = 140;
			this.UserValue40Number.Location = new System.Drawing.Point(299, 358);
			this.UserValue40Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.UserValue40Number.MaximumSize = new System.Drawing.Size(0, 0);
			this.UserValue40Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.UserValue40Number.Name = "UserValue40Number";
			this.UserValue40Number.Size = new System.Drawing.Size(290, 45);
			this.UserValue40Number.TabIndex = 19;
			// 
			// ContractCopyWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(993, 744);
			this.ControlBox = false;
			this.Controls.Add(this.ContractCopyWizardControl);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(999, 760);
			this.Name = "ContractCopyWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contract Copy Wizard";
			((System.ComponentModel.ISupportInitialize)(this.ContractCopyWizardControl)).EndInit();
			this.ContractCopyWizardControl.ResumeLayout(false);
			ContractCopyWizardPage1.ResumeLayout(false);
			ContractCopyWizardPage1.PerformLayout();
			ContractCopyWizardPage2.ResumeLayout(false);
			ContractCopyWizardPage2.PerformLayout();
			ContractCopyWizardPageFinish.ResumeLayout(false);
			ContractCopyWizardPageFinish.PerformLayout();
			ContractCopyWizardPage3.ResumeLayout(false);
			ContractCopyWizardPage3.PerformLayout();
			CustomFlowPanel.ResumeLayout(false);
			CustomFlowPanel.PerformLayout();
			CustomFlowPanel1.ResumeLayout(false);
			CustomFlowPanel2.ResumeLayout(false);
			CustomFlowPanel3.ResumeLayout(false);
			ContractCopyWizardPage4.ResumeLayout(false);
			ContractCopyWizardPage4.PerformLayout();
			CustomFlowPanel4.ResumeLayout(false);
			CustomFlowPanel4.PerformLayout();
			CustomFlowPanel5.ResumeLayout(false);
			CustomFlowPanel6.ResumeLayout(false);
			CustomFlowPanel7.ResumeLayout(false);
			ContractCopyWizardPage5.ResumeLayout(false);
			ContractCopyWizardPage5.PerformLayout();
			CustomFlowPanel8.ResumeLayout(false);
			CustomFlowPanel8.PerformLayout();
			CustomFlowPanel9.ResumeLayout(false);
			CustomFlowPanel10.ResumeLayout(false);
			CustomFlowPanel11.ResumeLayout(false);
			ContractCopyWizardPage6.ResumeLayout(false);
			ContractCopyWizardPage6.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
