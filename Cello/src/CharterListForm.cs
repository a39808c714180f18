/*
 * Shows every charter from a CharterList in an owner-drawn list box and lets the user add, edit,
 * remove and find charters, or pick one by double-clicking. IDOfSelectedRow is the shared state:
 * the constructor seeds it, each action updates it, and Refresh uses it to reselect the same row
 * after reloading the data. Edit holds a charter lock while its detail dialog is open, and Remove
 * calls the Charter_RemoveByID procedure. A caller reads SelectedRowID after the dialog returns.
 */
namespace Cello
{
	/// <summary>
	/// Summary description for CharterListForm.
	/// </summary>
	public class CharterListForm : Cello.StandardControls.FormControl
	{
		private System.ComponentModel.Container components;
		private Cello.StandardControls.ButtonControl donelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
		private Cello.StandardControls.ButtonControl removeButton;
		private Cello.StandardControls.ButtonControl editButton;
		private Cello.StandardControls.ButtonControl addButton;
		private Cello.StandardControls.ButtonControl findButton;
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuAddItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem listContextMenuFindItem;
		private System.Windows.Forms.ListBox chartersListBox;
		/// <summary>
		/// Created on the first Refresh and reloaded in place on later calls; Dispose releases it.
		/// </summary>
		private CharterList listOfCharters;
		/// <summary>
		/// The code treats -1 as no row; any other value is the charter ID that Refresh tries to
		/// reselect.
		/// </summary>
		private int IDOfSelectedRow;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(listOfCharters != null)
				{
					listOfCharters.Dispose();
				}
				// Runs after the list and the components are disposed, and only on an explicit
				// dispose.
				UI.ClearDataBindings(this);
			}
			base.Dispose(disposing);
		}
		
		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.donelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.chartersListBox = new System.Windows.Forms.ListBox();
			this.findButton = new Cello.StandardControls.ButtonControl();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.listContextMenuFindItem = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// donelButton
			// 
			this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.donelButton.Location = new System.Drawing.Point(282, 138);
			this.donelButton.Name = "donelButton";
			this.donelButton.Size = new System.Drawing.Size(70, 23);
			this.donelButton.TabIndex = 5;
			this.donelButton.Text = "Close";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-5, 224);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 19;
			this.divBox.TabStop = false;
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(20, 23);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(250, 23);
			this.listEmptyLabel.TabIndex = 24;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(282, 78);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(282, 47);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(282, 16);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// chartersListBox
			// 
			this.chartersListBox.BackColor = System.Drawing.SystemColors.Window;
			this.chartersListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.chartersListBox.FormattingEnabled = true;
			this.chartersListBox.IntegralHeight = false;
			this.chartersListBox.ItemHeight = 17;
			this.chartersListBox.Location = new System.Drawing.Point(16, 16);
			this.chartersListBox.Name = "chartersListBox";
			this.chartersListBox.Size = new System.Drawing.Size(255, 198);
			this.chartersListBox.TabIndex = 0;
			this.chartersListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.chartersListBox_DrawItem);
			this.chartersListBox.DoubleClick += new System.EventHandler(this.chartersListBox_DoubleClick);
			// 
			// findButton
			// 
			this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.findButton.Location = new System.Drawing.Point(282, 109);
			this.findButton.Name = "findButton";
			this.findButton.Size = new System.Drawing.Size(70, 23);
			this.findButton.TabIndex = 4;
			this.findButton.Text = "Find";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// listContextMenu
			// 
			this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.listContextMenuRemoveItem,
            this.menuItem3,
            this.listContextMenuFindItem});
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
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "-";
			// 
			// listContextMenuFindItem
			// 
			this.listContextMenuFindItem.Index = 6;
			this.listContextMenuFindItem.Text = "Find";
			this.listContextMenuFindItem.Click += new System.EventHandler(this.findButton_Click);
			// 
			// CharterListForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(373, 235);
			this.ControlBox = false;
			this.Controls.Add(this.findButton);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.chartersListBox);
			this.Controls.Add(this.donelButton);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CharterListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "List of Charters";
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Holds the ID last set by any action (New, Edit, Remove or Close), so it is not only the
		/// row confirmed with a double-click.
		/// </summary>
		public int SelectedRowID
		{
			get	
			{ 
				return this.IDOfSelectedRow;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// CharterID is stored before Initialize runs, so the first Refresh can preselect that row.
		/// </summary>
		public CharterListForm(int CharterID) 
		{
			this.IDOfSelectedRow = CharterID;

			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// Must follow InitializeComponent, because Initialize uses the list box and the
			// context menu that it creates.
			this.Initialize();
		}
		#endregion

		#region Events
		private void addButton_Click (object sender, System.EventArgs e)
		{
			this.New();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}
	
		/// <summary>
		/// Selecting a row by double-click goes through the form's own Close method below, which
		/// sets DialogResult instead of closing directly.
		/// </summary>
		private void chartersListBox_DoubleClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void chartersListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			this.DrawList(e);
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			this.Text = "List of Charters";
			// The context menu items share the button click handlers, so a right-click action
			// behaves the same as the matching button.
			this.chartersListBox.ContextMenu = this.listContextMenu;

			this.Refresh();
		}

		/// <summary>
		/// BeginUpdate/EndUpdate and the busy indicator are paired in try/finally, so a failed load
		/// still restores the list box and cursor state.
		/// </summary>
		private void Refresh()
		{
			try 
			{
				UI.ShowBusy(true);
				this.chartersListBox.BeginUpdate();
				if (this.listOfCharters == null)
				{
					this.listOfCharters = new CharterList();
				}
				else
				{
					this.listOfCharters.Refresh();
				}

				this.chartersListBox.DataSource = this.listOfCharters.DataSet;
				// Uses the Surname column name that CharterList maps for binding.
				this.chartersListBox.ValueMember = this.listOfCharters.GetDataBindingName("Surname");

				// Attempt to automatically select the 
				// row with the given table and id:
				this.chartersListBox.SelectedIndex = this.listOfCharters.FindRow("ID", this.IDOfSelectedRow);
			}
			finally 
			{
				this.chartersListBox.EndUpdate();
				UI.ShowBusy(false);
			}
			// Outside the finally block, so the buttons are updated only when the load succeeds.
			this.ToggleControls();
		}

		private void New()
		{
			// An ID of -1 opens the detail form for a new charter.
			using(CharterDetailForm dialog = new CharterDetailForm(-1))
			{
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Refresh from the server:
					this.IDOfSelectedRow = dialog.ID;
					// Storing the new ID first makes Refresh select the charter that was just
					// added.
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Does nothing on an empty list or when no row is selected. It refuses to open an item
		/// that another lock already holds, and otherwise holds its own lock until the dialog
		/// closes.
		/// </summary>
		private void Edit()
		{
			// Return if there are no items:
			if (this.listOfCharters.Count < 1)
			{
				return;
			}

			// Return if there are no items selected:
			if (this.chartersListBox.SelectedIndex == -1)
			{
				return;
			}

			// Get the selected ID:
			int selectedID = UI.GetIDColumnForBoundList(this.chartersListBox);
			// Set before the lock check, so a locked row still counts as the current selection.
			this.IDOfSelectedRow = selectedID;

			// If locked, show an 'item locked' message and return:
			if (Lock.DoesLockExistForItem(Lock.LockTypes.Charter, selectedID))
			{
				UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
				return;
			}

			// Proceed:
			if (this.IDOfSelectedRow != -1)
			{
				Lock lockObject = null;
				try
				{
					// The lock records the charter type, the current user's ID, the item ID and
					// the current time.
					lockObject = new Lock(
						Lock.LockTypes.Charter, 
						Cello.Security.User.GetFieldAsInt("ID"),
						selectedID,
						System.DateTime.Now);

					// Edit the item:
					using(CharterDetailForm dialog = new CharterDetailForm(this.IDOfSelectedRow))
					{
						if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							this.Refresh();
						}
					}
				}
				finally
				{
					// lockObject stays null if the Lock constructor throws, so this step removes
					// and disposes only a lock that was actually created.
					if (lockObject != null)
					{
						lockObject.Remove();
						lockObject.Dispose();
					}
				}
			}
		}

		private void findButton_Click(object sender, System.EventArgs e)
		{
			using(FindTextForm findTextForm = new FindTextForm())
			{
				if (findTextForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.Find(findTextForm.TextToFind);
				}
			}
		}
	
		/// <summary>
		/// Applies the same guards as Edit, then asks for confirmation before deleting the row on
		/// the server by ID and reloading the list.
		/// </summary>
		private void Remove()
		{
			// Return if there are no items:
			if (this.listOfCharters.Count < 1)
			{
				return;
			}

			// Return if there are no items selected:
			if (this.chartersListBox.SelectedIndex == -1)
			{
				return;
			}

			// Get the selected ID:
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.chartersListBox);
			if (this.IDOfSelectedRow != -1)
			{
				// Ask for confirmation to delete:
				if (UI.ShowQueryDialog("Would you like to remove this charter?") == System.Windows.Forms.DialogResult.Yes)
				{
					try 
					{
						UI.ShowBusy(true);
						StringList errorList = new StringList();
						DataObject dataObject = new DataObject();
						try
						{
							// The selected charter ID is passed as the @ID input parameter of the
							// stored procedure.
							dataObject.AddParameter("@ID", this.IDOfSelectedRow, System.Data.ParameterDirection.Input);
							dataObject.Execute("Charter_RemoveByID");
						}
						finally
						{
							// Disposed in finally, so the data object is released even if Execute
							// throws.
							dataObject.Dispose();
						}

						// Refresh from the server:
						Refresh();

						// Report any errors:
						if (!string.IsNullOrEmpty(errorList.Text))
						{
							UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + errorList.Text);
						}
					}
					finally 
					{
						UI.ShowBusy(false);
					}
				}
			}
		}

		/// <summary>
		/// FindRow returns -1 when no surname matches, and the current selection is then left
		/// unchanged. IDOfSelectedRow is not updated here.
		/// </summary>
		private void Find(string textToFind)
		{
			try 
			{
				UI.ShowBusy(true);

				// Find item by Surname:
				int rowIndex = this.listOfCharters.FindRow("Surname", textToFind);
				if (rowIndex != -1)
				{
					this.chartersListBox.SelectedIndex = rowIndex;
					this.chartersListBox.Focus();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
	
		/// <summary>
		/// Inside this class, this.Close() calls this private method rather than the inherited
		/// Form.Close, so it only sets DialogResult.
		/// </summary>
		private void Close()
		{
			// Return if there are no items:
			if (this.listOfCharters.Count < 1)
			{
				return;
			}

			// Return if there are no items selected:
			if (this.chartersListBox.SelectedIndex == -1)
			{
				return;
			}

			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.chartersListBox);
			if (this.IDOfSelectedRow != -1)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				// None keeps the dialog open when the bound row has no ID.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}
		}

		/// <summary>
		/// A null list counts as empty. Only Edit, Remove and Find are toggled, so Add stays
		/// available for an empty list.
		/// </summary>
		private void ToggleControls()
		{
			// Toggle 'list empty' info:
			int listCount = 0;
			if (this.listOfCharters != null)
			{
				listCount = this.listOfCharters.Count;
			}

			if (listCount > 0)
			{
				editButton.Enabled = true;
				removeButton.Enabled = true;
				findButton.Enabled = true;

				listEmptyLabel.Visible = false;
				chartersListBox.Enabled = true;
			}
			else
			{
				editButton.Enabled = false;
				removeButton.Enabled = false;
				findButton.Enabled = false;

				chartersListBox.Enabled = false;
				listEmptyLabel.Visible = true;
			}
		}

		/// <summary>
		/// Draws each row as a bold reference followed by the surname in regular weight. The
		/// surname starts after the measured width of the reference.
		/// </summary>
		private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
		{
			System.Drawing.Brush backgroundBrush = null;
			System.Drawing.Font boldFont = null;
			System.Drawing.Font normalFont = null;
			try 
			{
				if (e.Index == -1)
				{
					return;
				}
				if (this.listOfCharters.Count < 1)
				{
					return;
				}

				System.Drawing.Color foreColorForReference = System.Drawing.Color.Black;
				System.Drawing.Color foreColorForSurname = System.Drawing.Color.Black;

				// A row gets highlight colours only when it is selected and the list box has
				// focus. A selected row in an unfocused list is drawn like any other row.
				if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected && this.chartersListBox.Focused)
				{
					// Draw the foreground text as white when the 
					// item is selected and the listbox is in focus:
					foreColorForReference = System.Drawing.SystemColors.HighlightText;
					foreColorForSurname = System.Drawing.SystemColors.HighlightText;
				}
				else 
				{
					// Draw the foreground text as black when 
					// item is not selected:
					foreColorForReference = System.Drawing.SystemColors.ControlDarkDark;
					foreColorForSurname = System.Drawing.SystemColors.WindowText;
				}

				e.DrawBackground();
				e.DrawFocusRectangle();

				// Draw the background rectangle as blue when the 
				// item is selected and the listbox is in focus:
				if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected && this.chartersListBox.Focused)
				{
					backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight);
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}
				else 
				{
					backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window);
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}

				// --------------------------------- Reference -------------------------------- //
				System.Drawing.SizeF refSize = new System.Drawing.Size(0,0);
				boldFont = new System.Drawing.Font(e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Bold);

				string refString = this.listOfCharters.GetFieldAsString(e.Index, "Reference");
				if (refString != "")
				{
					System.Drawing.Rectangle refRectangle = new System.Drawing.Rectangle(
						e.Bounds.Left + 2, 
						e.Bounds.Top + 1, 
						e.Bounds.Right, 
						e.Bounds.Top+16); // Add constant px so that the refString is drawn in the the centre of the bounds.
					refString = Helper.GetTrimmedString(refString, 10, true) + ":";

					e.Graphics.DrawString(refString, boldFont, new System.Drawing.SolidBrush(foreColorForReference), refRectangle);
				}
				// Measured even when the reference is empty, so the surname offset is always taken
				// from this size.
				refSize = e.Graphics.MeasureString(refString, boldFont);

				// --------------------------------- Surname -------------------------------- //
				string surnameString = this.listOfCharters.GetFieldAsString(e.Index, "Surname");
				if (surnameString != "")
				{
					normalFont = new System.Drawing.Font(e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Regular);
					System.Drawing.Rectangle surnameRectangle = new System.Drawing.Rectangle(
						e.Bounds.Left + 2 + (int)refSize.Width, 
						e.Bounds.Top + 1, 
						e.Bounds.Right, 
						e.Bounds.Top+16); // Add constant px so that the surnameString is drawn in the the centre of the bounds.
					// The surname's character budget shrinks as the reference grows. For example,
					// if the trimmed reference with its colon is 6 characters, the surname is
					// trimmed to 29.
					surnameString = Helper.GetTrimmedString(surnameString, 35 - refString.Length, true);

					e.Graphics.DrawString(surnameString, normalFont, new System.Drawing.SolidBrush(foreColorForSurname), surnameRectangle);
				}
			}
			finally
			{
				// Only the fonts and background brush tracked in these variables are disposed
				// here.
				if (backgroundBrush != null)
				{
					backgroundBrush.Dispose();
				}
				if (normalFont != null)
				{
					normalFont.Dispose();
				}
				if (boldFont != null)
				{
					boldFont.Dispose();
				}
			}
		}
		#endregion
	}
}
