/*
 * Sets sizes, labels, positions and event handlers for the form's fields, header and buttons, then
 * resumes layout.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;

namespace Cello
{
	public partial class ContractDetailForm : StandardControls.FormControl
	{
		/// <summary>
		/// Resuming layout last lets each container lay out once, after every property is set.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractDetailForm));
			// 
			// custom3UserValue4Number
			// 
			this.Custom3UserValue4Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue4Number.TabIndex = 14;
			// 
			// custom3UserValue5Number
			// 
			this.Custom3UserValue5Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue5Number.Binding = "0.00";
			this.Custom3UserValue5Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue5Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue5Number.Inline = true;
			this.Custom3UserValue5Number.IsPassword = false;
			this.Custom3UserValue5Number.Label = "User Value 5";
			this.Custom3UserValue5Number.LabelHeight = 20;
			this.Custom3UserValue5Number.LabelWidth = 140;
			this.Custom3UserValue5Number.Location = new System.Drawing.Point(595, 151);
			this.Custom3UserValue5Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue5Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue5Number.Name = "Custom3UserValue5Number";
			this.Custom3UserValue5Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue5Number.TabIndex = 15;
			// 
			// custom3UserValue6Number
			// 
			this.Custom3UserValue6Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue6Number.Binding = "0.00";
			this.Custom3UserValue6Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue6Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue6Number.Inline = true;
			this.Custom3UserValue6Number.IsPassword = false;
			this.Custom3UserValue6Number.Label = "User Value 6";
			this.Custom3UserValue6Number.LabelHeight = 20;
			this.Custom3UserValue6Number.LabelWidth = 140;
			this.Custom3UserValue6Number.Location = new System.Drawing.Point(3, 188);
			this.Custom3UserValue6Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue6Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue6Number.Name = "Custom3UserValue6Number";
			this.Custom3UserValue6Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue6Number.TabIndex = 16;
			// 
			// custom3UserValue7Number
			// 
			this.Custom3UserValue7Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue7Number.Binding = "0.00";
			this.Custom3UserValue7Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue7Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue7Number.Inline = true;
			this.Custom3UserValue7Number.IsPassword = false;
			this.Custom3UserValue7Number.Label = "User Value 7";
			this.Custom3UserValue7Number.LabelHeight = 20;
			this.Custom3UserValue7Number.LabelWidth = 140;
			this.Custom3UserValue7Number.Location = new System.Drawing.Point(299, 188);
			this.Custom3UserValue7Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue7Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue7Number.Name = "Custom3UserValue7Number";
			this.Custom3UserValue7Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue7Number.TabIndex = 17;
			// 
			// custom3UserValue8Number
			// 
			this.Custom3UserValue8Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue8Number.Binding = "0.00";
			this.Custom3UserValue8Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue8Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue8Number.Inline = true;
			this.Custom3UserValue8Number.IsPassword = false;
			this.Custom3UserValue8Number.Label = "User Value 8";
			this.Custom3UserValue8Number.LabelHeight = 20;
			this.Custom3UserValue8Number.LabelWidth = 140;
			this.Custom3UserValue8Number.Location = new System.Drawing.Point(595, 188);
			this.Custom3UserValue8Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue8Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue8Number.Name = "Custom3UserValue8Number";
			this.Custom3UserValue8Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue8Number.TabIndex = 18;
			// 
			// custom3UserValue9Number
			// 
			this.Custom3UserValue9Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue9Number.Binding = "0.00";
			this.Custom3UserValue9Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue9Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue9Number.Inline = true;
			this.Custom3UserValue9Number.IsPassword = false;
			this.Custom3UserValue9Number.Label = "User Value 9";
			this.Custom3UserValue9Number.LabelHeight = 20;
			this.Custom3UserValue9Number.LabelWidth = 140;
			this.Custom3UserValue9Number.Location = new System.Drawing.Point(3, 225);
			this.Custom3UserValue9Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue9Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue9Number.Name = "Custom3UserValue9Number";
			this.Custom3UserValue9Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue9Number.TabIndex = 19;
			// 
			// custom3UserValue10Number
			// 
			this.Custom3UserValue10Number.BackColor = System.Drawing.SystemColors.Control;
			this.Custom3UserValue10Number.Binding = "0.00";
			this.Custom3UserValue10Number.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.Custom3UserValue10Number.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Custom3UserValue10Number.Inline = true;
			this.Custom3UserValue10Number.IsPassword = false;
			this.Custom3UserValue10Number.Label = "User Value 10";
			this.Custom3UserValue10Number.LabelHeight = 20;
			this.Custom3UserValue10Number.LabelWidth = 140;
			this.Custom3UserValue10Number.Location = new System.Drawing.Point(299, 225);
			this.Custom3UserValue10Number.MaximumSize = new System.Drawing.Size(1000, 31);
			this.Custom3UserValue10Number.MinimumSize = new System.Drawing.Size(110, 31);
			this.Custom3UserValue10Number.Name = "Custom3UserValue10Number";
			this.Custom3UserValue10Number.Size = new System.Drawing.Size(290, 31);
			this.Custom3UserValue10Number.TabIndex = 20;
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			// 
			// applyButton
			// 
			this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.applyButton.Location = new System.Drawing.Point(899, 708);
			this.applyButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(74, 23);
			this.applyButton.TabIndex = 5;
			this.applyButton.Text = "Apply";
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// CopyButton
			// 
			this.CopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CopyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CopyButton.Location = new System.Drawing.Point(12, 708);
			this.CopyButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.CopyButton.Name = "CopyButton";
			this.CopyButton.Size = new System.Drawing.Size(103, 23);
			this.CopyButton.TabIndex = 2;
			this.CopyButton.Text = "Copy Contract";
			this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
			// 
			// ReferenceText
			// 
			this.ReferenceText.BackColor = System.Drawing.SystemColors.Control;
			this.ReferenceText.Binding = "";
			this.ReferenceText.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ReferenceText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ReferenceText.IsPassword = false;
			this.ReferenceText.Label = "Reference:";
			this.ReferenceText.LabelHeight = 20;
			this.ReferenceText.LabelWidth = 140;
			this.ReferenceText.Location = new System.Drawing.Point(624, 55);
			this.ReferenceText.MinimumSize = new System.Drawing.Size(110, 24);
			this.ReferenceText.Name = "ReferenceText";
			this.ReferenceText.Required = true;
			this.ReferenceText.Size = new System.Drawing.Size(146, 45);
			this.ReferenceText.TabIndex = 5;
			// 
			// contractDetailHeader
			// 
			this.contractDetailHeader.BackColor = System.Drawing.SystemColors.Control;
			this.contractDetailHeader.Controls.Add(this.startDateHeaderControl);
			this.contractDetailHeader.Controls.Add(this.endDateHeaderControl);
			this.contractDetailHeader.Controls.Add(this.currencyHeaderCustomComboBox);
			this.contractDetailHeader.Controls.Add(this.endClientHeaderControl);
			this.contractDetailHeader.Controls.Add(this.agencyHeaderControl);
			this.contractDetailHeader.Controls.Add(this.ReferenceText);
			this.contractDetailHeader.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.contractDetailHeader.ForeColor = System.Drawing.SystemColors.WindowText;
			this.contractDetailHeader.Location = new System.Drawing.Point(12, 5);
			this.contractDetailHeader.Name = "contractDetailHeader";
			this.contractDetailHeader.Size = new System.Drawing.Size(970, 111);
			this.contractDetailHeader.TabIndex = 0;
			// 
			// startDateHeaderControl
			// 
			this.startDateHeaderControl.BackColor = System.Drawing.SystemColors.Control;
			this.startDateHeaderControl.Binding = resources.GetObject("startDateHeaderControl.Binding");
			this.startDateHeaderControl.DateFormat = "dd MMMM yyyy";
			this.startDateHeaderControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.startDateHeaderControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.startDateHeaderControl.HasTime = false;
			this.startDateHeaderControl.InitialValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.startDateHeaderControl.IsNullDate = true;
			this.startDateHeaderControl.Label = "Start Date:";
			this.startDateHeaderControl.LabelHeight = 20;
			this.startDateHeaderControl.LabelWidth = 180;
			this.startDateHeaderControl.Location = new System.Drawing.Point(368, 4);
			this.startDateHeaderControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.startDateHeaderControl.MultiLine = true;
			this.startDateHeaderControl.Name = "startDateHeaderControl";
			this.startDateHeaderControl.Required = true;
			this.startDateHeaderControl.Size = new System.Drawing.Size(200, 45);
			this.startDateHeaderControl.TabIndex = 2;
			this.startDateHeaderControl.TimeFormat = "dd MMMM yyyy HH:mm";
			this.startDateHeaderControl.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// endDateHeaderControl
			// 
			this.endDateHeaderControl.BackColor = System.Drawing.SystemColors.Control;
			this.endDateHeaderControl.Binding = resources.GetObject("endDateHeaderControl.Binding");
			this.endDateHeaderControl.DateFormat = "dd MMMM yyyy";
			this.endDateHeaderControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.endDateHeaderControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.endDateHeaderControl.HasTime = false;
			this.endDateHeaderControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.endDateHeaderControl.IsNullDate = true;
			this.endDateHeaderControl.Label = "End Date:";
			this.endDateHeaderControl.LabelHeight = 20;
			this.endDateHeaderControl.LabelWidth = 180;
			this.endDateHeaderControl.Location = new System.Drawing.Point(368, 55);
			this.endDateHeaderControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.endDateHeaderControl.MultiLine = true;
			this.endDateHeaderControl.Name = "endDateHeaderControl";
			this.endDateHeaderControl.Size = new System.Drawing.Size(200, 45);
			this.endDateHeaderControl.TabIndex = 3;
			this.endDateHeaderControl.TimeFormat = "dd MMMM yyyy HH:mm";
			this.endDateHeaderControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// currencyHeaderCustomComboBox
			// 
			this.currencyHeaderCustomComboBox.BackColor = System.Drawing.SystemColors.Control;
			this.currencyHeaderCustomComboBox.Binding = "";
			this.currencyHeaderCustomComboBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.currencyHeaderCustomComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.currencyHeaderCustomComboBox.Label = "Currency:";
			this.currencyHeaderCustomComboBox.LabelHeight = 20;
			this.currencyHeaderCustomComboBox.LabelWidth = 70;
			this.currencyHeaderCustomComboBox.Location = new System.Drawing.Point(624, 4);
			this.currencyHeaderCustomComboBox.MinimumSize = new System.Drawing.Size(110, 24);
			this.currencyHeaderCustomComboBox.Name = "currencyHeaderCustomComboBox";
			this.currencyHeaderCustomComboBox.Required = true;
			this.currencyHeaderCustomComboBox.SelectedValue = null;
			this.currencyHeaderCustomComboBox.Size = new System.Drawing.Size(146, 45);
			this.currencyHeaderCustomComboBox.TabIndex = 4;
			this.currencyHeaderCustomComboBox.SelectionChanged += new System.EventHandler(this.CurrencySelect_SelectedItemChanged);
			// 
			// endClientHeaderControl
			// 
			this.endClientHeaderControl.BackColor = System.Drawing.SystemColors.Control;
			this.endClientHeaderControl.Binding = "";
			this.endClientHeaderControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.endClientHeaderControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.endClientHeaderControl.IsPassword = false;
			this.endClientHeaderControl.Label = "End Client:";
			this.endClientHeaderControl.LabelHeight = 20;
			this.endClientHeaderControl.LabelWidth = 305;
			this.endClientHeaderControl.Location = new System.Drawing.Point(12, 55);
			this.endClientHeaderControl.MinimumSize = new System.Drawing.Size(110, 24);
			this.endClientHeaderControl.Name = "endClientHeaderControl";
			this.endClientHeaderControl.Required = true;
			this.endClientHeaderControl.ShowButton = true;
			this.endClientHeaderControl.Size = new System.Drawing.Size(306, 45);
			this.endClientHeaderControl.TabIndex = 1;
			this.endClientHeaderControl.ButtonClicked += new System.EventHandler(this.ClientTextControl_ButtonClicked);
			// 
			// agencyHeaderControl
			// 
			this.agencyHeaderControl.BackColor = System.Drawing.SystemColors.Control;
			this.agencyHeaderControl.Binding = "";
			this.agencyHeaderControl.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.agencyHeaderControl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.agencyHeaderControl.IsPassword = false;
			this.agencyHeaderControl.Label = "Agency:";
			this.agencyHeaderControl.LabelHeight = 20;
			this.agencyHeaderControl.LabelWidth = 306;
			this.agencyHeaderControl.Location = new System.Drawing.Point(12, 4);
			this.agencyHeaderControl.MinimumSize = new System.Drawing.Size(110, 24);
			this.agencyHeaderControl.Name = "agencyHeaderControl";
			this.agencyHeaderControl.Required = true;
			this.agencyHeaderControl.ShowButton = true;
			this.agencyHeaderControl.Size = new System.Drawing.Size(306, 45);
			this.agencyHeaderControl.TabIndex = 0;
			this.agencyHeaderControl.ButtonClicked += new System.EventHandler(this.AgencyTextControl_ButtonClicked);
			// 
			// QualificationListGrid
			// 
			this.QualificationListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.QualificationListGrid.Location = new System.Drawing.Point(127, 14);
			this.QualificationListGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.QualificationListGrid.Name = "QualificationListGrid";
			this.QualificationListGrid.Size = new System.Drawing.Size(817, 190);
			this.QualificationListGrid.TabIndex = 110;
			// 
			// ContractWizardButton
			// 
			this.ContractWizardButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ContractWizardButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ContractWizardButton.Location = new System.Drawing.Point(121, 708);
			this.ContractWizardButton.Name = "ContractWizardButton";
			this.ContractWizardButton.Size = new System.Drawing.Size(113, 23);
			this.ContractWizardButton.TabIndex = 6;
			this.ContractWizardButton.Text = "Contract Wizard";
			this.ContractWizardButton.Click += new System.EventHandler(this.ContractWizardButton_Click);
			// 
			// ContractDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(993, 744);
			this.ControlBox = false;
			this.Controls.Add(this.ContractWizardButton);
			this.Controls.Add(this.contractDetailHeader);
			this.Controls.Add(this.CopyButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.contractTabControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(999, 760);
			this.Name = "ContractDetailForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contract Detail";
			this.contractTabControl.ResumeLayout(false);
			this.detailsTabPage.ResumeLayout(false);
			this.detailsTabPage.PerformLayout();
			this.payRatesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.leaveTabPage.ResumeLayout(false);
			this.leaveTabPage.PerformLayout();
			this.holidayGroupBox.ResumeLayout(false);
			this.wordTabPage.ResumeLayout(false);
			this.DigitalSignaturesGroupBox.ResumeLayout(false);
			this.vesselTabPage.ResumeLayout(false);
			this.vesselOuterPanel.ResumeLayout(false);
			this.vesselOuterPanel.PerformLayout();
			this.VesselFlowPanel.ResumeLayout(false);
			this.VesselOwnerPanel.ResumeLayout(false);
			this.FlagStateRepPanel.ResumeLayout(false);
			this.PeriodEmploymentPanel.ResumeLayout(false);
			this.customTabPage.ResumeLayout(false);
			this.customOuterPanel.ResumeLayout(false);
			this.customOuterPanel.PerformLayout();
			this.CustomFlowPanel.ResumeLayout(false);
			this.CustomFlowPanel.PerformLayout();
			this.CustomFlowPanel1.ResumeLayout(false);
			this.CustomFlowPanel2.ResumeLayout(false);
			this.CustomFlowPanel3.ResumeLayout(false);
			this.contractTabPage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.contractOuterPanel.ResumeLayout(false);
			this.contractOuterPanel.PerformLayout();
			this.ContractFlowLayoutPanel.ResumeLayout(false);
			this.PersonalPanel.ResumeLayout(false);
			this.BankDetailsFlowPanel.ResumeLayout(false);
			this.EmergencyContactPanel.ResumeLayout(false);
			this.EmployerPanel.ResumeLayout(false);
			this.SalaryPanel.ResumeLayout(false);
			this.Custom1TabPage.ResumeLayout(false);
			this.Custom1TabPage.PerformLayout();
			this.Custom1MainFlowPanel.ResumeLayout(false);
			this.Custom1MainFlowPanel.PerformLayout();
			this.Custom1Section1FlowPanel.ResumeLayout(false);
			this.Custom1Section2FlowPanel.ResumeLayout(false);
			this.Custom1Section3FlowPanel.ResumeLayout(false);
			this.Custom2TabPage.ResumeLayout(false);
			this.Custom2TabPage.PerformLayout();
			this.Custom2MainFlowPanel.ResumeLayout(false);
			this.Custom2MainFlowPanel.PerformLayout();
			this.Custom2Section1FlowPanel.ResumeLayout(false);
			this.Custom2Section2FlowPanel.ResumeLayout(false);
			this.Custom2Section3FlowPanel.ResumeLayout(false);
			this.Custom3TabPage.ResumeLayout(false);
			this.Custom3TabPage.PerformLayout();
			this.Custom3MainFlowPanel.ResumeLayout(false);
			this.Custom3MainFlowPanel.PerformLayout();
			this.Custom3Section1FlowPanel.ResumeLayout(false);
			this.Custom3Section2FlowPanel.ResumeLayout(false);
			this.Custom3Section3FlowPanel.ResumeLayout(false);
			this.contractDetailHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
