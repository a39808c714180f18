/*
 * Shows the contacts as a list from which one can be picked, and lets the user add, edit, remove
 * and find contacts through buttons or a context menu. Refresh loads or reloads the ContactList,
 * binds it to the owner-drawn list box, reselects the row whose ID is in IDOfSelectedRow and then
 * enables or disables the controls. New, Edit and Remove all update IDOfSelectedRow before calling
 * Refresh, so the same contact stays selected after the data changes. A double click sets
 * DialogResult to OK once the selected row's ID is resolved, and callers then read SelectedRowID.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using BrimeTro;

namespace Cello
{
    public class ContactListForm : StandardControls.FormControl
    {
        #region Properties

        /// <summary>
        /// Created on the first Refresh and reused on later ones; Dispose releases it together with
        /// the form.
        /// </summary>
        private ContactList listOfContacts = null;

        /// <summary>
        /// The ID to select on the next Refresh, or the one picked when the form closes; -1 means
        /// none.
        /// </summary>
        private int IDOfSelectedRow = -1;
        /// <summary>
        /// Gets the ID of the contact selected in the list.
        /// </summary>
        public int SelectedRowID
        {
            get{return this.IDOfSelectedRow;}
        }

        #endregion

        #region Designer support

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox divBox;
        /// <summary>
        /// Its DialogResult is Cancel, so clicking it closes a modal form with Cancel and leaves
        /// SelectedRowID as it was last set.
        /// </summary>
        private StandardControls.ButtonControl donelButton;
        private StandardControls.ButtonControl addButton;
        private StandardControls.ButtonControl editButton;
        private StandardControls.ButtonControl removeButton;
        /// <summary>
        /// This label is shown over the list box area in place of the list whenever ToggleControls
        /// finds no contacts.
        /// </summary>
        private System.Windows.Forms.LinkLabel listEmptyLabel;
        private System.Windows.Forms.ListBox contactsListBox;
        private System.Windows.Forms.ContextMenu listContextMenu;
        private System.Windows.Forms.MenuItem listContextMenuAddItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem listContextMenuEditItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
        private StandardControls.ButtonControl findButton;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem listContextMenuFindItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Bindings are cleared before listOfContacts is disposed, so the list box no longer
            // points at its data set when that data set is released.
            UI.ClearDataBindings(this);
            if (listOfContacts != null) listOfContacts.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.divBox = new System.Windows.Forms.GroupBox();
            this.donelButton = new StandardControls.ButtonControl();
            this.addButton = new StandardControls.ButtonControl();
            this.editButton = new StandardControls.ButtonControl();
            this.removeButton = new StandardControls.ButtonControl();
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.contactsListBox = new System.Windows.Forms.ListBox();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.listContextMenuFindItem = new System.Windows.Forms.MenuItem();
            this.findButton = new StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // divBox
            // 
            this.divBox.Enabled = false;
            this.divBox.Location = new System.Drawing.Point(-5, 224);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(376, 8);
            this.divBox.TabIndex = 0;
            this.divBox.TabStop = false;
            // 
            // donelButton
            // 
            this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.donelButton.Location = new System.Drawing.Point(277, 240);
            this.donelButton.Name = "donelButton";
            this.donelButton.Size = new System.Drawing.Size(75, 23);
            this.donelButton.TabIndex = 6;
            this.donelButton.Text = "Close";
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
            this.listEmptyLabel.TabIndex = 5;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // contactsListBox
            // 
            this.contactsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.contactsListBox.FormattingEnabled = true;
            this.contactsListBox.IntegralHeight = false;
            this.contactsListBox.ItemHeight = 17;
            this.contactsListBox.Location = new System.Drawing.Point(16, 16);
            this.contactsListBox.Name = "contactsListBox";
            this.contactsListBox.Size = new System.Drawing.Size(255, 198);
            this.contactsListBox.TabIndex = 0;
            this.contactsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.agenciesListBox_DrawItem);
            this.contactsListBox.DoubleClick += new System.EventHandler(this.agenciesListBox_DoubleClick);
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
            // ContactListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 271);
            this.ControlBox = false;
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.contactsListBox);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.donelButton);
            this.Controls.Add(this.divBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List of Contacts";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Construction and Finalisation

        /// <summary>
        /// contactID is stored before Initialize runs, so the first Refresh selects that contact if
        /// FindRow finds its ID.
        /// </summary>
        public ContactListForm(int contactID)
        {
            this.IDOfSelectedRow = contactID;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Initialize();
        }

        #endregion

        #region Callbacks

        private void addButton_Click(object sender, EventArgs e)
        {
            this.New();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            this.Remove();
        }

        /// <summary>
        /// Double clicking a row is how a contact is picked, not how it is edited.
        /// </summary>
        private void agenciesListBox_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            // The find dialog is disposed even when it is cancelled; the search runs only on OK.
            using (FindTextForm frmFind = new FindTextForm())
            {
                if (frmFind.ShowDialog() == DialogResult.OK)
                {
                    this.Find(frmFind.TextToFind);
                }
            }
        }

        private void agenciesListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.DrawList(e);
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            this.Text = "List of Contacts";
            // The context menu is attached here and not in the designer code; its items share the
            // click handlers of the Add, Edit, Remove and Find buttons.
            this.contactsListBox.ContextMenu = listContextMenu;
            this.Refresh();
        }

        private void Refresh()
        {
            try
            {
                // The busy state and EndUpdate sit in the finally block, so the cursor state and
                // list box painting are restored even if loading throws.
                UI.ShowBusy(true);

                this.contactsListBox.BeginUpdate();

                if (this.listOfContacts == null)
                {
                    this.listOfContacts = new ContactList();
                }
                else
                {
                    this.listOfContacts.Refresh();
                }

                this.contactsListBox.DataSource = this.listOfContacts.DataSet;
                this.contactsListBox.ValueMember = this.listOfContacts.GetDataBindingName("LastName");
                // The selection is looked up by ID each time, because row positions can shift
                // after a reload; with IDOfSelectedRow at -1 the index comes from FindRow on -1.
                this.contactsListBox.SelectedIndex = this.listOfContacts.FindRow("ID", this.IDOfSelectedRow);
            }

            finally
            {
                this.contactsListBox.EndUpdate();
                UI.ShowBusy(false);
            }

            // This runs only when loading succeeded, since an exception skips past it after the
            // finally block.
            this.ToggleControls();
        }

        private void New()
        {
            // -1 is passed as the ID, the same value this form uses for no contact.
            using (ContactDetailForm frm = new ContactDetailForm(-1, 0))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The ID of the new contact is stored before Refresh, so the reloaded list
                    // selects the contact just added.
                    this.IDOfSelectedRow = frm.ID;
                    this.Refresh();
                }
            }
        }

        private void Edit()
        {
            // There are three guards (an empty list, no selection and a row whose ID cannot be
            // read), and each returns without doing anything.
            if (this.listOfContacts.Count < 1)
            {
                return;
            }

            if (this.contactsListBox.SelectedIndex == -1)
            {
                return;
            }

            // This is stored even if the edit is cancelled, so a later Refresh keeps this row
            // selected.
            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.contactsListBox);

            if (this.IDOfSelectedRow == -1)
            {
                return;
            }

            using (ContactDetailForm frm = new ContactDetailForm(this.IDOfSelectedRow, 0))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Refresh();
                }
            }
        }

        private void Remove()
        {
            if (this.listOfContacts.Count < 1)
            {
                return;
            }

            if (this.contactsListBox.SelectedIndex == -1)
            {
                return;
            }

            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.contactsListBox);

            if (this.IDOfSelectedRow == -1)
            {
                return;
            }

            if (UI.ShowQueryDialog("Would you like to remove this contact?") == DialogResult.Yes)
            {
                // A false result leaves the list as it is and shows the error, because the contact
                // is still in use elsewhere.
                if (ContactList.Remove(this.IDOfSelectedRow))
                {
                    this.Refresh();
                }
                else
                {
                    UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
                }
            }
        }

        private void Find(string textToFind)
        {
            try
            {
                UI.ShowBusy(true);

                // The match is on LastName; when FindRow gives -1 the current selection is kept
                // and nothing is reported.
                int itemIndex = this.listOfContacts.FindRow("LastName", textToFind);

                if (itemIndex != -1)
                {
                    this.contactsListBox.SelectedIndex = itemIndex;
                    this.contactsListBox.Focus();
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// A DialogResult other than None closes a modal form, so OK ends the dialog while None
        /// keeps it open when no ID was read.
        /// </summary>
        private void Close()
        {
            if (this.listOfContacts.Count < 1)
            {
                return;
            }

            if (this.contactsListBox.SelectedIndex == -1)
            {
                return;
            }

            this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.contactsListBox);

            if (this.IDOfSelectedRow != -1)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void ToggleControls()
        {
            // A list that has not yet been loaded counts as empty, so every action except Add is
            // disabled.
            int itemCount = 0;
            if (this.listOfContacts != null)
            {
                itemCount = this.listOfContacts.Count;
            }

            if (itemCount > 0)
            {
                this.editButton.Enabled = true;
                this.removeButton.Enabled = true;
                this.findButton.Enabled = true;
                this.listEmptyLabel.Visible = false;
                this.contactsListBox.Enabled = true;
            }

            else
            {
                this.editButton.Enabled = false;
                this.removeButton.Enabled = false;
                this.findButton.Enabled = false;
                this.contactsListBox.Enabled = false;
                this.listEmptyLabel.Visible = true;
            }
        }

        /// <summary>
        /// Each row is owner-drawn as one line of the full name built from LastName and FirstName,
        /// with colours taken from the selection and focus state.
        /// </summary>
        private void DrawList(DrawItemEventArgs e)
        {
            Brush background = null, foreground = null;
            Font rowFont = null;

            try
            {
                // Index -1 is passed when the list box draws with no items, so nothing is drawn
                // for it.
                if (e.Index == -1)
                {
                    return;
                }

                if (this.listOfContacts.Count < 1)
                {
                    return;
                }

                Color foresize;

                // A selected row keeps normal colours when the list box does not have focus.
                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && (this.contactsListBox.Focused))
                {
                    foresize = SystemColors.HighlightText;
                }
                else
                {
                    foresize = SystemColors.WindowText;
                }

                e.DrawBackground();

                e.DrawFocusRectangle();

                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && (this.contactsListBox.Focused))
                {
                    background = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(background, e.Bounds);
                }
                else
                {
                    background = new SolidBrush(SystemColors.Window);
                    e.Graphics.FillRectangle(background, e.Bounds);
                }

                // An empty name draws only the background, so the row shows blank.
                string title =Helper.GetFullName(
				                  this.listOfContacts.GetFieldAsString(e.Index, "LastName"),this.listOfContacts.GetFieldAsString(e.Index, "FirstName"),true);

                if (title != "")
                {
                    rowFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);

                    Rectangle topRectangle = new Rectangle(
                        e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);

                    // The name goes through Helper.GetTrimmedString with 35 and true before it is
                    // drawn.
                    title = Helper.GetTrimmedString(title, 35, true);

                    foreground = new SolidBrush(foresize);
                    e.Graphics.DrawString(title, rowFont, foreground, topRectangle);
                }
            }

            finally
            {
                // The brushes and the font are created on each draw and released here, including
                // on the early returns, where they are still null.
                if (background != null) background.Dispose();
                if (rowFont != null) rowFont.Dispose();
                if (foreground != null) foreground.Dispose();
            }
        }

        #endregion
    }
}
