namespace Cello
{
    partial class AddressDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.PhoneText = new Cello.StandardControls.TextControl();
            this.FaxText = new Cello.StandardControls.TextControl();
            this.CountryText = new Cello.StandardControls.TextControl();
            this.EmailText = new Cello.StandardControls.TextControl();
            this.CCEmail1Text = new Cello.StandardControls.TextControl();
            this.CCEmail2Text = new Cello.StandardControls.TextControl();
            this.PostcodeText = new Cello.StandardControls.TextControl();
            this.CountyText = new Cello.StandardControls.TextControl();
            this.TownText = new Cello.StandardControls.TextControl();
            this.AddressText = new Cello.StandardControls.TextControl();
            this.ReferenceText = new Cello.StandardControls.TextControl();
            this.AddressTypeCombo = new Cello.StandardControls.ComboControl();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(43, 19);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(375, 41);
            this.headerLabel.TabIndex = 13;
            this.headerLabel.Text = "Enter the address details in the fields below.";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(283, 513);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 16;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(366, 513);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBox.Location = new System.Drawing.Point(0, 499);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(557, 8);
            this.divBox.TabIndex = 53;
            this.divBox.TabStop = false;
            // 
            // PhoneText
            // 
            this.PhoneText.BackColor = System.Drawing.Color.Transparent;
            this.PhoneText.Binding = "";
            this.PhoneText.ErrorMessage = "Label Text Field cannot be blank.";
            this.PhoneText.Label = "Telephone:";
            this.PhoneText.Location = new System.Drawing.Point(46, 180);
            this.PhoneText.MaximumSize = new System.Drawing.Size(0, 0);
            this.PhoneText.MinimumSize = new System.Drawing.Size(110, 31);
            this.PhoneText.Name = "PhoneText";
            this.PhoneText.Size = new System.Drawing.Size(170, 45);
            this.PhoneText.TabIndex = 228;
            // 
            // FaxText
            // 
            this.FaxText.BackColor = System.Drawing.Color.Transparent;
            this.FaxText.Binding = "";
            this.FaxText.ErrorMessage = "Label Text Field cannot be blank.";
            this.FaxText.Label = "Fax:";
            this.FaxText.Location = new System.Drawing.Point(46, 231);
            this.FaxText.MaximumSize = new System.Drawing.Size(0, 0);
            this.FaxText.MinimumSize = new System.Drawing.Size(110, 31);
            this.FaxText.Name = "FaxText";
            this.FaxText.Size = new System.Drawing.Size(170, 45);
            this.FaxText.TabIndex = 229;
            // 
            // CountryText
            // 
            this.CountryText.BackColor = System.Drawing.Color.Transparent;
            this.CountryText.Binding = "";
            this.CountryText.ErrorMessage = "Label Text Field cannot be blank.";
            this.CountryText.Label = "Country:";
            this.CountryText.Location = new System.Drawing.Point(46, 286);
            this.CountryText.MaximumSize = new System.Drawing.Size(0, 0);
            this.CountryText.MinimumSize = new System.Drawing.Size(110, 31);
            this.CountryText.Name = "CountryText";
            this.CountryText.Size = new System.Drawing.Size(170, 45);
            this.CountryText.TabIndex = 230;
            // 
            // EmailText
            // 
            this.EmailText.BackColor = System.Drawing.Color.Transparent;
            this.EmailText.Binding = "";
            this.EmailText.ErrorMessage = "Label Text Field cannot be blank.";
            this.EmailText.Label = "Email:";
            this.EmailText.Location = new System.Drawing.Point(46, 337);
            this.EmailText.MaximumSize = new System.Drawing.Size(0, 0);
            this.EmailText.MinimumSize = new System.Drawing.Size(110, 31);
            this.EmailText.Name = "EmailText";
            this.EmailText.ShowButton = true;
            this.EmailText.Size = new System.Drawing.Size(170, 45);
            this.EmailText.TabIndex = 231;
            this.EmailText.ButtonClicked += new System.EventHandler(this.EmailText_ButtonClicked);
            // 
            // CCEmail1Text
            // 
            this.CCEmail1Text.BackColor = System.Drawing.Color.Transparent;
            this.CCEmail1Text.Binding = "";
            this.CCEmail1Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.CCEmail1Text.Label = "CC Email:";
            this.CCEmail1Text.Location = new System.Drawing.Point(46, 388);
            this.CCEmail1Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.CCEmail1Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.CCEmail1Text.Name = "CCEmail1Text";
            this.CCEmail1Text.ShowButton = true;
            this.CCEmail1Text.Size = new System.Drawing.Size(170, 45);
            this.CCEmail1Text.TabIndex = 232;
            this.CCEmail1Text.ButtonClicked += new System.EventHandler(this.CCEmail1Text_ButtonClicked);
            // 
            // CCEmail2Text
            // 
            this.CCEmail2Text.BackColor = System.Drawing.Color.Transparent;
            this.CCEmail2Text.Binding = "";
            this.CCEmail2Text.ErrorMessage = "Label Text Field cannot be blank.";
            this.CCEmail2Text.Label = "CC Email:";
            this.CCEmail2Text.Location = new System.Drawing.Point(46, 439);
            this.CCEmail2Text.MaximumSize = new System.Drawing.Size(0, 0);
            this.CCEmail2Text.MinimumSize = new System.Drawing.Size(110, 31);
            this.CCEmail2Text.Name = "CCEmail2Text";
            this.CCEmail2Text.ShowButton = true;
            this.CCEmail2Text.Size = new System.Drawing.Size(170, 45);
            this.CCEmail2Text.TabIndex = 233;
            this.CCEmail2Text.ButtonClicked += new System.EventHandler(this.CCEmail2Text_ButtonClicked);
            // 
            // PostcodeText
            // 
            this.PostcodeText.BackColor = System.Drawing.Color.Transparent;
            this.PostcodeText.Binding = "";
            this.PostcodeText.ErrorMessage = "Label Text Field cannot be blank.";
            this.PostcodeText.Label = "Postcode:";
            this.PostcodeText.Location = new System.Drawing.Point(239, 286);
            this.PostcodeText.MaximumSize = new System.Drawing.Size(0, 0);
            this.PostcodeText.MinimumSize = new System.Drawing.Size(110, 31);
            this.PostcodeText.Name = "PostcodeText";
            this.PostcodeText.Size = new System.Drawing.Size(170, 45);
            this.PostcodeText.TabIndex = 237;
            this.PostcodeText.Validating += new System.ComponentModel.CancelEventHandler(this.PostcodeText_Validating);
            // 
            // CountyText
            // 
            this.CountyText.BackColor = System.Drawing.Color.Transparent;
            this.CountyText.Binding = "";
            this.CountyText.ErrorMessage = "Label Text Field cannot be blank.";
            this.CountyText.Label = "County:";
            this.CountyText.Location = new System.Drawing.Point(239, 231);
            this.CountyText.MaximumSize = new System.Drawing.Size(0, 0);
            this.CountyText.MinimumSize = new System.Drawing.Size(110, 31);
            this.CountyText.Name = "CountyText";
            this.CountyText.Size = new System.Drawing.Size(170, 45);
            this.CountyText.TabIndex = 236;
            // 
            // TownText
            // 
            this.TownText.BackColor = System.Drawing.Color.Transparent;
            this.TownText.Binding = "";
            this.TownText.ErrorMessage = "Label Text Field cannot be blank.";
            this.TownText.Label = "Town:";
            this.TownText.Location = new System.Drawing.Point(239, 180);
            this.TownText.MaximumSize = new System.Drawing.Size(0, 0);
            this.TownText.MinimumSize = new System.Drawing.Size(110, 31);
            this.TownText.Name = "TownText";
            this.TownText.Size = new System.Drawing.Size(170, 45);
            this.TownText.TabIndex = 235;
            // 
            // AddressText
            // 
            this.AddressText.BackColor = System.Drawing.Color.Transparent;
            this.AddressText.Binding = "";
            this.AddressText.ErrorMessage = "Label Text Field cannot be blank.";
            this.AddressText.Label = "Address:";
            this.AddressText.Location = new System.Drawing.Point(239, 78);
            this.AddressText.MaximumSize = new System.Drawing.Size(0, 0);
            this.AddressText.MinimumSize = new System.Drawing.Size(110, 31);
            this.AddressText.MultiLine = true;
            this.AddressText.Name = "AddressText";
            this.AddressText.Size = new System.Drawing.Size(170, 96);
            this.AddressText.TabIndex = 234;
            // 
            // ReferenceText
            // 
            this.ReferenceText.BackColor = System.Drawing.Color.Transparent;
            this.ReferenceText.Binding = "";
            this.ReferenceText.ErrorMessage = "Label Text Field cannot be blank.";
            this.ReferenceText.Label = "Reference:";
            this.ReferenceText.Location = new System.Drawing.Point(46, 129);
            this.ReferenceText.MaximumSize = new System.Drawing.Size(0, 0);
            this.ReferenceText.MinimumSize = new System.Drawing.Size(110, 31);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.Size = new System.Drawing.Size(170, 45);
            this.ReferenceText.TabIndex = 238;
            // 
            // AddressTypeCombo
            // 
            this.AddressTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.AddressTypeCombo.Binding = "";
            this.AddressTypeCombo.Label = "Type:";
            this.AddressTypeCombo.Location = new System.Drawing.Point(46, 78);
            this.AddressTypeCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.AddressTypeCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.AddressTypeCombo.Name = "AddressTypeCombo";
            this.AddressTypeCombo.SelectedValue = null;
            this.AddressTypeCombo.Size = new System.Drawing.Size(170, 45);
            this.AddressTypeCombo.TabIndex = 239;
            // 
            // AddressDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(454, 548);
            this.ControlBox = false;
            this.Controls.Add(this.AddressTypeCombo);
            this.Controls.Add(this.ReferenceText);
            this.Controls.Add(this.PostcodeText);
            this.Controls.Add(this.CountyText);
            this.Controls.Add(this.TownText);
            this.Controls.Add(this.AddressText);
            this.Controls.Add(this.CCEmail2Text);
            this.Controls.Add(this.CCEmail1Text);
            this.Controls.Add(this.EmailText);
            this.Controls.Add(this.CountryText);
            this.Controls.Add(this.FaxText);
            this.Controls.Add(this.PhoneText);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.headerLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Details";
            this.ResumeLayout(false);

        }

        #endregion

        private StandardControls.ButtonControl OKButton;
        private StandardControls.ButtonControl cancelButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.GroupBox divBox;
        private StandardControls.TextControl PhoneText;
        private StandardControls.TextControl FaxText;
        private StandardControls.TextControl CountryText;
        private StandardControls.TextControl EmailText;
        private StandardControls.TextControl CCEmail1Text;
        private StandardControls.TextControl CCEmail2Text;
        private StandardControls.TextControl PostcodeText;
        private StandardControls.TextControl CountyText;
        private StandardControls.TextControl TownText;
        private StandardControls.TextControl AddressText;
        private StandardControls.TextControl ReferenceText;
        private StandardControls.ComboControl AddressTypeCombo;
    }
}
