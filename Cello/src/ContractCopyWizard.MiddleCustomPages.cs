/*
 * Sets layout and defaults for custom-field controls nested in flow panels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace Cello
{
    public partial class ContractCopyWizard : StandardControls.FormControl
    {
        /// <summary>
        /// Expects every referenced control to be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCopyWizard));

            this.userFlag18CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag19CheckBox
            //
            this.userFlag19CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag19CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag19CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag19CheckBox.Location = new System.Drawing.Point(3, 75);
            this.userFlag19CheckBox.Name = "userFlag19CheckBox";
            this.userFlag19CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag19CheckBox.TabIndex = 8;
            this.userFlag19CheckBox.Text = "UserFlag19";
            this.userFlag19CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag20CheckBox
            //
            this.userFlag20CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag20CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag20CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag20CheckBox.Location = new System.Drawing.Point(227, 75);
            this.userFlag20CheckBox.Name = "userFlag20CheckBox";
            this.userFlag20CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag20CheckBox.TabIndex = 9;
            this.userFlag20CheckBox.Text = "UserFlag20";
            this.userFlag20CheckBox.UseVisualStyleBackColor = false;
            //
            // CustomFlowPanel7
            //
            this.CustomFlowPanel7.AutoSize = true;
            this.CustomFlowPanel7.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel7.Controls.Add(this.UserDate11Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate12Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate13Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate14Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate15Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate16Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate17Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate18Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate19Date);
            this.CustomFlowPanel7.Controls.Add(this.UserDate20Date);

            this.CustomFlowPanel7.Controls.Add(this.UserValue11Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue12Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue13Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue14Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue15Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue16Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue17Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue18Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue19Number);
            this.CustomFlowPanel7.Controls.Add(this.UserValue20Number);

            this.CustomFlowPanel7.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel7.Location = new System.Drawing.Point(3, 531);
            this.CustomFlowPanel7.MinimumSize = new System.Drawing.Size(900, 0);
            this.CustomFlowPanel7.Name = "CustomFlowPanel7";
            this.CustomFlowPanel7.Size = new System.Drawing.Size(900, 406);
            this.CustomFlowPanel7.TabIndex = 1;
            //
            // UserDate11Date
            //
            this.UserDate11Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate11Date.Binding = resources.GetObject("UserDate11Date.Binding");
            this.UserDate11Date.DateFormat = "dd MMMM yyyy";
            this.UserDate11Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate11Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate11Date.HasTime = false;
            this.UserDate11Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate11Date.IsNullDate = true;
            this.UserDate11Date.Label = "User Date11";
            this.UserDate11Date.LabelWidth = 140;
            this.UserDate11Date.Location = new System.Drawing.Point(3, 10);
            this.UserDate11Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate11Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate11Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate11Date.Name = "UserDate11Date";
            this.UserDate11Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate11Date.TabIndex = 0;
            this.UserDate11Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate11Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate12Date
            //
            this.UserDate12Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate12Date.Binding = resources.GetObject("UserDate12Date.Binding");
            this.UserDate12Date.DateFormat = "dd MMMM yyyy";
            this.UserDate12Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate12Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate12Date.HasTime = false;
            this.UserDate12Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate12Date.IsNullDate = true;
            this.UserDate12Date.Label = "User Date 12";
            this.UserDate12Date.LabelWidth = 140;
            this.UserDate12Date.Location = new System.Drawing.Point(299, 10);
            this.UserDate12Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate12Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate12Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate12Date.Name = "UserDate12Date";
            this.UserDate12Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate12Date.TabIndex = 1;
            this.UserDate12Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate12Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate13Date
            //
            this.UserDate13Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate13Date.Binding = resources.GetObject("UserDate13Date.Binding");
            this.UserDate13Date.DateFormat = "dd MMMM yyyy";
            this.UserDate13Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate13Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate13Date.HasTime = false;
            this.UserDate13Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate13Date.IsNullDate = true;
            this.UserDate13Date.Label = "User Date 13";
            this.UserDate13Date.LabelWidth = 140;
            this.UserDate13Date.Location = new System.Drawing.Point(595, 10);
            this.UserDate13Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate13Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate13Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate13Date.Name = "UserDate13Date";
            this.UserDate13Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate13Date.TabIndex = 2;
            this.UserDate13Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate13Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate14Date
            //
            this.UserDate14Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate14Date.Binding = resources.GetObject("UserDate14Date.Binding");
            this.UserDate14Date.DateFormat = "dd MMMM yyyy";
            this.UserDate14Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate14Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate14Date.HasTime = false;
            this.UserDate14Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate14Date.IsNullDate = true;
            this.UserDate14Date.Label = "User Date 14";
            this.UserDate14Date.LabelWidth = 140;
            this.UserDate14Date.Location = new System.Drawing.Point(3, 68);
            this.UserDate14Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate14Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate14Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate14Date.Name = "UserDate14Date";
            this.UserDate14Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate14Date.TabIndex = 3;
            this.UserDate14Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate14Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate15Date
            //
            this.UserDate15Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate15Date.Binding = resources.GetObject("UserDate15Date.Binding");
            this.UserDate15Date.DateFormat = "dd MMMM yyyy";
            this.UserDate15Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate15Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate15Date.HasTime = false;
            this.UserDate15Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate15Date.IsNullDate = true;
            this.UserDate15Date.Label = "User Date 15";
            this.UserDate15Date.LabelWidth = 140;
            this.UserDate15Date.Location = new System.Drawing.Point(299, 68);
            this.UserDate15Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate15Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate15Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate15Date.Name = "UserDate15Date";
            this.UserDate15Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate15Date.TabIndex = 4;
            this.UserDate15Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate15Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate16Date
            //
            this.UserDate16Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate16Date.Binding = resources.GetObject("UserDate16Date.Binding");
            this.UserDate16Date.DateFormat = "dd MMMM yyyy";
            this.UserDate16Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate16Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate16Date.HasTime = false;
            this.UserDate16Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate16Date.IsNullDate = true;
            this.UserDate16Date.Label = "User Date 16";
            this.UserDate16Date.LabelWidth = 140;
            this.UserDate16Date.Location = new System.Drawing.Point(595, 68);
            this.UserDate16Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate16Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate16Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate16Date.Name = "UserDate16Date";
            this.UserDate16Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate16Date.TabIndex = 5;
            this.UserDate16Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate16Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate17Date
            //
            this.UserDate17Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate17Date.Binding = resources.GetObject("UserDate17Date.Binding");
            this.UserDate17Date.DateFormat = "dd MMMM yyyy";
            this.UserDate17Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate17Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate17Date.HasTime = false;
            this.UserDate17Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate17Date.IsNullDate = true;
            this.UserDate17Date.Label = "User Date 17";
            this.UserDate17Date.LabelWidth = 140;
            this.UserDate17Date.Location = new System.Drawing.Point(3, 126);
            this.UserDate17Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate17Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate17Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate17Date.Name = "UserDate17Date";
            this.UserDate17Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate17Date.TabIndex = 6;
            this.UserDate17Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate17Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate18Date
            //
            this.UserDate18Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate18Date.Binding = resources.GetObject("UserDate18Date.Binding");
            this.UserDate18Date.DateFormat = "dd MMMM yyyy";
            this.UserDate18Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate18Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate18Date.HasTime = false;
            this.UserDate18Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate18Date.IsNullDate = true;
            this.UserDate18Date.Label = "User Date 18";
            this.UserDate18Date.LabelWidth = 140;
            this.UserDate18Date.Location = new System.Drawing.Point(299, 126);
            this.UserDate18Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate18Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate18Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate18Date.Name = "UserDate18Date";
            this.UserDate18Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate18Date.TabIndex = 7;
            this.UserDate18Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate18Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate19Date
            //
            this.UserDate19Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate19Date.Binding = resources.GetObject("UserDate19Date.Binding");
            this.UserDate19Date.DateFormat = "dd MMMM yyyy";
            this.UserDate19Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate19Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate19Date.HasTime = false;
            this.UserDate19Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate19Date.IsNullDate = true;
            this.UserDate19Date.Label = "User Date 19";
            this.UserDate19Date.LabelWidth = 140;
            this.UserDate19Date.Location = new System.Drawing.Point(595, 126);
            this.UserDate19Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate19Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate19Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate19Date.Name = "UserDate19Date";
            this.UserDate19Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate19Date.TabIndex = 8;
            this.UserDate19Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate19Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate20Date
            //
            this.UserDate20Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate20Date.Binding = resources.GetObject("UserDate20Date.Binding");
            this.UserDate20Date.DateFormat = "dd MMMM yyyy";
            this.UserDate20Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate20Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate20Date.HasTime = false;
            this.UserDate20Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate20Date.IsNullDate = true;
            this.UserDate20Date.Label = "User Date 20";
            this.UserDate20Date.LabelWidth = 140;
            this.UserDate20Date.Location = new System.Drawing.Point(3, 184);
            this.UserDate20Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate20Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate20Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate20Date.Name = "UserDate20Date";
            this.UserDate20Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate20Date.TabIndex = 9;
            this.UserDate20Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate20Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserValue11Number
            //
            this.UserValue11Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue11Number.Binding = "0.00";
            this.UserValue11Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue11Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue11Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue11Number.Label = "User Value 11";
            this.UserValue11Number.LabelWidth = 140;
            this.UserValue11Number.Location = new System.Drawing.Point(299, 184);
            this.UserValue11Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue11Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue11Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue11Number.Name = "UserValue11Number";
            this.UserValue11Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue11Number.TabIndex = 10;
            //
            // UserValue12Number
            //
            this.UserValue12Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue12Number.Binding = "0.00";
            this.UserValue12Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue12Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue12Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue12Number.Label = "User Value 12";
            this.UserValue12Number.LabelWidth = 140;
            this.UserValue12Number.Location = new System.Drawing.Point(595, 184);
            this.UserValue12Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue12Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue12Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue12Number.Name = "UserValue12Number";
            this.UserValue12Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue12Number.TabIndex = 11;
            //
            // UserValue13Number
            //
            this.UserValue13Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue13Number.Binding = "0.00";
            this.UserValue13Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue13Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue13Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue13Number.Label = "User Value 13";
            this.UserValue13Number.LabelWidth = 140;
            this.UserValue13Number.Location = new System.Drawing.Point(3, 242);
            this.UserValue13Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue13Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue13Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue13Number.Name = "UserValue13Number";
            this.UserValue13Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue13Number.TabIndex = 12;
            //
            // UserValue14Number
            //
            this.UserValue14Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue14Number.Binding = "0.00";
            this.UserValue14Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue14Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue14Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue14Number.Label = "User Value 14";
            this.UserValue14Number.LabelWidth = 140;
            this.UserValue14Number.Location = new System.Drawing.Point(299, 242);
            this.UserValue14Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue14Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue14Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue14Number.Name = "UserValue14Number";
            this.UserValue14Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue14Number.TabIndex = 13;
            //
            // UserValue15Number
            //
            this.UserValue15Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue15Number.Binding = "0.00";
            this.UserValue15Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue15Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue15Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue15Number.Label = "User Value 15";
            this.UserValue15Number.LabelWidth = 140;
            this.UserValue15Number.Location = new System.Drawing.Point(595, 242);
            this.UserValue15Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue15Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue15Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue15Number.Name = "UserValue15Number";
            this.UserValue15Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue15Number.TabIndex = 14;
            //
            // UserValue16Number
            //
            this.UserValue16Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue16Number.Binding = "0.00";
            this.UserValue16Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue16Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue16Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue16Number.Label = "User Value 16";
            this.UserValue16Number.LabelWidth = 140;
            this.UserValue16Number.Location = new System.Drawing.Point(3, 300);
            this.UserValue16Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue16Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue16Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue16Number.Name = "UserValue16Number";
            this.UserValue16Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue16Number.TabIndex = 15;
            //
            // UserValue17Number
            //
            this.UserValue17Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue17Number.Binding = "0.00";
            this.UserValue17Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue17Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue17Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue17Number.Label = "User Value 17";
            this.UserValue17Number.LabelWidth = 140;
            this.UserValue17Number.Location = new System.Drawing.Point(299, 300);
            this.UserValue17Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue17Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue17Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue17Number.Name = "UserValue17Number";
            this.UserValue17Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue17Number.TabIndex = 16;
            //
            // UserValue18Number
            //
            this.UserValue18Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue18Number.Binding = "0.00";
            this.UserValue18Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue18Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue18Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue18Number.Label = "User Value 18";
            this.UserValue18Number.LabelWidth = 140;
            this.UserValue18Number.Location = new System.Drawing.Point(595, 300);
            this.UserValue18Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue18Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue18Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue18Number.Name = "UserValue18Number";
            this.UserValue18Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue18Number.TabIndex = 17;
            //
            // UserValue19Number
            //
            this.UserValue19Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue19Number.Binding = "0.00";
            this.UserValue19Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue19Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue19Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue19Number.Label = "User Value 19";
            this.UserValue19Number.LabelWidth = 140;
            this.UserValue19Number.Location = new System.Drawing.Point(3, 358);
            this.UserValue19Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue19Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue19Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue19Number.Name = "UserValue19Number";
            this.UserValue19Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue19Number.TabIndex = 18;
            //
            // UserValue20Number
            //
            this.UserValue20Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue20Number.Binding = "0.00";
            this.UserValue20Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue20Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue20Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue20Number.Label = "User Value 20";
            this.UserValue20Number.LabelWidth = 140;
            this.UserValue20Number.Location = new System.Drawing.Point(299, 358);
            this.UserValue20Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue20Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue20Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue20Number.Name = "UserValue20Number";
            this.UserValue20Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue20Number.TabIndex = 19;
            //
            // ContractCopyWizardPage5
            //
            this.ContractCopyWizardPage5.AutoScroll = true;
            this.ContractCopyWizardPage5.Controls.Add(this.CustomFlowPanel8);
            this.ContractCopyWizardPage5.Name = "ContractCopyWizardPage5";
            this.ContractCopyWizardPage5.Size = new System.Drawing.Size(933, 577);
            this.ContractCopyWizardPage5.Text = "Custom Fields 3";
            //
            // CustomFlowPanel8
            //
            this.CustomFlowPanel8.AutoSize = true;
            this.CustomFlowPanel8.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel8.Controls.Add(this.CustomFlowPanel9);
            this.CustomFlowPanel8.Controls.Add(this.CustomFlowPanel10);
            this.CustomFlowPanel8.Controls.Add(this.CustomFlowPanel11);
            this.CustomFlowPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.CustomFlowPanel8.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel8.Location = new System.Drawing.Point(0, 0);
            this.CustomFlowPanel8.Name = "CustomFlowPanel8";
            this.CustomFlowPanel8.Size = new System.Drawing.Size(916, 940);
            this.CustomFlowPanel8.TabIndex = 3;
            //
            // CustomFlowPanel9
            //
            this.CustomFlowPanel9.AutoSize = true;
            this.CustomFlowPanel9.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel9.Controls.Add(this.UserField21Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField22Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField23Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField24Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField25Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField26Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField27Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField28Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField29Text);
            this.CustomFlowPanel9.Controls.Add(this.UserField30Text);
            this.CustomFlowPanel9.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel9.Location = new System.Drawing.Point(3, 3);
            this.CustomFlowPanel9.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel9.Name = "CustomFlowPanel9";
            this.CustomFlowPanel9.Size = new System.Drawing.Size(900, 408);
            this.CustomFlowPanel9.TabIndex = 385;
            //
            // UserField21Text
            //
            this.UserField21Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField21Text.Binding = "";
            this.UserField21Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField21Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField21Text.Label = "UserField21:";
            this.UserField21Text.LabelHeight = 25;
            this.UserField21Text.LabelWidth = 280;
            this.UserField21Text.Location = new System.Drawing.Point(3, 10);
            this.UserField21Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField21Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField21Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField21Text.MultiLine = true;
            this.UserField21Text.Name = "UserField21Text";
            this.UserField21Text.Size = new System.Drawing.Size(290, 89);
            this.UserField21Text.TabIndex = 0;
            //
            // UserField22Text
            //
            this.UserField22Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField22Text.Binding = "";
            this.UserField22Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField22Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField22Text.Label = "UserField22:";
            this.UserField22Text.LabelHeight = 25;
            this.UserField22Text.LabelWidth = 280;
            this.UserField22Text.Location = new System.Drawing.Point(299, 10);
            this.UserField22Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField22Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField22Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField22Text.MultiLine = true;
            this.UserField22Text.Name = "UserField22Text";
            this.UserField22Text.Size = new System.Drawing.Size(290, 89);
            this.UserField22Text.TabIndex = 1;
            //
            // UserField23Text
            //
            this.UserField23Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField23Text.Binding = "";
            this.UserField23Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField23Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField23Text.Label = "UserField23:";
            this.UserField23Text.LabelHeight = 25;
            this.UserField23Text.LabelWidth = 280;
            this.UserField23Text.Location = new System.Drawing.Point(595, 10);
            this.UserField23Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField23Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField23Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField23Text.MultiLine = true;
            this.UserField23Text.Name = "UserField23Text";
            this.UserField23Text.Size = new System.Drawing.Size(290, 89);
            this.UserField23Text.TabIndex = 2;
            //
            // UserField24Text
            //
            this.UserField24Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField24Text.Binding = "";
            this.UserField24Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField24Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField24Text.Label = "UserField24";
            this.UserField24Text.LabelHeight = 25;
            this.UserField24Text.LabelWidth = 280;
            this.UserField24Text.Location = new System.Drawing.Point(3, 112);
            this.UserField24Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField24Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField24Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField24Text.MultiLine = true;
            this.UserField24Text.Name = "UserField24Text";
            this.UserField24Text.Size = new System.Drawing.Size(290, 89);
            this.UserField24Text.TabIndex = 3;
            //
            // UserField25Text
            //
            this.UserField25Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField25Text.Binding = "";
            this.UserField25Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField25Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField25Text.Label = "UserField25";
            this.UserField25Text.LabelHeight = 25;
            this.UserField25Text.LabelWidth = 280;
            this.UserField25Text.Location = new System.Drawing.Point(299, 112);
            this.UserField25Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField25Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField25Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField25Text.MultiLine = true;
            this.UserField25Text.Name = "UserField25Text";
            this.UserField25Text.Size = new System.Drawing.Size(290, 89);
            this.UserField25Text.TabIndex = 4;
            //
            // UserField26Text
            //
            this.UserField26Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField26Text.Binding = "";
            this.UserField26Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField26Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField26Text.Label = "UserField26";
            this.UserField26Text.LabelHeight = 25;
            this.UserField26Text.LabelWidth = 280;
            this.UserField26Text.Location = new System.Drawing.Point(595, 112);
            this.UserField26Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField26Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField26Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField26Text.MultiLine = true;
            this.UserField26Text.Name = "UserField26Text";
            this.UserField26Text.Size = new System.Drawing.Size(290, 89);
            this.UserField26Text.TabIndex = 5;
            //
            // UserField27Text
            //
            this.UserField27Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField27Text.Binding = "";
            this.UserField27Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField27Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField27Text.Label = "UserField27";
            this.UserField27Text.LabelHeight = 25;
            this.UserField27Text.LabelWidth = 280;
            this.UserField27Text.Location = new System.Drawing.Point(3, 214);
            this.UserField27Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField27Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField27Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField27Text.MultiLine = true;
            this.UserField27Text.Name = "UserField27Text";
            this.UserField27Text.Size = new System.Drawing.Size(290, 89);
            this.UserField27Text.TabIndex = 6;
            //
            // UserField28Text
            //
            this.UserField28Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField28Text.Binding = "";
            this.UserField28Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField28Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField28Text.Label = "UserField28";
            this.UserField28Text.LabelHeight = 25;
            this.UserField28Text.LabelWidth = 280;
            this.UserField28Text.Location = new System.Drawing.Point(299, 214);
            this.UserField28Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField28Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField28Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField28Text.MultiLine = true;
            this.UserField28Text.Name = "UserField28Text";
            this.UserField28Text.Size = new System.Drawing.Size(290, 89);
            this.UserField28Text.TabIndex = 7;
            //
            // UserField29Text
            //
            this.UserField29Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField29Text.Binding = "";
            this.UserField29Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField29Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField29Text.Label = "UserField29";
            this.UserField29Text.LabelHeight = 25;
            this.UserField29Text.LabelWidth = 280;
            this.UserField29Text.Location = new System.Drawing.Point(595, 214);
            this.UserField29Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField29Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField29Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField29Text.MultiLine = true;
            this.UserField29Text.Name = "UserField29Text";
            this.UserField29Text.Size = new System.Drawing.Size(290, 89);
            this.UserField29Text.TabIndex = 8;
            //
            // UserField30Text
            //
            this.UserField30Text.BackColor = System.Drawing.SystemColors.Control;
            this.UserField30Text.Binding = "";
            this.UserField30Text.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserField30Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserField30Text.Label = "UserField30";
            this.UserField30Text.LabelHeight = 25;
            this.UserField30Text.LabelWidth = 280;
            this.UserField30Text.Location = new System.Drawing.Point(3, 316);
            this.UserField30Text.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserField30Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserField30Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserField30Text.MultiLine = true;
            this.UserField30Text.Name = "UserField30Text";
            this.UserField30Text.Size = new System.Drawing.Size(290, 89);
            this.UserField30Text.TabIndex = 9;
            //
            // CustomFlowPanel10
            //
            this.CustomFlowPanel10.AutoSize = true;
            this.CustomFlowPanel10.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel10.Controls.Add(this.userFlag21CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag22CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag23CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag24CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag25CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag26CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag27CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag28CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag29CheckBox);
            this.CustomFlowPanel10.Controls.Add(this.userFlag30CheckBox);
            this.CustomFlowPanel10.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel10.Location = new System.Drawing.Point(3, 417);
            this.CustomFlowPanel10.MinimumSize = new System.Drawing.Size(900, 2);
            this.CustomFlowPanel10.Name = "CustomFlowPanel10";
            this.CustomFlowPanel10.Size = new System.Drawing.Size(900, 108);
            this.CustomFlowPanel10.TabIndex = 0;
            //
            // userFlag21CheckBox
            //
            this.userFlag21CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag21CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag21CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag21CheckBox.Location = new System.Drawing.Point(3, 3);
            this.userFlag21CheckBox.Name = "userFlag21CheckBox";
            this.userFlag21CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag21CheckBox.TabIndex = 0;
            this.userFlag21CheckBox.Text = "UserFlag21";
            this.userFlag21CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag22CheckBox
            //
            this.userFlag22CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag22CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag22CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag22CheckBox.Location = new System.Drawing.Point(227, 3);
            this.userFlag22CheckBox.Name = "userFlag22CheckBox";
            this.userFlag22CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag22CheckBox.TabIndex = 1;
            this.userFlag22CheckBox.Text = "UserFlag22";
            this.userFlag22CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag23CheckBox
            //
            this.userFlag23CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag23CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag23CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag23CheckBox.Location = new System.Drawing.Point(451, 3);
            this.userFlag23CheckBox.Name = "userFlag23CheckBox";
            this.userFlag23CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag23CheckBox.TabIndex = 2;
            this.userFlag23CheckBox.Text = "UserFlag23";
            this.userFlag23CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag24CheckBox
            //
            this.userFlag24CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag24CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag24CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag24CheckBox.Location = new System.Drawing.Point(675, 3);
            this.userFlag24CheckBox.Name = "userFlag24CheckBox";
            this.userFlag24CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag24CheckBox.TabIndex = 3;
            this.userFlag24CheckBox.Text = "UserFlag24";
            this.userFlag24CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag25CheckBox
            //
            this.userFlag25CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag25CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag25CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag25CheckBox.Location = new System.Drawing.Point(3, 39);
            this.userFlag25CheckBox.Name = "userFlag25CheckBox";
            this.userFlag25CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag25CheckBox.TabIndex = 4;
            this.userFlag25CheckBox.Text = "UserFlag25";
            this.userFlag25CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag26CheckBox
            //
            this.userFlag26CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag26CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag26CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag26CheckBox.Location = new System.Drawing.Point(227, 39);
            this.userFlag26CheckBox.Name = "userFlag26CheckBox";
            this.userFlag26CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag26CheckBox.TabIndex = 5;
            this.userFlag26CheckBox.Text = "UserFlag26";
            this.userFlag26CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag27CheckBox
            //
            this.userFlag27CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag27CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag27CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag27CheckBox.Location = new System.Drawing.Point(451, 39);
            this.userFlag27CheckBox.Name = "userFlag27CheckBox";
            this.userFlag27CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag27CheckBox.TabIndex = 6;
            this.userFlag27CheckBox.Text = "UserFlag27";
            this.userFlag27CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag28CheckBox
            //
            this.userFlag28CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag28CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag28CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag28CheckBox.Location = new System.Drawing.Point(675, 39);
            this.userFlag28CheckBox.Name = "userFlag28CheckBox";
            this.userFlag28CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag28CheckBox.TabIndex = 7;
            this.userFlag28CheckBox.Text = "UserFlag28";
            this.userFlag28CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag29CheckBox
            //
            this.userFlag29CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag29CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag29CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag29CheckBox.Location = new System.Drawing.Point(3, 75);
            this.userFlag29CheckBox.Name = "userFlag29CheckBox";
            this.userFlag29CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag29CheckBox.TabIndex = 8;
            this.userFlag29CheckBox.Text = "UserFlag29";
            this.userFlag29CheckBox.UseVisualStyleBackColor = false;
            //
            // userFlag30CheckBox
            //
            this.userFlag30CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.userFlag30CheckBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.userFlag30CheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.userFlag30CheckBox.Location = new System.Drawing.Point(227, 75);
            this.userFlag30CheckBox.Name = "userFlag30CheckBox";
            this.userFlag30CheckBox.Size = new System.Drawing.Size(218, 30);
            this.userFlag30CheckBox.TabIndex = 9;
            this.userFlag30CheckBox.Text = "UserFlag30";
            this.userFlag30CheckBox.UseVisualStyleBackColor = false;
            //
            // CustomFlowPanel11
            //
            this.CustomFlowPanel11.AutoSize = true;
            this.CustomFlowPanel11.BackColor = System.Drawing.SystemColors.Control;
            this.CustomFlowPanel11.Controls.Add(this.UserDate21Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate22Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate23Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate24Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate25Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate26Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate27Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate28Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate29Date);
            this.CustomFlowPanel11.Controls.Add(this.UserDate30Date);
            this.CustomFlowPanel11.Controls.Add(this.UserValue21Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue22Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue23Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue24Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue25Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue26Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue27Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue28Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue29Number);
            this.CustomFlowPanel11.Controls.Add(this.UserValue30Number);

            this.CustomFlowPanel11.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.CustomFlowPanel11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomFlowPanel11.Location = new System.Drawing.Point(3, 531);
            this.CustomFlowPanel11.MinimumSize = new System.Drawing.Size(900, 0);
            this.CustomFlowPanel11.Name = "CustomFlowPanel11";
            this.CustomFlowPanel11.Size = new System.Drawing.Size(900, 406);
            this.CustomFlowPanel11.TabIndex = 1;
            //
            // UserDate21Date
            //
            this.UserDate21Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate21Date.Binding = resources.GetObject("UserDate21Date.Binding");
            this.UserDate21Date.DateFormat = "dd MMMM yyyy";
            this.UserDate21Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate21Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate21Date.HasTime = false;
            this.UserDate21Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate21Date.IsNullDate = true;
            this.UserDate21Date.Label = "User Date21";
            this.UserDate21Date.LabelWidth = 140;
            this.UserDate21Date.Location = new System.Drawing.Point(3, 10);
            this.UserDate21Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate21Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate21Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate21Date.Name = "UserDate21Date";
            this.UserDate21Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate21Date.TabIndex = 0;
            this.UserDate21Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate21Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate22Date
            //
            this.UserDate22Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate22Date.Binding = resources.GetObject("UserDate22Date.Binding");
            this.UserDate22Date.DateFormat = "dd MMMM yyyy";
            this.UserDate22Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate22Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate22Date.HasTime = false;
            this.UserDate22Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate22Date.IsNullDate = true;
            this.UserDate22Date.Label = "User Date 22";
            this.UserDate22Date.LabelWidth = 140;
            this.UserDate22Date.Location = new System.Drawing.Point(299, 10);
            this.UserDate22Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate22Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate22Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate22Date.Name = "UserDate22Date";
            this.UserDate22Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate22Date.TabIndex = 1;
            this.UserDate22Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate22Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate23Date
            //
            this.UserDate23Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate23Date.Binding = resources.GetObject("UserDate23Date.Binding");
            this.UserDate23Date.DateFormat = "dd MMMM yyyy";
            this.UserDate23Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate23Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate23Date.HasTime = false;
            this.UserDate23Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate23Date.IsNullDate = true;
            this.UserDate23Date.Label = "User Date 23";
            this.UserDate23Date.LabelWidth = 140;
            this.UserDate23Date.Location = new System.Drawing.Point(595, 10);
            this.UserDate23Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate23Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate23Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate23Date.Name = "UserDate23Date";
            this.UserDate23Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate23Date.TabIndex = 2;
            this.UserDate23Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate23Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate24Date
            //
            this.UserDate24Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate24Date.Binding = resources.GetObject("UserDate24Date.Binding");
            this.UserDate24Date.DateFormat = "dd MMMM yyyy";
            this.UserDate24Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate24Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate24Date.HasTime = false;
            this.UserDate24Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate24Date.IsNullDate = true;
            this.UserDate24Date.Label = "User Date 24";
            this.UserDate24Date.LabelWidth = 140;
            this.UserDate24Date.Location = new System.Drawing.Point(3, 68);
            this.UserDate24Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate24Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate24Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate24Date.Name = "UserDate24Date";
            this.UserDate24Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate24Date.TabIndex = 3;
            this.UserDate24Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate24Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate25Date
            //
            this.UserDate25Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate25Date.Binding = resources.GetObject("UserDate25Date.Binding");
            this.UserDate25Date.DateFormat = "dd MMMM yyyy";
            this.UserDate25Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate25Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate25Date.HasTime = false;
            this.UserDate25Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate25Date.IsNullDate = true;
            this.UserDate25Date.Label = "User Date 25";
            this.UserDate25Date.LabelWidth = 140;
            this.UserDate25Date.Location = new System.Drawing.Point(299, 68);
            this.UserDate25Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate25Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate25Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate25Date.Name = "UserDate25Date";
            this.UserDate25Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate25Date.TabIndex = 4;
            this.UserDate25Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate25Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate26Date
            //
            this.UserDate26Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate26Date.Binding = resources.GetObject("UserDate26Date.Binding");
            this.UserDate26Date.DateFormat = "dd MMMM yyyy";
            this.UserDate26Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate26Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate26Date.HasTime = false;
            this.UserDate26Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate26Date.IsNullDate = true;
            this.UserDate26Date.Label = "User Date 26";
            this.UserDate26Date.LabelWidth = 140;
            this.UserDate26Date.Location = new System.Drawing.Point(595, 68);
            this.UserDate26Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate26Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate26Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate26Date.Name = "UserDate26Date";
            this.UserDate26Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate26Date.TabIndex = 5;
            this.UserDate26Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate26Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate27Date
            //
            this.UserDate27Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate27Date.Binding = resources.GetObject("UserDate27Date.Binding");
            this.UserDate27Date.DateFormat = "dd MMMM yyyy";
            this.UserDate27Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate27Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate27Date.HasTime = false;
            this.UserDate27Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate27Date.IsNullDate = true;
            this.UserDate27Date.Label = "User Date 27";
            this.UserDate27Date.LabelWidth = 140;
            this.UserDate27Date.Location = new System.Drawing.Point(3, 126);
            this.UserDate27Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate27Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate27Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate27Date.Name = "UserDate27Date";
            this.UserDate27Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate27Date.TabIndex = 6;
            this.UserDate27Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate27Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate28Date
            //
            this.UserDate28Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate28Date.Binding = resources.GetObject("UserDate28Date.Binding");
            this.UserDate28Date.DateFormat = "dd MMMM yyyy";
            this.UserDate28Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate28Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate28Date.HasTime = false;
            this.UserDate28Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate28Date.IsNullDate = true;
            this.UserDate28Date.Label = "User Date 28";
            this.UserDate28Date.LabelWidth = 140;
            this.UserDate28Date.Location = new System.Drawing.Point(299, 126);
            this.UserDate28Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate28Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate28Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate28Date.Name = "UserDate28Date";
            this.UserDate28Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate28Date.TabIndex = 7;
            this.UserDate28Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate28Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate29Date
            //
            this.UserDate29Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate29Date.Binding = resources.GetObject("UserDate29Date.Binding");
            this.UserDate29Date.DateFormat = "dd MMMM yyyy";
            this.UserDate29Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate29Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate29Date.HasTime = false;
            this.UserDate29Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate29Date.IsNullDate = true;
            this.UserDate29Date.Label = "User Date 29";
            this.UserDate29Date.LabelWidth = 140;
            this.UserDate29Date.Location = new System.Drawing.Point(595, 126);
            this.UserDate29Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate29Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate29Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate29Date.Name = "UserDate29Date";
            this.UserDate29Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate29Date.TabIndex = 8;
            this.UserDate29Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate29Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserDate30Date
            //
            this.UserDate30Date.BackColor = System.Drawing.SystemColors.Control;
            this.UserDate30Date.Binding = resources.GetObject("UserDate30Date.Binding");
            this.UserDate30Date.DateFormat = "dd MMMM yyyy";
            this.UserDate30Date.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserDate30Date.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserDate30Date.HasTime = false;
            this.UserDate30Date.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UserDate30Date.IsNullDate = true;
            this.UserDate30Date.Label = "User Date 30";
            this.UserDate30Date.LabelWidth = 140;
            this.UserDate30Date.Location = new System.Drawing.Point(3, 184);
            this.UserDate30Date.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserDate30Date.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserDate30Date.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserDate30Date.Name = "UserDate30Date";
            this.UserDate30Date.Size = new System.Drawing.Size(290, 45);
            this.UserDate30Date.TabIndex = 9;
            this.UserDate30Date.TimeFormat = "dd MMMM yyyy HH:mm";
            this.UserDate30Date.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            //
            // UserValue21Number
            //
            this.UserValue21Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue21Number.Binding = "0.00";
            this.UserValue21Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue21Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue21Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue21Number.Label = "User Value 21";
            this.UserValue21Number.LabelWidth = 140;
            this.UserValue21Number.Location = new System.Drawing.Point(299, 184);
            this.UserValue21Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue21Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue21Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue21Number.Name = "UserValue21Number";
            this.UserValue21Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue21Number.TabIndex = 10;
            //
            // UserValue22Number
            //
            this.UserValue22Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue22Number.Binding = "0.00";
            this.UserValue22Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue22Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue22Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue22Number.Label = "User Value 22";
            this.UserValue22Number.LabelWidth = 140;
            this.UserValue22Number.Location = new System.Drawing.Point(595, 184);
            this.UserValue22Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue22Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue22Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue22Number.Name = "UserValue22Number";
            this.UserValue22Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue22Number.TabIndex = 11;
            //
            // UserValue23Number
            //
            this.UserValue23Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue23Number.Binding = "0.00";
            this.UserValue23Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue23Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue23Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue23Number.Label = "User Value 23";
            this.UserValue23Number.LabelWidth = 140;
            this.UserValue23Number.Location = new System.Drawing.Point(3, 242);
            this.UserValue23Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue23Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue23Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue23Number.Name = "UserValue23Number";
            this.UserValue23Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue23Number.TabIndex = 12;
            //
            // UserValue24Number
            //
            this.UserValue24Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue24Number.Binding = "0.00";
            this.UserValue24Number.ErrorMessage = "Label Text Field cannot be blank.";
            this.UserValue24Number.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UserValue24Number.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserValue24Number.Label = "User Value 24";
            this.UserValue24Number.LabelWidth = 140;
            this.UserValue24Number.Location = new System.Drawing.Point(299, 242);
            this.UserValue24Number.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.UserValue24Number.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserValue24Number.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserValue24Number.Name = "UserValue24Number";
            this.UserValue24Number.Size = new System.Drawing.Size(290, 45);
            this.UserValue24Number.TabIndex = 13;
            //
            // UserValue25Number
            //
            this.UserValue25Number.BackColor = System.Drawing.SystemColors.Control;
            this.UserValue25Number.Binding = "0.00";
            this.UserValue25Number.ErrorMessage = "Label Text Field cannot be blank.";
        }
    }
}
