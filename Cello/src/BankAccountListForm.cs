/*
 * Shows a modal dialog with two owner-drawn lists: the bank accounts of a contractor or an agency,
 * and the prepaid cards of a contractor. Each constructor stores the parent IDs and the account to
 * preselect, then builds the controls and calls Initialize. Initialize calls Refresh, which
 * creates both lists, and then binds the lists to the two list boxes. The add, edit, view and
 * remove actions share IDOfSelectedRow. Each one records the row it acts on, opens a detail or
 * preview form, and on success calls Refresh again. Refresh reloads the data, reselects the bank
 * row by that ID and re-runs ToggleControls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cello.Helpers;
using Cello.StandardControls;

namespace Cello
{
	/// <summary>
	/// Staff dialog listing a contractor's or agency's bank accounts and, for contractors only,
	/// prepaid cards. Both lists are owner-drawn from bound data sets.
	/// </summary>
	public class BankAccountListForm : FormControl
	{
		/// <summary>
		/// Created on the first Refresh and bound as the list box DataSource. DrawList and the
		/// selection handler read its fields by list box row index, so row positions in this list
		/// and the list box must match.
		/// </summary>
		private BankAccountList listOfBankAccounts;
		/// <summary>
		/// Created from the contractor ID alone, so an agency's card list depends only on the
		/// contractor ID passed with it.
		/// </summary>
		private PrepaidCardList listofPrepaidCards;
		/// <summary>
		/// Written by the constructors, the selection handler and every action method. Refresh
		/// turns it back into a row index with FindRow, so whatever an action leaves here decides
		/// which bank row is selected after a reload.
		/// </summary>
		private int IDOfSelectedRow;
		/// <summary>
		/// Both constructors overwrite these defaults before any list is built.
		/// </summary>
		private int IDOfParentContractor = -1;
		private int IDOfParentAgency = -1;
		/// <summary>
		/// Only the bank list uses this menu. InitializeComponent gives the card list its own
		/// inline menu with Add, Edit and Remove entries.
		/// </summary>
		private ContextMenu listContextMenu;
		private MenuItem listContextMenuAddItem;
		/// <summary>
		/// menuItem2 and menuItem4 have the text "-", which a WinForms ContextMenu draws as
		/// separator lines between Add, Edit and Remove.
		/// </summary>
		private MenuItem menuItem2;
		private MenuItem listContextMenuEditItem;
		private MenuItem menuItem4;
		private MenuItem listContextMenuRemoveItem;
		private PictureBox defaultAccountPictureBox;
		private Container components = null;
		private LinkLabel listEmptyLabel;
		private ButtonControl removeButton;
		private ButtonControl editButton;
		private ButtonControl addButton;
		private ButtonControl donelButton;
		private GroupBox divBox;
		private ListBox bankAccountsListBox;
		private ButtonControl AddCardButton;
		private ListBox PrepaidCardsListBox;
		private Label label1;
		private Label PrepaidCardLabel;
		private ButtonControl editcardButton;
		private ButtonControl removecardButton;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label AmountLabel;
		private Label CardNumberLabel;
		private Label CardNameLabel;
		private Label CardCurrencyLabel;
		private LinkLabel cardlistEmptyLabel;
		private Label BeneLabel;
		private ButtonControl viewButton;

		//======================================================================================
		//==
 		//== PUBLIC PROPERTIES
		//==
		//======================================================================================

		//--------------------------------------------------------------------------------------
		public int SelectedRowID
		{
			// Holds the ID of the last row the user acted on or selected, or -1 when nothing has
			// been chosen since Initialize.
			get {return this.IDOfSelectedRow;}
		}
		//--------------------------------------------------------------------------------------

		//======================================================================================
		//==
		//== CONSTRUCTORS
		//==
		//======================================================================================

		//--------------------------------------------------------------------------------------
		public BankAccountListForm(int parentContractorID, int bankAccountID)
		{
			//
			// Required for Windows Form Designer support
			//
			this.IDOfParentContractor = parentContractorID;
			// A parent agency of 0 marks this as the contractor-only form. ToggleControls relies
			// on that value to decide whether the empty prepaid card label may be shown.
			this.IDOfParentAgency = 0;
			this.IDOfSelectedRow = bankAccountID;
			// The designer controls must exist before Initialize binds them and Refresh sets their
			// selection.
			InitializeComponent();

			// Initialize reads IDOfSelectedRow, so it must be set before this call
			// for the passed bank account to be preselected.
			Initialize();
		}
		//--------------------------------------------------------------------------------------
		public BankAccountListForm(int parentContractorID, int parentAgencyID, int bankAccountID)
		{
			//
			// Required for Windows Form Designer support
			//
			this.IDOfParentContractor = parentContractorID;
			// Any agency ID other than 0 keeps ToggleControls from showing the empty card label.
			// The contractor ID still feeds the prepaid card list, which Initialize loads and
			// binds even though its section is hidden afterwards.
			this.IDOfParentAgency = parentAgencyID;
			this.IDOfSelectedRow = bankAccountID;
			InitializeComponent();

			Initialize();
			// The agency form has no prepaid card section. This runs after Initialize so that
			// nothing Initialize does can make the card controls visible again.
			HidePrepaidCard();
		}
		//--------------------------------------------------------------------------------------

		//======================================================================================
		//==
		//== DISPOSE METHOD
		//==
		//======================================================================================

		//--------------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Managed members are released only on the explicit dispose path. On the finalizer
			// path the method goes straight to the base call.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}

				// The form created this list in Refresh, so it disposes it here. The prepaid card
				// list is not disposed here.
				if (this.listOfBankAccounts != null)
				{
					this.listOfBankAccounts.Dispose();
				}

				// Bindings are cleared after the list is disposed so no control keeps a reference
				// to the bound data set.
				UI.ClearDataBindings(this);
			}

			// The base call comes last, so the form's own controls outlive the list and binding
			// cleanup above.
			base.Dispose(disposing);
		}
		//--------------------------------------------------------------------------------------

		#region Windows Form Designer generated code

		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankAccountListForm));
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.removeButton = new Cello.StandardControls.ButtonControl();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.addButton = new Cello.StandardControls.ButtonControl();
			this.donelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.defaultAccountPictureBox = new System.Windows.Forms.PictureBox();
			this.viewButton = new Cello.StandardControls.ButtonControl();
			this.bankAccountsListBox = new System.Windows.Forms.ListBox();
			this.AddCardButton = new Cello.StandardControls.ButtonControl();
			this.PrepaidCardsListBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.PrepaidCardLabel = new System.Windows.Forms.Label();
			this.editcardButton = new Cello.StandardControls.ButtonControl();
			this.removecardButton = new Cello.StandardControls.ButtonControl();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.CardNumberLabel = new System.Windows.Forms.Label();
			this.CardNameLabel = new System.Windows.Forms.Label();
			this.CardCurrencyLabel = new System.Windows.Forms.Label();
			this.cardlistEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.BeneLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.defaultAccountPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Control;
			this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.listEmptyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(20, 54);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(250, 23);
			this.listEmptyLabel.TabIndex = 25;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.BackColor = System.Drawing.SystemColors.Control;
			this.removeButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.removeButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.removeButton.Location = new System.Drawing.Point(808, 85);
			this.removeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 22;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.BackColor = System.Drawing.SystemColors.Control;
			this.editButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.editButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.editButton.Location = new System.Drawing.Point(808, 54);
			this.editButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 21;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.BackColor = System.Drawing.SystemColors.Control;
			this.addButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.addButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.addButton.Location = new System.Drawing.Point(808, 23);
			this.addButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 20;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// donelButton
			// 
			this.donelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.donelButton.BackColor = System.Drawing.SystemColors.Control;
			this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.donelButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.donelButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.donelButton.Location = new System.Drawing.Point(803, 494);
			this.donelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.donelButton.Name = "donelButton";
			this.donelButton.Size = new System.Drawing.Size(75, 23);
			this.donelButton.TabIndex = 23;
			this.donelButton.Text = "Close";
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divBox.BackColor = System.Drawing.SystemColors.Control;
			this.divBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.divBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.divBox.Location = new System.Drawing.Point(-5, 480);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(950, 8);
			this.divBox.TabIndex = 24;
			this.divBox.TabStop = false;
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
			// defaultAccountPictureBox
			// 
			this.defaultAccountPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.defaultAccountPictureBox.BackColor = System.Drawing.SystemColors.Control;
			this.defaultAccountPictureBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.defaultAccountPictureBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.defaultAccountPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("defaultAccountPictureBox.Image")));
			this.defaultAccountPictureBox.Location = new System.Drawing.Point(808, 143);
			this.defaultAccountPictureBox.Name = "defaultAccountPictureBox";
			this.defaultAccountPictureBox.Size = new System.Drawing.Size(13, 13);
			this.defaultAccountPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.defaultAccountPictureBox.TabIndex = 26;
			this.defaultAccountPictureBox.TabStop = false;
			this.defaultAccountPictureBox.Visible = false;
			// 
			// viewButton
			// 
			this.viewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.viewButton.BackColor = System.Drawing.SystemColors.Control;
			this.viewButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.viewButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.viewButton.Location = new System.Drawing.Point(808, 114);
			this.viewButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(70, 23);
			this.viewButton.TabIndex = 27;
			this.viewButton.Text = "View";
			this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// bankAccountsListBox
			// 
			this.bankAccountsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bankAccountsListBox.BackColor = System.Drawing.SystemColors.Control;
			this.bankAccountsListBox.ContextMenu = this.listContextMenu;
			this.bankAccountsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.bankAccountsListBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.bankAccountsListBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.bankAccountsListBox.IntegralHeight = false;
			this.bankAccountsListBox.ItemHeight = 30;
			this.bankAccountsListBox.Location = new System.Drawing.Point(16, 50);
			this.bankAccountsListBox.Name = "bankAccountsListBox";
			this.bankAccountsListBox.Size = new System.Drawing.Size(786, 191);
			this.bankAccountsListBox.TabIndex = 19;
			this.bankAccountsListBox.TabStop = false;
			this.bankAccountsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.bankAccountsListBox_DrawItem);
			this.bankAccountsListBox.SelectedIndexChanged += new System.EventHandler(this.bankAccountsListBox_SelectedIndexChanged);
			this.bankAccountsListBox.DoubleClick += new System.EventHandler(this.bankAccountsListBox_DoubleClick);
			// 
			// AddCardButton
			// 
			this.AddCardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AddCardButton.BackColor = System.Drawing.SystemColors.Control;
			this.AddCardButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.AddCardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddCardButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.AddCardButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.AddCardButton.Location = new System.Drawing.Point(808, 298);
			this.AddCardButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.AddCardButton.Name = "AddCardButton";
			this.AddCardButton.Size = new System.Drawing.Size(70, 23);
			this.AddCardButton.TabIndex = 28;
			this.AddCardButton.Text = "Add";
			this.AddCardButton.UseVisualStyleBackColor = true;
			this.AddCardButton.Click += new System.EventHandler(this.AddCardButton_Click);
			// 
			// PrepaidCardsListBox
			// 
			this.PrepaidCardsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PrepaidCardsListBox.BackColor = System.Drawing.SystemColors.Control;
			this.PrepaidCardsListBox.ContextMenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] { new System.Windows.Forms.MenuItem("Add", this.AddCardButton_Click), new System.Windows.Forms.MenuItem("-"), new System.Windows.Forms.MenuItem("Edit", this.editcardButton_Click), new System.Windows.Forms.MenuItem("-"), new System.Windows.Forms.MenuItem("Remove", this.removecardButton_Click) });
			this.PrepaidCardsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.PrepaidCardsListBox.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.PrepaidCardsListBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PrepaidCardsListBox.IntegralHeight = false;
			this.PrepaidCardsListBox.ItemHeight = 30;
			this.PrepaidCardsListBox.Location = new System.Drawing.Point(16, 306);
			this.PrepaidCardsListBox.Name = "PrepaidCardsListBox";
			this.PrepaidCardsListBox.Size = new System.Drawing.Size(786, 173);
			this.PrepaidCardsListBox.TabIndex = 29;
			this.PrepaidCardsListBox.TabStop = false;
			this.PrepaidCardsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PrepaidCardsListBox_DrawItem);
			this.PrepaidCardsListBox.DoubleClick += new System.EventHandler(this.editcardButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(18, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 19);
			this.label1.TabIndex = 30;
			this.label1.Text = "Bank Accounts";
			// 
			// PrepaidCardLabel
			// 
			this.PrepaidCardLabel.AutoSize = true;
			this.PrepaidCardLabel.BackColor = System.Drawing.SystemColors.Control;
			this.PrepaidCardLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.PrepaidCardLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PrepaidCardLabel.Location = new System.Drawing.Point(16, 255);
			this.PrepaidCardLabel.Name = "PrepaidCardLabel";
			this.PrepaidCardLabel.Size = new System.Drawing.Size(148, 19);
			this.PrepaidCardLabel.TabIndex = 31;
			this.PrepaidCardLabel.Text = "Prepaid Card Accounts";
			// 
			// editcardButton
			// 
			this.editcardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editcardButton.BackColor = System.Drawing.SystemColors.Control;
			this.editcardButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.editcardButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editcardButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.editcardButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.editcardButton.Location = new System.Drawing.Point(808, 327);
			this.editcardButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.editcardButton.Name = "editcardButton";
			this.editcardButton.Size = new System.Drawing.Size(70, 23);
			this.editcardButton.TabIndex = 33;
			this.editcardButton.Text = "Edit";
			this.editcardButton.Click += new System.EventHandler(this.editcardButton_Click);
			// 
			// removecardButton
			// 
			this.removecardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removecardButton.BackColor = System.Drawing.SystemColors.Control;
			this.removecardButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.removecardButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removecardButton.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.removecardButton.ForeColor = System.Drawing.SystemColors.WindowText;
			this.removecardButton.Location = new System.Drawing.Point(808, 356);
			this.removecardButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.removecardButton.Name = "removecardButton";
			this.removecardButton.Size = new System.Drawing.Size(70, 23);
			this.removecardButton.TabIndex = 34;
			this.removecardButton.Text = "Remove";
			this.removecardButton.Click += new System.EventHandler(this.removecardButton_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(19, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 19);
			this.label3.TabIndex = 35;
			this.label3.Text = "Bank Name";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(299, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(91, 19);
			this.label4.TabIndex = 36;
			this.label4.Text = "Account Type";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(486, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 19);
			this.label5.TabIndex = 37;
			this.label5.Text = "Currency";
			// 
			// AmountLabel
			// 
			this.AmountLabel.AutoSize = true;
			this.AmountLabel.BackColor = System.Drawing.SystemColors.Control;
			this.AmountLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.AmountLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.AmountLabel.Location = new System.Drawing.Point(576, 279);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(59, 19);
			this.AmountLabel.TabIndex = 40;
			this.AmountLabel.Text = "Amount";
			// 
			// CardNumberLabel
			// 
			this.CardNumberLabel.AutoSize = true;
			this.CardNumberLabel.BackColor = System.Drawing.SystemColors.Control;
			this.CardNumberLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.CardNumberLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CardNumberLabel.Location = new System.Drawing.Point(299, 279);
			this.CardNumberLabel.Name = "CardNumberLabel";
			this.CardNumberLabel.Size = new System.Drawing.Size(92, 19);
			this.CardNumberLabel.TabIndex = 39;
			this.CardNumberLabel.Text = "Card Number";
			// 
			// CardNameLabel
			// 
			this.CardNameLabel.AutoSize = true;
			this.CardNameLabel.BackColor = System.Drawing.SystemColors.Control;
			this.CardNameLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.CardNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CardNameLabel.Location = new System.Drawing.Point(19, 279);
			this.CardNameLabel.Name = "CardNameLabel";
			this.CardNameLabel.Size = new System.Drawing.Size(78, 19);
			this.CardNameLabel.TabIndex = 38;
			this.CardNameLabel.Text = "Card Name";
			// 
			// CardCurrencyLabel
			// 
			this.CardCurrencyLabel.AutoSize = true;
			this.CardCurrencyLabel.BackColor = System.Drawing.SystemColors.Control;
			this.CardCurrencyLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.CardCurrencyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CardCurrencyLabel.Location = new System.Drawing.Point(486, 279);
			this.CardCurrencyLabel.Name = "CardCurrencyLabel";
			this.CardCurrencyLabel.Size = new System.Drawing.Size(64, 19);
			this.CardCurrencyLabel.TabIndex = 41;
			this.CardCurrencyLabel.Text = "Currency";
			// 
			// cardlistEmptyLabel
			// 
			this.cardlistEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.cardlistEmptyLabel.BackColor = System.Drawing.SystemColors.Control;
			this.cardlistEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.cardlistEmptyLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.cardlistEmptyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cardlistEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.cardlistEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.cardlistEmptyLabel.Location = new System.Drawing.Point(20, 311);
			this.cardlistEmptyLabel.Name = "cardlistEmptyLabel";
			this.cardlistEmptyLabel.Size = new System.Drawing.Size(250, 23);
			this.cardlistEmptyLabel.TabIndex = 42;
			this.cardlistEmptyLabel.TabStop = true;
			this.cardlistEmptyLabel.Text = "There are no items to display.";
			this.cardlistEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cardlistEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// BeneLabel
			// 
			this.BeneLabel.AutoSize = true;
			this.BeneLabel.BackColor = System.Drawing.SystemColors.Control;
			this.BeneLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.BeneLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BeneLabel.Location = new System.Drawing.Point(613, 23);
			this.BeneLabel.Name = "BeneLabel";
			this.BeneLabel.Size = new System.Drawing.Size(92, 19);
			this.BeneLabel.TabIndex = 43;
			this.BeneLabel.Text = "Beneficiary ID";
			// 
			// BankAccountListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(889, 527);
			this.ControlBox = false;
			this.Controls.Add(this.BeneLabel);
			this.Controls.Add(this.cardlistEmptyLabel);
			this.Controls.Add(this.CardCurrencyLabel);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.CardNumberLabel);
			this.Controls.Add(this.CardNameLabel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.removecardButton);
			this.Controls.Add(this.editcardButton);
			this.Controls.Add(this.PrepaidCardsListBox);
			this.Controls.Add(this.AddCardButton);
			this.Controls.Add(this.viewButton);
			this.Controls.Add(this.defaultAccountPictureBox);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.donelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.bankAccountsListBox);
			this.Controls.Add(this.PrepaidCardLabel);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BankAccountListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "List of Banks Accounts";
			((System.ComponentModel.ISupportInitialize)(this.defaultAccountPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		//--------------------------------------------------------------------------------------

		//======================================================================================
		//==
		//== EVENT HANDLERS
		//==
		//======================================================================================
		//--------------------------------------------------------------------------------------
		private void bankAccountsListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// The list is OwnerDrawFixed, so every row is painted here at ItemHeight 30 and
			// nothing is drawn by default.
			DrawList(e);
		}
		//--------------------------------------------------------------------------------------
		private void PrepaidCardsListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Card rows are painted the same way, but by DrawList2, which reads
			// listofPrepaidCards.
			DrawList2(e);
		}
		//--------------------------------------------------------------------------------------
		private void addButton_Click(object sender, System.EventArgs e)
		{
			// The Add button and the Add context menu item both land here. New does its own
			// permission check because the menu item is never disabled.
			New();
		}
		//--------------------------------------------------------------------------------------
		private void editButton_Click(object sender, System.EventArgs e)
		{
			// The Edit button and the Edit context menu item share this path.
			Edit();
		}
		//--------------------------------------------------------------------------------------
		private void bankAccountsListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// The permission check inside Edit also covers double click, which stays live for
			// users who cannot edit.
			Edit();
		}
		//--------------------------------------------------------------------------------------
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			// Reached from the Remove button and the Remove context menu item.
			Remove();
		}

		//======================================================================================
		//==
		//== PRIVATE METHODS
		//==
		//======================================================================================
		//--------------------------------------------------------------------------------------
		private void Initialize()
		{
			// Replaces the title set in InitializeComponent.
			this.Text = "List of Bank Accounts";
			// This private Refresh hides Control.Refresh and is what creates both lists. It must
			// run before the DataSource lines below, which would otherwise read null fields.
			this.Refresh();

			// ValueMember is a name column. IDs are read back through the UI helpers, not through
			// SelectedValue.
			// The row is found before binding, whose selection change overwrites IDOfSelectedRow.
			int initialRow = this.listOfBankAccounts.FindRow("ID", this.IDOfSelectedRow);
			this.bankAccountsListBox.DataSource = listOfBankAccounts.DataSet;
			this.bankAccountsListBox.ValueMember = listOfBankAccounts.GetDataBindingName("Name");
			// FindRow gives -1 when the ID is not in the list, for example when the caller passes
			// -1, and the list then keeps its default selection. If ID 42 sits at row 3,
			// SelectedIndex becomes 3, which raises SelectedIndexChanged and sets the Remove or
			// Hide caption for that account.
			if (initialRow != -1)
			{
				this.bankAccountsListBox.SelectedIndex = initialRow;
			}

			// The card list is bound without any preselection.
			this.PrepaidCardsListBox.DataSource = listofPrepaidCards.DataSet;
			this.PrepaidCardsListBox.ValueMember = listofPrepaidCards.GetDataBindingName("Name");

			// The ID passed to the constructor only serves the first selection above.
			// Clearing it here makes later selections start from no row.
			IDOfSelectedRow = -1;

			// This only disables the bank account buttons. The card buttons, the context menu and
			// double click stay live, which is why the methods they reach repeat this
			// check.
			if (Security.CanEditContractors == false) 
			{
				this.addButton.Enabled		= false;
				this.editButton.Enabled		= false;
				this.removeButton.Enabled	= false;
			}
		}
		//--------------------------------------------------------------------------------------
		private void Refresh()
		{
			try
			{
				// ShowBusy is called inside the try, so the finally block always turns the busy
				// state off again.
				UI.ShowBusy(true);
				// BeginUpdate is paired with EndUpdate in the finally block, so a failing data
				// load cannot leave the list frozen.
				this.bankAccountsListBox.BeginUpdate();

				// The first call builds each list from the parent IDs. Later calls reload the same
				// objects so the existing bindings stay valid.
				if (this.listOfBankAccounts == null) 
				{
					this.listOfBankAccounts = new BankAccountList(this.IDOfParentContractor, this.IDOfParentAgency);
				}
				else
				{
					// Reloading the existing object rather than creating a new one keeps the
					// DataSource set in Initialize pointing at current data.
					this.listOfBankAccounts.Refresh();
				}


				if (this.listofPrepaidCards == null) 
				{
					this.listofPrepaidCards = new PrepaidCardList(this.IDOfParentContractor);
				}
				else
				{
					this.listofPrepaidCards.Refresh();
				}

				// FindRow turns the remembered ID into a row index. After an add this selects the
				// new account.
				if (this.bankAccountsListBox.DataSource != null)
				{
					// On the first call from Initialize the DataSource is still null, so this step
					// is skipped there. Assigning SelectedIndex raises SelectedIndexChanged, which
					// rewrites IDOfSelectedRow from the bound row. When the ID is not found,
					// FindRow gives -1 and the selection is cleared. Only the bank list is
					// reselected, not the card list.
					this.bankAccountsListBox.SelectedIndex			= this.listOfBankAccounts.FindRow("ID", this.IDOfSelectedRow);
				}
				// Called here so the buttons match the reloaded data before EndUpdate repaints the
				// list.
				ToggleControls();

			}
			finally 
			{
				this.bankAccountsListBox.EndUpdate();
				UI.ShowBusy(false);
			}

			// Running this again after EndUpdate keeps the buttons in line with the final list
			// state, even if the earlier call was skipped by an exception.
			ToggleControls();
		}
		//--------------------------------------------------------------------------------------
		private void New()
		{
			// Returns silently, since the Add context menu item can reach here while addButton is
			// disabled.
			if (Security.CanEditContractors == false) return;
			// An ID of -1 asks the detail form for a new account. Its ID is kept on OK so Refresh
			// can select it.
			using (BankAccountWithCheckDetailForm detailForm = new BankAccountWithCheckDetailForm(this.IDOfParentContractor, this.IDOfParentAgency, -1))
			{
				// On Cancel nothing is reloaded and IDOfSelectedRow keeps its old value.
				if (detailForm.ShowDialog() == DialogResult.OK)
				{
					// The detail form's ID is read only after OK. Refresh then looks it up with
					// FindRow, so a new account with ID 57 becomes the selected row.
					this.IDOfSelectedRow = detailForm.ID;
					this.Refresh();
				}
			}
		}
		//--------------------------------------------------------------------------------------
		private void Edit()
		{
			// The edit buttons are already disabled without permission, but double click and the
			// context menu reach this method directly.
			if (Security.CanEditContractors == false) return;
			// Each guard stops the detail form from opening with no row or a stale row. A returned
			// ID of -1 means the bound row has no ID.
			if (listOfBankAccounts.Count < 1) return;
			if (bankAccountsListBox.SelectedIndex == -1) return;

			// Reads the ID column of the currently bound row, not the SelectedIndex itself.
			IDOfSelectedRow = UI.GetIDColumnForBoundList(this.bankAccountsListBox);

			if (IDOfSelectedRow != -1)
			{
				using (BankAccountWithCheckDetailForm detailForm = new BankAccountWithCheckDetailForm(this.IDOfParentContractor, this.IDOfParentAgency, this.IDOfSelectedRow))
				{
					if (detailForm.ShowDialog() == DialogResult.OK)
					{
						// Refresh reselects by the ID stored above, so the edited account stays
						// selected after the reload.
						this.Refresh();
					}
				}
			}
		}
		//--------------------------------------------------------------------------------------
		private void View()
		{
			// There is no permission check here, so users who cannot edit can still open the
			// read-only preview.
			if (listOfBankAccounts.Count < 1) return;
			if (this.bankAccountsListBox.SelectedIndex == -1) return;

			// IDOfSelectedRow is not checked for -1 here, unlike Edit and Remove.
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.bankAccountsListBox);

			// The preview is opened in its BankAccount mode for the selected account's ID.
			using (ItemPreviewDetailForm d = new ItemPreviewDetailForm(ItemPreviewDetailForm.DetailItem.BankAccount, this.IDOfSelectedRow))
			{
				// The result is ignored and nothing is reloaded, since the preview does not change
				// data.
				d.ShowDialog();
			}
		}
		//--------------------------------------------------------------------------------------
		private void Remove()
		{
			// Guards run in order: permission, a non-empty list, then a selected row. Any failing
			// guard ends the method with no dialog shown.
			if (Security.CanEditContractors == false) return;
			if (listOfBankAccounts.Count < 1) return;
			if (this.bankAccountsListBox.SelectedIndex == -1) return;

			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.bankAccountsListBox);

			if (this.IDOfSelectedRow != -1)
			{
				// Answering No leaves the list and the selection untouched.
				if (UI.ShowQueryDialog("Would you like to remove this bank account?") == DialogResult.Yes)
				{
					// Remove returns false when the account is referenced by other records.
					// Nothing is refreshed in that case, so the list stays as it was.
					if (listOfBankAccounts.Remove(this.IDOfSelectedRow))
					{
						Refresh();
					}
					else
					{
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
					}
				}
			}
		}
		//--------------------------------------------------------------------------------------
		private void Close()
		{
			// DialogResult is set to OK only when a row with a valid ID is selected. Callers can
			// then read SelectedRowID.
			if (listOfBankAccounts.Count < 1) return;
			// Within this class a call to Close resolves to this private method, which sets
			// DialogResult and does not close the form directly.
			if (bankAccountsListBox.SelectedIndex == -1) return;


			IDOfSelectedRow = UI.GetIDColumnForBoundList(this.bankAccountsListBox);

			if (IDOfSelectedRow != -1) 
			{
				// Setting DialogResult to OK on a form shown with ShowDialog closes it. The caller
				// can then read the ID through SelectedRowID.
				this.DialogResult = DialogResult.OK;
			}
			else 
			{
				// None keeps a modal form open, so a row with no ID cannot end the dialog with OK.
				this.DialogResult = DialogResult.None;
			}
		}
		//--------------------------------------------------------------------------------------
		private void ToggleControls()
		{
			// Starting at 0 makes a list that has not been created yet count as empty.
			int count = 0;

			if (listOfBankAccounts != null)
			{
				count = listOfBankAccounts.Count;
			}

			// Empty list: the list box is disabled and the "no items" label overlays it, so no row
			// can be selected.
			if (count > 0)
			{
				this.editButton.Enabled = true;
				this.removeButton.Enabled = true;
				this.listEmptyLabel.Visible = false;
				this.bankAccountsListBox.Enabled = true;
			}
			else
			{
				this.editButton.Enabled = false;
				this.removeButton.Enabled = false;
				this.bankAccountsListBox.Enabled = false;
				this.listEmptyLabel.Visible = true;
			}

			if (listofPrepaidCards != null)
			{
				count = listofPrepaidCards.Count;
			}

			// The card controls follow the same rule: with no rows, editing and removing are off
			// and the empty label may cover the list.
			if (count > 0)
			{
				this.editcardButton.Enabled = true;
				this.removecardButton.Enabled = true;
				this.cardlistEmptyLabel.Visible = false;
				this.PrepaidCardsListBox.Enabled = true;
			}
			else
			{
				this.editcardButton.Enabled = false;
				this.removecardButton.Enabled = false;
				this.PrepaidCardsListBox.Enabled = false;
				// On agency forms the card section is hidden, and showing its empty label would
				// leave it floating over the enlarged bank list.
				if (IDOfParentAgency == 0)
				{
					// cardlistEmptyLabel is shown only on the contractor form, where the agency ID
					// is 0.
					this.cardlistEmptyLabel.Visible = true;
				}
			}
		}


		/// <summary>
		/// Paints one 30-pixel bank account row in two lines. The first line holds the bank name at
		/// 3 pixels, the Category at 280, the currency symbol at 470, the beneficiary ID at 600 and
		/// an optional Default tag near the right edge. The second line holds the branch. All
		/// fields are read from listOfBankAccounts by e.Index.
		/// </summary>
		private void DrawList(DrawItemEventArgs e)
		{
			Brush backgroundBrush = null;
			Font typeFont = null;
			Font boldFont = null;

			try 
			{
				// DrawItem is raised with index -1 for an empty list box, and there is no row to
				// read in that case.
				if (e.Index == -1) return;
				// This stops the list from being read by row index when it has no rows.
				if (listOfBankAccounts.Count < 1) return;
				
				Color titleBrushColor;
				Color detailBrushColor;

				// Highlight colours apply only while the list has focus. An unfocused selection is
				// drawn like any other row.
				if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && (this.bankAccountsListBox.Focused == true))
				{
					titleBrushColor  = SystemColors.HighlightText;
					detailBrushColor = SystemColors.HighlightText;
				}
				else 
				{
					titleBrushColor  = SystemColors.WindowText;
					detailBrushColor = SystemColors.ControlDarkDark;
				}

				// The default background and focus rectangle are drawn first and then painted over
				// by the full fill below.
				e.DrawBackground();
				e.DrawFocusRectangle();

                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && bankAccountsListBox.Focused == true)
                {
                    backgroundBrush = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                }
                else
                {
                    // Unselected rows, and selected rows while the list lacks focus, get a
                    // Honeydew fill. The card list uses AliceBlue, which sets the two lists apart.
                    backgroundBrush = new SolidBrush(Color.Honeydew);
                    e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                }

				// Default accounts get an italic "Default" tag about 60 pixels from the right edge
				// of the list box.
				if (listOfBankAccounts.GetFieldAsBool(e.Index, "UseAsDefaultAccount") == true)
				{
					boldFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Italic);
					// With the designer width of 786, the tag starts 726 pixels in, to the right
					// of the beneficiary column at 600.
					Rectangle defaultRect = new Rectangle(e.Bounds.Left + (this.bankAccountsListBox.Width - 60), e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					e.Graphics.DrawString("Default", boldFont, new SolidBrush(Color.SeaGreen), defaultRect);
				}
				// A fresh italic font is created for the Category and currency columns, replacing
				// the one held by boldFont.
				boldFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Italic);
				// The fixed offsets 280, 470 and 600 place each value under its column header. The
				// headers sit at 299, 486 and 613.
				Rectangle rect1 = new Rectangle(e.Bounds.Left + 280, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
                // Category and currency are drawn in black whatever the selection, unlike the name
                // and branch, which switch to HighlightText.
                e.Graphics.DrawString(listOfBankAccounts.GetFieldAsString(e.Index, "Category"), boldFont, new SolidBrush(Color.Black), rect1);

                Rectangle rect4 = new Rectangle(e.Bounds.Left + 470, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
                e.Graphics.DrawString(listOfBankAccounts.GetFieldAsString(e.Index, "CurrencySymbol"), boldFont, new SolidBrush(Color.Black), rect4);

				string titleString = listOfBankAccounts.GetFieldAsString(e.Index, "BankName");
				if (titleString != "")
				{
					typeFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle rect = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					// Long names are cut to 38 characters so they do not run into the Account Type
					// column that starts 280 pixels in.
					titleString = Helper.GetTrimmedString(titleString, 38, true);
					e.Graphics.DrawString(titleString, typeFont, new SolidBrush(titleBrushColor), rect);
				}

				// The beneficiary ID is trimmed to 38 characters like the name and drawn at 600,
				// under the Beneficiary ID header at 613. A blank value draws nothing.
				string beneString = listOfBankAccounts.GetFieldAsString(e.Index, "PaymentProcessingBeneficiaryID");
				if (beneString != "")
				{
					typeFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle beneString1 = new Rectangle(e.Bounds.Left + 600, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					beneString = Helper.GetTrimmedString(beneString, 38, true);
					e.Graphics.DrawString(beneString, typeFont, new SolidBrush(titleBrushColor), beneString1);
				}

				// The branch uses detailBrushColor, so it appears in ControlDarkDark on unselected
				// rows.
				string infoString = listOfBankAccounts.GetFieldAsString(e.Index, "BankBranch");
				if (infoString != "")
				{
					boldFont			= new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					// The branch is drawn on the second line of the 30-pixel row, starting 15
					// pixels below the row top.
					Rectangle rect2		= new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 15, e.Bounds.Right, e.Bounds.Top + 27);
					infoString			= Helper.GetTrimmedString(infoString, 38, true);
					e.Graphics.DrawString(infoString, boldFont, new SolidBrush(detailBrushColor), rect2);

				}

			}
			finally 
			{
				// Each font variable holds only the last font assigned to it, and that is the font
				// released here.
				if (backgroundBrush != null) backgroundBrush.Dispose();
				if (typeFont != null) typeFont.Dispose();
				if (boldFont != null) boldFont.Dispose();
			}
		}


		/// <summary>
		/// The View button has no permission check, so it keeps working for users who cannot edit.
		/// </summary>
		private void viewButton_Click(object sender, System.EventArgs e)
		{
			View();
		}


		private void bankAccountsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the selection also updates IDOfSelectedRow, so the buttons act on whatever
			// row is currently highlighted.
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.bankAccountsListBox);

			// When the bound row has no ID, the button caption keeps whatever the previous
			// selection set.
			if (this.IDOfSelectedRow != -1)
			{
				// The rows are searched by ID rather than by SelectedIndex to find the one whose
				// HasBeenUsed flag decides the caption. If ID 12 is at row 2, the loop stops
				// there.
				for (var i = 0; i < this.listOfBankAccounts.Count; i++)
				{
					if (IDOfSelectedRow == (int)this.listOfBankAccounts.GetFieldAsInt(i, "ID"))
					{
						// Accounts that have been used are offered for hiding instead of removal.
						// The button caption shows which of the two the row allows.
						if (listOfBankAccounts.GetFieldAsBool(i, "HasBeenUsed"))
						{
							this.removeButton.Text = "Hide";
						}
						else
						{
							this.removeButton.Text = "Remove";
						}
						// IDs are taken as unique, so the first match ends the search.
						break;
					}
				}
			}

		}

		private void AddCardButton_Click(object sender, EventArgs e)
		{
			// An ID of -1 opens an empty card form. The list is refreshed whatever the dialog
			// result.
			if (Security.CanEditContractors == false) return;
			// The contractor ID alone identifies the card's owner, and -1 asks for a new card.
			PrepaidCardDetailForm bForm = new PrepaidCardDetailForm(IDOfParentContractor, -1);
			bForm.ShowDialog();
			Refresh();
		}

		private void editcardButton_Click(object sender, EventArgs e)
		{
			if (Security.CanEditContractors == false) return;
			// Card actions use their own guards because the card buttons and menu stay enabled
			// even when CanEditContractors is false.
			if (listofPrepaidCards.Count < 1) return;
			if (PrepaidCardsListBox.SelectedIndex == -1) return;

			// The ID is read by column name here, while removecardButton_Click uses
			// GetIDColumnForBoundList.
			IDOfSelectedRow = Convert.ToInt32(UI.GetColumnValueForBoundList(PrepaidCardsListBox, "ID"));

			// The detail form opens only for a row whose ID is not -1.
			if (IDOfSelectedRow != -1)
			{
				using (PrepaidCardDetailForm detailForm = new PrepaidCardDetailForm(IDOfParentContractor, IDOfSelectedRow))
				{
					if (detailForm.ShowDialog() == DialogResult.OK)
					{
						// The list is reloaded only on OK. Refresh reselects the bank list, not
						// the card list.
						this.Refresh();
					}
				}
			}
		}

		private void removecardButton_Click(object sender, EventArgs e)
		{
			if (Security.CanEditContractors == false) return;
			if (listofPrepaidCards.Count < 1) return;
			if (this.PrepaidCardsListBox.SelectedIndex == -1) return;

			// The card's ID goes into the same IDOfSelectedRow the bank actions use, so the next
			// Refresh looks it up among bank accounts.
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.PrepaidCardsListBox);

			if (this.IDOfSelectedRow != -1)
			{
				// Answering No leaves the card list unchanged.
				if (UI.ShowQueryDialog("Would you like to remove this bank account?") == DialogResult.Yes)
				{
					// Remove returns false when the card is referenced elsewhere, and the error
					// dialog then explains why it stays.
					if (listofPrepaidCards.Remove(this.IDOfSelectedRow))
					{
						Refresh();
					}
					else
					{
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
					}
				}
			}
		}

		/// <summary>
		/// Paints one 30-pixel card row. The first line holds the card name at 3 pixels, the number
		/// at 280, the currency symbol at 470 and the amount at 560. The email goes on the second
		/// line. All fields are read from listofPrepaidCards by e.Index.
		/// </summary>
		private void DrawList2(DrawItemEventArgs e)
		{
			Brush backgroundBrush = null;
			Font font1 = null;
			Font font2 = null;

			try
			{
				if (e.Index == -1) return;
				// Same guards as DrawList: no row index, or no data, means nothing is painted.
				if (listofPrepaidCards.Count < 1) return;

				Color titleBrushColor;
				Color detailBrushColor;

				// Highlight colours apply only while the card list has focus, as in the bank list.
				if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && (this.PrepaidCardsListBox.Focused == true))
				{
					titleBrushColor = SystemColors.HighlightText;
					detailBrushColor = SystemColors.HighlightText;
				}
				else
				{
					titleBrushColor = SystemColors.WindowText;
					detailBrushColor = SystemColors.ControlDarkDark;
				}

				e.DrawBackground();
				e.DrawFocusRectangle();

				if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && PrepaidCardsListBox.Focused == true)
				{
					backgroundBrush = new SolidBrush(SystemColors.Highlight);
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}
				else
				{
					backgroundBrush = new SolidBrush(Color.AliceBlue);
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}

				font1 = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
				// Offsets 470, 560 and 280 line up with the Currency, Amount and Card Number
				// headers above this list.
				Rectangle dRect = new Rectangle(e.Bounds.Left + 470, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
				e.Graphics.DrawString(listofPrepaidCards.GetFieldAsString(e.Index, "CurrencySymbol"), font1, new SolidBrush(Color.Black), dRect);

				font1 = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
				Rectangle dRect3 = new Rectangle(e.Bounds.Left + 560, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
				// The amount is drawn as the string the list returns, with no formatting here.
				e.Graphics.DrawString(listofPrepaidCards.GetFieldAsString(e.Index, "Amount"), font1, new SolidBrush(Color.Black), dRect3);

				// A blank name or number skips that column, while currency and amount are always
				// drawn.
				string titleString = listofPrepaidCards.GetFieldAsString(e.Index, "Name");
				if (titleString != "")
				{
					font1 = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle rect = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					titleString = Helper.GetTrimmedString(titleString, 38, true);
					e.Graphics.DrawString(titleString, font1, new SolidBrush(titleBrushColor), rect);
				}

				string typeString = listofPrepaidCards.GetFieldAsString(e.Index, "Number");
				if (typeString != "")
				{
					font1 = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle rect = new Rectangle(e.Bounds.Left + 280, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					titleString = Helper.GetTrimmedString(titleString, 38, true);
					e.Graphics.DrawString(typeString, font1, new SolidBrush(titleBrushColor), rect);
				}

				string infoString = listofPrepaidCards.GetFieldAsString(e.Index, "Email");
				if (infoString != "")
				{
					font2 = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle rect2 = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 15, e.Bounds.Right, e.Bounds.Top + 27);
					// The email sits alone on the second line, so it is allowed 50 characters
					// instead of 38.
					infoString = Helper.GetTrimmedString(infoString, 50, true);
					e.Graphics.DrawString(infoString, font2, new SolidBrush(detailBrushColor), rect2);

				}

			}
			finally
			{
				if (backgroundBrush != null) backgroundBrush.Dispose();
				if (font1 != null) font1.Dispose();
				// Only the last font held by each variable is released here.
				if (font2 != null) font2.Dispose();
			}
		}
		/// <summary>
		/// Hides every prepaid card control and enlarges the bank list, turning the dialog into a
		/// bank-account-only view. It is called only by the agency constructor, after Initialize.
		/// </summary>
		private void HidePrepaidCard()
		{
			this.PrepaidCardsListBox.Visible = false;
			this.AddCardButton.Visible = false;
			this.removecardButton.Visible = false;
			this.editcardButton.Visible = false;
			this.PrepaidCardLabel.Visible = false;
			this.CardCurrencyLabel.Visible = false;
			this.CardNameLabel.Visible = false;
			this.CardNumberLabel.Visible = false;
			this.AmountLabel.Visible = false;
			// Later ToggleControls calls keep this label hidden as long as the agency ID is not 0.
			this.cardlistEmptyLabel.Visible = false;
			// A height of 435 stretches the bank list down over the space the hidden card section
			// used.
			this.bankAccountsListBox.Height = 435;
		}
	}
	//--------------------------------------------------------------------------------------
}
