/*
 * A row control for one qualification requirement of a rank, with a name box, a qualification type
 * combo, a requirement type combo and a delete icon. Constructing with ID -1 first inserts a
 * record through RankQualification_Add and keeps the returned ID; the constructor then loads both
 * combos and saves once if any type is available. Each change to the name or either combo rewrites
 * the whole record through Save. The Loading flag stops those handlers from saving while
 * RefreshListOfQualifications rebinds the combos. Deleting removes the record and hides the
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
	public class RankQualificationControl : UserControl
	{

		private int IDOfQualification
		{
			get;
			set;
		}


		/// <summary>
		/// Backed by _IDofType, which starts at -1.
		/// </summary>
		private int IDofType
		{
			get
			{
				return this._IDofType;
			}
			set
			{
				this._IDofType = value;
			}
		}


		public int IDofRank
		{
			get;
			set;
		}


		private int IDofRequirementType
		{
			get;
			set;
		}


		/// <summary>
		/// Gathers the ID of each available type; empty when the list is null. Items are read as
		/// dynamic, so each must expose an ID member at run time.
		/// </summary>
		private List<int> IDList
		{
			get
			{
				List<int> IDs = new List<int>();
				if (listOfQualifications != null)
				{
					foreach (dynamic x in listOfQualifications.Items)
					{
						IDs.Add(x.ID);
					}
				}
				return IDs;
			}
		}

		int _IDofType = -1;
		/// <summary>
		/// Holds the types offered in the qualification combo; each refresh replaces it with a new
		/// DataObject.
		/// </summary>
		DataObject listOfQualifications = new DataObject();
		CodeList listOfRequirementTypes = new CodeList(Code.CodeTypes.RequirementType);
		/// <summary>
		/// Set while the row is loaded and the combos are rebound, so the change handlers do not save mid-load.
		/// </summary>
		bool Loading;

		private System.ComponentModel.IContainer components;

		private StandardControls.ButtonIconControl DeleteIcon;
		private StandardControls.TextControl NameText;
		private StandardControls.ComboControl QualificationsTypeSelect;
		private StandardControls.ComboControl RequirementTypeSelect;

		#region Constructors
		public RankQualificationControl()
		{
			InitializeComponent();
			RefreshListOfQualifications();
		}

		public RankQualificationControl(int ID, int RankID, string Name, int TypeID, int RequirementTypeID)
		{
			InitializeComponent();
			// For a new record the add procedure is called with the rank, and ID is passed by ref
			// to receive the new record's ID.
			if (ID == -1)
			{
				using (DataObject dataObject = new DataObject())
				{
					dataObject.AddParameter("RankID", RankID);
					dataObject.AddParameter("ID", -1, ParameterDirection.Output);
					dataObject.Open("RankQualification_Add", ref ID);
				}
			}

			this.IDOfQualification = ID;
			this.IDofRank = RankID;
			this.IDofRequirementType = RequirementTypeID;
			this.IDofType = TypeID;
			// Set before NameText.Text is assigned so the TextChanged handler does not save;
			// RefreshListOfQualifications clears it at its end.
			this.Loading = true;
			this.NameText.Text = Name;
			this.RefreshListOfQualifications();
			// The initial save runs only when at least one qualification type is available.
			if (this.QualificationsTypeSelect.ItemList.Count > 0)
			{
				this.Save();
			}
		}
		#endregion

		private void EditListOfQualifications()
		{
			// The dialog opens on the selected type, or on the stored type when nothing is
			// selected.
			int ID = this.QualificationsTypeSelect.SelectedItem != null ? this.QualificationsTypeSelect.SelectedItem.Value : IDofType;
			try
			{
				using (CodeListForm frm = new CodeListForm(Code.CodeTypes.CRecord, ID))
				{
					frm.ShowDialog();
					// Refreshing before the check makes IDList reflect any edits made in the
					// dialog.
					this.RefreshListOfQualifications();
					if (frm.DialogResult == DialogResult.OK)
					{
						// The chosen type is selected only when it is among the available types;
						// otherwise the message is shown.
						if (IDList.Contains(frm.SelectedRowID))
						{
							QualificationsTypeSelect.SelectedValue = frm.SelectedRowID;
						}
						else
						{
							MessageBox.Show("A qualification requirement with this type already exists for this rank.");
						}
					}
				}

			}
			catch (Exception err)
			{
				// Exceptions are logged and not rethrown.
				Log.AddException(err);
			}
		}

		private void EditListOfRequirementTypes()
		{
			int ID = this.RequirementTypeSelect.SelectedItem != null ? this.RequirementTypeSelect.SelectedItem.Value : IDofRequirementType;

			using (CodeListForm frm = new CodeListForm(Code.CodeTypes.RequirementType, ID))
			{
				frm.ShowDialog();
				// Rebinds both combos so edited requirement types appear.
				this.RefreshListOfQualifications();
			}
		}

		public void RefreshListOfQualifications()
		{
			Loading = true;
			// The current type is kept so the rebind reselects it, and it is also passed as TypeID
			// to the list procedure.
			int IDOfPreviousSelectedItemIndex = IDofType;

			listOfQualifications = new DataObject();
			listOfQualifications.AddParameter("ID", IDofRank);
			this.listOfQualifications.AddParameter("TypeID", IDofType);
			listOfQualifications.Open("RankQualification_ListAvailableTypes", "ID");
			QualificationsTypeSelect.ManualBind(listOfQualifications, IDOfPreviousSelectedItemIndex, false, "Description");

			listOfRequirementTypes.Refresh(Code.CodeTypes.RequirementType);
			RequirementTypeSelect.ManualBind(listOfRequirementTypes, IDofRequirementType, false, "Description");
			Loading = false;
		}


		private void TypeEditButton_Click(object sender, EventArgs e)
		{
			EditListOfQualifications();
		}

		/// <summary>
		/// Sends all five fields on each call, so every change rewrites the whole record.
		/// </summary>
		public void Save()
		{
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("ID", IDOfQualification);
				dataObject.AddParameter("Name", NameText.Text);
				dataObject.AddParameter("TypeID", IDofType);
				dataObject.AddParameter("RankID", IDofRank);
				dataObject.AddParameter("RequirementTypeID", IDofRequirementType);
				dataObject.Execute("RankQualification_UpdateByID");
			}
			// Grows then shrinks the width by one pixel, ending at the same width but raising two
			// resize events.
			this.Width = this.Width + 1;
			this.Width = this.Width - 1;


		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("ID", IDOfQualification);
				dataObject.Execute("RankQualification_RemoveByID");
			}
			// The control is hidden, not removed from its parent.
			this.Visible = false;
		}

		private void QualificationsTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Loading)
			{
				return;
			}

			// With no selection, nothing is saved and the stored type is kept.
			if (QualificationsTypeSelect.SelectedItem == null)
			{
				return;
			}
			IDofType = QualificationsTypeSelect.SelectedItem.Value;
			Save();
		}

		private void NameText_TextChanged(object sender, EventArgs e)
		{
			if (Loading)
			{
				return;
			}

			Save();
		}

		private void requirementTypeEditButton_Click(object sender, EventArgs e)
		{
			EditListOfRequirementTypes();
		}

		private void RequirementTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.Loading)
			{
				return;
			}

			// Any exception from reading the selection or saving is logged without rethrowing.
			try
			{
				IDofRequirementType = RequirementTypeSelect.SelectedItem.Value;
				Save();
			}
			catch (Exception err)
			{
				Log.AddException(err.Message, err, false);
			}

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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			RequirementTypeSelect = new Cello.StandardControls.ComboControl();
			QualificationsTypeSelect = new Cello.StandardControls.ComboControl();
			NameText = new Cello.StandardControls.TextControl();
			DeleteIcon = new Cello.StandardControls.ButtonIconControl();
			SuspendLayout();
			RequirementTypeSelect.BackColor = Color.Transparent;
			RequirementTypeSelect.Binding = "";
			RequirementTypeSelect.Inline = true;
			RequirementTypeSelect.Label = "";
			RequirementTypeSelect.LabelHeight = 20;
			RequirementTypeSelect.LabelWidth = 0;
			RequirementTypeSelect.Location = new Point(507, 6);
			RequirementTypeSelect.MinimumSize = new Size(110, 31);
			RequirementTypeSelect.Name = "RequirementTypeSelect";
			RequirementTypeSelect.SelectedValue = null;
			RequirementTypeSelect.ShowButton = true;
			RequirementTypeSelect.Size = new Size(298, 31);
			RequirementTypeSelect.SuppressEvents = false;
			RequirementTypeSelect.TabIndex = 11;
			RequirementTypeSelect.SelectionChanged += new EventHandler(RequirementTypeComboBox_SelectedIndexChanged);
			RequirementTypeSelect.ButtonClicked += new EventHandler(this.requirementTypeEditButton_Click);
			QualificationsTypeSelect.BackColor = Color.Transparent;
			QualificationsTypeSelect.Binding = "";
			QualificationsTypeSelect.Inline = true;
			QualificationsTypeSelect.Label = "";
			QualificationsTypeSelect.LabelHeight = 20;
			QualificationsTypeSelect.LabelWidth = 0;
			QualificationsTypeSelect.Location = new Point(258, 6);
			QualificationsTypeSelect.MinimumSize = new Size(110, 31);
			QualificationsTypeSelect.Name = "QualificationsTypeSelect";
			QualificationsTypeSelect.SelectedValue = null;
			QualificationsTypeSelect.ShowButton = true;
			QualificationsTypeSelect.Size = new Size(243, 31);
			QualificationsTypeSelect.SuppressEvents = false;
			QualificationsTypeSelect.TabIndex = 10;
			QualificationsTypeSelect.SelectionChanged += new EventHandler(this.QualificationsTypeComboBox_SelectedIndexChanged);
			QualificationsTypeSelect.ButtonClicked += new EventHandler(this.TypeEditButton_Click);
			NameText.BackColor = Color.Transparent;
			NameText.Binding = "";
			NameText.Inline = true;
			NameText.IsPassword = false;
			NameText.Label = "Label Text";
			NameText.LabelHeight = 20;
			NameText.LabelWidth = 0;
			NameText.Location = new Point(3, 6);
			NameText.MinimumSize = new Size(110, 31);
			NameText.Name = "NameText";
			NameText.Size = new Size(249, 31);
			NameText.TabIndex = 9;
			NameText.TextChanged += new EventHandler(this.NameText_TextChanged);
			DeleteIcon.DialogResult = DialogResult.None;
			DeleteIcon.FlatStyle = FlatStyle.Flat;
			DeleteIcon.Icon = Cello.StandardControls.ButtonIconControl.Icons.InlineRemove;
			DeleteIcon.Location = new Point(811, 8);
			DeleteIcon.Name = "DeleteIcon";
			DeleteIcon.Size = new Size(21, 21);
			DeleteIcon.TabIndex = 8;
			DeleteIcon.Click += new EventHandler(this.DeleteButton_Click);
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(RequirementTypeSelect);
			Controls.Add(QualificationsTypeSelect);
			Controls.Add(NameText);
			Controls.Add(DeleteIcon);
			Name = "RankQualificationControl";
			Size = new Size(835, 41);
			ResumeLayout(false);
		}


		#endregion


	}
}
