/*
 * An editable row for one agency's digital signature role, holding a role, an email and a name.
 * Initialize fills the text boxes and remembers the loaded values. Each box's Leave handler
 * records any change through the New* properties, which set Updated. Save writes the row through a
 * stored procedure only when Updated is set. Delete asks for confirmation, removes the row from
 * the database and disposes the control.
 */
using Cello.StandardControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public class DigitalSignatureRoleControl : UserControl
	{
		/// <summary>
		/// -1 until Initialize supplies a value; Save passes it in both as ID and as the NewID
		/// output.
		/// </summary>
		private int ID = -1;

		private int AgencyID = -1;

		private string initialRole = "";

		private string newRole = "";

		private string initialEmail = "";

		private string newEmail = "";

		private string initialName = "";

		private string newName = "";

		/// <summary>
		/// Set by any New* setter; it is not cleared when an edit is reverted, so Save still runs
		/// after a box is changed and changed back.
		/// </summary>
		private bool Updated;

		private IContainer components = null;

		private TextBox RoleTextBox;

		private Label RoleLabel;

		private Label EmailLabel;

		private TextBox EmailTextBox;

		private ButtonControl DeleteButton;

		private TextBox NameTextBox;

		private Label NameLabel;

		public string NewRole
		{
			get
			{
				// A blank or whitespace edit is replaced by the loaded value, so Save never sends
				// an emptied role.
				if (string.IsNullOrWhiteSpace(newRole))
				{
					return initialRole;
				}
				return newRole;
			}
			set
			{
				newRole = value;
				Updated = true;
			}
		}

		public string NewEmail
		{
			get
			{
				if (string.IsNullOrWhiteSpace(newEmail))
				{
					return initialEmail;
				}
				return newEmail;
			}
			set
			{
				newEmail = value;
				Updated = true;
			}
		}

		public string NewName
		{
			get
			{
				if (string.IsNullOrWhiteSpace(newName))
				{
					return initialName;
				}
				return newName;
			}
			set
			{
				newName = value;
				Updated = true;
			}
		}

		public DigitalSignatureRoleControl()
		{
			InitializeComponent();
		}

		public void Initialize(int id, int agencyID = -1, string Role = "", string Email = "", string Name = "")
		{
			ID = id;
			AgencyID = agencyID;
			initialRole = Role;
			initialEmail = Email;
			initialName = Name;
			RoleTextBox.Text = Role;
			EmailTextBox.Text = Email;
			NameTextBox.Text = Name;
		}

		private void RoleTextBox_Leave(object sender, EventArgs e)
		{
			if (RoleTextBox.Text != initialRole)
			{
				NewRole = RoleTextBox.Text;
			}
			else
			{
				// Reverting to the loaded text writes the field directly instead of the setter,
				// which clears the pending edit without setting Updated.
				newRole = "";
			}
		}

		private void EmailTextBox_Leave(object sender, EventArgs e)
		{
			if (EmailTextBox.Text != initialEmail)
			{
				NewEmail = EmailTextBox.Text;
			}
			else
			{
				newEmail = "";
			}
		}

		private void NameTextBox_Leave(object sender, EventArgs e)
		{
			if (NameTextBox.Text != initialName)
			{
				NewName = NameTextBox.Text;
			}
			else
			{
				newName = "";
			}
		}

		public void Save()
		{
			if (Updated)
			{
				using (DataObject dataObject = new DataObject())
				{
					dataObject.AddParameter("ID", ID);
					dataObject.AddParameter("AgencyID", AgencyID);
					dataObject.AddParameter("RoleName", NewRole);
					dataObject.AddParameter("Email", NewEmail);
					dataObject.AddParameter("Name", NewName);
					// ID is passed by ref, so the call can write back into ID, and a later Save or
					// Remove uses whatever value it leaves there.
					dataObject.AddParameter("NewID", ID, ParameterDirection.Output);
					dataObject.Open("AgencyDigitalSignatureRole_UpdateByID", ref ID);
				}
			}
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			Remove();
		}

		private void Remove()
		{
			if (MessageBox.Show("Are you sure you want to delete this role?", "Delete Role?", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				using (DataObject dataObject = new DataObject())
				{
					dataObject.AddParameter("ID", ID);
					dataObject.Execute("AgencyDigitalSignatureRole_RemoveByID");
				}
				// Cleared before disposing so a Save call made afterwards does nothing for the
				// deleted row.
				Updated = false;
				// Disposing a control also removes it from its parent's Controls, so the row
				// disappears from the form.
				Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			RoleTextBox = new TextBox();
			RoleLabel = new Label();
			EmailLabel = new Label();
			EmailTextBox = new TextBox();
			DeleteButton = new Cello.StandardControls.ButtonControl();
			NameTextBox = new TextBox();
			NameLabel = new Label();
			SuspendLayout();
			RoleTextBox.Location = new Point(3, 29);
			RoleTextBox.Name = "RoleTextBox";
			RoleTextBox.Size = new Size(225, 20);
			RoleTextBox.TabIndex = 0;
			RoleTextBox.Leave += RoleTextBox_Leave;
			RoleLabel.AutoSize = true;
			RoleLabel.Location = new Point(3, 11);
			RoleLabel.Name = "RoleLabel";
			RoleLabel.Size = new Size(29, 13);
			RoleLabel.TabIndex = 4;
			RoleLabel.Text = "Role";
			EmailLabel.AutoSize = true;
			EmailLabel.Location = new Point(235, 12);
			EmailLabel.Name = "EmailLabel";
			EmailLabel.Size = new Size(32, 13);
			EmailLabel.TabIndex = 5;
			EmailLabel.Text = "Email";
			EmailTextBox.Location = new Point(234, 30);
			EmailTextBox.Name = "EmailTextBox";
			EmailTextBox.Size = new Size(225, 20);
			EmailTextBox.TabIndex = 1;
			EmailTextBox.Leave += EmailTextBox_Leave;
			DeleteButton.Location = new Point(696, 30);
			DeleteButton.Name = "DeleteButton";
			DeleteButton.Size = new Size(101, 20);
			DeleteButton.TabIndex = 3;
			DeleteButton.Text = "Delete";
			DeleteButton.UseVisualStyleBackColor = true;
			DeleteButton.Click += DeleteButton_Click;
			NameTextBox.Location = new Point(465, 30);
			NameTextBox.Name = "NameTextBox";
			NameTextBox.Size = new Size(225, 20);
			NameTextBox.TabIndex = 2;
			NameTextBox.Leave += NameTextBox_Leave;
			NameLabel.AutoSize = true;
			NameLabel.Location = new Point(466, 11);
			NameLabel.Name = "NameLabel";
			NameLabel.Size = new Size(35, 13);
			NameLabel.TabIndex = 6;
			NameLabel.Text = "Name";
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(NameLabel);
			base.Controls.Add(NameTextBox);
			base.Controls.Add(DeleteButton);
			base.Controls.Add(EmailTextBox);
			base.Controls.Add(EmailLabel);
			base.Controls.Add(RoleLabel);
			base.Controls.Add(RoleTextBox);
			base.Name = "DigitalSignatureRoleControl";
			base.Size = new Size(800, 61);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
