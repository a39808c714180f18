/*
 * Shows the codes of one code type in a dialog where the user can add, edit or remove them, or
 * choose one and close with OK. The constructor stores the starting ID, the type and an optional
 * modifier ID before building the controls, and then Initialize loads the list. Refresh reads the
 * type from the picker, then builds or reloads the single CodeList, binds it and reselects
 * StartingID. New, Edit and Remove change data through CodeDetailForm or the list, and reload only
 * when the change succeeds. Security.CanEditSystemSettings and each item's IsSystem flag decide
 * whether Add, Edit and Remove are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public class CodeListForm : StandardControls.FormControl 
	{
		#region Private Declarations

		/// <summary>
		/// Joined with the count to form the label, so 3 entries show as "3 items.".
		/// </summary>
		private const string ITEMS_COUNT = "items";
		/// <summary>
		/// Shown in place of the count when the list is empty.
		/// </summary>
		private const string ITEMS_NOCOUNT = "no items.";
		/// <summary>
		/// Set by the constructor; Refresh replaces it whenever the picker has text.
		/// </summary>
		private Code.CodeTypes typeOfCode;
		/// <summary>
		/// Stays null until the first Refresh and is reused after that.
		/// </summary>
		private CodeList listOfCodes = null;

		private ContextMenu listContextMenu;
		private MenuItem listContextMenuAddItem;
		private MenuItem menuItem2;
		private MenuItem listContextMenuEditItem;
		private MenuItem menuItem4;
		private MenuItem listContextMenuRemoveItem;

		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ComboBox typesComboBox;
		private System.Windows.Forms.Label typeLabel;
		private Cello.StandardControls.ButtonControl donelButton;
		private System.Windows.Forms.GroupBox divBox;
		private Cello.StandardControls.ButtonControl addButton;
		private Cello.StandardControls.ButtonControl editButton;
		private Cello.StandardControls.ButtonControl removeButton;
		private Cello.StandardControls.SimpleListControl CodeListControl;
		private System.Windows.Forms.Label countOfItemsLabel;

		public Code.CodeTypes TypeOfCode
		{
			get
			{
				return typeOfCode;
			}
		}

		/// <summary>
		/// The ID that every Refresh selects again after it rebinds the list.
		/// </summary>
		private int StartingID
		{
			get;
			set;
		}

        /// <summary>
        /// -1 means no modifier was given to the constructor.
        /// </summary>
        private int ModifierID { get; set; } = -1;

        /// <summary>
        /// Reads the list control at the moment of the call, so it reports the current selection.
        /// </summary>
        public int SelectedRowID
		{
			get
			{
				return CodeListControl.SelectedID;
			}

		}

		/// <summary>
		/// Choosing an item only closes the dialog with OK when something is selected; callers read
		/// SelectedRowID.
		/// </summary>
		private void DoubleClick()
		{
			if (!CodeListControl.HasSelectedItem)
				return;

			this.DialogResult = DialogResult.OK;
		}

		private void CodeListControl_SelectedItemChanged(object sender, EventArgs e)
		{
			// A cleared selection leaves the buttons as they were; ToggleControls handles them
			// after a reload.
			if (CodeListControl.SelectedItem == null)
				return;

			bool isSystem = Convert.ToBoolean(CodeListControl.SelectedItem.IsSystem);
			// A system code stays read-only even for a user who has the permission.
			bool canEdit = Security.CanEditSystemSettings && !isSystem;

			editButton.Enabled = canEdit;
			removeButton.Enabled = canEdit;
			// Indexes 2 and 4 are the Edit and Remove entries; 1 and 3 are separators. Reordering
			// the context menu items changes which entries these lines switch.
			this.listContextMenu.MenuItems[2].Enabled = canEdit;
			this.listContextMenu.MenuItems[4].Enabled = canEdit;

		}

		/// <summary>
		/// Choosing another type reloads the list for that type.
		/// </summary>
		private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Refresh();
		}

		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Fields are set before Initialize because it reads ModifierID and typeOfCode.
		/// </summary>
		public CodeListForm(Code.CodeTypes codeType, int codeID)
		{
			this.StartingID = codeID;
			this.typeOfCode = codeType;

			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// With a modifier ID, Refresh and New use the CodeList and CodeDetailForm overloads that
		/// take it.
		/// </summary>
		public CodeListForm(Code.CodeTypes codeType, int codeID, int ID)
		{
			this.StartingID = codeID;
			this.typeOfCode = codeType;
			this.ModifierID = ID;

			InitializeComponent();
			Initialize();
		}


		/// <summary>
		/// The Add, Edit and Remove buttons and the matching context menu entries share these
		/// handlers.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			New();
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			Remove();
		}

		#endregion

		#region Methods

		private void Initialize()
		{
			// Opening with a modifier ID or any code type other than the enum default locks the
			// type picker, so the dialog stays on the type it was opened with.
			if (ModifierID != -1 || typeOfCode != default(Code.CodeTypes))
				typesComboBox.Enabled = false;

			this.Text = "List of Codes";
			this.Refresh();

			// Setting SelectedIndex raises SelectedIndexChanged, which runs Refresh a second time,
			// now with the matched type.
			int index = typesComboBox.FindString(this.typeOfCode.ToString());
			if (index != -1)
				typesComboBox.SelectedIndex = index;

			// Add depends only on the permission; ToggleControls then sets Edit and Remove.
			addButton.Enabled = Security.CanEditSystemSettings;
			ToggleControls();
		}

		/// <summary>
		/// Declared with new, so a call made through a Control reference runs the base Refresh, not
		/// this one.
		/// </summary>
		new private void Refresh()
		{
			// With nothing chosen in the picker, the code type passed to the constructor is kept.
			if (typesComboBox.Text != "")
				typeOfCode = Code.CodeTypeFromString(typesComboBox.Text);

			// The list is created once and then reloaded in place, so Dispose only has one
			// instance to release.
			if (listOfCodes == null)
				listOfCodes = (this.ModifierID != -1) ? new CodeList(typeOfCode, 0, this.ModifierID) : new CodeList(typeOfCode);
			else
			{
				if (ModifierID != -1)
					listOfCodes.Refresh(typeOfCode, this.ModifierID);
				else
					listOfCodes.Refresh(typeOfCode);
			}

			CodeListControl.Bind(listOfCodes, "Description");
			// StartingID is applied again after every reload, so after Add the new item's ID set
			// just before Refresh is overwritten by it.
			CodeListControl.SelectedID = StartingID;

			// Runs after binding so the count and the selected item come from the reloaded data.
			ToggleControls();
		}

		private void New()
		{
			// The type is read from the picker text, not from typeOfCode.
			Code.CodeTypes newCodeType = Code.CodeTypeFromString(typesComboBox.Text);
			// Only a type the picker can name can be added; Blank stops here.
			if (newCodeType == Code.CodeTypes.Blank) return;

			// The modifier overload is used when one was given, so the new code matches the list's
			// filter.
			using (CodeDetailForm ob = (this.ModifierID == -1) ? new CodeDetailForm(newCodeType) : new CodeDetailForm(newCodeType, this.ModifierID))
			{
				// A cancelled dialog leaves the list unchanged.
				if (ob.ShowDialog() == DialogResult.OK)
				{
					this.CodeListControl.SelectedID = ob.ID;
					this.Refresh();
				}
			}
		}

		private void Edit()
		{
			if (!CodeListControl.HasSelectedItem) return;

			// The selected ID alone picks the record; using disposes the child dialog after it
			// closes.
			using (CodeDetailForm ob = new CodeDetailForm(CodeListControl.SelectedID))
			{
				if (ob.ShowDialog() == DialogResult.OK)
					this.Refresh();
			}
		}

		private void Remove()
		{
			if (!CodeListControl.HasSelectedItem) return;

			// Any answer other than Yes cancels the removal.
			if (UI.ShowQueryDialog("Would you like to remove this code?") != DialogResult.Yes)
				return;

			// A false result is taken to mean the code is still referenced by other records, and
			// the list is left as it was.
			if (listOfCodes.Remove(CodeListControl.SelectedID))
				Refresh();
			else
				UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");

		}

		private void ToggleControls()
		{
			// Zero entries give the "no items." label and keep Edit and Remove off.
			bool gotOne = (listOfCodes != null ? listOfCodes.Count : 0) > 0;

			// When listOfCodes is null the guard above gives gotOne false, but this line still
			// reads listOfCodes.Count, so it must not be reached before Refresh has built the
			// list.
			string theText = listOfCodes.Count.ToString() + " " + ITEMS_COUNT + ".";
			this.countOfItemsLabel.Text = (gotOne) ? theText : ITEMS_NOCOUNT;

			// Edit and Remove go on when the list has entries and the selected item is not a
			// system code.
			bool isSystem = CodeListControl.SelectedItem != null && Convert.ToBoolean(CodeListControl.SelectedItem.IsSystem);
			editButton.Enabled = (Security.CanEditSystemSettings && gotOne && !isSystem);
			removeButton.Enabled = (Security.CanEditSystemSettings && gotOne && !isSystem);
		}
		#endregion

		private void CodeListControl_ItemSelected(object sender, System.EventArgs e)
		{
			// Choosing an item in the list goes through the same selection check as a
			// double-click.
			DoubleClick();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{

				// The code list and the bindings are released only on the disposing path, before
				// base.Dispose.
				if(components != null)
				{
					components.Dispose();
				}
                if (this.listOfCodes != null)
                {
                    this.listOfCodes.Dispose();
                }
                UI.ClearDataBindings(this);
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.typeLabel = new System.Windows.Forms.Label();
			this.donelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.CodeListControl = new Cello.StandardControls.SimpleListControl();
			this.SuspendLayout();
			// 
			// listContextMenu
			// 
			this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.listContextMenuRemoveItem});
			// 
			// listContextMenuAddItem
			// 
			this.listContextMenuAddItem.Index = 0;
			this.listContextMenuAddItem.Text = "Add";
			this.listContextMenuAddItem.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// listContextMenuEditItem
			// 
			this.listContextMenuEditItem.Index = 2;
			this.listContextMenuEditItem.Text = "Edit";
			this.listContextMenuEditItem.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// listContextMenuRemoveItem
			// 
			this.listContextMenuRemoveItem.Index = 4;
			this.listContextMenuRemoveItem.Text = "Remove";
			this.listContextMenuRemoveItem.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// typesComboBox
			// 
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
            "ADDRESSTYPE",
            "GENDER",
            "INDUSTRY",
            "MARITALSTATUS",
            "CONTRACTORCATEGORY",
            "NATIONALITY",
            "NATIONALITYCODE",
            "OCCUPATION",
            "PARTNERSHIP",
            "ROLE",
            "STATUS",
            "TITLE",
            "CATEGORY",
            "RANK",
            "RECORD",
            "CRECORD",
            "ASTATUS",
            "CONTRACTTYPE",
            "FORMAT",
            "TAXGROUP",
            "PAYROLL",
            "LICENSE",
            "DIRECTBILLING",
            "LEAVE",
            "PAYSCALE",
            "QUALIFICATIONGROUP",
            "VATRATE",
            "REQUIREMENTTYPE"});
			this.typesComboBox.Location = new System.Drawing.Point(66, 16);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(202, 21);
			this.typesComboBox.TabIndex = 0;
			this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
			// 
			// typeLabel
			// 
			this.typeLabel.AutoSize = true;
			this.typeLabel.Location = new System.Drawing.Point(16, 20);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(45, 13);
			this.typeLabel.TabIndex = 2;
			this.typeLabel.Text = "Types:";
			// 
			// donelButton
			// 
			this.donelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.donelButton.Location = new System.Drawing.Point(297, 272);
			this.donelButton.Name = "donelButton";
			this.donelButton.Size = new System.Drawing.Size(70, 25);
			this.donelButton.TabIndex = 5;
			this.donelButton.Text = "Close";
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divBox.Location = new System.Drawing.Point(0, 257);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 7;
			this.divBox.TabStop = false;
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(297, 53);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 25);
			this.addButton.TabIndex = 2;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(296, 82);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 25);
			this.editButton.TabIndex = 3;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(296, 112);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 25);
			this.removeButton.TabIndex = 4;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.AutoSize = true;
			this.countOfItemsLabel.Location = new System.Drawing.Point(278, 19);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(56, 13);
			this.countOfItemsLabel.TabIndex = 9;
			this.countOfItemsLabel.Text = "<count>";
			// 
			// CodeListControl
			// 
			this.CodeListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.CodeListControl.DataSource = null;
			this.CodeListControl.FlagField = null;
			this.CodeListControl.Location = new System.Drawing.Point(12, 53);
			this.CodeListControl.Name = "CodeListControl";
			this.CodeListControl.SelectedID = -1;
			this.CodeListControl.Size = new System.Drawing.Size(279, 198);
			this.CodeListControl.Source = null;
			this.CodeListControl.TabIndex = 12;
			this.CodeListControl.ValueMember = "";
			this.CodeListControl.ItemSelected += new System.EventHandler(this.CodeListControl_ItemSelected);
			this.CodeListControl.SelectedItemChanged += new System.EventHandler(this.CodeListControl_SelectedItemChanged);
			// 
			// CodeListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(379, 302);
			this.ControlBox = false;
			this.Controls.Add(this.CodeListControl);
			this.Controls.Add(this.countOfItemsLabel);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.donelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.typesComboBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CodeListForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "List of Codes";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
