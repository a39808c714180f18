namespace Cello
{
    partial class ContractCopyWizardPayRateListItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCopyWizardPayRateListItemControl));
            this.NameLabelControl = new Cello.StandardControls.LabelControl();
            this.EndDateControl = new Cello.StandardControls.DateControl();
            this.StartDateControl = new Cello.StandardControls.DateControl();
            this.PayScaleComboControl = new Cello.StandardControls.ComboControl();
            this.AmountNumberControl = new Cello.StandardControls.NumberControl();
            this.SuspendLayout();
            // 
            // NameLabelControl
            // 
            this.NameLabelControl.BackColor = System.Drawing.Color.Transparent;
            this.NameLabelControl.Binding = "";
            this.NameLabelControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.NameLabelControl.Label = "";
            this.NameLabelControl.Location = new System.Drawing.Point(0, 0);
            this.NameLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.NameLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.NameLabelControl.MultiLine = true;
            this.NameLabelControl.Name = "NameLabelControl";
            this.NameLabelControl.Size = new System.Drawing.Size(240, 45);
            this.NameLabelControl.TabIndex = 5;
            // 
            // EndDateControl
            // 
            this.EndDateControl.BackColor = System.Drawing.Color.Transparent;
            this.EndDateControl.Binding = resources.GetObject("EndDateControl.Binding");
            this.EndDateControl.DateFormat = "dd MMMM yyyy";
            this.EndDateControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.EndDateControl.HasTime = false;
            this.EndDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.EndDateControl.IsNullDate = true;
            this.EndDateControl.Label = "End Date";
            this.EndDateControl.Location = new System.Drawing.Point(395, 0);
            this.EndDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.EndDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.EndDateControl.Name = "EndDateControl";
            this.EndDateControl.Size = new System.Drawing.Size(140, 45);
            this.EndDateControl.TabIndex = 4;
            this.EndDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.EndDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // StartDateControl
            // 
            this.StartDateControl.BackColor = System.Drawing.Color.Transparent;
            this.StartDateControl.Binding = resources.GetObject("StartDateControl.Binding");
            this.StartDateControl.DateFormat = "dd MMMM yyyy";
            this.StartDateControl.ErrorMessage = "Start Date: Field cannot be blank.";
            this.StartDateControl.HasTime = false;
            this.StartDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.StartDateControl.IsNullDate = true;
            this.StartDateControl.Label = "Start Date";
            this.StartDateControl.Location = new System.Drawing.Point(249, 0);
            this.StartDateControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.StartDateControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.StartDateControl.Name = "StartDateControl";
            this.StartDateControl.Required = true;
            this.StartDateControl.Size = new System.Drawing.Size(140, 45);
            this.StartDateControl.TabIndex = 3;
            this.StartDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
            this.StartDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // PayScaleComboControl
            // 
            this.PayScaleComboControl.BackColor = System.Drawing.Color.Transparent;
            this.PayScaleComboControl.Binding = "";
            this.PayScaleComboControl.Label = "Pay Scale";
            this.PayScaleComboControl.Location = new System.Drawing.Point(657, 0);
            this.PayScaleComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.PayScaleComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.PayScaleComboControl.Name = "PayScaleComboControl";
            this.PayScaleComboControl.SelectedValue = null;
            this.PayScaleComboControl.ShowButton = true;
            this.PayScaleComboControl.Size = new System.Drawing.Size(256, 45);
            this.PayScaleComboControl.TabIndex = 2;
            this.PayScaleComboControl.ButtonClicked += new System.EventHandler(this.PayScaleComboControl_ButtonClicked);
            // 
            // AmountNumberControl
            // 
            this.AmountNumberControl.BackColor = System.Drawing.Color.Transparent;
            this.AmountNumberControl.Binding = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.AmountNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.AmountNumberControl.Label = "Amount";
            this.AmountNumberControl.Location = new System.Drawing.Point(541, 0);
            this.AmountNumberControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.AmountNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AmountNumberControl.Name = "AmountNumberControl";
            this.AmountNumberControl.Size = new System.Drawing.Size(110, 45);
            this.AmountNumberControl.TabIndex = 1;
            // 
            // ContractCopyWizardPayRateListItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.NameLabelControl);
            this.Controls.Add(this.EndDateControl);
            this.Controls.Add(this.StartDateControl);
            this.Controls.Add(this.PayScaleComboControl);
            this.Controls.Add(this.AmountNumberControl);
            this.Name = "ContractCopyWizardPayRateListItemControl";
            this.Size = new System.Drawing.Size(920, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private Cello.StandardControls.NumberControl AmountNumberControl;
        private Cello.StandardControls.ComboControl PayScaleComboControl;
        private Cello.StandardControls.DateControl StartDateControl;
        private Cello.StandardControls.DateControl EndDateControl;
        private Cello.StandardControls.LabelControl NameLabelControl;
    }
}
