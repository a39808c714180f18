using System;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>   A settings custom names control. </summary>
    public partial class SettingsCustomNamesControl : UserControl
    {        
        /// <summary>   Initializes the component part 3. </summary>
        private void InitializeComponentPart3()
        {
            scheduleUserValue5Control.Binding = "";
            scheduleUserValue5Control.Inline = true;
            scheduleUserValue5Control.Label = "UserValue5";
            scheduleUserValue5Control.LabelWidth = 90;
            scheduleUserValue5Control.Location = new System.Drawing.Point(478, 181);
            scheduleUserValue5Control.MaxLength = 20;
            scheduleUserValue5Control.MinimumSize = new System.Drawing.Size(110, 31);
            scheduleUserValue5Control.Name = "scheduleUserValue5Control";
            scheduleUserValue5Control.Size = new System.Drawing.Size(230, 31);
            scheduleUserValue5Control.TabIndex = 24;
            // 
            // scheduleUserValue4Control
            // 
            this.scheduleUserValue4Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserValue4Control.Binding = "";
            this.scheduleUserValue4Control.Inline = true;
            this.scheduleUserValue4Control.Label = "UserValue4";
            this.scheduleUserValue4Control.LabelWidth = 90;
            this.scheduleUserValue4Control.Location = new System.Drawing.Point(478, 147);
            this.scheduleUserValue4Control.MaxLength = 20;
            this.scheduleUserValue4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserValue4Control.Name = "scheduleUserValue4Control";
            this.scheduleUserValue4Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserValue4Control.TabIndex = 23;
            // 
            // scheduleUserValue3Control
            // 
            this.scheduleUserValue3Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserValue3Control.Binding = "";
            this.scheduleUserValue3Control.Inline = true;
            this.scheduleUserValue3Control.Label = "UserValue3";
            this.scheduleUserValue3Control.LabelWidth = 90;
            this.scheduleUserValue3Control.Location = new System.Drawing.Point(478, 113);
            this.scheduleUserValue3Control.MaxLength = 20;
            this.scheduleUserValue3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserValue3Control.Name = "scheduleUserValue3Control";
            this.scheduleUserValue3Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserValue3Control.TabIndex = 22;
            // 
            // scheduleUserValue2Control
            // 
            this.scheduleUserValue2Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserValue2Control.Binding = "";
            this.scheduleUserValue2Control.Inline = true;
            this.scheduleUserValue2Control.Label = "UserValue2";
            this.scheduleUserValue2Control.LabelWidth = 90;
            this.scheduleUserValue2Control.Location = new System.Drawing.Point(478, 79);
            this.scheduleUserValue2Control.MaxLength = 20;
            this.scheduleUserValue2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserValue2Control.Name = "scheduleUserValue2Control";
            this.scheduleUserValue2Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserValue2Control.TabIndex = 21;
            // 
            // scheduleUserValue1Control
            // 
            this.scheduleUserValue1Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserValue1Control.Binding = "";
            this.scheduleUserValue1Control.Inline = true;
            this.scheduleUserValue1Control.Label = "UserValue1";
            this.scheduleUserValue1Control.LabelWidth = 90;
            this.scheduleUserValue1Control.Location = new System.Drawing.Point(478, 45);
            this.scheduleUserValue1Control.MaxLength = 20;
            this.scheduleUserValue1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserValue1Control.Name = "scheduleUserValue1Control";
            this.scheduleUserValue1Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserValue1Control.TabIndex = 20;
            // 
            // scheduleUserDate10Control
            // 
            this.scheduleUserDate10Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate10Control.Binding = "";
            this.scheduleUserDate10Control.Inline = true;
            this.scheduleUserDate10Control.Label = "UserDate10";
            this.scheduleUserDate10Control.LabelWidth = 90;
            this.scheduleUserDate10Control.Location = new System.Drawing.Point(242, 351);
            this.scheduleUserDate10Control.MaxLength = 20;
            this.scheduleUserDate10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate10Control.Name = "scheduleUserDate10Control";
            this.scheduleUserDate10Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate10Control.TabIndex = 19;
            // 
            // scheduleUserDate8Control
            // 
            this.scheduleUserDate8Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate8Control.Binding = "";
            this.scheduleUserDate8Control.Inline = true;
            this.scheduleUserDate8Control.Label = "UserDate8";
            this.scheduleUserDate8Control.LabelWidth = 90;
            this.scheduleUserDate8Control.Location = new System.Drawing.Point(242, 283);
            this.scheduleUserDate8Control.MaxLength = 20;
            this.scheduleUserDate8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate8Control.Name = "scheduleUserDate8Control";
            this.scheduleUserDate8Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate8Control.TabIndex = 17;
            // 
            // scheduleUserDate7Control
            // 
            this.scheduleUserDate7Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate7Control.Binding = "";
            this.scheduleUserDate7Control.Inline = true;
            this.scheduleUserDate7Control.Label = "UserDate7";
            this.scheduleUserDate7Control.LabelWidth = 90;
            this.scheduleUserDate7Control.Location = new System.Drawing.Point(242, 249);
            this.scheduleUserDate7Control.MaxLength = 20;
            this.scheduleUserDate7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate7Control.Name = "scheduleUserDate7Control";
            this.scheduleUserDate7Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate7Control.TabIndex = 16;
            // 
            // scheduleUserDate9Control
            // 
            this.scheduleUserDate9Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate9Control.Binding = "";
            this.scheduleUserDate9Control.Inline = true;
            this.scheduleUserDate9Control.Label = "UserDate9";
            this.scheduleUserDate9Control.LabelWidth = 90;
            this.scheduleUserDate9Control.Location = new System.Drawing.Point(242, 317);
            this.scheduleUserDate9Control.MaxLength = 20;
            this.scheduleUserDate9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate9Control.Name = "scheduleUserDate9Control";
            this.scheduleUserDate9Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate9Control.TabIndex = 18;
            // 
            // scheduleUserDate6Control
            // 
            this.scheduleUserDate6Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate6Control.Binding = "";
            this.scheduleUserDate6Control.Inline = true;
            this.scheduleUserDate6Control.Label = "UserDate6";
            this.scheduleUserDate6Control.LabelWidth = 90;
            this.scheduleUserDate6Control.Location = new System.Drawing.Point(242, 215);
            this.scheduleUserDate6Control.MaxLength = 20;
            this.scheduleUserDate6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate6Control.Name = "scheduleUserDate6Control";
            this.scheduleUserDate6Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate6Control.TabIndex = 15;
            // 
            // scheduleUserDate5Control
            // 
            this.scheduleUserDate5Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate5Control.Binding = "";
            this.scheduleUserDate5Control.Inline = true;
            this.scheduleUserDate5Control.Label = "UserDate5";
            this.scheduleUserDate5Control.LabelWidth = 90;
            this.scheduleUserDate5Control.Location = new System.Drawing.Point(242, 181);
            this.scheduleUserDate5Control.MaxLength = 20;
            this.scheduleUserDate5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate5Control.Name = "scheduleUserDate5Control";
            this.scheduleUserDate5Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate5Control.TabIndex = 14;
            // 
            // scheduleUserDate4Control
            // 
            this.scheduleUserDate4Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate4Control.Binding = "";
            this.scheduleUserDate4Control.Inline = true;
            this.scheduleUserDate4Control.Label = "UserDate4";
            this.scheduleUserDate4Control.LabelWidth = 90;
            this.scheduleUserDate4Control.Location = new System.Drawing.Point(242, 147);
            this.scheduleUserDate4Control.MaxLength = 20;
            this.scheduleUserDate4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate4Control.Name = "scheduleUserDate4Control";
            this.scheduleUserDate4Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate4Control.TabIndex = 13;
            // 
            // scheduleUserDate3Control
            // 
            this.scheduleUserDate3Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate3Control.Binding = "";
            this.scheduleUserDate3Control.Inline = true;
            this.scheduleUserDate3Control.Label = "UserDate3";
            this.scheduleUserDate3Control.LabelWidth = 90;
            this.scheduleUserDate3Control.Location = new System.Drawing.Point(242, 113);
            this.scheduleUserDate3Control.MaxLength = 20;
            this.scheduleUserDate3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate3Control.Name = "scheduleUserDate3Control";
            this.scheduleUserDate3Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate3Control.TabIndex = 12;
            // 
            // scheduleUserDate2Control
            // 
            this.scheduleUserDate2Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate2Control.Binding = "";
            this.scheduleUserDate2Control.Inline = true;
            this.scheduleUserDate2Control.Label = "UserDate2";
            this.scheduleUserDate2Control.LabelWidth = 90;
            this.scheduleUserDate2Control.Location = new System.Drawing.Point(242, 79);
            this.scheduleUserDate2Control.MaxLength = 20;
            this.scheduleUserDate2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate2Control.Name = "scheduleUserDate2Control";
            this.scheduleUserDate2Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate2Control.TabIndex = 11;
            // 
            // scheduleUserDate1Control
            // 
            this.scheduleUserDate1Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserDate1Control.Binding = "";
            this.scheduleUserDate1Control.Inline = true;
            this.scheduleUserDate1Control.Label = "UserDate1";
            this.scheduleUserDate1Control.LabelWidth = 90;
            this.scheduleUserDate1Control.Location = new System.Drawing.Point(242, 45);
            this.scheduleUserDate1Control.MaxLength = 20;
            this.scheduleUserDate1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserDate1Control.Name = "scheduleUserDate1Control";
            this.scheduleUserDate1Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserDate1Control.TabIndex = 10;
            // 
            // scheduleUserField10Control
            // 
            this.scheduleUserField10Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField10Control.Binding = "";
            this.scheduleUserField10Control.Inline = true;
            this.scheduleUserField10Control.Label = "UserField10";
            this.scheduleUserField10Control.LabelWidth = 90;
            this.scheduleUserField10Control.Location = new System.Drawing.Point(6, 351);
            this.scheduleUserField10Control.MaxLength = 20;
            this.scheduleUserField10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField10Control.Name = "scheduleUserField10Control";
            this.scheduleUserField10Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField10Control.TabIndex = 9;
            // 
            // scheduleUserField8Control
            // 
            this.scheduleUserField8Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField8Control.Binding = "";
            this.scheduleUserField8Control.Inline = true;
            this.scheduleUserField8Control.Label = "UserField8";
            this.scheduleUserField8Control.LabelWidth = 90;
            this.scheduleUserField8Control.Location = new System.Drawing.Point(6, 283);
            this.scheduleUserField8Control.MaxLength = 20;
            this.scheduleUserField8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField8Control.Name = "scheduleUserField8Control";
            this.scheduleUserField8Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField8Control.TabIndex = 7;
            // 
            // scheduleUserField7Control
            // 
            this.scheduleUserField7Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField7Control.Binding = "";
            this.scheduleUserField7Control.Inline = true;
            this.scheduleUserField7Control.Label = "UserField7";
            this.scheduleUserField7Control.LabelWidth = 90;
            this.scheduleUserField7Control.Location = new System.Drawing.Point(6, 249);
            this.scheduleUserField7Control.MaxLength = 20;
            this.scheduleUserField7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField7Control.Name = "scheduleUserField7Control";
            this.scheduleUserField7Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField7Control.TabIndex = 6;
            // 
            // scheduleUserField9Control
            // 
            this.scheduleUserField9Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField9Control.Binding = "";
            this.scheduleUserField9Control.Inline = true;
            this.scheduleUserField9Control.Label = "UserField9";
            this.scheduleUserField9Control.LabelWidth = 90;
            this.scheduleUserField9Control.Location = new System.Drawing.Point(6, 317);
            this.scheduleUserField9Control.MaxLength = 20;
            this.scheduleUserField9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField9Control.Name = "scheduleUserField9Control";
            this.scheduleUserField9Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField9Control.TabIndex = 8;
            // 
            // scheduleUserField6Control
            // 
            this.scheduleUserField6Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField6Control.Binding = "";
            this.scheduleUserField6Control.Inline = true;
            this.scheduleUserField6Control.Label = "UserField6";
            this.scheduleUserField6Control.LabelWidth = 90;
            this.scheduleUserField6Control.Location = new System.Drawing.Point(6, 215);
            this.scheduleUserField6Control.MaxLength = 20;
            this.scheduleUserField6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField6Control.Name = "scheduleUserField6Control";
            this.scheduleUserField6Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField6Control.TabIndex = 5;
            // 
            // scheduleUserField5Control
            // 
            this.scheduleUserField5Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField5Control.Binding = "";
            this.scheduleUserField5Control.Inline = true;
            this.scheduleUserField5Control.Label = "UserField5";
            this.scheduleUserField5Control.LabelWidth = 90;
            this.scheduleUserField5Control.Location = new System.Drawing.Point(6, 181);
            this.scheduleUserField5Control.MaxLength = 20;
            this.scheduleUserField5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField5Control.Name = "scheduleUserField5Control";
            this.scheduleUserField5Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField5Control.TabIndex = 4;
            // 
            // scheduleUserField4Control
            // 
            this.scheduleUserField4Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField4Control.Binding = "";
            this.scheduleUserField4Control.Inline = true;
            this.scheduleUserField4Control.Label = "UserField4";
            this.scheduleUserField4Control.LabelWidth = 90;
            this.scheduleUserField4Control.Location = new System.Drawing.Point(6, 147);
            this.scheduleUserField4Control.MaxLength = 20;
            this.scheduleUserField4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField4Control.Name = "scheduleUserField4Control";
            this.scheduleUserField4Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField4Control.TabIndex = 3;
            // 
            // scheduleUserField3Control
            // 
            this.scheduleUserField3Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField3Control.Binding = "";
            this.scheduleUserField3Control.Inline = true;
            this.scheduleUserField3Control.Label = "UserField3";
            this.scheduleUserField3Control.LabelWidth = 90;
            this.scheduleUserField3Control.Location = new System.Drawing.Point(6, 113);
            this.scheduleUserField3Control.MaxLength = 20;
            this.scheduleUserField3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField3Control.Name = "scheduleUserField3Control";
            this.scheduleUserField3Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField3Control.TabIndex = 2;
            // 
            // scheduleUserField2Control
            // 
            this.scheduleUserField2Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField2Control.Binding = "";
            this.scheduleUserField2Control.Inline = true;
            this.scheduleUserField2Control.Label = "UserField2";
            this.scheduleUserField2Control.LabelWidth = 90;
            this.scheduleUserField2Control.Location = new System.Drawing.Point(6, 79);
            this.scheduleUserField2Control.MaxLength = 20;
            this.scheduleUserField2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField2Control.Name = "scheduleUserField2Control";
            this.scheduleUserField2Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField2Control.TabIndex = 1;
            // 
            // scheduleUserField1Control
            // 
            this.scheduleUserField1Control.BackColor = System.Drawing.Color.Transparent;
            this.scheduleUserField1Control.Binding = "";
            this.scheduleUserField1Control.Inline = true;
            this.scheduleUserField1Control.Label = "UserField1";
            this.scheduleUserField1Control.LabelWidth = 90;
            this.scheduleUserField1Control.Location = new System.Drawing.Point(6, 45);
            this.scheduleUserField1Control.MaxLength = 20;
            this.scheduleUserField1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.scheduleUserField1Control.Name = "scheduleUserField1Control";
            this.scheduleUserField1Control.Size = new System.Drawing.Size(230, 31);
            this.scheduleUserField1Control.TabIndex = 0;
            // 
            // contractTabPage
            // 
            this.contractTabPage.Controls.Add(this.CustomTabNameTextControl);
            this.contractTabPage.Controls.Add(this.InfoButtonIconControl);
            this.contractTabPage.Controls.Add(this.contractUserFlag10Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag9Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag8Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag6Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag5Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag7Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag4Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag2Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag1Control);
            this.contractTabPage.Controls.Add(this.contractUserFlag3Control);
            this.contractTabPage.Controls.Add(this.contractUserValue10Control);
            this.contractTabPage.Controls.Add(this.contractUserValue8Control);
            this.contractTabPage.Controls.Add(this.contractUserValue7Control);
            this.contractTabPage.Controls.Add(this.contractUserValue9Control);
            this.contractTabPage.Controls.Add(this.contractUserValue6Control);
            this.contractTabPage.Controls.Add(this.contractUserValue5Control);
            this.contractTabPage.Controls.Add(this.contractUserValue4Control);
            this.contractTabPage.Controls.Add(this.contractUserValue3Control);
            this.contractTabPage.Controls.Add(this.contractUserValue2Control);
            this.contractTabPage.Controls.Add(this.contractUserValue1Control);
            this.contractTabPage.Controls.Add(this.contractUserDate10Control);
            this.contractTabPage.Controls.Add(this.contractUserDate8Control);
            this.contractTabPage.Controls.Add(this.contractUserDate7Control);
            this.contractTabPage.Controls.Add(this.contractUserDate9Control);
            this.contractTabPage.Controls.Add(this.contractUserDate6Control);
            this.contractTabPage.Controls.Add(this.contractUserDate5Control);
            this.contractTabPage.Controls.Add(this.contractUserDate4Control);
            this.contractTabPage.Controls.Add(this.contractUserDate3Control);
            this.contractTabPage.Controls.Add(this.contractUserDate2Control);
            this.contractTabPage.Controls.Add(this.contractUserDate1Control);
            this.contractTabPage.Controls.Add(this.contractUserField10Control);
            this.contractTabPage.Controls.Add(this.contractUserField8Control);
            this.contractTabPage.Controls.Add(this.contractUserField7Control);
            this.contractTabPage.Controls.Add(this.contractUserField9Control);
            this.contractTabPage.Controls.Add(this.contractUserField6Control);
            this.contractTabPage.Controls.Add(this.contractUserField5Control);
            this.contractTabPage.Controls.Add(this.contractUserField4Control);
            this.contractTabPage.Controls.Add(this.contractUserField3Control);
            this.contractTabPage.Controls.Add(this.contractUserField2Control);
            this.contractTabPage.Controls.Add(this.contractUserField1Control);
            this.contractTabPage.Location = new System.Drawing.Point(4, 22);
            this.contractTabPage.Name = "contractTabPage";
            this.contractTabPage.Size = new System.Drawing.Size(716, 528);
            this.contractTabPage.TabIndex = 4;
            this.contractTabPage.Text = "Contract";
            this.contractTabPage.UseVisualStyleBackColor = true;
            // 
            // CustomTabNameTextControl
            // 
            this.CustomTabNameTextControl.BackColor = System.Drawing.Color.Transparent;
            this.CustomTabNameTextControl.Binding = "";
            this.CustomTabNameTextControl.ErrorMessage = "Custom Tab1 Name Field cannot be blank.";
            this.CustomTabNameTextControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomTabNameTextControl.Inline = true;
            this.CustomTabNameTextControl.Label = "Custom Tab Name";
            this.CustomTabNameTextControl.LabelWidth = 150;
            this.CustomTabNameTextControl.Location = new System.Drawing.Point(181, 8);
            this.CustomTabNameTextControl.MaxLength = 20;
            this.CustomTabNameTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.CustomTabNameTextControl.Name = "CustomTabNameTextControl";
            this.CustomTabNameTextControl.Size = new System.Drawing.Size(341, 31);
            this.CustomTabNameTextControl.TabIndex = 44;
            // 
            // InfoButtonIconControl
            // 
            this.InfoButtonIconControl.Icon = StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            this.InfoButtonIconControl.Location = new System.Drawing.Point(21, 12);
            this.InfoButtonIconControl.Name = "InfoButtonIconControl";
            this.InfoButtonIconControl.Size = new System.Drawing.Size(25, 25);
            this.InfoButtonIconControl.TabIndex = 43;
            this.InfoButtonIconControl.MouseLeave += new System.EventHandler(this.InfoButtonIconControl_MouseLeave);
            this.InfoButtonIconControl.MouseEnter += new System.EventHandler(this.InfoButtonIconControl_MouseEnter);
            // 
            // contractUserFlag10Control
            // 
            this.contractUserFlag10Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag10Control.Binding = "";
            this.contractUserFlag10Control.Inline = true;
            this.contractUserFlag10Control.Label = "UserFlag10";
            this.contractUserFlag10Control.LabelWidth = 90;
            this.contractUserFlag10Control.Location = new System.Drawing.Point(478, 424);
            this.contractUserFlag10Control.MaxLength = 20;
            this.contractUserFlag10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag10Control.Name = "contractUserFlag10Control";
            this.contractUserFlag10Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag10Control.TabIndex = 39;
            // 
            // contractUserFlag9Control
            // 
            this.contractUserFlag9Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag9Control.Binding = "";
            this.contractUserFlag9Control.Inline = true;
            this.contractUserFlag9Control.Label = "UserFlag9";
            this.contractUserFlag9Control.LabelWidth = 90;
            this.contractUserFlag9Control.Location = new System.Drawing.Point(478, 390);
            this.contractUserFlag9Control.MaxLength = 20;
            this.contractUserFlag9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag9Control.Name = "contractUserFlag9Control";
            this.contractUserFlag9Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag9Control.TabIndex = 38;
            // 
            // contractUserFlag8Control
            // 
            this.contractUserFlag8Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag8Control.Binding = "";
            this.contractUserFlag8Control.Inline = true;
            this.contractUserFlag8Control.Label = "UserFlag8";
            this.contractUserFlag8Control.LabelWidth = 90;
            this.contractUserFlag8Control.Location = new System.Drawing.Point(242, 492);
            this.contractUserFlag8Control.MaxLength = 20;
            this.contractUserFlag8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag8Control.Name = "contractUserFlag8Control";
            this.contractUserFlag8Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag8Control.TabIndex = 37;
            // 
            // contractUserFlag6Control
            // 
            this.contractUserFlag6Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag6Control.Binding = "";
            this.contractUserFlag6Control.Inline = true;
            this.contractUserFlag6Control.Label = "UserFlag6";
            this.contractUserFlag6Control.LabelWidth = 90;
            this.contractUserFlag6Control.Location = new System.Drawing.Point(242, 424);
            this.contractUserFlag6Control.MaxLength = 20;
            this.contractUserFlag6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag6Control.Name = "contractUserFlag6Control";
            this.contractUserFlag6Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag6Control.TabIndex = 35;
            // 
            // contractUserFlag5Control
            // 
            this.contractUserFlag5Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag5Control.Binding = "";
            this.contractUserFlag5Control.Inline = true;
            this.contractUserFlag5Control.Label = "UserFlag5";
            this.contractUserFlag5Control.LabelWidth = 90;
            this.contractUserFlag5Control.Location = new System.Drawing.Point(242, 390);
            this.contractUserFlag5Control.MaxLength = 20;
            this.contractUserFlag5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag5Control.Name = "contractUserFlag5Control";
            this.contractUserFlag5Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag5Control.TabIndex = 34;
            // 
            // contractUserFlag7Control
            // 
            this.contractUserFlag7Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag7Control.Binding = "";
            this.contractUserFlag7Control.Inline = true;
            this.contractUserFlag7Control.Label = "UserFlag7";
            this.contractUserFlag7Control.LabelWidth = 90;
            this.contractUserFlag7Control.Location = new System.Drawing.Point(242, 458);
            this.contractUserFlag7Control.MaxLength = 20;
            this.contractUserFlag7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag7Control.Name = "contractUserFlag7Control";
            this.contractUserFlag7Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag7Control.TabIndex = 36;
            // 
            // contractUserFlag4Control
            // 
            this.contractUserFlag4Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag4Control.Binding = "";
            this.contractUserFlag4Control.Inline = true;
            this.contractUserFlag4Control.Label = "UserFlag4";
            this.contractUserFlag4Control.LabelWidth = 90;
            this.contractUserFlag4Control.Location = new System.Drawing.Point(6, 492);
            this.contractUserFlag4Control.MaxLength = 20;
            this.contractUserFlag4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag4Control.Name = "contractUserFlag4Control";
            this.contractUserFlag4Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag4Control.TabIndex = 33;
            // 
            // contractUserFlag2Control
            // 
            this.contractUserFlag2Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag2Control.Binding = "";
            this.contractUserFlag2Control.Inline = true;
            this.contractUserFlag2Control.Label = "UserFlag2";
            this.contractUserFlag2Control.LabelWidth = 90;
            this.contractUserFlag2Control.Location = new System.Drawing.Point(6, 424);
            this.contractUserFlag2Control.MaxLength = 20;
            this.contractUserFlag2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag2Control.Name = "contractUserFlag2Control";
            this.contractUserFlag2Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag2Control.TabIndex = 31;
            // 
            // contractUserFlag1Control
            // 
            this.contractUserFlag1Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag1Control.Binding = "";
            this.contractUserFlag1Control.Inline = true;
            this.contractUserFlag1Control.Label = "UserFlag1";
            this.contractUserFlag1Control.LabelWidth = 90;
            this.contractUserFlag1Control.Location = new System.Drawing.Point(6, 390);
            this.contractUserFlag1Control.MaxLength = 20;
            this.contractUserFlag1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag1Control.Name = "contractUserFlag1Control";
            this.contractUserFlag1Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag1Control.TabIndex = 30;
            // 
            // contractUserFlag3Control
            // 
            this.contractUserFlag3Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserFlag3Control.Binding = "";
            this.contractUserFlag3Control.Inline = true;
            this.contractUserFlag3Control.Label = "UserFlag3";
            this.contractUserFlag3Control.LabelWidth = 90;
            this.contractUserFlag3Control.Location = new System.Drawing.Point(6, 458);
            this.contractUserFlag3Control.MaxLength = 20;
            this.contractUserFlag3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserFlag3Control.Name = "contractUserFlag3Control";
            this.contractUserFlag3Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserFlag3Control.TabIndex = 32;
            // 
            // contractUserValue10Control
            // 
            this.contractUserValue10Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue10Control.Binding = "";
            this.contractUserValue10Control.Inline = true;
            this.contractUserValue10Control.Label = "UserValue10";
            this.contractUserValue10Control.LabelWidth = 90;
            this.contractUserValue10Control.Location = new System.Drawing.Point(478, 351);
            this.contractUserValue10Control.MaxLength = 20;
            this.contractUserValue10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue10Control.Name = "contractUserValue10Control";
            this.contractUserValue10Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue10Control.TabIndex = 29;
            // 
            // contractUserValue8Control
            // 
            this.contractUserValue8Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue8Control.Binding = "";
            this.contractUserValue8Control.Inline = true;
            this.contractUserValue8Control.Label = "UserValue8";
            this.contractUserValue8Control.LabelWidth = 90;
            this.contractUserValue8Control.Location = new System.Drawing.Point(478, 283);
            this.contractUserValue8Control.MaxLength = 20;
            this.contractUserValue8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue8Control.Name = "contractUserValue8Control";
            this.contractUserValue8Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue8Control.TabIndex = 27;
            // 
            // contractUserValue7Control
            // 
            this.contractUserValue7Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue7Control.Binding = "";
            this.contractUserValue7Control.Inline = true;
            this.contractUserValue7Control.Label = "UserValue7";
            this.contractUserValue7Control.LabelWidth = 90;
            this.contractUserValue7Control.Location = new System.Drawing.Point(478, 249);
            this.contractUserValue7Control.MaxLength = 20;
            this.contractUserValue7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue7Control.Name = "contractUserValue7Control";
            this.contractUserValue7Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue7Control.TabIndex = 26;
            // 
            // contractUserValue9Control
            // 
            this.contractUserValue9Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue9Control.Binding = "";
            this.contractUserValue9Control.Inline = true;
            this.contractUserValue9Control.Label = "UserValue9";
            this.contractUserValue9Control.LabelWidth = 90;
            this.contractUserValue9Control.Location = new System.Drawing.Point(478, 317);
            this.contractUserValue9Control.MaxLength = 20;
            this.contractUserValue9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue9Control.Name = "contractUserValue9Control";
            this.contractUserValue9Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue9Control.TabIndex = 28;
            // 
            // contractUserValue6Control
            // 
            this.contractUserValue6Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue6Control.Binding = "";
            this.contractUserValue6Control.Inline = true;
            this.contractUserValue6Control.Label = "UserValue6";
            this.contractUserValue6Control.LabelWidth = 90;
            this.contractUserValue6Control.Location = new System.Drawing.Point(478, 215);
            this.contractUserValue6Control.MaxLength = 20;
            this.contractUserValue6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue6Control.Name = "contractUserValue6Control";
            this.contractUserValue6Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue6Control.TabIndex = 25;
            // 
            // contractUserValue5Control
            // 
            this.contractUserValue5Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue5Control.Binding = "";
            this.contractUserValue5Control.Inline = true;
            this.contractUserValue5Control.Label = "UserValue5";
            this.contractUserValue5Control.LabelWidth = 90;
            this.contractUserValue5Control.Location = new System.Drawing.Point(478, 181);
            this.contractUserValue5Control.MaxLength = 20;
            this.contractUserValue5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue5Control.Name = "contractUserValue5Control";
            this.contractUserValue5Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue5Control.TabIndex = 24;
            // 
            // contractUserValue4Control
            // 
            this.contractUserValue4Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue4Control.Binding = "";
            this.contractUserValue4Control.Inline = true;
            this.contractUserValue4Control.Label = "UserValue4";
            this.contractUserValue4Control.LabelWidth = 90;
            this.contractUserValue4Control.Location = new System.Drawing.Point(478, 147);
            this.contractUserValue4Control.MaxLength = 20;
            this.contractUserValue4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue4Control.Name = "contractUserValue4Control";
            this.contractUserValue4Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue4Control.TabIndex = 23;
            // 
            // contractUserValue3Control
            // 
            this.contractUserValue3Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue3Control.Binding = "";
            this.contractUserValue3Control.Inline = true;
            this.contractUserValue3Control.Label = "UserValue3";
            this.contractUserValue3Control.LabelWidth = 90;
            this.contractUserValue3Control.Location = new System.Drawing.Point(478, 113);
            this.contractUserValue3Control.MaxLength = 20;
            this.contractUserValue3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue3Control.Name = "contractUserValue3Control";
            this.contractUserValue3Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue3Control.TabIndex = 22;
            // 
            // contractUserValue2Control
            // 
            this.contractUserValue2Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue2Control.Binding = "";
            this.contractUserValue2Control.Inline = true;
            this.contractUserValue2Control.Label = "UserValue2";
            this.contractUserValue2Control.LabelWidth = 90;
            this.contractUserValue2Control.Location = new System.Drawing.Point(478, 79);
            this.contractUserValue2Control.MaxLength = 20;
            this.contractUserValue2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue2Control.Name = "contractUserValue2Control";
            this.contractUserValue2Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue2Control.TabIndex = 21;
            // 
            // contractUserValue1Control
            // 
            this.contractUserValue1Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserValue1Control.Binding = "";
            this.contractUserValue1Control.Inline = true;
            this.contractUserValue1Control.Label = "UserValue1";
            this.contractUserValue1Control.LabelWidth = 90;
            this.contractUserValue1Control.Location = new System.Drawing.Point(478, 45);
            this.contractUserValue1Control.MaxLength = 20;
            this.contractUserValue1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserValue1Control.Name = "contractUserValue1Control";
            this.contractUserValue1Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserValue1Control.TabIndex = 20;
            // 
            // contractUserDate10Control
            // 
            this.contractUserDate10Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate10Control.Binding = "";
            this.contractUserDate10Control.Inline = true;
            this.contractUserDate10Control.Label = "UserDate10";
            this.contractUserDate10Control.LabelWidth = 90;
            this.contractUserDate10Control.Location = new System.Drawing.Point(242, 351);
            this.contractUserDate10Control.MaxLength = 20;
            this.contractUserDate10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate10Control.Name = "contractUserDate10Control";
            this.contractUserDate10Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate10Control.TabIndex = 19;
            // 
            // contractUserDate8Control
            // 
            this.contractUserDate8Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate8Control.Binding = "";
            this.contractUserDate8Control.Inline = true;
            this.contractUserDate8Control.Label = "UserDate8";
            this.contractUserDate8Control.LabelWidth = 90;
            this.contractUserDate8Control.Location = new System.Drawing.Point(242, 283);
            this.contractUserDate8Control.MaxLength = 20;
            this.contractUserDate8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate8Control.Name = "contractUserDate8Control";
            this.contractUserDate8Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate8Control.TabIndex = 17;
            // 
            // contractUserDate7Control
            // 
            this.contractUserDate7Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate7Control.Binding = "";
            this.contractUserDate7Control.Inline = true;
            this.contractUserDate7Control.Label = "UserDate7";
            this.contractUserDate7Control.LabelWidth = 90;
            this.contractUserDate7Control.Location = new System.Drawing.Point(242, 249);
            this.contractUserDate7Control.MaxLength = 20;
            this.contractUserDate7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate7Control.Name = "contractUserDate7Control";
            this.contractUserDate7Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate7Control.TabIndex = 16;
            // 
            // contractUserDate9Control
            // 
            this.contractUserDate9Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate9Control.Binding = "";
            this.contractUserDate9Control.Inline = true;
            this.contractUserDate9Control.Label = "UserDate9";
            this.contractUserDate9Control.LabelWidth = 90;
            this.contractUserDate9Control.Location = new System.Drawing.Point(242, 317);
            this.contractUserDate9Control.MaxLength = 20;
            this.contractUserDate9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate9Control.Name = "contractUserDate9Control";
            this.contractUserDate9Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate9Control.TabIndex = 18;
            // 
            // contractUserDate6Control
            // 
            this.contractUserDate6Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate6Control.Binding = "";
            this.contractUserDate6Control.Inline = true;
            this.contractUserDate6Control.Label = "UserDate6";
            this.contractUserDate6Control.LabelWidth = 90;
            this.contractUserDate6Control.Location = new System.Drawing.Point(242, 215);
            this.contractUserDate6Control.MaxLength = 20;
            this.contractUserDate6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate6Control.Name = "contractUserDate6Control";
            this.contractUserDate6Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate6Control.TabIndex = 15;
            // 
            // contractUserDate5Control
            // 
            this.contractUserDate5Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate5Control.Binding = "";
            this.contractUserDate5Control.Inline = true;
            this.contractUserDate5Control.Label = "UserDate5";
            this.contractUserDate5Control.LabelWidth = 90;
            this.contractUserDate5Control.Location = new System.Drawing.Point(242, 181);
            this.contractUserDate5Control.MaxLength = 20;
            this.contractUserDate5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate5Control.Name = "contractUserDate5Control";
            this.contractUserDate5Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate5Control.TabIndex = 14;
            // 
            // contractUserDate4Control
            // 
            this.contractUserDate4Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate4Control.Binding = "";
            this.contractUserDate4Control.Inline = true;
            this.contractUserDate4Control.Label = "UserDate4";
            this.contractUserDate4Control.LabelWidth = 90;
            this.contractUserDate4Control.Location = new System.Drawing.Point(242, 147);
            this.contractUserDate4Control.MaxLength = 20;
            this.contractUserDate4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate4Control.Name = "contractUserDate4Control";
            this.contractUserDate4Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate4Control.TabIndex = 13;
            // 
            // contractUserDate3Control
            // 
            this.contractUserDate3Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate3Control.Binding = "";
            this.contractUserDate3Control.Inline = true;
            this.contractUserDate3Control.Label = "UserDate3";
            this.contractUserDate3Control.LabelWidth = 90;
            this.contractUserDate3Control.Location = new System.Drawing.Point(242, 113);
            this.contractUserDate3Control.MaxLength = 20;
            this.contractUserDate3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate3Control.Name = "contractUserDate3Control";
            this.contractUserDate3Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate3Control.TabIndex = 12;
            // 
            // contractUserDate2Control
            // 
            this.contractUserDate2Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate2Control.Binding = "";
            this.contractUserDate2Control.Inline = true;
            this.contractUserDate2Control.Label = "UserDate2";
            this.contractUserDate2Control.LabelWidth = 90;
            this.contractUserDate2Control.Location = new System.Drawing.Point(242, 79);
            this.contractUserDate2Control.MaxLength = 20;
            this.contractUserDate2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate2Control.Name = "contractUserDate2Control";
            this.contractUserDate2Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate2Control.TabIndex = 11;
            // 
            // contractUserDate1Control
            // 
            this.contractUserDate1Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserDate1Control.Binding = "";
            this.contractUserDate1Control.Inline = true;
            this.contractUserDate1Control.Label = "UserDate1";
            this.contractUserDate1Control.LabelWidth = 90;
            this.contractUserDate1Control.Location = new System.Drawing.Point(242, 45);
            this.contractUserDate1Control.MaxLength = 20;
            this.contractUserDate1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserDate1Control.Name = "contractUserDate1Control";
            this.contractUserDate1Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserDate1Control.TabIndex = 10;
            // 
            // contractUserField10Control
            // 
            this.contractUserField10Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField10Control.Binding = "";
            this.contractUserField10Control.Inline = true;
            this.contractUserField10Control.Label = "UserField10";
            this.contractUserField10Control.LabelWidth = 90;
            this.contractUserField10Control.Location = new System.Drawing.Point(6, 351);
            this.contractUserField10Control.MaxLength = 20;
            this.contractUserField10Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField10Control.Name = "contractUserField10Control";
            this.contractUserField10Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField10Control.TabIndex = 9;
            // 
            // contractUserField8Control
            // 
            this.contractUserField8Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField8Control.Binding = "";
            this.contractUserField8Control.Inline = true;
            this.contractUserField8Control.Label = "UserField8";
            this.contractUserField8Control.LabelWidth = 90;
            this.contractUserField8Control.Location = new System.Drawing.Point(6, 283);
            this.contractUserField8Control.MaxLength = 20;
            this.contractUserField8Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField8Control.Name = "contractUserField8Control";
            this.contractUserField8Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField8Control.TabIndex = 7;
            // 
            // contractUserField7Control
            // 
            this.contractUserField7Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField7Control.Binding = "";
            this.contractUserField7Control.Inline = true;
            this.contractUserField7Control.Label = "UserField7";
            this.contractUserField7Control.LabelWidth = 90;
            this.contractUserField7Control.Location = new System.Drawing.Point(6, 249);
            this.contractUserField7Control.MaxLength = 20;
            this.contractUserField7Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField7Control.Name = "contractUserField7Control";
            this.contractUserField7Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField7Control.TabIndex = 6;
            // 
            // contractUserField9Control
            // 
            this.contractUserField9Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField9Control.Binding = "";
            this.contractUserField9Control.Inline = true;
            this.contractUserField9Control.Label = "UserField9";
            this.contractUserField9Control.LabelWidth = 90;
            this.contractUserField9Control.Location = new System.Drawing.Point(6, 317);
            this.contractUserField9Control.MaxLength = 20;
            this.contractUserField9Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField9Control.Name = "contractUserField9Control";
            this.contractUserField9Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField9Control.TabIndex = 8;
            // 
            // contractUserField6Control
            // 
            this.contractUserField6Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField6Control.Binding = "";
            this.contractUserField6Control.Inline = true;
            this.contractUserField6Control.Label = "UserField6";
            this.contractUserField6Control.LabelWidth = 90;
            this.contractUserField6Control.Location = new System.Drawing.Point(6, 215);
            this.contractUserField6Control.MaxLength = 20;
            this.contractUserField6Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField6Control.Name = "contractUserField6Control";
            this.contractUserField6Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField6Control.TabIndex = 5;
            // 
            // contractUserField5Control
            // 
            this.contractUserField5Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField5Control.Binding = "";
            this.contractUserField5Control.Inline = true;
            this.contractUserField5Control.Label = "UserField5";
            this.contractUserField5Control.LabelWidth = 90;
            this.contractUserField5Control.Location = new System.Drawing.Point(6, 181);
            this.contractUserField5Control.MaxLength = 20;
            this.contractUserField5Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField5Control.Name = "contractUserField5Control";
            this.contractUserField5Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField5Control.TabIndex = 4;
            // 
            // contractUserField4Control
            // 
            this.contractUserField4Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField4Control.Binding = "";
            this.contractUserField4Control.Inline = true;
            this.contractUserField4Control.Label = "UserField4";
            this.contractUserField4Control.LabelWidth = 90;
            this.contractUserField4Control.Location = new System.Drawing.Point(6, 147);
            this.contractUserField4Control.MaxLength = 20;
            this.contractUserField4Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField4Control.Name = "contractUserField4Control";
            this.contractUserField4Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField4Control.TabIndex = 3;
            // 
            // contractUserField3Control
            // 
            this.contractUserField3Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField3Control.Binding = "";
            this.contractUserField3Control.Inline = true;
            this.contractUserField3Control.Label = "UserField3";
            this.contractUserField3Control.LabelWidth = 90;
            this.contractUserField3Control.Location = new System.Drawing.Point(6, 113);
            this.contractUserField3Control.MaxLength = 20;
            this.contractUserField3Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField3Control.Name = "contractUserField3Control";
            this.contractUserField3Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField3Control.TabIndex = 2;
            // 
            // contractUserField2Control
            // 
            this.contractUserField2Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField2Control.Binding = "";
            this.contractUserField2Control.Inline = true;
            this.contractUserField2Control.Label = "UserField2";
            this.contractUserField2Control.LabelWidth = 90;
            this.contractUserField2Control.Location = new System.Drawing.Point(6, 79);
            this.contractUserField2Control.MaxLength = 20;
            this.contractUserField2Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField2Control.Name = "contractUserField2Control";
            this.contractUserField2Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField2Control.TabIndex = 1;
            // 
            // contractUserField1Control
            // 
            this.contractUserField1Control.BackColor = System.Drawing.Color.Transparent;
            this.contractUserField1Control.Binding = "";
            this.contractUserField1Control.Inline = true;
            this.contractUserField1Control.Label = "UserField1";
            this.contractUserField1Control.LabelWidth = 90;
            this.contractUserField1Control.Location = new System.Drawing.Point(6, 45);
            this.contractUserField1Control.MaxLength = 20;
            this.contractUserField1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.contractUserField1Control.Name = "contractUserField1Control";
            this.contractUserField1Control.Size = new System.Drawing.Size(230, 31);
            this.contractUserField1Control.TabIndex = 0;
            // 
            // Custom1TabPage
            // 
            this.Custom1TabPage.Controls.Add(this.InfoButtonIconControl1);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag10Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag9Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag8Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag6Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag5Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag7Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag4Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag2Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag1Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserFlag3Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue10Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue8Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue7Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue9Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue6Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue5Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue4Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue3Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue2Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserValue1Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate10Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate8Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate7Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate9Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate6Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate5Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate4Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate3Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate2Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserDate1Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField10Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField8Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField7Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField9Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField6Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField5Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField4Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField3Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField2Text);
            this.Custom1TabPage.Controls.Add(this.Custom1UserField1Text);
            this.Custom1TabPage.Controls.Add(this.CustomTab1TabName);
            this.Custom1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Custom1TabPage.Name = "Custom1TabPage";
            this.Custom1TabPage.Size = new System.Drawing.Size(716, 528);
            this.Custom1TabPage.TabIndex = 7;
            this.Custom1TabPage.Text = "Custom Tab 1";
            this.Custom1TabPage.UseVisualStyleBackColor = true;
            // 
            // InfoButtonIconControl1
            // 
            this.InfoButtonIconControl1.Icon = StandardControls.ButtonIconControl.Icons.InlineInfoBlack;
            this.InfoButtonIconControl1.Location = new System.Drawing.Point(21, 12);
            this.InfoButtonIconControl1.Name = "InfoButtonIconControl1";
            this.InfoButtonIconControl1.Size = new System.Drawing.Size(25, 25);
            this.InfoButtonIconControl1.TabIndex = 42;
            this.InfoButtonIconControl1.MouseLeave += new System.EventHandler(this.InfoButtonIconControl_MouseLeave);
            this.InfoButtonIconControl1.MouseEnter += new System.EventHandler(this.InfoButtonIconControl_MouseEnter);
            // 
            // Custom1UserFlag10Text
            // 
            this.Custom1UserFlag10Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag10Text.Binding = "";
            this.Custom1UserFlag10Text.Inline = true;
            this.Custom1UserFlag10Text.Label = "UserFlag10";
            this.Custom1UserFlag10Text.LabelWidth = 90;
            this.Custom1UserFlag10Text.Location = new System.Drawing.Point(478, 424);
            this.Custom1UserFlag10Text.MaxLength = 20;
            this.Custom1UserFlag10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag10Text.Name = "Custom1UserFlag10Text";
            this.Custom1UserFlag10Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag10Text.TabIndex = 40;
            // 
            // Custom1UserFlag9Text
            // 
            this.Custom1UserFlag9Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag9Text.Binding = "";
            this.Custom1UserFlag9Text.Inline = true;
            this.Custom1UserFlag9Text.Label = "UserFlag9";
            this.Custom1UserFlag9Text.LabelWidth = 90;
            this.Custom1UserFlag9Text.Location = new System.Drawing.Point(478, 390);
            this.Custom1UserFlag9Text.MaxLength = 20;
            this.Custom1UserFlag9Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag9Text.Name = "Custom1UserFlag9Text";
            this.Custom1UserFlag9Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag9Text.TabIndex = 39;
            // 
            // Custom1UserFlag8Text
            // 
            this.Custom1UserFlag8Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag8Text.Binding = "";
            this.Custom1UserFlag8Text.Inline = true;
            this.Custom1UserFlag8Text.Label = "UserFlag8";
            this.Custom1UserFlag8Text.LabelWidth = 90;
            this.Custom1UserFlag8Text.Location = new System.Drawing.Point(242, 492);
            this.Custom1UserFlag8Text.MaxLength = 20;
            this.Custom1UserFlag8Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag8Text.Name = "Custom1UserFlag8Text";
            this.Custom1UserFlag8Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag8Text.TabIndex = 38;
            // 
            // Custom1UserFlag6Text
            // 
            this.Custom1UserFlag6Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag6Text.Binding = "";
            this.Custom1UserFlag6Text.Inline = true;
            this.Custom1UserFlag6Text.Label = "UserFlag6";
            this.Custom1UserFlag6Text.LabelWidth = 90;
            this.Custom1UserFlag6Text.Location = new System.Drawing.Point(242, 424);
            this.Custom1UserFlag6Text.MaxLength = 20;
            this.Custom1UserFlag6Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag6Text.Name = "Custom1UserFlag6Text";
            this.Custom1UserFlag6Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag6Text.TabIndex = 36;
            // 
            // Custom1UserFlag5Text
            // 
            this.Custom1UserFlag5Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag5Text.Binding = "";
            this.Custom1UserFlag5Text.Inline = true;
            this.Custom1UserFlag5Text.Label = "UserFlag5";
            this.Custom1UserFlag5Text.LabelWidth = 90;
            this.Custom1UserFlag5Text.Location = new System.Drawing.Point(242, 390);
            this.Custom1UserFlag5Text.MaxLength = 20;
            this.Custom1UserFlag5Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag5Text.Name = "Custom1UserFlag5Text";
            this.Custom1UserFlag5Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag5Text.TabIndex = 35;
            // 
            // Custom1UserFlag7Text
            // 
            this.Custom1UserFlag7Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag7Text.Binding = "";
            this.Custom1UserFlag7Text.Inline = true;
            this.Custom1UserFlag7Text.Label = "UserFlag7";
            this.Custom1UserFlag7Text.LabelWidth = 90;
            this.Custom1UserFlag7Text.Location = new System.Drawing.Point(242, 458);
            this.Custom1UserFlag7Text.MaxLength = 20;
            this.Custom1UserFlag7Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag7Text.Name = "Custom1UserFlag7Text";
            this.Custom1UserFlag7Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag7Text.TabIndex = 37;
            // 
            // Custom1UserFlag4Text
            // 
            this.Custom1UserFlag4Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag4Text.Binding = "";
            this.Custom1UserFlag4Text.Inline = true;
            this.Custom1UserFlag4Text.Label = "UserFlag4";
            this.Custom1UserFlag4Text.LabelWidth = 90;
            this.Custom1UserFlag4Text.Location = new System.Drawing.Point(6, 492);
            this.Custom1UserFlag4Text.MaxLength = 20;
            this.Custom1UserFlag4Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag4Text.Name = "Custom1UserFlag4Text";
            this.Custom1UserFlag4Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag4Text.TabIndex = 34;
            // 
            // Custom1UserFlag2Text
            // 
            this.Custom1UserFlag2Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag2Text.Binding = "";
            this.Custom1UserFlag2Text.Inline = true;
            this.Custom1UserFlag2Text.Label = "UserFlag2";
            this.Custom1UserFlag2Text.LabelWidth = 90;
            this.Custom1UserFlag2Text.Location = new System.Drawing.Point(6, 424);
            this.Custom1UserFlag2Text.MaxLength = 20;
            this.Custom1UserFlag2Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag2Text.Name = "Custom1UserFlag2Text";
            this.Custom1UserFlag2Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag2Text.TabIndex = 32;
            // 
            // Custom1UserFlag1Text
            // 
            this.Custom1UserFlag1Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag1Text.Binding = "";
            this.Custom1UserFlag1Text.Inline = true;
            this.Custom1UserFlag1Text.Label = "UserFlag1";
            this.Custom1UserFlag1Text.LabelWidth = 90;
            this.Custom1UserFlag1Text.Location = new System.Drawing.Point(6, 390);
            this.Custom1UserFlag1Text.MaxLength = 20;
            this.Custom1UserFlag1Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag1Text.Name = "Custom1UserFlag1Text";
            this.Custom1UserFlag1Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag1Text.TabIndex = 31;
            // 
            // Custom1UserFlag3Text
            // 
            this.Custom1UserFlag3Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserFlag3Text.Binding = "";
            this.Custom1UserFlag3Text.Inline = true;
            this.Custom1UserFlag3Text.Label = "UserFlag3";
            this.Custom1UserFlag3Text.LabelWidth = 90;
            this.Custom1UserFlag3Text.Location = new System.Drawing.Point(6, 458);
            this.Custom1UserFlag3Text.MaxLength = 20;
            this.Custom1UserFlag3Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserFlag3Text.Name = "Custom1UserFlag3Text";
            this.Custom1UserFlag3Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserFlag3Text.TabIndex = 33;
            // 
            // Custom1UserValue10Text
            // 
            this.Custom1UserValue10Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserValue10Text.Binding = "";
            this.Custom1UserValue10Text.Inline = true;
            this.Custom1UserValue10Text.Label = "UserValue10";
            this.Custom1UserValue10Text.LabelWidth = 90;
            this.Custom1UserValue10Text.Location = new System.Drawing.Point(478, 351);
            this.Custom1UserValue10Text.MaxLength = 20;
            this.Custom1UserValue10Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserValue10Text.Name = "Custom1UserValue10Text";
            this.Custom1UserValue10Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserValue10Text.TabIndex = 30;
            // 
            // Custom1UserValue8Text
            // 
            this.Custom1UserValue8Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserValue8Text.Binding = "";
            this.Custom1UserValue8Text.Inline = true;
            this.Custom1UserValue8Text.Label = "UserValue8";
            this.Custom1UserValue8Text.LabelWidth = 90;
            this.Custom1UserValue8Text.Location = new System.Drawing.Point(478, 283);
            this.Custom1UserValue8Text.MaxLength = 20;
            this.Custom1UserValue8Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserValue8Text.Name = "Custom1UserValue8Text";
            this.Custom1UserValue8Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserValue8Text.TabIndex = 28;
            // 
            // Custom1UserValue7Text
            // 
            this.Custom1UserValue7Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserValue7Text.Binding = "";
            this.Custom1UserValue7Text.Inline = true;
            this.Custom1UserValue7Text.Label = "UserValue7";
            this.Custom1UserValue7Text.LabelWidth = 90;
            this.Custom1UserValue7Text.Location = new System.Drawing.Point(478, 249);
            this.Custom1UserValue7Text.MaxLength = 20;
            this.Custom1UserValue7Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.Custom1UserValue7Text.Name = "Custom1UserValue7Text";
            this.Custom1UserValue7Text.Size = new System.Drawing.Size(230, 31);
            this.Custom1UserValue7Text.TabIndex = 27;
            // 
            // Custom1UserValue9Text
            // 
            this.Custom1UserValue9Text.BackColor = System.Drawing.Color.Transparent;
            this.Custom1UserValue9Text.Binding = "";
            this.Custom1UserValue9Text.Inline = true;
            this.Custom1UserValue9Text.Label = "UserValue9";
            this.Custom1UserValue9Text.LabelWidth = 90;
        }
    }
}
