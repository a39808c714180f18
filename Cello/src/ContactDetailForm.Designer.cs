namespace Cello {
	partial class ContactDetailForm {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private Cello.StandardControls.ButtonControl OKButton;
		private Cello.StandardControls.ButtonControl cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private Cello.StandardControls.TextControl companyText;
		private Cello.StandardControls.TextControl firstNameText;
		private Cello.StandardControls.TextControl lastNameText;
		private Cello.StandardControls.TextControl telephoneText;
		private Cello.StandardControls.TextControl mobileText;
		private Cello.StandardControls.TextControl faxText;
		private Cello.StandardControls.TextControl emailText;
		private Cello.StandardControls.TextControl branchText;
		private Cello.StandardControls.ComboControl addressSelect;
		private Cello.StandardControls.CodeSelectControl roleCodeSelect;

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactDetailForm));
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.OKButton = new Cello.StandardControls.ButtonControl();
			this.cancelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.roleCodeSelect = new Cello.StandardControls.CodeSelectControl();
			this.addressSelect = new Cello.StandardControls.ComboControl();
			this.branchText = new Cello.StandardControls.TextControl();
			this.emailText = new Cello.StandardControls.TextControl();
			this.faxText = new Cello.StandardControls.TextControl();
			this.mobileText = new Cello.StandardControls.TextControl();
			this.telephoneText = new Cello.StandardControls.TextControl();
			this.lastNameText = new Cello.StandardControls.TextControl();
			this.firstNameText = new Cello.StandardControls.TextControl();
			this.companyText = new Cello.StandardControls.TextControl();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(56, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(240, 32);
			this.headerLabel.TabIndex = 35;
			this.headerLabel.Text = "Enter the details of this Agency contact into the fields below.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 34;
			this.headerPictureBox.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(199, 411);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 50;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(282, 411);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 51;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.divBox.Location = new System.Drawing.Point(-28, 397);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(425, 8);
			this.divBox.TabIndex = 50;
			this.divBox.TabStop = false;
			// 
			// roleCodeSelect
			// 
			this.roleCodeSelect.BackColor = System.Drawing.Color.Transparent;
			this.roleCodeSelect.Binding = "";
			this.roleCodeSelect.CodeType = Cello.Code.CodeTypes.All;
			this.roleCodeSelect.DataSource = null;
			this.roleCodeSelect.DisplayMember = "";
			this.roleCodeSelect.Inline = false;
			this.roleCodeSelect.Label = "Role:";
			this.roleCodeSelect.LabelWidth = 256;
			this.roleCodeSelect.Location = new System.Drawing.Point(56, 55);
			this.roleCodeSelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.roleCodeSelect.Name = "roleCodeSelect";
			this.roleCodeSelect.Padding = new System.Windows.Forms.Padding(1);
			this.roleCodeSelect.RegEx = "^.{1,200}$";
			this.roleCodeSelect.Required = false;
			this.roleCodeSelect.SelectedItem = null;
			this.roleCodeSelect.SelectedValue = null;
			this.roleCodeSelect.ShowButton = true;
			this.roleCodeSelect.Size = new System.Drawing.Size(256, 45);
			this.roleCodeSelect.TabIndex = 60;
			this.roleCodeSelect.ValueMember = "";
			// 
			// addressSelect
			// 
			this.addressSelect.BackColor = System.Drawing.Color.Transparent;
			this.addressSelect.Binding = "";
			this.addressSelect.DataSource = null;
			this.addressSelect.DisplayMember = "";
			this.addressSelect.Inline = false;
			this.addressSelect.Label = "Address:";
			this.addressSelect.LabelWidth = 257;
			this.addressSelect.Location = new System.Drawing.Point(55, 351);
			this.addressSelect.MinimumSize = new System.Drawing.Size(110, 24);
			this.addressSelect.Name = "addressSelect";
			this.addressSelect.Padding = new System.Windows.Forms.Padding(1);
			this.addressSelect.RegEx = "^.{1,}$";
			this.addressSelect.Required = false;
			this.addressSelect.SelectedItem = null;
			this.addressSelect.SelectedValue = null;
			this.addressSelect.ShowButton = false;
			this.addressSelect.Size = new System.Drawing.Size(257, 45);
			this.addressSelect.TabIndex = 59;
			this.addressSelect.ValueMember = "";
			// 
			// branchText
			// 
			this.branchText.BackColor = System.Drawing.Color.Transparent;
			this.branchText.Binding = "";
			this.branchText.Inline = false;
			this.branchText.Label = "Location:";
			this.branchText.LabelWidth = 123;
			this.branchText.Location = new System.Drawing.Point(189, 246);
			this.branchText.MinimumSize = new System.Drawing.Size(110, 24);
			this.branchText.MultiLine = false;
			this.branchText.Name = "branchText";
			this.branchText.Padding = new System.Windows.Forms.Padding(1);
			this.branchText.RegEx = "^.{1,200}$";
			this.branchText.Required = false;
			this.branchText.ShowButton = false;
			this.branchText.Size = new System.Drawing.Size(123, 45);
			this.branchText.TabIndex = 8;
			// 
			// emailText
			// 
			this.emailText.BackColor = System.Drawing.Color.Transparent;
			this.emailText.Binding = "";
			this.emailText.Inline = false;
			this.emailText.Label = "Email:";
			this.emailText.LabelWidth = 257;
			this.emailText.Location = new System.Drawing.Point(55, 293);
			this.emailText.MinimumSize = new System.Drawing.Size(110, 24);
			this.emailText.MultiLine = false;
			this.emailText.Name = "emailText";
			this.emailText.Padding = new System.Windows.Forms.Padding(1);
			this.emailText.RegEx = "^.{1,200}$";
			this.emailText.Required = false;
			this.emailText.ShowButton = true;
			this.emailText.Size = new System.Drawing.Size(257, 45);
			this.emailText.TabIndex = 9;
			this.emailText.ButtonClicked += new System.EventHandler(this.EmailText_ButtonClicked);
			// 
			// faxText
			// 
			this.faxText.BackColor = System.Drawing.Color.Transparent;
			this.faxText.Binding = "";
			this.faxText.Inline = false;
			this.faxText.Label = "Fax:";
			this.faxText.LabelWidth = 120;
			this.faxText.Location = new System.Drawing.Point(56, 246);
			this.faxText.MinimumSize = new System.Drawing.Size(110, 24);
			this.faxText.MultiLine = false;
			this.faxText.Name = "faxText";
			this.faxText.Padding = new System.Windows.Forms.Padding(1);
			this.faxText.RegEx = "^.{1,200}$";
			this.faxText.Required = false;
			this.faxText.ShowButton = false;
			this.faxText.Size = new System.Drawing.Size(120, 45);
			this.faxText.TabIndex = 7;
			// 
			// mobileText
			// 
			this.mobileText.BackColor = System.Drawing.Color.Transparent;
			this.mobileText.Binding = "";
			this.mobileText.Inline = false;
			this.mobileText.Label = "Mobile:";
			this.mobileText.LabelWidth = 123;
			this.mobileText.Location = new System.Drawing.Point(189, 199);
			this.mobileText.MinimumSize = new System.Drawing.Size(110, 24);
			this.mobileText.MultiLine = false;
			this.mobileText.Name = "mobileText";
			this.mobileText.Padding = new System.Windows.Forms.Padding(1);
			this.mobileText.RegEx = "^.{1,200}$";
			this.mobileText.Required = false;
			this.mobileText.ShowButton = false;
			this.mobileText.Size = new System.Drawing.Size(123, 45);
			this.mobileText.TabIndex = 6;
			// 
			// telephoneText
			// 
			this.telephoneText.BackColor = System.Drawing.Color.Transparent;
			this.telephoneText.Binding = "";
			this.telephoneText.Inline = false;
			this.telephoneText.Label = "Telephone:";
			this.telephoneText.LabelWidth = 120;
			this.telephoneText.Location = new System.Drawing.Point(56, 199);
			this.telephoneText.MinimumSize = new System.Drawing.Size(110, 24);
			this.telephoneText.MultiLine = false;
			this.telephoneText.Name = "telephoneText";
			this.telephoneText.Padding = new System.Windows.Forms.Padding(1);
			this.telephoneText.RegEx = "^.{1,200}$";
			this.telephoneText.Required = false;
			this.telephoneText.ShowButton = false;
			this.telephoneText.Size = new System.Drawing.Size(120, 45);
			this.telephoneText.TabIndex = 5;
			// 
			// lastNameText
			// 
			this.lastNameText.BackColor = System.Drawing.Color.Transparent;
			this.lastNameText.Binding = "";
			this.lastNameText.Inline = false;
			this.lastNameText.Label = "Last Name:";
			this.lastNameText.LabelWidth = 123;
			this.lastNameText.Location = new System.Drawing.Point(189, 152);
			this.lastNameText.MinimumSize = new System.Drawing.Size(110, 24);
			this.lastNameText.MultiLine = false;
			this.lastNameText.Name = "lastNameText";
			this.lastNameText.Padding = new System.Windows.Forms.Padding(1);
			this.lastNameText.RegEx = "^.{1,200}$";
			this.lastNameText.Required = false;
			this.lastNameText.ShowButton = false;
			this.lastNameText.Size = new System.Drawing.Size(123, 45);
			this.lastNameText.TabIndex = 4;
			// 
			// firstNameText
			// 
			this.firstNameText.BackColor = System.Drawing.Color.Transparent;
			this.firstNameText.Binding = "";
			this.firstNameText.Inline = false;
			this.firstNameText.Label = "First Name:";
			this.firstNameText.LabelWidth = 120;
			this.firstNameText.Location = new System.Drawing.Point(55, 152);
			this.firstNameText.MinimumSize = new System.Drawing.Size(110, 24);
			this.firstNameText.MultiLine = false;
			this.firstNameText.Name = "firstNameText";
			this.firstNameText.Padding = new System.Windows.Forms.Padding(1);
			this.firstNameText.RegEx = "^.{1,200}$";
			this.firstNameText.Required = false;
			this.firstNameText.ShowButton = false;
			this.firstNameText.Size = new System.Drawing.Size(120, 45);
			this.firstNameText.TabIndex = 3;
			// 
			// companyText
			// 
			this.companyText.BackColor = System.Drawing.Color.Transparent;
			this.companyText.Binding = "";
			this.companyText.Inline = false;
			this.companyText.Label = "Company:";
			this.companyText.LabelWidth = 256;
			this.companyText.Location = new System.Drawing.Point(56, 106);
			this.companyText.MinimumSize = new System.Drawing.Size(110, 24);
			this.companyText.MultiLine = false;
			this.companyText.Name = "companyText";
			this.companyText.Padding = new System.Windows.Forms.Padding(1);
			this.companyText.RegEx = "^.{1,200}$";
			this.companyText.Required = false;
			this.companyText.ShowButton = false;
			this.companyText.Size = new System.Drawing.Size(256, 45);
			this.companyText.TabIndex = 2;
			// 
			// ContactDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(369, 449);
			this.ControlBox = false;
			this.Controls.Add(this.roleCodeSelect);
			this.Controls.Add(this.addressSelect);
			this.Controls.Add(this.branchText);
			this.Controls.Add(this.emailText);
			this.Controls.Add(this.faxText);
			this.Controls.Add(this.mobileText);
			this.Controls.Add(this.telephoneText);
			this.Controls.Add(this.lastNameText);
			this.Controls.Add(this.firstNameText);
			this.Controls.Add(this.companyText);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContactDetailForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ContactDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
