/*
 * A dialog for editing one scheme template record, loaded by ID. The record's name, provider and
 * two contribution values, each with an is-percentage flag, are bound to the dialog's controls. If
 * the record is inactive, every edit control and the OK button are disabled. OK checks the values
 * and then saves the record. Cancel removes a record that is still newly created. Setting
 * DialogResult closes the dialog when it is shown modally.
 */
namespace Cello
{
    using Cello.StandardControls;

    public class SchemeTemplateDetailsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private SchemeTemplate Data { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because Initialize binds to controls it creates.
        /// </summary>
        public SchemeTemplateDetailsForm(int ID)
        {
            this.InitializeComponent();
            Data = new SchemeTemplate(ID);
            this.Initialize();
        }

        private void Initialize()
        {
            UI.BindObjectToControl(this.Data, "Name", NameText);
            UI.BindObjectToControl(this.Data, "Provider", ProviderText);
            UI.BindObjectToControl(this.Data, "EmployeeContribution", EmployeeContributionNumber);
            UI.BindObjectToControl(this.Data, "EmployeeContributionIsPercentage", EmployeeContributionIsPercentageCheckBox);
            UI.BindObjectToControl(this.Data, "EmployerContribution", EmployerContributionNumber);
            UI.BindObjectToControl(this.Data, "EmployerContributionIsPercentage", EmployerContributionIsPercentageCheckBox);
            // Runs after binding so the unit labels match the check states loaded from the record.
            this.UpdateTypeNames();

            // An inactive template can only be viewed; Cancel stays enabled as the only way out.
            if (!this.Data.GetFieldAsBool("Active"))
            {
                NotActiveLabel.Visible = true;
                this.SaveButton.Enabled = false;
                this.NameText.Enabled = false;
                this.ProviderText.Enabled = false;
                this.EmployeeContributionNumber.Enabled = false;
                this.EmployeeContributionIsPercentageCheckBox.Enabled = false;
                this.EmployerContributionNumber.Enabled = false;
                this.EmployerContributionIsPercentageCheckBox.Enabled = false;
            }
        }

        private void UpdateTypeNames()
        {
            // A checked box labels the number "%" and an unchecked one labels it "units".
            EmployeeContributionPercentageLabel.Text = EmployeeContributionIsPercentageCheckBox.Checked ? "%" : "units";
            EmployerContributionPercentageLabel.Text = EmployerContributionIsPercentageCheckBox.Checked ? "%" : "units";
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure with one dialog, so -5 with a
        /// blank name reports only the negative value. The 100 cap applies only to percentages, so
        /// 150 units passes.
        /// </summary>
        public bool ValidateFields()
        {
            if (EmployeeContributionNumber.Value < 0)
            {
                UI.ShowErrorDialog("Employee contribution cannot be less than 0");
                return false;
            }

            if (EmployerContributionNumber.Value < 0)
            {
                UI.ShowErrorDialog("Employer contribution cannot be less than 0");
                return false;
            }

            if (EmployeeContributionIsPercentageCheckBox.Checked && EmployeeContributionNumber.Value > 100)
            {
                UI.ShowErrorDialog("Employee contribution percentage cannot be more than 100%");
                return false;
            }

            if (EmployerContributionIsPercentageCheckBox.Checked && EmployerContributionNumber.Value > 100)
            {
                UI.ShowErrorDialog("Employer contribution percentage cannot be more than 100%");
                return false;
            }

            if (string.IsNullOrWhiteSpace(NameText.Text))
            {
                UI.ShowErrorDialog("Please add a name");
                return false;
            }

            if (string.IsNullOrWhiteSpace(ProviderText.Text))
            {
                UI.ShowErrorDialog("Please add a provider");
                return false;
            }

            return true;
        }

        private void EmployeeContributionIsPercentageCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateTypeNames();
        }

        private void EmployerContributionIsPercentageCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateTypeNames();
        }

        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            bool result;

            if (!this.ValidateFields())
            {
                return;
            }

            StringList errorList = new StringList();

            // If Save returns false, DialogResult stays unset and the dialog remains open for
            // another try.
            result = this.Data.Save(ref errorList);

            if (result)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            // Cancelling a newly created template removes it, while an existing template is left
            // as it was.
            if (this.Data.NewlyCreated)
            {
                this.Data.Remove();
            }

            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Connects both CheckedChanged events to label updates and both buttons to their handlers.
        /// ControlBox false hides the title-bar close button, leaving OK and Cancel to close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.EmployeeContributionIsPercentageCheckBox = new System.Windows.Forms.CheckBox();
            this.EmployerContributionIsPercentageCheckBox = new System.Windows.Forms.CheckBox();
            this.EmployeeContributionPercentageLabel = new System.Windows.Forms.Label();
            this.EmployerContributionPercentageLabel = new System.Windows.Forms.Label();
            this.NotActiveLabel = new System.Windows.Forms.Label();
            this.EmployerContributionNumber = new Cello.StandardControls.NumberControl();
            this.EmployeeContributionNumber = new Cello.StandardControls.NumberControl();
            this.ProviderText = new Cello.StandardControls.TextControl();
            this.NameText = new Cello.StandardControls.TextControl();
            this.SaveButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // EmployeeContributionIsPercentageCheckBox
            // 
            this.EmployeeContributionIsPercentageCheckBox.AutoSize = true;
            this.EmployeeContributionIsPercentageCheckBox.Location = new System.Drawing.Point(383, 158);
            this.EmployeeContributionIsPercentageCheckBox.Name = "EmployeeContributionIsPercentageCheckBox";
            this.EmployeeContributionIsPercentageCheckBox.Size = new System.Drawing.Size(105, 21);
            this.EmployeeContributionIsPercentageCheckBox.TabIndex = 3;
            this.EmployeeContributionIsPercentageCheckBox.Text = "Is Percentage";
            this.EmployeeContributionIsPercentageCheckBox.UseVisualStyleBackColor = true;
            this.EmployeeContributionIsPercentageCheckBox.CheckedChanged += new System.EventHandler(this.EmployeeContributionIsPercentageCheckBox_CheckedChanged);
            // 
            // EmployerContributionIsPercentageCheckBox
            // 
            this.EmployerContributionIsPercentageCheckBox.AutoSize = true;
            this.EmployerContributionIsPercentageCheckBox.Location = new System.Drawing.Point(383, 209);
            this.EmployerContributionIsPercentageCheckBox.Name = "EmployerContributionIsPercentageCheckBox";
            this.EmployerContributionIsPercentageCheckBox.Size = new System.Drawing.Size(105, 21);
            this.EmployerContributionIsPercentageCheckBox.TabIndex = 5;
            this.EmployerContributionIsPercentageCheckBox.Text = "Is Percentage";
            this.EmployerContributionIsPercentageCheckBox.UseVisualStyleBackColor = true;
            this.EmployerContributionIsPercentageCheckBox.CheckedChanged += new System.EventHandler(this.EmployerContributionIsPercentageCheckBox_CheckedChanged);
            // 
            // EmployeeContributionPercentageLabel
            // 
            this.EmployeeContributionPercentageLabel.AutoSize = true;
            this.EmployeeContributionPercentageLabel.Location = new System.Drawing.Point(346, 159);
            this.EmployeeContributionPercentageLabel.Name = "EmployeeContributionPercentageLabel";
            this.EmployeeContributionPercentageLabel.Size = new System.Drawing.Size(19, 17);
            this.EmployeeContributionPercentageLabel.TabIndex = 8;
            this.EmployeeContributionPercentageLabel.Text = "%";
            // 
            // EmployerContributionPercentageLabel
            // 
            this.EmployerContributionPercentageLabel.AutoSize = true;
            this.EmployerContributionPercentageLabel.Location = new System.Drawing.Point(346, 210);
            this.EmployerContributionPercentageLabel.Name = "EmployerContributionPercentageLabel";
            this.EmployerContributionPercentageLabel.Size = new System.Drawing.Size(19, 17);
            this.EmployerContributionPercentageLabel.TabIndex = 9;
            this.EmployerContributionPercentageLabel.Text = "%";
            // 
            // NotActiveLabel
            // 
            this.NotActiveLabel.AutoSize = true;
            this.NotActiveLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotActiveLabel.Location = new System.Drawing.Point(35, 265);
            this.NotActiveLabel.Name = "NotActiveLabel";
            this.NotActiveLabel.Size = new System.Drawing.Size(56, 17);
            this.NotActiveLabel.TabIndex = 10;
            this.NotActiveLabel.Text = "Inactive";
            this.NotActiveLabel.Visible = false;
            // 
            // EmployerContributionNumber
            // 
            this.EmployerContributionNumber.BackColor = System.Drawing.Color.Transparent;
            this.EmployerContributionNumber.Binding = 0.00M;
            this.EmployerContributionNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.EmployerContributionNumber.Label = "Employer Contribution";
            this.EmployerContributionNumber.Location = new System.Drawing.Point(12, 187);
            this.EmployerContributionNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.EmployerContributionNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.EmployerContributionNumber.Name = "EmployerContributionNumber";
            this.EmployerContributionNumber.Size = new System.Drawing.Size(328, 45);
            this.EmployerContributionNumber.TabIndex = 4;
            // 
            // EmployeeContributionNumber
            // 
            this.EmployeeContributionNumber.BackColor = System.Drawing.Color.Transparent;
            this.EmployeeContributionNumber.Binding = 0.00M;
            this.EmployeeContributionNumber.ErrorMessage = "Label Text Field cannot be blank.";
            this.EmployeeContributionNumber.Label = "Employee Contribution";
            this.EmployeeContributionNumber.Location = new System.Drawing.Point(12, 136);
            this.EmployeeContributionNumber.MaximumSize = new System.Drawing.Size(0, 0);
            this.EmployeeContributionNumber.MinimumSize = new System.Drawing.Size(110, 31);
            this.EmployeeContributionNumber.Name = "EmployeeContributionNumber";
            this.EmployeeContributionNumber.Size = new System.Drawing.Size(328, 45);
            this.EmployeeContributionNumber.TabIndex = 2;
            // 
            // ProviderText
            // 
            this.ProviderText.BackColor = System.Drawing.Color.Transparent;
            this.ProviderText.Binding = "";
            this.ProviderText.ErrorMessage = "Label Text Field cannot be blank.";
            this.ProviderText.Label = "Provider";
            this.ProviderText.Location = new System.Drawing.Point(12, 63);
            this.ProviderText.MaximumSize = new System.Drawing.Size(0, 0);
            this.ProviderText.MinimumSize = new System.Drawing.Size(110, 31);
            this.ProviderText.Name = "ProviderText";
            this.ProviderText.Size = new System.Drawing.Size(328, 45);
            this.ProviderText.TabIndex = 1;
            // 
            // NameText
            // 
            this.NameText.BackColor = System.Drawing.Color.Transparent;
            this.NameText.Binding = "";
            this.NameText.ErrorMessage = "Label Text Field cannot be blank.";
            this.NameText.Label = "Name";
            this.NameText.Location = new System.Drawing.Point(12, 12);
            this.NameText.MaximumSize = new System.Drawing.Size(0, 0);
            this.NameText.MinimumSize = new System.Drawing.Size(110, 31);
            this.NameText.Name = "NameText";
            this.NameText.Size = new System.Drawing.Size(328, 45);
            this.NameText.TabIndex = 0;
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(288, 265);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(97, 25);
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "OK";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Location = new System.Drawing.Point(391, 265);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(97, 25);
            this.ExitButton.TabIndex = 7;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // SchemeTemplateDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 303);
            this.ControlBox = false;
            this.Controls.Add(this.NotActiveLabel);
            this.Controls.Add(this.EmployerContributionPercentageLabel);
            this.Controls.Add(this.EmployeeContributionPercentageLabel);
            this.Controls.Add(this.EmployerContributionIsPercentageCheckBox);
            this.Controls.Add(this.EmployeeContributionIsPercentageCheckBox);
            this.Controls.Add(this.EmployerContributionNumber);
            this.Controls.Add(this.EmployeeContributionNumber);
            this.Controls.Add(this.ProviderText);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ExitButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SchemeTemplateDetailsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheme Template";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Cello.StandardControls.ButtonControl ExitButton;
        private Cello.StandardControls.ButtonControl SaveButton;
        private Cello.StandardControls.TextControl NameText;
        private Cello.StandardControls.TextControl ProviderText;
        private Cello.StandardControls.NumberControl EmployeeContributionNumber;
        private Cello.StandardControls.NumberControl EmployerContributionNumber;
        private System.Windows.Forms.CheckBox EmployeeContributionIsPercentageCheckBox;
        private System.Windows.Forms.CheckBox EmployerContributionIsPercentageCheckBox;
        private System.Windows.Forms.Label EmployeeContributionPercentageLabel;
        private System.Windows.Forms.Label EmployerContributionPercentageLabel;
        private System.Windows.Forms.Label NotActiveLabel;
    }
}
