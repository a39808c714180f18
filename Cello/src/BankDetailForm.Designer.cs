namespace Cello
{
	partial class BankDetailForm
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label sortCodeLabel;
		private System.Windows.Forms.TextBox branchTextBox;
		private System.Windows.Forms.Label branchLabel;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox BACSTextBox;
		private System.Windows.Forms.Label BACSLabel;
		private System.Windows.Forms.TextBox referenceTextBox;
		private System.Windows.Forms.Label referenceLabel;
		private Cello.StandardControls.ButtonControl OKButton;
		private System.Windows.Forms.MaskedTextBox sortCodeTextBox;
		private System.Windows.Forms.TextBox routingNoTextBox;
		private System.Windows.Forms.Label routingNoLabel;
		private System.Windows.Forms.TextBox SWIFTTextBox;
		private System.Windows.Forms.Label SWIFTLabel;
		private System.Windows.Forms.TextBox addressTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label warningLabel;
		private System.Windows.Forms.Label countryLabel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label noteLabel;
		private System.Windows.Forms.ComboBox countryComboBox;
        private System.Windows.Forms.ComboBox bankFormatComboBox;
        private System.Windows.Forms.Label label2;
        private Cello.StandardControls.ButtonControl cancelButton;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}

				UI.ClearDataBindings(this);

                if (bank != null)
                    bank.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cello.BankDetailForm));
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.sortCodeLabel = new System.Windows.Forms.Label();
            this.branchTextBox = new System.Windows.Forms.TextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.BACSTextBox = new System.Windows.Forms.TextBox();
            this.BACSLabel = new System.Windows.Forms.Label();
            this.referenceTextBox = new System.Windows.Forms.TextBox();
            this.referenceLabel = new System.Windows.Forms.Label();
            this.sortCodeTextBox = new System.Windows.Forms.MaskedTextBox();
            this.routingNoTextBox = new System.Windows.Forms.TextBox();
            this.routingNoLabel = new System.Windows.Forms.Label();
            this.SWIFTTextBox = new System.Windows.Forms.TextBox();
            this.SWIFTLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.countryLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.noteLabel = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.bankFormatComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(60, 18);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(216, 22);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Enter the details for this bank:";
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 13;
            this.headerPictureBox.TabStop = false;
            // 
            // sortCodeLabel
            // 
            this.sortCodeLabel.AutoSize = true;
            this.sortCodeLabel.Location = new System.Drawing.Point(60, 142);
            this.sortCodeLabel.Name = "sortCodeLabel";
            this.sortCodeLabel.Size = new System.Drawing.Size(70, 13);
            this.sortCodeLabel.TabIndex = 5;
            this.sortCodeLabel.Text = "Sort Code:";
            // 
            // branchTextBox
            // 
            this.branchTextBox.BackColor = System.Drawing.Color.Cyan;
            this.branchTextBox.Location = new System.Drawing.Point(60, 111);
            this.branchTextBox.MaxLength = 31;
            this.branchTextBox.Name = "branchTextBox";
            this.branchTextBox.Size = new System.Drawing.Size(230, 21);
            this.branchTextBox.TabIndex = 4;
            // 
            // branchLabel
            // 
            this.branchLabel.AutoSize = true;
            this.branchLabel.Location = new System.Drawing.Point(60, 92);
            this.branchLabel.Name = "branchLabel";
            this.branchLabel.Size = new System.Drawing.Size(52, 13);
            this.branchLabel.TabIndex = 3;
            this.branchLabel.Text = "Branch:";
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.divBox.Location = new System.Drawing.Point(-46, 336);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(792, 8);
            this.divBox.TabIndex = 38;
            this.divBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(60, 42);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 13);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "Name:";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(495, 351);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 19;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(578, 351);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.Cyan;
            this.nameTextBox.Location = new System.Drawing.Point(60, 61);
            this.nameTextBox.MaxLength = 200;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(230, 21);
            this.nameTextBox.TabIndex = 2;
            // 
            // BACSTextBox
            // 
            this.BACSTextBox.Location = new System.Drawing.Point(7, 423);
            this.BACSTextBox.Name = "BACSTextBox";
            this.BACSTextBox.Size = new System.Drawing.Size(98, 21);
            this.BACSTextBox.TabIndex = 3;
            this.BACSTextBox.Visible = false;
            // 
            // BACSLabel
            // 
            this.BACSLabel.AutoSize = true;
            this.BACSLabel.Location = new System.Drawing.Point(7, 404);
            this.BACSLabel.Name = "BACSLabel";
            this.BACSLabel.Size = new System.Drawing.Size(45, 13);
            this.BACSLabel.TabIndex = 44;
            this.BACSLabel.Text = "BACS:";
            this.BACSLabel.Visible = false;
            // 
            // referenceTextBox
            // 
            this.referenceTextBox.BackColor = System.Drawing.Color.Cyan;
            this.referenceTextBox.Location = new System.Drawing.Point(177, 161);
            this.referenceTextBox.Name = "referenceTextBox";
            this.referenceTextBox.Size = new System.Drawing.Size(113, 21);
            this.referenceTextBox.TabIndex = 8;
            // 
            // referenceLabel
            // 
            this.referenceLabel.AutoSize = true;
            this.referenceLabel.Location = new System.Drawing.Point(180, 142);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(70, 13);
            this.referenceLabel.TabIndex = 7;
            this.referenceLabel.Text = "Reference:";
            // 
            // sortCodeTextBox
            // 
            this.sortCodeTextBox.BackColor = System.Drawing.Color.Cyan;
            this.sortCodeTextBox.Location = new System.Drawing.Point(60, 161);
            this.sortCodeTextBox.Mask = "00-00-00";
            this.sortCodeTextBox.Name = "sortCodeTextBox";
            this.sortCodeTextBox.PromptChar = '0';
            this.sortCodeTextBox.Size = new System.Drawing.Size(100, 21);
            this.sortCodeTextBox.TabIndex = 6;
            this.sortCodeTextBox.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // routingNoTextBox
            // 
            this.routingNoTextBox.BackColor = System.Drawing.Color.Cyan;
            this.routingNoTextBox.Location = new System.Drawing.Point(60, 210);
            this.routingNoTextBox.Name = "routingNoTextBox";
            this.routingNoTextBox.Size = new System.Drawing.Size(99, 21);
            this.routingNoTextBox.TabIndex = 10;
            // 
            // routingNoLabel
            // 
            this.routingNoLabel.AutoSize = true;
            this.routingNoLabel.Location = new System.Drawing.Point(63, 191);
            this.routingNoLabel.Name = "routingNoLabel";
            this.routingNoLabel.Size = new System.Drawing.Size(55, 13);
            this.routingNoLabel.TabIndex = 9;
            this.routingNoLabel.Text = "Routing:";
            // 
            // SWIFTTextBox
            // 
            this.SWIFTTextBox.BackColor = System.Drawing.Color.Cyan;
            this.SWIFTTextBox.Location = new System.Drawing.Point(177, 210);
            this.SWIFTTextBox.MaxLength = 28;
            this.SWIFTTextBox.Name = "SWIFTTextBox";
            this.SWIFTTextBox.Size = new System.Drawing.Size(113, 21);
            this.SWIFTTextBox.TabIndex = 12;
            // 
            // SWIFTLabel
            // 
            this.SWIFTLabel.AutoSize = true;
            this.SWIFTLabel.Location = new System.Drawing.Point(177, 191);
            this.SWIFTLabel.Name = "SWIFTLabel";
            this.SWIFTLabel.Size = new System.Drawing.Size(85, 13);
            this.SWIFTLabel.TabIndex = 11;
            this.SWIFTLabel.Text = "BIC (SWIFT):";
            // 
            // addressTextBox
            // 
            this.addressTextBox.BackColor = System.Drawing.Color.Cyan;
            this.addressTextBox.Location = new System.Drawing.Point(312, 61);
            this.addressTextBox.MaxLength = 199;
            this.addressTextBox.Multiline = true;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(341, 121);
            this.addressTextBox.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(312, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Address:";
            // 
            // warningLabel
            // 
            this.warningLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(309, 245);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(233, 54);
            this.warningLabel.TabIndex = 13;
            this.warningLabel.Text = "Please ensure that the details enter on this screen are correct. Any errors may r" +
    "esult in incorrect payments being made.";
            this.warningLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // countryLabel
            // 
            this.countryLabel.AutoSize = true;
            this.countryLabel.Location = new System.Drawing.Point(312, 191);
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Size = new System.Drawing.Size(58, 13);
            this.countryLabel.TabIndex = 16;
            this.countryLabel.Text = "Country:";
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.noteLabel.Location = new System.Drawing.Point(23, 285);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(267, 48);
            this.noteLabel.TabIndex = 45;
            this.noteLabel.Text = "Bank fields are dependent of the country of the bank.\r\nSort code is mandatory for" +
    " UK Accounts\r\nRouting is mandatory for Canadian accounts\r\nBIC/Swift is mandatory " +
    "for European Accounts \r\n";
            // 
            // countryComboBox
            // 
            this.countryComboBox.BackColor = System.Drawing.Color.Cyan;
            this.countryComboBox.FormattingEnabled = true;
            this.countryComboBox.Location = new System.Drawing.Point(312, 213);
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.Size = new System.Drawing.Size(341, 21);
            this.countryComboBox.TabIndex = 46;
            this.countryComboBox.SelectedValueChanged += new System.EventHandler(this.countryComboBox_SelectedValueChanged);
            // 
            // bankFormatComboBox
            // 
            this.bankFormatComboBox.BackColor = System.Drawing.Color.Cyan;
            this.bankFormatComboBox.FormattingEnabled = true;
            this.bankFormatComboBox.Items.AddRange(new object[] {
            "EQ",
            "JalraRia",
            "CSV"});
            this.bankFormatComboBox.Location = new System.Drawing.Point(63, 258);
            this.bankFormatComboBox.Name = "bankFormatComboBox";
            this.bankFormatComboBox.Size = new System.Drawing.Size(227, 21);
            this.bankFormatComboBox.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Export File Format:";
            // 
            // BankDetailForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(665, 386);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bankFormatComboBox);
            this.Controls.Add(this.countryComboBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.countryLabel);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SWIFTTextBox);
            this.Controls.Add(this.SWIFTLabel);
            this.Controls.Add(this.routingNoTextBox);
            this.Controls.Add(this.routingNoLabel);
            this.Controls.Add(this.sortCodeTextBox);
            this.Controls.Add(this.referenceTextBox);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.BACSTextBox);
            this.Controls.Add(this.BACSLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.sortCodeLabel);
            this.Controls.Add(this.branchTextBox);
            this.Controls.Add(this.branchLabel);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.headerPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BankDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bank Details";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
