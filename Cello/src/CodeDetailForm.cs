/*
 * Edits one Code record: a description text box bound to the Code and, for CRecord codes only, a
 * group combo bound to QualificationGroup codes. The three constructors decide how Initialize
 * obtains the Code: load an existing ID, create a new code of a type, or create one of a type with
 * a modifier ID. OK validates and saves. The combo's button opens a CodeListForm and then rebinds
 * the combo.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
public class CodeDetailForm : Cello.StandardControls.FormControl
{
	#region "STRINGS"
	private const string ERROR_DESCRIPTIONBLANK = "The description field cannot be blank.";
	#endregion
	#region CLASS VARIABLES
	private System.ComponentModel.Container components;
	private Cello.StandardControls.ButtonControl OKButton;
	private Cello.StandardControls.ButtonControl ExitButton;
	private System.Windows.Forms.GroupBox divBox;
	private Cello.StandardControls.TextControl DescriptionText;
	private Cello.StandardControls.ComboControl GroupCombo;
	public Cello.Code.CodeTypes Type { get; set; }
	public Cello.Code Code { get; set; }
	/// <summary>
	/// -1 means no existing record. For new codes, Initialize replaces it with the new Code's ID.
	/// </summary>
	public int ID { get; set; } = -1;
	/// <summary>
	/// Set only by the constructor that takes a type and an ID. It picks the three-argument Code
	/// constructor in Initialize.
	/// </summary>
	public int ModifierID { get; } = -1;
	private Cello.Code.CodeTypes NestedCodeType = Code.CodeTypes.QualificationGroup;
	private Cello.CodeList ListOfNestedCodes;
	#endregion

	public CodeDetailForm(int ID) 
	{
		this.ID = ID;
		InitializeComponent();
		Initialize();
	}

	public CodeDetailForm(Code.CodeTypes type)
	{
		Type = type;
		InitializeComponent();
		Initialize();
	}

	public CodeDetailForm(Code.CodeTypes type, int ID) 
	{
		Type = type;
		ModifierID = ID;
		InitializeComponent();
		Initialize();
	}

	private void Initialize()
	{
		try
		{
			UI.ShowBusy(true);
			Text = "Code";
			// An existing ID wins, and its type is read back from the record's Type field.
			// Otherwise ModifierID decides whether the new Code is built with the extra arguments.
			if (ID != -1)
			{
				Code = new Code(ID);
				Type = Cello.Code.CodeTypeFromString(Code.GetFieldAsString("Type"));
			}
			else if (ModifierID == -1)
			{
				Code = new Code(Type);
				ID = Code.ID;
			}
			else
			{
				Code = new Code(Type, 0, ModifierID);
				ID = Code.ID;
			}
			ListOfNestedCodes = new CodeList(Cello.Code.CodeTypes.QualificationGroup);
			// This section binds the Code with the Control
			UI.BindObjectToControl(Code, "Description", DescriptionText);
			RefreshListOfNestedCodes();
			// This actually sets visible OFF if Type != CRecord.
			if (Type != Code.CodeTypes.CRecord)
			{
				GroupCombo.Visible = false;
				// Shrinks the dialog to cut off the area where the hidden group combo sits, at y
				// 85.
				Height = 154;
			}
		}
		finally
		{
			UI.ShowBusy(false);
		}
	}

	private void Save()
	{
		StringList sl = new StringList();
		// On a validation failure DialogResult is reset to None. This keeps the dialog open, since
		// the OK button's own DialogResult would otherwise close it.
		if (!Code.Validate(ref sl))
		{
			UI.ShowErrorDialog("Changes cannot be saved due to errors on this form." + "\r\r" + sl.Text);
			this.DialogResult = DialogResult.None;
			return;
		}
		Code.Save(ref sl);
		DialogResult = DialogResult.OK;
	}

	private void EditListOfGroups()
	{
		// The combo's current value is passed as the row to preselect. After the list dialog
		// closes, for any result, the combo is rebound and set to the row the user last selected
		// there.
		int id = GroupCombo.SelectedItem.Value;
		using (CodeListForm f = new CodeListForm(NestedCodeType, id))
		{
			f.ShowDialog();
			RefreshListOfNestedCodes();
			GroupCombo.SetValue(f.SelectedRowID);
		}
	}

	private void RefreshListOfNestedCodes()
	{
		ListOfNestedCodes.Refresh();
		// Reloads the groups, then binds the combo to show Description and store ID in the Code's
		// NestedCodeID field.
		UI.BindObjectToControl(ListOfNestedCodes, "Description", "ID", Code, "NestedCodeID", GroupCombo);
	}

	#region EVENT METHODS | ID:OKButton | Type:System.EventHandler
	private void OKButton_Click(object sender, System.EventArgs e)
	{
		Save();
	}
	#endregion

	#region EVENT METHODS | ID:GroupCombo | Type:System.EventHandler
	private void GroupCombo_ButtonClicked(object sender, System.EventArgs e)
	{
		EditListOfGroups();
	}
	#endregion

	/// <summary>
	/// Also disposes the Code and clears data bindings before the base form is disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null) {
				components.Dispose();
			}
			if (Code != null)
				Code.Dispose();
			UI.ClearDataBindings(this);
		}
		base.Dispose(disposing);
	}

	#region ---[ WINFORMS DESIGNER CODE ]---------------------------------------------------------------------
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.OKButton = new Cello.StandardControls.ButtonControl();
		this.ExitButton = new Cello.StandardControls.ButtonControl();
		this.divBox = new System.Windows.Forms.GroupBox();
		this.DescriptionText = new Cello.StandardControls.TextControl();
		this.GroupCombo = new Cello.StandardControls.ComboControl();
		this.SuspendLayout();
		// 
		// OKButton
		// 
		this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OKButton.Location = new System.Drawing.Point(133, 139);
		this.OKButton.Name = "OKButton";
		this.OKButton.Size = new System.Drawing.Size(75, 23);
		this.OKButton.TabIndex = 1;
		this.OKButton.Text = "OK";
		this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// ExitButton
		// 
		this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.ExitButton.Location = new System.Drawing.Point(214, 139);
		this.ExitButton.Name = "ExitButton";
		this.ExitButton.Size = new System.Drawing.Size(75, 23);
		this.ExitButton.TabIndex = 2;
		this.ExitButton.Text = "Cancel";
		// 
		// divBox
		// 
		this.divBox.Location = new System.Drawing.Point(-10, 65);
		this.divBox.Name = "divBox";
		this.divBox.Size = new System.Drawing.Size(312, 8);
		this.divBox.TabIndex = 7;
		this.divBox.TabStop = false;
		// 
		// DescriptionText
		// 
		this.DescriptionText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.DescriptionText.BackColor = System.Drawing.Color.Transparent;
		this.DescriptionText.Binding = "";
		this.DescriptionText.ErrorMessage = "Label Text Field cannot be blank.";
		this.DescriptionText.Label = "Description:";
		this.DescriptionText.Location = new System.Drawing.Point(12, 12);
		this.DescriptionText.MaximumSize = new System.Drawing.Size(0, 0);
		this.DescriptionText.MinimumSize = new System.Drawing.Size(110, 31);
		this.DescriptionText.Name = "DescriptionText";
		this.DescriptionText.Size = new System.Drawing.Size(277, 45);
		this.DescriptionText.TabIndex = 12;
		// 
		// GroupCombo
		// 
		this.GroupCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.GroupCombo.BackColor = System.Drawing.Color.Transparent;
		this.GroupCombo.Binding = "";
		this.GroupCombo.Label = "Group:";
		this.GroupCombo.Location = new System.Drawing.Point(12, 85);
		this.GroupCombo.MaximumSize = new System.Drawing.Size(0, 0);
		this.GroupCombo.MinimumSize = new System.Drawing.Size(110, 31);
		this.GroupCombo.Name = "GroupCombo";
		this.GroupCombo.SelectedValue = null;
		this.GroupCombo.ShowButton = true;
		this.GroupCombo.Size = new System.Drawing.Size(277, 45);
		this.GroupCombo.TabIndex = 13;
		this.GroupCombo.ButtonClicked += new System.EventHandler(this.GroupCombo_ButtonClicked);
		// 
		// CodeDetailForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.ClientSize = new System.Drawing.Size(301, 174);
		this.ControlBox = false;
		this.Controls.Add(this.GroupCombo);
		this.Controls.Add(this.DescriptionText);
		this.Controls.Add(this.OKButton);
		this.Controls.Add(this.ExitButton);
		this.Controls.Add(this.divBox);
		this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CodeDetailForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Code";
		this.ResumeLayout(false);

	}
	#endregion
}
}
