/*
 * Shows a modal dialog that edits one client, found by an integer key, across three tabs: text
 * boxes bound to a Client object, an owner-drawn list of that client's contacts, and a pay-rate
 * list control. The constructor loads the Client, builds the controls, and then binds and fills
 * them, so those steps must stay in that order. Every add, edit or remove of a contact reloads the
 * contact list, and that reload also switches the Remove button and the empty-list label. OK
 * validates and then saves, keeping the dialog open on failure, while Cancel deletes the client
 * only if it was newly created. The form owns the Client and disposes it with itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cello.StandardControls;

namespace Cello
{
	/// <summary>
	/// Summary description for ClientDetailForm.
	/// </summary>
	public class ClientDetailForm : FormControl
	{
		#region Properties

		/// <summary>
		/// Created once in the constructor and disposed in Dispose; every binding, contact
		/// operation and validation goes through this instance.
		/// </summary>
		private Client client;
		/// <summary>
		/// Key of the client being edited; also passed to the contact-link check and the pay-rate
		/// control and form.
		/// </summary>
		private int IDOfClient;

		/// <summary>
		/// Gets or sets the unique identifier (primary key) for the current object.
		/// </summary>
		public int ID
		{
			// Setting this after construction changes only the stored key; the Client already
			// loaded and the bound lists are not reloaded.
			get
			{
				return IDOfClient;
			}
			set
			{
				IDOfClient = value;
			}
		}

		#endregion

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ButtonControl OKButton;
        private ButtonControl cancelButton;
        private System.Windows.Forms.TabControl clientTabControl;
        private System.Windows.Forms.TabPage detailsTabPage;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label referenceLabel;
        private System.Windows.Forms.TextBox referenceTextBox;
        private System.Windows.Forms.Label detailsHeaderLabel;
        private System.Windows.Forms.PictureBox detailsPictureBox;
        private System.Windows.Forms.TabPage contactTabPage;
        private ButtonControl removeContactButton;
        private ButtonControl addContactButton;
        private System.Windows.Forms.LinkLabel listEmptyLabel;
        private System.Windows.Forms.ListBox contactsListBox;
        /// <summary>
        /// Assigned to the contact list box in Initialize; its Add, Edit and Remove items call the
        /// same handlers as the buttons, and the "-" items are separators.
        /// </summary>
        private System.Windows.Forms.ContextMenu listContextMenu;
        private System.Windows.Forms.MenuItem listContextMenuAddItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
        private System.Windows.Forms.TabPage payRatesTabPage;
        private PayRateListControl payRateListControl;
        private System.Windows.Forms.MenuItem listContextMenuEditItem;
        private System.Windows.Forms.MenuItem menuItem1;
		#endregion


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ClientDetailForm class for the specified unique identifier.
		/// </summary>
		/// <param name="ID">The unique identifier (primary key) for the object.</param>
		public ClientDetailForm(int ID) : base()
		{
			// The Client must exist before InitializeComponent and Initialize, because Initialize
			// binds controls to it.
			this.IDOfClient = ID;
            this.client = new Client(this.IDOfClient);
            
            //This call is required by the Windows Form Designer.
			InitializeComponent();

			// Runs after InitializeComponent because it binds to controls that only exist once the
			// designer code has created them.
			Initialize();
		}

		#endregion

		#region Event Handlers

        private void contactsListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            this.DrawListOfContacts(e);
        }

        private void addContactButton_Click(object sender, System.EventArgs e)
        {
            this.AddContact();
        }

        /// <summary>
        /// Also wired to the list box's DoubleClick, so double-clicking a contact opens it for
        /// editing.
        /// </summary>
        private void listContextMenuEditItem_Click(object sender, System.EventArgs e)
        {
            this.EditContact();
        }

        private void removeContactButton_Click(object sender, System.EventArgs e)
        {
            this.RemoveContact();
        }

        /// <summary>
        /// Opens the pay-rate list form for this client with the same arguments that Initialize
        /// passes to the embedded pay-rate control.
        /// </summary>
        private void editPayRatesButton_Click(object sender, System.EventArgs e)
        {
            this.editPayRates();
        }

        /// <summary>
        /// OKButton has DialogResult OK, so the dialog closes after this unless Save resets
        /// DialogResult to None.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Cancel();
        }

		#endregion

		#region Methods

        private void Initialize()
        {
            // With a singular client name setting of "Customer", for example, the title reads
            // "Customer Details".
            this.Text = Setting.Global.EndClientNameSingular + " Details";

            try
            {
                // The finally block clears the busy indicator even if binding or loading throws.
                UI.ShowBusy(true);

                //The context menu is used for the tab page contact lists. 
                //It can only be set once at runtime, so it is set here.
                this.contactsListBox.ContextMenu = this.listContextMenu;

                //Bind the client object.
                UI.BindObjectToControl(this.client, "Reference", this.referenceTextBox);
                // Each call binds one named Client property to a text box, so edits flow into the
                // object that Save validates.
                UI.BindObjectToControl(this.client, "Name", this.nameTextBox);
                UI.BindObjectToControl(this.client, "Address", this.addressTextBox);

                //Load any associated contacts.
                this.BindListOfClientContacts();
                // Binding alone does not load rows; the refresh reloads the contact list and sets
                // the enabled state of the contact controls.
                RefreshListOfClientContacts();

                // The pay-rate tab shows rates for this client; -1 and the empty string are passed
                // the same way in editPayRates.
                this.payRateListControl.Initialize(this.IDOfClient, -1, string.Empty);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

		/// <summary>
		/// Validate and Save both add messages to the same reasons list, and whichever fails first
		/// shows them after two carriage returns.
		/// </summary>
		private void Save()
		{
			StringList reasons = new StringList();
			if (this.client.Validate(ref reasons) == false)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form." 
									+ "\r"
									+ "\r"
									+ reasons.Text);

				// DialogResult None stops the modal dialog from closing, so the user can correct
				// the fields and press OK again.
				this.DialogResult = DialogResult.None;
				return;
			}
					
			//Save the changes.
			if (this.client.Save(ref reasons) == false)
			{
				UI.ShowErrorDialog("Changes could not be saved." 
									+ "\r"
									+ "\r"
									+ reasons.Text);

				this.DialogResult = DialogResult.None;
				return;
			}
			
			// Set only when both validation and saving succeed.
			DialogResult = DialogResult.OK;
		}

		
		/// <summary>
		/// Removes an unsaved client object.
		/// </summary>
		private void Cancel()
		{
			//If we create a new client record we want to remove it, otherwise retain it.
			if (this.client.NewlyCreated == true)
			{
                // A client that existed before the dialog opened is kept unchanged; only a record
                // created for this dialog is removed.
                this.client.Remove();
			}
		}
		

		/// <summary>
		/// Points the list box at the contact data set, using the binding name the list reports for
		/// the LastName field as the value member.
		/// </summary>
		private void BindListOfClientContacts()
		{
            this.contactsListBox.DataSource = this.client.ListOfContacts.DataSet;
            this.contactsListBox.ValueMember = this.client.ListOfContacts.GetDataBindingName("LastName");
		}

		/// <summary>
		/// Closes and reopens the list of client contacts to refresh it.
		/// </summary>
		private void RefreshListOfClientContacts()
		{
            try
            {
                // BeginUpdate stops repainting during the reload; EndUpdate in the finally block
                // makes sure the list box is never left frozen when Refresh throws.
                UI.ShowBusy(true);

                this.contactsListBox.BeginUpdate();

                this.client.ListOfContacts.Refresh();

                // Rebinding after Refresh makes the list box read the reloaded data.
                this.BindListOfClientContacts();
            }
            finally
            {
                this.contactsListBox.EndUpdate();
                UI.ShowBusy(false);
            }

            // Sits outside the finally block, so it runs only after a reload that did not throw.
            this.ToggleAgencyContactControls();
		}

		/// <summary>
		/// With one or more contacts, Remove and the list are enabled and the empty label is
		/// hidden; with zero, or when the list is null, the reverse holds.
		/// </summary>
		private void ToggleAgencyContactControls()
		{
			//Load the number of rows in the list.
			int count = 0;
			if (this.client.ListOfContacts != null)
				count = this.client.ListOfContacts.Count;

			if (count > 0)
			{
				this.removeContactButton.Enabled = true;
				
				this.listEmptyLabel.Visible = false;
				this.contactsListBox.Enabled = true;
			}
			else
			{
				this.removeContactButton.Enabled = false;

				this.contactsListBox.Enabled = false;
				this.listEmptyLabel.Visible = true;	
			}
		}
		
        /// <summary>
        /// The picker is opened with -1, and the ID it returns goes through a duplicate check
        /// before any link is made.
        /// </summary>
        private void AddContact()
        {
            using (ContactListForm dlg = new ContactListForm(-1))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int contactID = dlg.SelectedRowID;
                    
                    // A contact that is already linked gives an error instead of a second link.
                    if (ClientContactLink.IsContactAssociatedWithClient(contactID, this.IDOfClient) == true)
                    {
                        UI.ShowErrorDialog("This contact is already associated with this client.");
                    }
                    else
                    {
                        // A selected ID of -1 means no contact row, so nothing is linked.
                        if (contactID != -1)
                        {
                            // The link is built from the contact and client IDs and disposed at
                            // once; the reload that follows shows the new contact in the list.
                            ClientContactLink clientContactLink = new ClientContactLink(contactID, this.IDOfClient);
                            clientContactLink.Dispose();
                            this.RefreshListOfClientContacts();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns quietly when the list is empty or nothing is selected, so a double-click on
        /// empty space does nothing.
        /// </summary>
        private void EditContact()
        {
            if (this.client.ListOfContacts.Count < 1)
                return;

            if (this.contactsListBox.SelectedIndex == -1)
                return;

            // Reads the ContactID column from the bound row that is selected.
            int contactID = System.Convert.ToInt32(UI.GetColumnValueForBoundList(this.contactsListBox, "ContactID"));

            if (contactID != -1)
            {
                using (ContactDetailForm dlg = new ContactDetailForm(contactID, 0))
                {
                    // The list is reloaded only if the contact dialog returns OK.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.RefreshListOfClientContacts();
                    }
                }
            }
        }

        /// <summary>
        /// Has the same empty and no-selection guards as EditContact, then asks for confirmation
        /// before removing.
        /// </summary>
        private void RemoveContact()
        {
            if (this.client.ListOfContacts.Count < 1)
                return;

            if (this.contactsListBox.SelectedIndex == -1)
                return;

            int contactID = UI.GetIDColumnForBoundList(this.contactsListBox);

            if (contactID != -1)
            {
                if (UI.ShowQueryDialog("Would you like to remove this contact?") == DialogResult.Yes)
                {
                    // A false result means the contact could not be removed, and the message
                    // explains it is still referenced by database entries.
                    if (this.client.ListOfContacts.Remove(contactID) == true)
                    {
                        this.RefreshListOfClientContacts();
                    }
                    else
                    {
                        UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
                    }
                }
            }
        }

        /// <summary>
        /// Paints one row of the owner-drawn list box; the graphics objects it creates are disposed
        /// in the finally block, including on the early returns.
        /// </summary>
        private void DrawListOfContacts(DrawItemEventArgs e)
        {
            Brush brush = null;
            Font fontBold = null;
            Font fontSmallRegular = null;

            try
            {
                // An index of -1 occurs when no item is there to draw.
                if (e.Index == -1)
                    return;

                if (this.client.ListOfContacts.Count < 1)
                    return;

                Color foreColor;
                Color secondForeColor;
                SizeF sizeF = new System.Drawing.Size(0, 0);

                // Highlight colors are used only when the row is selected and the list has focus;
                // a selected row in an unfocused list is painted like any other row.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && this.contactsListBox.Focused)
                {
                    foreColor = SystemColors.HighlightText;
                    secondForeColor = SystemColors.HighlightText;
                }
                else
                {
                    foreColor = SystemColors.WindowText;
                    secondForeColor = SystemColors.ControlDarkDark;
                }

                e.DrawBackground();
                e.DrawFocusRectangle();

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && this.contactsListBox.Focused)
                {
                    brush = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                else
                {
                    brush = new SolidBrush(SystemColors.Window);
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }

                // Builds the name from the LastName and FirstName fields of row e.Index, then
                // draws it trimmed with a limit of 38.
                string contactName = Helper.GetFullName(this.client.ListOfContacts.GetFieldAsString(e.Index, "LastName"), this.client.ListOfContacts.GetFieldAsString(e.Index, "FirstName"), true);

                // For an empty name only the background is painted.
                if (contactName != "")
                {
                    fontBold = new System.Drawing.Font(e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Regular);
                    Rectangle drawingBoundsTop = new System.Drawing.Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);

                    contactName = Helper.GetTrimmedString(contactName, 38, true);
                    using (SolidBrush textBrush = new System.Drawing.SolidBrush(foreColor))
                        e.Graphics.DrawString(contactName, fontBold, textBrush, drawingBoundsTop);
                }
            }
            finally
            {
                if (brush != null)
                    brush.Dispose();
                if (fontBold != null)
                    fontBold.Dispose();
                if (fontSmallRegular != null)
                    fontSmallRegular.Dispose();
            }
        }

        private void editPayRates()
        {
            using (PayRateListForm payRateListForm = new PayRateListForm(this.IDOfClient, -1, string.Empty))
            {
                payRateListForm.ShowDialog();
            }
        }

		#endregion
		
		#region Dispose()

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (this.components != null)
                    this.components.Dispose();
			}

			// The Client is disposed whatever the disposing flag is, while the designer components
			// are disposed only when disposing is true.
			if (this.client != null)
                this.client.Dispose();

            // Data bindings are cleared before the base class disposes the controls.
            UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}

		#endregion

        /// <summary>
        /// Designer layout: it also wires the buttons, context-menu items, list DrawItem and
        /// DoubleClick events, and makes the list owner-drawn with fixed 17-pixel rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientDetailForm));
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.clientTabControl = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.referenceLabel = new System.Windows.Forms.Label();
            this.referenceTextBox = new System.Windows.Forms.TextBox();
            this.detailsHeaderLabel = new System.Windows.Forms.Label();
            this.detailsPictureBox = new System.Windows.Forms.PictureBox();
            this.contactTabPage = new System.Windows.Forms.TabPage();
            this.removeContactButton = new Cello.StandardControls.ButtonControl();
            this.addContactButton = new Cello.StandardControls.ButtonControl();
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.contactsListBox = new System.Windows.Forms.ListBox();
            this.payRatesTabPage = new System.Windows.Forms.TabPage();
            this.payRateListControl = new Cello.PayRateListControl();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.clientTabControl.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).BeginInit();
            this.contactTabPage.SuspendLayout();
            this.payRatesTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(237, 323);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 34;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(318, 323);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 35;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // clientTabControl
            // 
            this.clientTabControl.Controls.Add(this.detailsTabPage);
            this.clientTabControl.Controls.Add(this.contactTabPage);
            this.clientTabControl.Controls.Add(this.payRatesTabPage);
            this.clientTabControl.Location = new System.Drawing.Point(16, 16);
            this.clientTabControl.Name = "clientTabControl";
            this.clientTabControl.SelectedIndex = 0;
            this.clientTabControl.Size = new System.Drawing.Size(377, 299);
            this.clientTabControl.TabIndex = 52;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.BackColor = System.Drawing.Color.Transparent;
            this.detailsTabPage.Controls.Add(this.addressTextBox);
            this.detailsTabPage.Controls.Add(this.addressLabel);
            this.detailsTabPage.Controls.Add(this.nameLabel);
            this.detailsTabPage.Controls.Add(this.nameTextBox);
            this.detailsTabPage.Controls.Add(this.referenceLabel);
            this.detailsTabPage.Controls.Add(this.referenceTextBox);
            this.detailsTabPage.Controls.Add(this.detailsHeaderLabel);
            this.detailsTabPage.Controls.Add(this.detailsPictureBox);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(369, 273);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(56, 173);
            this.addressTextBox.Multiline = true;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(296, 83);
            this.addressTextBox.TabIndex = 2;
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(56, 154);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(58, 13);
            this.addressLabel.TabIndex = 43;
            this.addressLabel.Text = "Address:";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(56, 105);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 13);
            this.nameLabel.TabIndex = 42;
            this.nameLabel.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(56, 124);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(190, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // referenceLabel
            // 
            this.referenceLabel.AutoSize = true;
            this.referenceLabel.Location = new System.Drawing.Point(56, 56);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(70, 13);
            this.referenceLabel.TabIndex = 40;
            this.referenceLabel.Text = "Reference:";
            // 
            // referenceTextBox
            // 
            this.referenceTextBox.Location = new System.Drawing.Point(56, 75);
            this.referenceTextBox.Name = "referenceTextBox";
            this.referenceTextBox.Size = new System.Drawing.Size(88, 21);
            this.referenceTextBox.TabIndex = 0;
            // 
            // detailsHeaderLabel
            // 
            this.detailsHeaderLabel.Location = new System.Drawing.Point(56, 18);
            this.detailsHeaderLabel.Name = "detailsHeaderLabel";
            this.detailsHeaderLabel.Size = new System.Drawing.Size(283, 32);
            this.detailsHeaderLabel.TabIndex = 35;
            this.detailsHeaderLabel.Text = "Enter the details into the fields below.";
            // 
            // detailsPictureBox
            // 
            this.detailsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("detailsPictureBox.Image")));
            this.detailsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.detailsPictureBox.Name = "detailsPictureBox";
            this.detailsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.detailsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.detailsPictureBox.TabIndex = 34;
            this.detailsPictureBox.TabStop = false;
            // 
            // contactTabPage
            // 
            this.contactTabPage.BackColor = System.Drawing.Color.Transparent;
            this.contactTabPage.Controls.Add(this.removeContactButton);
            this.contactTabPage.Controls.Add(this.addContactButton);
            this.contactTabPage.Controls.Add(this.listEmptyLabel);
            this.contactTabPage.Controls.Add(this.contactsListBox);
            this.contactTabPage.Location = new System.Drawing.Point(4, 22);
            this.contactTabPage.Name = "contactTabPage";
            this.contactTabPage.Size = new System.Drawing.Size(369, 273);
            this.contactTabPage.TabIndex = 1;
            this.contactTabPage.Text = "Contacts";
            this.contactTabPage.UseVisualStyleBackColor = true;
            // 
            // removeContactButton
            // 
            this.removeContactButton.Location = new System.Drawing.Point(277, 241);
            this.removeContactButton.Name = "removeContactButton";
            this.removeContactButton.Size = new System.Drawing.Size(75, 23);
            this.removeContactButton.TabIndex = 2;
            this.removeContactButton.Text = "Remove";
            this.removeContactButton.Click += new System.EventHandler(this.removeContactButton_Click);
            // 
            // addContactButton
            // 
            this.addContactButton.Location = new System.Drawing.Point(196, 241);
            this.addContactButton.Name = "addContactButton";
            this.addContactButton.Size = new System.Drawing.Size(75, 23);
            this.addContactButton.TabIndex = 1;
            this.addContactButton.Text = "Add";
            this.addContactButton.Click += new System.EventHandler(this.addContactButton_Click);
            // 
            // listEmptyLabel
            // 
            this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Location = new System.Drawing.Point(35, 27);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(284, 23);
            this.listEmptyLabel.TabIndex = 39;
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
            this.contactsListBox.Location = new System.Drawing.Point(16, 17);
            this.contactsListBox.Name = "contactsListBox";
            this.contactsListBox.Size = new System.Drawing.Size(336, 216);
            this.contactsListBox.TabIndex = 0;
            this.contactsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.contactsListBox_DrawItem);
            this.contactsListBox.DoubleClick += new System.EventHandler(this.listContextMenuEditItem_Click);
            // 
            // payRatesTabPage
            // 
            this.payRatesTabPage.Controls.Add(this.payRateListControl);
            this.payRatesTabPage.Location = new System.Drawing.Point(4, 22);
            this.payRatesTabPage.Name = "payRatesTabPage";
            this.payRatesTabPage.Size = new System.Drawing.Size(369, 273);
            this.payRatesTabPage.TabIndex = 2;
            this.payRatesTabPage.Text = "Pay Rates";
            this.payRatesTabPage.UseVisualStyleBackColor = true;
            // 
            // payRateListControl
            // 
            this.payRateListControl.BackColor = System.Drawing.Color.Transparent;
            this.payRateListControl.CurrencySymbol = "";
            this.payRateListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.payRateListControl.Location = new System.Drawing.Point(15, 16);
            this.payRateListControl.Name = "payRateListControl";
            this.payRateListControl.Size = new System.Drawing.Size(339, 242);
            this.payRateListControl.TabIndex = 0;
            // 
            // listContextMenu
            // 
            this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem1,
            this.listContextMenuRemoveItem});
            // 
            // listContextMenuAddItem
            // 
            this.listContextMenuAddItem.Index = 0;
            this.listContextMenuAddItem.Text = "Add";
            this.listContextMenuAddItem.Click += new System.EventHandler(this.addContactButton_Click);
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
            this.listContextMenuEditItem.Click += new System.EventHandler(this.listContextMenuEditItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // listContextMenuRemoveItem
            // 
            this.listContextMenuRemoveItem.Index = 4;
            this.listContextMenuRemoveItem.Text = "Remove";
            this.listContextMenuRemoveItem.Click += new System.EventHandler(this.removeContactButton_Click);
            // 
            // ClientDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 353);
            this.Controls.Add(this.clientTabControl);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ClientDetailForm";
            this.clientTabControl.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).EndInit();
            this.contactTabPage.ResumeLayout(false);
            this.payRatesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}
}
