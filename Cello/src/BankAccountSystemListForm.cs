/*
 * Shows the bank accounts from BankAccountSystemList in a fixed dialog, using an owner-drawn list
 * box with two lines per item, and opens a detail dialog to edit the chosen account. The
 * constructor stores an account ID, builds the controls and calls Initialize. Initialize loads the
 * list through Refresh, binds the list box to the list's DataSet and preselects that ID. Edit and
 * Refresh both use IDOfSelectedRow, so the edited row is selected again after a reload.
 * ToggleControls switches between the list and an empty-list label depending on the row count.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// Summary description for BankAccountSystemListForm.
	/// </summary>
	public class BankAccountSystemListform : Cello.StandardControls.FormControl
	{
		#region Class Scope Declarations
		// Gui / Form scope
		private BankAccountSystemList listOfBankAccounts;
		/// <summary>
		/// Holds the preselect ID from the constructor, then -1 after Initialize, then the ID of
		/// the row last taken by Edit or Close. SelectedRowID exposes it.
		/// </summary>
		private int IDOfSelectedRow;
		private int IDOfParentContractor = -1;

		public int SelectedRowID
		{
			get
			{
				return IDOfSelectedRow;
			}
		}

		#endregion

		#region GUI Code

		#region Constructors Etc.

		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuAddItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
		private System.Windows.Forms.PictureBox defaultAccountPictureBox;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
		private Cello.StandardControls.ButtonControl editButton;
		private Cello.StandardControls.ButtonControl donelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.ListBox bankAccountsListBox;

		/// <summary>
		/// Both IDs are stored before Initialize runs, because Initialize reads IDOfSelectedRow to
		/// preselect a row.
		/// </summary>
		public BankAccountSystemListform(int parentContractorID, int bankAccountID)
		{
			IDOfParentContractor = parentContractorID;
			IDOfSelectedRow = bankAccountID;

			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// Besides the designer components, this also disposes the account list and clears the
		/// form's data bindings through UI.ClearDataBindings.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if(listOfBankAccounts != null)
				{
					listOfBankAccounts.Dispose();
				}
				UI.ClearDataBindings(this);
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Forms Designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankAccountSystemListform));
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.editButton = new Cello.StandardControls.ButtonControl();
			this.donelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.bankAccountsListBox = new System.Windows.Forms.ListBox();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.defaultAccountPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.defaultAccountPictureBox)).BeginInit();
			this.SuspendLayout();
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
			this.listEmptyLabel.TabIndex = 25;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(286, 16);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 21;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// donelButton
			// 
			this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.donelButton.Location = new System.Drawing.Point(277, 240);
			this.donelButton.Name = "donelButton";
			this.donelButton.Size = new System.Drawing.Size(75, 23);
			this.donelButton.TabIndex = 23;
			this.donelButton.Text = "Close";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-5, 224);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 24;
			this.divBox.TabStop = false;
			// 
			// bankAccountsListBox
			// 
			this.bankAccountsListBox.ContextMenu = this.listContextMenu;
			this.bankAccountsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.bankAccountsListBox.IntegralHeight = false;
			this.bankAccountsListBox.ItemHeight = 30;
			this.bankAccountsListBox.Location = new System.Drawing.Point(16, 16);
			this.bankAccountsListBox.Name = "bankAccountsListBox";
			this.bankAccountsListBox.Size = new System.Drawing.Size(255, 198);
			this.bankAccountsListBox.TabIndex = 19;
			this.bankAccountsListBox.TabStop = false;
			this.bankAccountsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.bankAccountsListBox_DrawItem);
			this.bankAccountsListBox.DoubleClick += new System.EventHandler(this.bankAccountsListBox_DoubleClick);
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
			// 
			// defaultAccountPictureBox
			// 
			this.defaultAccountPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("defaultAccountPictureBox.Image")));
			this.defaultAccountPictureBox.Location = new System.Drawing.Point(282, 107);
			this.defaultAccountPictureBox.Name = "defaultAccountPictureBox";
			this.defaultAccountPictureBox.Size = new System.Drawing.Size(13, 13);
			this.defaultAccountPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.defaultAccountPictureBox.TabIndex = 26;
			this.defaultAccountPictureBox.TabStop = false;
			this.defaultAccountPictureBox.Visible = false;
			// 
			// BankAccountSystemListform
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(368, 271);
			this.ControlBox = false;
			this.Controls.Add(this.defaultAccountPictureBox);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.donelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.bankAccountsListBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BankAccountSystemListform";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "List of Banks Accounts";
			((System.ComponentModel.ISupportInitialize)(this.defaultAccountPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Event Handlers

		private void bankAccountsListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			DrawList(e);
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void bankAccountsListBox_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		#endregion

		#endregion

		#region Methods

		private void Initialize()
		{
			this.Text = "List of Bank Accounts";
			// Refresh has to run before binding, because its first call creates
			// listOfBankAccounts, and the next line reads its DataSet.
			Refresh();
			bankAccountsListBox.DataSource = listOfBankAccounts.DataSet;
			bankAccountsListBox.ValueMember = listOfBankAccounts.GetDataBindingName("Name");
			bankAccountsListBox.SelectedIndex = listOfBankAccounts.FindRow("ID",IDOfSelectedRow);
			// The selection ID passed to the constructor is only used here, once the list is bound, to
			// preselect a row, then cleared to -1 until the user picks one.
			IDOfSelectedRow = -1;
		}

		/// <summary>
		/// Runs the reload between UI.ShowBusy(true) and BeginUpdate, and the finally block undoes
		/// both even if the load throws. The first call creates the list and later calls reload it.
		/// ToggleControls runs inside the try and again after the finally, so the controls match
		/// the row count even after an exception.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				bankAccountsListBox.BeginUpdate();

				if(listOfBankAccounts == null)
				{
					listOfBankAccounts = new BankAccountSystemList();
				}
				else
				{
					listOfBankAccounts.Refresh();
				}
				// DataSource is still null on the first call, from Initialize, so row selection is
				// left to Initialize after binding.
				if(bankAccountsListBox.DataSource != null)
				{
					bankAccountsListBox.SelectedIndex = listOfBankAccounts.FindRow("ID",IDOfSelectedRow);
				}


				ToggleControls();
	}
			finally
			{
				bankAccountsListBox.EndUpdate();
				UI.ShowBusy(false);
			}
			ToggleControls();
        }

		/// <summary>
		/// The Edit button, the context-menu Edit item and a double-click all come here. The method
		/// returns without action when the list is empty or nothing is selected. The row ID stays
		/// in IDOfSelectedRow, so the Refresh after an OK result selects the same account again.
		/// </summary>
		private void Edit()
		{
			if(listOfBankAccounts.Count < 1)
			{
				return;
			}
			if(bankAccountsListBox.SelectedIndex == -1)
			{
				return;
			}
			IDOfSelectedRow = UI.GetIDColumnForBoundList(bankAccountsListBox);
			if(IDOfSelectedRow != -1)
			{
				using(BankAccountSystemDetailForm dlg = new BankAccountSystemDetailForm(IDOfSelectedRow))
				{
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Sets DialogResult to OK only when the selected row yields an ID other than -1, and to
		/// None otherwise. With an empty list or no selection it returns without touching
		/// DialogResult.
		/// </summary>
		private void Close()
		{
			if(listOfBankAccounts.Count < 1)
			{
				return;
			}
			if(bankAccountsListBox.SelectedIndex == -1)
			{
				return;
			}
			IDOfSelectedRow = UI.GetIDColumnForBoundList(bankAccountsListBox);
			if(IDOfSelectedRow != -1)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// A list that has not been created yet counts as zero rows. That disables the Edit button
		/// and the list box and shows the empty-list label in the list's place.
		/// </summary>
		private void ToggleControls()
		{
			int nCount = 0;
			if(listOfBankAccounts != null)
			{
				nCount = listOfBankAccounts.Count;
			}

			if(nCount > 0)
			{
				editButton.Enabled = true;
				listEmptyLabel.Visible = false;
				bankAccountsListBox.Enabled = true;
			}
			else
			{
				editButton.Enabled = false;
				bankAccountsListBox.Enabled = false;
				listEmptyLabel.Visible = true;
			}
		}

		/// <summary>
		/// Each 30-pixel item gets two lines. The first has the account name at left+3 and the
		/// currency symbol in italic green at left+180. The second has the branch of the row's
		/// bank, starting 15 pixels lower. Highlight colours are used only when the item is
		/// selected and the list box has focus; otherwise the name uses window text and the branch
		/// a darker grey.
		/// </summary>
		private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
		{
			System.Drawing.Brush brush = null;
			System.Drawing.Font font = null;
			System.Drawing.Font ibanFont = null;

			try
			{
				if(e.Index == -1)
				{
					return;
				}

				if(listOfBankAccounts.Count < 1)
				{
					return;
				}

				Color AccountColor;
				Color IBANColor;
				if(((e.State & DrawItemState.Selected) == DrawItemState.Selected) && bankAccountsListBox.Focused)
				{
					AccountColor = SystemColors.HighlightText;
					IBANColor = SystemColors.HighlightText;
				}
				else
				{
					AccountColor = SystemColors.WindowText;
					IBANColor = SystemColors.ControlDarkDark;
				}

				// Draw the background of the ListBox control for each item.
				e.DrawBackground();
				// Draw the focus rectangle
				e.DrawFocusRectangle();


				// Fill the item background
				if(((e.State & DrawItemState.Selected) == DrawItemState.Selected) && bankAccountsListBox.Focused)
				{
					brush = new SolidBrush(SystemColors.Highlight);
					e.Graphics.FillRectangle(brush, e.Bounds); //background of selection
				}
				else
				{
					brush = new SolidBrush(SystemColors.Window);
					e.Graphics.FillRectangle(brush, e.Bounds);
				}

				// Name & Currency Symbol
				int nCurrencyID = listOfBankAccounts.GetFieldAsInt(e.Index, "CurrencyID");

				// A currency ID of zero or less draws no symbol.
				if(nCurrencyID > 0)
				{
					using(Currency account = new Currency(nCurrencyID))
					{
						//Draw currency symbol
						font = new Font (e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Italic);
						Rectangle rectangleAccount = new Rectangle (e.Bounds.Left+180, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
						e.Graphics.DrawString(account.GetFieldAsString("Symbol"), font, new SolidBrush(Color.SeaGreen), rectangleAccount);
					}
				}


				string sName = listOfBankAccounts.GetFieldAsString(e.Index,"Name");
				if(sName != "")
				{
					//Draw name
					font = new Font (e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Regular);
					Rectangle rectangleAccount = new Rectangle (e.Bounds.Left+3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
					sName = Helper.GetTrimmedString(sName, 38, true);
					e.Graphics.DrawString(sName, font, new SolidBrush(AccountColor), rectangleAccount);
				}

				// Line Two
				string sBranch = listOfBankAccounts.GetBank(e.Index).GetFieldAsString("Branch");
				// An empty branch string leaves the second line blank.
				if(sBranch != "")
				{
					//Draw branch
					ibanFont = new Font (e.Font.Name, e.Font.Size, System.Drawing.FontStyle.Regular);
					Rectangle rectangleIBAN = new Rectangle (e.Bounds.Left + 2, e.Bounds.Top + 15, e.Bounds.Right, e.Bounds.Top +27);
					sBranch = Helper.GetTrimmedString(sBranch, 38, true);
					e.Graphics.DrawString(sBranch, ibanFont, new SolidBrush(IBANColor), rectangleIBAN);
				}
			}
			finally
			{
				// The brush and fonts are disposed here even when drawing returns early or throws.
				if(brush != null)
				{
					brush.Dispose();
				}
				if(font != null)
				{
					font.Dispose();
				}
				if(ibanFont != null)
				{
					ibanFont.Dispose();
				}
			}
		}

		#endregion
	}
}
