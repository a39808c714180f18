/*
 * Lists user roles by name and lets the user add, edit or remove them through RoleDetailForm.
 * After each change, Initialize runs again and rebinds the list to a fresh UserRoleList. Picking
 * an item closes the form with OK, so a caller can read SelectedID, and Close returns Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms;
using Cello;
using Cello.StandardControls;
using Janus.Windows.ExplorerBar; using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.CommandBars; using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;
namespace Cello
{
	/// <summary>
	/// Role List Form
	/// </summary>
	public class RoleListForm : Cello.StandardControls.FormControl
	{		
		#region interface properties
		/// <summary>
		/// Only meaningful after an item has been picked, so callers should read it once ShowDialog
		/// has returned OK.
		/// </summary>
		public int SelectedID
		{
			get { return RoleListControl.SelectedID; }
		}
		#endregion
		#region constructors
		public RoleListForm()
		{			
			InitializeComponent();

			Initialize();
		}							
		#endregion
		#region event handling
		private void DonelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		private void RoleListControl_ItemSelected(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			// Add passes -1 rather than the ID of any listed role.
			Edit(-1);
		}
		private void EditButton_Click(object sender, System.EventArgs e)
		{
			// With no selection there is no role behind SelectedID, so the click does nothing.
			if (!RoleListControl.HasSelectedItem) return;

			Edit(SelectedID);
		}
		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			if (!RoleListControl.HasSelectedItem) return;

			Remove(SelectedID);
		}
		#endregion
		#region functions
		private void Initialize() 
		{
			UserRoleList list = new UserRoleList();
			RoleListControl.Bind(list, "Name");
		}
		private void Edit(int ID) 
		{
			using (RoleDetailForm form = new RoleDetailForm(ID))
			{
				// The list is reloaded only when the detail form returns OK, so a cancelled edit
				// leaves it unchanged.
				if (form.ShowDialog() == DialogResult.OK)
				{			
					Initialize();
				}
			}
		}
		private void Remove(int ID)
		{
			// The role is removed by ID through the static call, and the list is then rebuilt so
			// the deleted row disappears.
			UserRoleList.Remove(ID);
			Initialize();
		}

		//releasing resources
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region designer integration
		//the component container for this form
		private System.ComponentModel.IContainer components;
		private StandardControls.ButtonControl RemoveButton;
		private StandardControls.ButtonControl EditButton;
		private StandardControls.ButtonControl AddButton;
		private StandardControls.ButtonControl ConelButton;
		private System.Windows.Forms.GroupBox divBox;

		private StandardControls.SimpleListControl RoleListControl;
		//required for design support
		private void InitializeComponent()
		{
			this.divBox = new System.Windows.Forms.GroupBox();
			this.RoleListControl = new StandardControls.SimpleListControl();
			this.RemoveButton = new StandardControls.ButtonControl();
			this.EditButton = new StandardControls.ButtonControl();
			this.AddButton = new StandardControls.ButtonControl();
			this.ConelButton = new StandardControls.ButtonControl();
			this.SuspendLayout();
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.divBox.Location = new System.Drawing.Point(2, 382);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(522, 8);
			this.divBox.TabIndex = 17;
			this.divBox.TabStop = false;
			// 
			// RoleListControl
			// 
			this.RoleListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)			
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.RoleListControl.DataSource = null;
			this.RoleListControl.Location = new System.Drawing.Point(12, 12);
			this.RoleListControl.Name = "RoleListControl";
			this.RoleListControl.Size = new System.Drawing.Size(422, 364);
			this.RoleListControl.TabIndex = 18;
			this.RoleListControl.ValueMember = "";
			this.RoleListControl.ItemSelected += new System.EventHandler(this.RoleListControl_ItemSelected);
			// 
			// RemoveButton
			// 
			this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RemoveButton.Location = new System.Drawing.Point(440, 75);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(70, 25);
			this.RemoveButton.TabIndex = 15;
			this.RemoveButton.Text = "Remove";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// EditButton
			// 
			this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EditButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EditButton.Location = new System.Drawing.Point(440, 45);
			this.EditButton.Name = "EditButton";
			this.EditButton.Size = new System.Drawing.Size(70, 25);
			this.EditButton.TabIndex = 14;
			this.EditButton.Text = "Edit";
			this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
			// 
			// AddButton
			// 
			this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddButton.Location = new System.Drawing.Point(441, 16);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(70, 25);
			this.AddButton.TabIndex = 13;
			this.AddButton.Text = "Add";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// ConelButton
			// 
			this.ConelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ConelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ConelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ConelButton.Location = new System.Drawing.Point(441, 397);
			this.ConelButton.Name = "ConelButton";
			this.ConelButton.Size = new System.Drawing.Size(70, 25);
			this.ConelButton.TabIndex = 16;
			this.ConelButton.Text = "Close";
			this.ConelButton.Click += new System.EventHandler(this.DonelButton_Click);
			// 
			// RoleListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(523, 435);
			this.Controls.Add(this.RoleListControl);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.EditButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.ConelButton);
			this.Controls.Add(this.divBox);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(377, 340);
			this.Name = "RoleListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Role List";
			this.ResumeLayout(false);
		}				
		#endregion		
	}
}
