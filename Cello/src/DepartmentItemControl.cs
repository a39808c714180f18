/*
 * Shows one department as an editable row, loading its name, agency and colour from a Department
 * record and writing them back on Save. Initialize must run before Save or Remove, because both
 * use the department field that it sets. Delete removes the record and then disposes the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// One editable row for a department: its name, owning agency and colour, read from and written
	/// back to a Department record.
	/// </summary>
	public class DepartmentItemControl : UserControl
	{

		Department department;
		private System.ComponentModel.IContainer components;

		private int DepartmentID { get; set; }


		public DepartmentItemControl()
		{
			InitializeComponent();
		}

		public DepartmentItemControl(int ID) {
			InitializeComponent();
			// DepartmentID must be set before Initialize, which reads it to load the record.
			DepartmentID = ID;
			this.Initialize();
		}

		AgencyList agencylist = new AgencyList();

		/// <summary>
		/// Loads the record for DepartmentID. The parameterless constructor never calls this, so
		/// department stays null until it is called.
		/// </summary>
		public void Initialize() {
			department = new Department(DepartmentID);
			NameText.Text = department.GetFieldAsString("Name");
			// The agency combo preselects the item whose ID equals the stored AgencyID.
			AgencySelect.ManualBind(agencylist, department.GetFieldAsInt("AgencyID"), false, "Name");
			ColourButton.BackColor = department.GetFieldAsColor("Colour");
			
		}

		public void Save() {
			department.SetFieldValue("Name", NameText.Text);
			// The agency is stored as the selected item's Value, the same kind of ID that
			// Initialize preselected.
			department.SetFieldValue("AgencyID", AgencySelect.SelectedItem.Value);
			// The colour is stored as an ARGB integer; for example, opaque red gives 0xFFFF0000,
			// which is -65536.
			department.SetFieldValue("Colour", ColourButton.BackColor.ToArgb());
			StringList msg = new StringList();
			// An error dialog appears only when saving fails and returns at least one message, so
			// a failure with an empty list stays silent.
			if (!department.Save(ref msg) && msg.Count > 0)
				UI.ShowErrorDialog(msg.Text);
		}

		private void ColourButton_Click(object sender, EventArgs e) {
			ColorDialog picker = new ColorDialog();
			// Cancelling keeps the previous colour, and a chosen colour is stored only when Save
			// runs.
			if (picker.ShowDialog() == DialogResult.OK) {
				ColourButton.BackColor = picker.Color;
			}
		}

		private void DeleteButton_Click(object sender, EventArgs e) {
			Remove();
		}

		/// <summary>
		/// Removes the record and then disposes this control.
		/// </summary>
		private void Remove() {

			StringList msg = new StringList();
			department.Remove(ref msg);
			// The parameterless base Dispose calls the override below with true, so components are
			// disposed too.
			base.Dispose();			
		}


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		private void InitializeComponent()
		{
			this.ColourButton = new Cello.StandardControls.ButtonControl();
			this.DeleteIcon = new Cello.StandardControls.ButtonIconControl();
			this.AgencySelect = new Cello.StandardControls.ComboControl();
			this.NameText = new Cello.StandardControls.TextControl();
			this.SuspendLayout();
			// 
			// ColourButton
			// 
			this.ColourButton.Location = new System.Drawing.Point(624, 28);
			this.ColourButton.Name = "ColourButton";
			this.ColourButton.Size = new System.Drawing.Size(30, 21);
			this.ColourButton.TabIndex = 2;
			this.ColourButton.UseVisualStyleBackColor = true;
			this.ColourButton.Click += new System.EventHandler(this.ColourButton_Click);
			// 
			// DeleteIcon
			// 
			this.DeleteIcon.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineRemove;
			this.DeleteIcon.Location = new System.Drawing.Point(660, 28);
			this.DeleteIcon.Name = "DeleteIcon";
			this.DeleteIcon.Size = new System.Drawing.Size(21, 21);
			this.DeleteIcon.TabIndex = 3;
			this.DeleteIcon.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// AgencySelect
			// 
			this.AgencySelect.BackColor = System.Drawing.Color.Transparent;
			this.AgencySelect.Binding = "";
			this.AgencySelect.Label = "Agency";
			this.AgencySelect.Location = new System.Drawing.Point(315, 8);
			this.AgencySelect.MaximumSize = new System.Drawing.Size(0, 0);
			this.AgencySelect.MinimumSize = new System.Drawing.Size(110, 31);
			this.AgencySelect.Name = "AgencySelect";
			this.AgencySelect.SelectedValue = null;
			this.AgencySelect.Size = new System.Drawing.Size(303, 45);
			this.AgencySelect.TabIndex = 1;
			// 
			// NameText
			// 
			this.NameText.BackColor = System.Drawing.Color.Transparent;
			this.NameText.Binding = "";
			this.NameText.Label = "Name";
			this.NameText.Location = new System.Drawing.Point(3, 8);
			this.NameText.MaximumSize = new System.Drawing.Size(0, 0);
			this.NameText.MinimumSize = new System.Drawing.Size(110, 31);
			this.NameText.Name = "NameText";
			this.NameText.Size = new System.Drawing.Size(306, 45);
			this.NameText.TabIndex = 0;
			// 
			// DepartmentItemControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.NameText);
			this.Controls.Add(this.AgencySelect);
			this.Controls.Add(this.DeleteIcon);
			this.Controls.Add(this.ColourButton);
			this.Name = "DepartmentItemControl";
			this.Size = new System.Drawing.Size(684, 60);
			this.ResumeLayout(false);

		}

		private StandardControls.ButtonControl ColourButton;
		private StandardControls.ButtonIconControl DeleteIcon;
		private StandardControls.ComboControl AgencySelect;
		private StandardControls.TextControl NameText;
	}
}
