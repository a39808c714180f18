/*
 * Shows the banks from a BankList in an owner-drawn list box and lets the user add, edit, remove
 * and search them. Double-clicking a row picks that bank and sets DialogResult to OK. The
 * constructor stores the bank ID to highlight in IDOfSelectedRow. Initialize then calls Refresh,
 * which loads or reloads the list, binds it and reselects the row whose ID matches that field. Add
 * and edit open BankDetailForm, and remove asks for confirmation; each calls Refresh again so the
 * list and selection follow the change. ToggleControls runs after each reload, and the caller
 * reads the chosen bank through SelectedRowID.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

using Cello.StandardControls;
using Janus.Windows.GridEX;

namespace Cello
{
    /// <summary>
    /// Form control for managing the banks in a database.
    /// </summary>
	public class BankListForm : FormControl
    {
        /// <summary>
        /// Right-click menu for the list box. Its Add, Edit and Remove items share the click
        /// handlers of the matching buttons, and menuItem2 and menuItem4 are "-" separators.
        /// </summary>
        private ContextMenu listContextMenu;
        private MenuItem listContextMenuAddItem;
        private MenuItem menuItem2;
        private MenuItem listContextMenuEditItem;
        private MenuItem menuItem4;
        private MenuItem listContextMenuRemoveItem;
        
        private const string MASK_SORTCODE = "00-00-00";
        /// <summary>
        /// Prompt and hint text that findButton_Click passes to FindTextForm.
        /// </summary>
        private const string TEXT_FINDBYSORTCODE = "Search by SortCode/Routing number or SWIFT.";
        private const string TEXT_FINDBYSORTCODENOTES = "If you are searching for a sort code please remember to add the dashes like 00-00-00";
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
        private ButtonControl removeButton;
        private ButtonControl editButton;
        private ButtonControl addButton;
		private ButtonControl donelButton;
        private System.Windows.Forms.GroupBox divBox;
        private ButtonControl findButton;
		private System.Windows.Forms.ListBox banksListBox;

        /// <summary>
        /// Data source for the list box. It is created on the first Refresh, reloaded on later ones
        /// and disposed with the form.
        /// </summary>
        private BankList listOfBanks;
        /// <summary>
        /// ID of the bank to highlight, and later of the bank chosen. The constructor, New, Edit,
        /// Remove and Close write it, and Refresh reads it to restore the selection after each
        /// reload.
        /// </summary>
        private int IDOfSelectedRow;

        #region Constructor, Destructor & DataBind
        ///----------------------------------------------------------------------------------------
		/// <summary>
        /// Public constructor that takes the highlighted bank
        /// </summary>
		/// <param name="bankID">The bank index/id to be highlighted in the lilst.</param>
		/// <remarks>
        /// The selected bank is accessed via the SelectedRowID property.
		/// </remarks>
		///----------------------------------------------------------------------------------------
		public BankListForm(int bankID)
		{
            IDOfSelectedRow = bankID;
			// The controls must exist before Initialize, whose Refresh binds and selects rows in
			// banksListBox.
			InitializeComponent();
            Initialize();
		}
		
		///----------------------------------------------------------------------------------------
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		///----------------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The list provider and the data bindings are released only on an explicit dispose;
			// base.Dispose runs in either case.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

				//Clear the Provider
                if (listOfBanks != null)
                    listOfBanks.Dispose();

				//Always Call this!
				UI.ClearDataBindings(this);
			}

			base.Dispose(disposing);
		}

		#region Windows Control Builder Methods
		/// <summary>
		/// Builds the controls and wires the buttons, list box events and context menu items to
		/// their handlers. The Close button carries DialogResult.Cancel and serves as the form's
		/// cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.removeButton = new ButtonControl();
            this.editButton = new ButtonControl();
            this.addButton = new ButtonControl();
            this.donelButton = new ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.banksListBox = new System.Windows.Forms.ListBox();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
            this.findButton = new Cello.StandardControls.ButtonControl();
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
            this.listEmptyLabel.TabIndex = 18;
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
            this.divBox.TabIndex = 17;
            this.divBox.TabStop = false;
            // 
            // banksListBox
            // 
            this.banksListBox.ContextMenu = this.listContextMenu;
            this.banksListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.banksListBox.IntegralHeight = false;
            this.banksListBox.ItemHeight = 30;
            this.banksListBox.Location = new System.Drawing.Point(16, 16);
            this.banksListBox.Name = "banksListBox";
            this.banksListBox.Size = new System.Drawing.Size(255, 198);
            this.banksListBox.TabIndex = 0;
            this.banksListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.banksListBox_DrawItem);
            this.banksListBox.DoubleClick += new System.EventHandler(this.banksListBox_DoubleClick);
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
            // BankListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.donelButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(398, 243);
            this.ControlBox = false;
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.donelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.banksListBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "List of Banks";
            this.ResumeLayout(false);

        }

		#endregion
        #endregion

        #region Properties, Get/Set Methods
        /// <summary>
        /// Bank ID chosen or last acted on, read by the caller after the dialog closes. It keeps
        /// the constructor's value if nothing changed it.
        /// </summary>
        public int SelectedRowID
        {
            get { return IDOfSelectedRow; }
        }
        #endregion

        #region ListBox & Control Event Handlers
        #region Draw ListBox Items
        /// <summary>
        /// Because banksListBox uses DrawMode.OwnerDrawFixed, this fires for each item to paint,
        /// and DrawList does all the painting.
        /// </summary>
        private void banksListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawList(e);
        }
        #endregion

        #region Edit, Add & Remove Buttons
        private void editButton_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            New();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            Remove();
        }
        #endregion

        #region Find Button
        /// <summary>
        /// Asks for a search text and passes it to Find only on OK. The using block disposes the
        /// dialog either way.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            using (FindTextForm f = new FindTextForm())
            {
                f.SearchLabel = TEXT_FINDBYSORTCODE;
                f.SearchNotesLabel = TEXT_FINDBYSORTCODENOTES;
                
                if (f.ShowDialog() == DialogResult.OK)
                    Find(f.TextToFind);
            }
        }
        #endregion

        #region Double Click Triggers SelectButton
        /// <summary>
        /// Double-click runs the private Close below, which sets DialogResult to OK when the
        /// selected row's ID can be read.
        /// </summary>
        private void banksListBox_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion

        #region Private Methods
        #region Initialize & Refresh
        private void Initialize()
        {
            this.Text = "List of Banks";
            // This calls the private Refresh below, which loads and binds the banks rather than
            // only repainting.
            this.Refresh();
        }
        private void Refresh()
        {
            try
            {
                UI.ShowBusy(true);
                // BeginUpdate stops repainting while the data source is swapped. The finally block
                // pairs it with EndUpdate and clears the busy indicator even if loading throws.
                this.banksListBox.BeginUpdate();

                // The first call creates the BankList; later calls reload the same object so it
                // stays the bound source.
                if (listOfBanks == null)
                    listOfBanks = new BankList();
                else
                    listOfBanks.Refresh();

                //set the winlist control
                this.banksListBox.DataSource = listOfBanks.DataSet;
                // ValueMember takes the binding name that the list reports for the Name column.
                this.banksListBox.ValueMember = listOfBanks.GetDataBindingName("Name");

                //select the row by ID
                this.banksListBox.SelectedIndex = listOfBanks.FindRow("ID", IDOfSelectedRow);
            }
            finally
            {
                this.banksListBox.EndUpdate();
                UI.ShowBusy(false);
            }

            //control management
            ToggleControls();
        }
        #endregion
        #region Create, Edit & Remove Banks
        private void New()
        {
            // -1 is passed when adding. On OK, f.ID becomes IDOfSelectedRow so the next Refresh
            // selects the new bank, and focus returns to the list.
            using (BankDetailForm f = new BankDetailForm(-1))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.IDOfSelectedRow = f.ID;
                    Refresh();
                    banksListBox.Focus();
                }
            }
        }
        /// <summary>
        /// Does nothing when the list is empty, no row is selected or the row yields ID -1. It
        /// reloads only when the detail dialog returns OK.
        /// </summary>
        private void Edit()
        {
            //no items found?
            if (listOfBanks.Count < 1)
                return;

            //no list selected?
            if (banksListBox.SelectedIndex == -1)
                return;

            //get the ID of the selected item
            IDOfSelectedRow = UI.GetIDColumnForBoundList(banksListBox);
            
            //exit if the row wasn't found
            if (IDOfSelectedRow == -1)
                return;

            using (BankDetailForm f = new BankDetailForm(IDOfSelectedRow))
            {
                if (f.ShowDialog() == DialogResult.OK)
                    Refresh();
            }
        }
        /// <summary>
        /// Needs a non-empty list, a selected row with an ID other than -1 and a Yes answer. When
        /// listOfBanks.Remove returns false, the reasons it put in err are shown instead of
        /// reloading.
        /// </summary>
        private void Remove()
        {
            //no items found?
            if (listOfBanks.Count < 1)
                return;

            //no list selected?
            if (banksListBox.SelectedIndex == -1)
                return;

            //get the ID of the selected item
            IDOfSelectedRow = UI.GetIDColumnForBoundList(banksListBox);

            StringList err = new StringList();

            //exit if the row wasn't found, or the user doesn't confirm
            if (IDOfSelectedRow != -1 &&
                UI.ShowQueryDialog("Would you like to remove this bank?") == DialogResult.Yes)
            {
                if (listOfBanks.Remove(IDOfSelectedRow, ref err))
                    Refresh();
                else
                    UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + err.Text);
            }
        }
        #endregion
        #region Select
        /// <summary>
        /// With an empty list or no selection it returns without touching DialogResult. Otherwise
        /// it stores the row's ID and sets DialogResult to OK, or to None if the ID is -1.
        /// </summary>
        private void Close()
        {
            //no items found?
            if (listOfBanks.Count < 1)
                return;

            //no list selected?
            if (banksListBox.SelectedIndex == -1)
                return;

            //get the ID of the selected item
            IDOfSelectedRow = UI.GetIDColumnForBoundList(banksListBox);
            
            //return the result
            if (IDOfSelectedRow != -1)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.None;
        }
        #endregion
        #region Toggle Controls
        /// <summary>
        /// A null listOfBanks counts as 0 banks. With 0, Edit, Remove and the list box are disabled
        /// and the empty-list label shows; Add and Find are never changed here.
        /// </summary>
        private void ToggleControls()
        {
            int count = 0;
            
            if (listOfBanks != null) count = listOfBanks.Count;

            //are there any banks to edit?
            if (count > 0)
            {
                editButton.Enabled = true;
                removeButton.Enabled = true;
                listEmptyLabel.Visible = false;
                banksListBox.Enabled = true;
            }
            else
            {
                editButton.Enabled = false;
                removeButton.Enabled = false;
                banksListBox.Enabled = false;
                listEmptyLabel.Visible = true;
            }
        }
        #endregion
        #region Draw List Item
        /// <summary>
        /// Paints one row as two 15-pixel lines inside the 30-pixel ItemHeight. The bold name sits
        /// top left, the branch sits below it at y+15, and the formatted sort code sits on the top
        /// line at x+162.
        /// </summary>
        private void DrawList(DrawItemEventArgs e)
        {
            Brush bgColor = null;
            Font drawFontBlack = null;
            Font drawFontGray = null;

            try
            {
                //illegal Index!
                if (e.Index == -1)
                    return;

                //exit if no items are available to draw
                if (listOfBanks.Count < 1)
                    return;

                //set the correct positioning for the list items
                var foreColor = Color.Empty;
                var foreColorGrey = Color.Empty;

                // Highlight colours apply only while the item is selected and the list has focus.
                // A selected item in an unfocused list gets the normal colours.
                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) &&
                    banksListBox.Focused)
                {
                    foreColor = SystemColors.HighlightText;
                    foreColorGrey = SystemColors.HighlightText;
                }
                else
                {
                    foreColor = SystemColors.WindowText;
                    foreColorGrey = SystemColors.ControlDarkDark;
                }

                //draw the bg color
                e.DrawBackground();
                e.DrawFocusRectangle();

                // This fill covers what DrawBackground painted, so this same selected-and-focused
                // test decides the row's background.
                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) &&
                    banksListBox.Focused)
                {
                    bgColor = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(bgColor, e.Bounds);
                }
                else
                {
                    bgColor = new SolidBrush(SystemColors.Window);
                    e.Graphics.FillRectangle(bgColor, e.Bounds);
                }

                //work out the string sizes and locations
                var itemValue = listOfBanks.GetFieldAsString(e.Index, "Name");
                string lastString;
                string lastValue;

                if (itemValue != "")
                {
                    drawFontBlack = new Font(e.Font.Name, e.Font.Size, FontStyle.Bold);
                    Rectangle r = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);

                    itemValue = Helper.GetTrimmedString(itemValue, 38, true);
                    e.Graphics.DrawString(itemValue, drawFontBlack, new SolidBrush(foreColor), r);
                }

                lastString = listOfBanks.GetFieldAsString(e.Index, "branch");
                if (lastString != "")
                {
                    drawFontGray = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
                    Rectangle r = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 15, e.Bounds.Right, e.Bounds.Top + 27);

                    lastString = Helper.GetTrimmedString(lastString, 38, true);
                    e.Graphics.DrawString(lastString, drawFontGray, new SolidBrush(foreColorGrey), r);
                }

                // The sort code is formatted before the empty check, so an empty result from
                // Helper.GetFormattedSortCode leaves that column blank.
                lastValue = Helper.GetFormattedSortCode(listOfBanks.GetFieldAsString(e.Index, "SortCode"), true);
                if (lastValue != "")
                {
                    drawFontGray = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
                    Rectangle r = new Rectangle(e.Bounds.Left + 162, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);

                    lastString = Helper.GetTrimmedString(lastValue, 38, true);
                    e.Graphics.DrawString(lastValue, drawFontGray, new SolidBrush(foreColorGrey), r);
                }
            }
            finally
            {
                // Disposes the brush and fonts whether drawing finished, returned early or threw.
                // The null checks skip any that were never created.
                if (bgColor != null) bgColor.Dispose();
                if (drawFontBlack != null) drawFontBlack.Dispose();
                if (drawFontGray != null) drawFontGray.Dispose();
            }
        }
        #endregion
        #region Find
        /// <summary>
        /// Tries SortCode, RoutingNo and SWIFT with the text as typed, and stops at the first
        /// column that returns a row index.
        /// </summary>
        private void Find(string textToFind)
        {
            try
            {
                UI.ShowBusy(true);

                var idx = -1;

                //look in all fields
                idx = listOfBanks.FindRow("SortCode", textToFind);
                if (idx == -1)
                {
                    idx = listOfBanks.FindRow("RoutingNo", textToFind);
                    if (idx == -1)
                    {
                        idx = listOfBanks.FindRow("SWIFT", textToFind);
                        // The last attempt compares the SortCode column with the input after
                        // Helper.GetFormattedSortCode has reformatted it.
                        if (idx == -1)
                            idx = listOfBanks.FindRow("SortCode", Helper.GetFormattedSortCode(textToFind, true));
                    }
                }

                // With no match, the current selection is kept and no message is shown.
                if (idx != -1)
                {
                    banksListBox.SelectedIndex = idx;
                    banksListBox.Focus();
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        #endregion
        #endregion
    }
}
