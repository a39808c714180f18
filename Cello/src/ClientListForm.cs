/*
 * Shows the client list in an owner-drawn list box bound to a ClientList dataset, and lets the
 * user add, edit, remove, find and pick a client. The buttons and the context menu share the same
 * handlers. Each handler opens a detail or find dialog and then calls Refresh, which rebinds the
 * list and reselects the row whose ID is held in IDOfSelectedRow. That field is the shared state:
 * the constructor seeds it, each action updates it, and the caller reads it back through
 * SelectedRowID. Double-clicking a row sets DialogResult to OK, so the caller can take that ID.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
public class ClientListForm : Cello.StandardControls.FormControl
{
	private System.ComponentModel.IContainer components;
	private Cello.StandardControls.ButtonControl donelButton;
	private Cello.ClientList listOfClients;
	private System.Windows.Forms.GroupBox divBox;
	private System.Windows.Forms.LinkLabel listEmptyLabel;
	private System.Windows.Forms.ListBox clientsListBox;
	private Cello.StandardControls.ButtonControl addButton;
	private Cello.StandardControls.ButtonControl editButton;
	private Cello.StandardControls.ButtonControl removeButton;
	private System.Windows.Forms.ContextMenu listContextMenu;
	private System.Windows.Forms.MenuItem listContextMenuAddItem;
	private System.Windows.Forms.MenuItem menuItem2;
	private System.Windows.Forms.MenuItem listContextMenuEditItem;
	private System.Windows.Forms.MenuItem menuItem4;
	private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
	private Cello.StandardControls.ButtonControl findButton;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem listContextMenuFindItem;
	/// <summary>
	/// ID of the row to reselect after each rebind and to hand back to the caller; -1 is treated as
	/// no usable row.
	/// </summary>
	private int IDOfSelectedRow;
	public int SelectedRowID { get { return IDOfSelectedRow; } }
	/// <summary>
	/// The ID is stored before Initialize runs because Initialize's Refresh uses it to preselect
	/// the matching row.
	/// </summary>
	public ClientListForm(int clientID)
	{
		IDOfSelectedRow = clientID;
		InitializeComponent();
		Initialize();
	}
	private void addButton_Click(object sender, System.EventArgs e)
	{
		New();
	}
	private void editButton_Click(object sender, System.EventArgs e)
	{
		Edit();
	}
	private void removeButton_Click(object sender, System.EventArgs e)
	{
		Remove();
	}
	private void findButton_Click(object sender, System.EventArgs e)
	{
		// The find dialog is disposed by the using block, and Find runs only when the user
		// confirms with OK.
		using (FindTextForm f = new FindTextForm())
		{
			if (f.ShowDialog() == DialogResult.OK)
				Find(f.TextToFind);
		}
	}
	private void clientsListBox_DoubleClick(object sender, System.EventArgs e)
	{
		// A double-click both picks the row and ends the modal dialog through the private Close
		// below.
		Close();
	}
	private void clientsListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
	{
		DrawList(e);
	}
	private void Initialize()
	{
		Text = "List of " + Setting.Global.EndClientNamePlural;
		// The context menu is attached here, so right-click Add, Edit, Remove and Find reach the
		// same handlers as the buttons.
		clientsListBox.ContextMenu = listContextMenu;
		Refresh();
	}
	/// <summary>
	/// The first call creates the ClientList and later calls reload it. The finally block restores
	/// painting and the busy cursor even if loading throws.
	/// </summary>
	private void Refresh()
	{
		try
		{
			UI.ShowBusy(true);
			clientsListBox.BeginUpdate();
			if (listOfClients == null)
				listOfClients = new ClientList();
			else
				listOfClients.Refresh();
			clientsListBox.DataSource = listOfClients.DataSet;
			clientsListBox.ValueMember = listOfClients.GetDataBindingName("Name");
			// FindRow returns -1 when nothing matches, as Find relies on, and a SelectedIndex of
			// -1 clears the selection.
			clientsListBox.SelectedIndex = listOfClients.FindRow("ID", IDOfSelectedRow);
		}
		finally
		{
			clientsListBox.EndUpdate();
			UI.ShowBusy(false);
		}
		// Runs only when the reload did not throw, so the button states match the list's new
		// count.
		ToggleControls();
	}
	private void New()
	{
		// -1 asks the detail form for a new client. On OK the new ID is kept so the rebuilt list
		// selects that client.
		using (ClientDetailForm f = new ClientDetailForm(-1))
		{
			if (f.ShowDialog() == DialogResult.OK)
			{
				IDOfSelectedRow = f.ID;
				Refresh();
			}
		}
	}
	/// <summary>
	/// Returns quietly on an empty list or no selection. Otherwise it refuses items another user
	/// has locked, and holds its own lock while the detail dialog is open.
	/// </summary>
	private void Edit()
	{
		if (listOfClients.Count < 1) // sanity check
			return;
		if (clientsListBox.SelectedIndex == -1) // sanity check
			return;
		int ID = UI.GetIDColumnForBoundList(clientsListBox);
		IDOfSelectedRow = ID;
		
		if (Lock.DoesLockExistForItem(Cello.Lock.LockTypes.Client, ID))
		{
			UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
			return;
		}

		if (IDOfSelectedRow != -1)
		{
			Lock lockObject = null;
			try
			{
				// The lock records the item type, the current user's ID, the client ID and the
				// time. The finally block removes and disposes it even if the dialog throws.
				lockObject = new Lock(Lock.LockTypes.Client, Security.User.GetFieldAsInt("ID"), ID, DateTime.Now);
				// Edit Detail Item below [CLIENT]
				using (ClientDetailForm f = new ClientDetailForm(IDOfSelectedRow))
				{
					if (f.ShowDialog() == DialogResult.OK)
						Refresh();
				}
			}
			finally
			{
				if (lockObject != null)
				{
					lockObject.Remove();
					lockObject.Dispose();
				}
			}
		}
	}
	private void Remove()
	{
		if (listOfClients.Count < 1)
			return;
		if (clientsListBox.SelectedIndex == -1)
			return;
		IDOfSelectedRow = UI.GetIDColumnForBoundList(clientsListBox);
		// Remove fills this list with the reasons when the deletion is refused, and they are shown
		// after two carriage returns.
		StringList sl = new StringList();
		if (IDOfSelectedRow != -1 &&
			UI.ShowQueryDialog("Would you like to remove this client?") == DialogResult.Yes)
			{
			if (listOfClients.Remove(IDOfSelectedRow, ref sl))
				Refresh();
			else
				UI.ShowErrorDialog("This action could not be completed for the following reason(s):" + "\r\r" + sl.Text);
		}
	}
	private void Find(string textToFind)
	{
		try
		{
			UI.ShowBusy(true);
			// Matches on the Name column. With no match the selection stays as it was and no
			// message is shown.
			int i = listOfClients.FindRow("Name", textToFind);
			if (i != -1)
			{
				clientsListBox.SelectedIndex = i;
				clientsListBox.Focus();
			}
		}
		finally
		{
			UI.ShowBusy(false);
		}
	}
	/// <summary>
	/// Sets DialogResult only when a row with a valid ID is selected. On a modal form OK closes it,
	/// while None keeps it open.
	/// </summary>
	private void Close()
	{
		if (listOfClients.Count < 1)
			return;
		if (clientsListBox.SelectedIndex == -1)
			return;
		IDOfSelectedRow = UI.GetIDColumnForBoundList(clientsListBox);
		if (IDOfSelectedRow != -1)
			DialogResult = DialogResult.OK;
		else
			DialogResult = DialogResult.None;
	}
	/// <summary>
	/// With a null or empty list, Edit, Remove, Find and the list itself are disabled and the
	/// empty-list label shows. Add stays enabled so the first client can be created.
	/// </summary>
	private void ToggleControls()
	{
		int count = 0;
		if (listOfClients != null)
			count = listOfClients.Count;
		if (count > 0)
		{
			editButton.Enabled = true;
			removeButton.Enabled = true;
			findButton.Enabled = true;
			listEmptyLabel.Visible = false;
			clientsListBox.Enabled = true;
		}
		else
		{
			editButton.Enabled = false;
			removeButton.Enabled = false;
			findButton.Enabled = false;
			clientsListBox.Enabled = false;
			listEmptyLabel.Visible = true;
		}
	}
	private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
	{
		System.Drawing.Brush backgroundBrush = null;
		System.Drawing.Font referenceFont = null;
		System.Drawing.Font nameFont = null;
		try
		{
			if (e.Index == -1)
				return;
			if (listOfClients.Count < 1)
				return;
			System.Drawing.Color referenceForeColor;
			System.Drawing.Color nameForeColor;
			// A row gets highlight colours only when it is selected and the list box has focus. A
			// selected row in an unfocused list draws like any other row.
			if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected &&
				clientsListBox.Focused)
			{
				referenceForeColor = System.Drawing.SystemColors.HighlightText;
				nameForeColor = System.Drawing.SystemColors.HighlightText;
			}
			else
			{
				referenceForeColor = System.Drawing.SystemColors.WindowText;
				nameForeColor = System.Drawing.SystemColors.ControlDarkDark;
			}
			
			e.DrawBackground();
			e.DrawFocusRectangle();
			
			if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected &&
				clientsListBox.Focused)
			{
				backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight);
				e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
			}
			else
			{
				backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window);
				e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
			}
			
			System.Drawing.SizeF referenceSize = new System.Drawing.Size(0, 0);
			// Reference
			string reference = listOfClients.GetFieldAsString(e.Index, "Reference");
			if (reference != "") // sanity check
			{
				referenceFont = new System.Drawing.Font(e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Bold);
				System.Drawing.Rectangle referenceRect = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);
				// The reference is passed to GetTrimmedString with a limit of 10, then a colon is
				// added. The name's limit is 35 minus that length, so "ACME" becomes "ACME:" and
				// leaves 30 for the name.
				reference = Helper.GetTrimmedString(reference, 10, true) + ":";
				e.Graphics.DrawString(reference, referenceFont, new System.Drawing.SolidBrush(nameForeColor), referenceRect);
			}
			referenceSize = e.Graphics.MeasureString(reference, referenceFont);
			// Name
			string name = listOfClients.GetFieldAsString(e.Index, "Name");
			if (name != "") // sanity check
			{
				nameFont = new System.Drawing.Font(e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Regular);
				// The name starts after the measured width of the reference text, so both share
				// one 17-pixel row.
				System.Drawing.Rectangle nameRect = new System.Drawing.Rectangle(e.Bounds.Left + 2 + (int)referenceSize.Width, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);
				name = Helper.GetTrimmedString(name, 35 - reference.Length, true);
				e.Graphics.DrawString(name, nameFont, new System.Drawing.SolidBrush(referenceForeColor), nameRect);
			}
		}
		finally
		{
			// Frees the background brush and the fonts created for this item, whether drawing
			// finished or returned early.
			if (backgroundBrush != null)
				backgroundBrush.Dispose();
			if (nameFont != null)
				nameFont.Dispose();
			if (referenceFont != null)
				referenceFont.Dispose();
		}
	}
	/// <summary>
	/// Also disposes the client list and clears data bindings before the base form is disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
			if (listOfClients != null)
				listOfClients.Dispose();
			UI.ClearDataBindings(this);
		}
		base.Dispose(disposing);
	}

	#region ---[ WINFORMS DESIGNER CODE ]---------------------------------------------------------------------

	private void InitializeComponent()
	{
		this.donelButton = new Cello.StandardControls.ButtonControl();
		this.divBox = new System.Windows.Forms.GroupBox();
		this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
		this.clientsListBox = new System.Windows.Forms.ListBox();
		this.addButton = new Cello.StandardControls.ButtonControl();
		this.editButton = new Cello.StandardControls.ButtonControl();
		this.removeButton = new Cello.StandardControls.ButtonControl();
		this.listContextMenu = new System.Windows.Forms.ContextMenu();
		this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
		this.menuItem2 = new System.Windows.Forms.MenuItem();
		this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
		this.menuItem4 = new System.Windows.Forms.MenuItem();
		this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
		this.menuItem1 = new System.Windows.Forms.MenuItem();
		this.listContextMenuFindItem = new System.Windows.Forms.MenuItem();
		this.findButton = new Cello.StandardControls.ButtonControl();
		this.SuspendLayout();
		// 
		// donelButton
		// 
		this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.donelButton.Location = new System.Drawing.Point(277, 240);
		this.donelButton.Name = "donelButton";
		this.donelButton.Size = new System.Drawing.Size(75, 23);
		this.donelButton.TabIndex = 5;
		this.donelButton.Text = "Close";
		// 
		// divBox
		// 
		this.divBox.Location = new System.Drawing.Point(-5, 224);
		this.divBox.Name = "divBox";
		this.divBox.Size = new System.Drawing.Size(376, 8);
		this.divBox.TabIndex = 21;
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
		this.listEmptyLabel.TabIndex = 26;
		this.listEmptyLabel.TabStop = true;
		this.listEmptyLabel.Text = "There are no items to display.";
		this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
		// 
		// clientsListBox
		// 
		this.clientsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.clientsListBox.FormattingEnabled = true;
		this.clientsListBox.IntegralHeight = false;
		this.clientsListBox.ItemHeight = 17;
		this.clientsListBox.Location = new System.Drawing.Point(16, 16);
		this.clientsListBox.Name = "clientsListBox";
		this.clientsListBox.Size = new System.Drawing.Size(255, 198);
		this.clientsListBox.TabIndex = 0;
		this.clientsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.clientsListBox_DrawItem);
		this.clientsListBox.DoubleClick += new System.EventHandler(this.clientsListBox_DoubleClick);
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
		// listContextMenu
		// 
		this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.listContextMenuRemoveItem,
            this.menuItem1,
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
		// menuItem1
		// 
		this.menuItem1.Index = 5;
		this.menuItem1.Text = "-";
		// 
		// listContextMenuFindItem
		// 
		this.listContextMenuFindItem.Index = 6;
		this.listContextMenuFindItem.Text = "Find";
		this.listContextMenuFindItem.Click += new System.EventHandler(this.findButton_Click);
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
		// ClientListForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(368, 271);
		this.Controls.Add(this.findButton);
		this.Controls.Add(this.removeButton);
		this.Controls.Add(this.editButton);
		this.Controls.Add(this.addButton);
		this.Controls.Add(this.listEmptyLabel);
		this.Controls.Add(this.clientsListBox);
		this.Controls.Add(this.donelButton);
		this.Controls.Add(this.divBox);
		this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ClientListForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "ClientListForm";
		this.ResumeLayout(false);

	}

	#endregion ---[ WINFORMS DESIGNER CODE ]----------------------------------------------------------------

}
}
