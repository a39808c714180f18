/*
 * Shows the agencies in an owner-drawn list box where the user can pick one, edit it under a lock,
 * or search for it. The constructor stores the starting agency ID and builds the controls.
 * Initialize then sets the caption and search prompt and calls Refresh, which loads or reloads the
 * AgencyList, binds it to the list box, reselects the stored ID and updates which controls are
 * enabled. IDOfSelectedRow is state shared across the form: Edit and Close overwrite it from the
 * current selection, and SelectedRowID exposes it. DrawList paints each row from the bound list's
 * fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
	/// <summary>
	/// Summary description for ListForm.	
	/// </summary>
	public class AgencyListForm : Cello.StandardControls.FormControl
	{
		/// <summary>
		/// Created on the first Refresh and reloaded in place on later ones; disposed with the
		/// form.
		/// </summary>
		private AgencyList			listOfAgencies;
		/// <summary>
		/// Starts as the ID passed to the constructor, and Refresh uses it to reselect that row;
		/// Edit and Close replace it with the selected row's ID.
		/// </summary>
		private int                 IDOfSelectedRow;
        /// <summary>
        /// Prompt shown in the find dialog; Initialize replaces it when Helper.AllowMarine()
        /// returns true.
        /// </summary>
        private string TEXT_FINDBYSORTCODE = String.Format("Search by {0} name.", Setting.Global.AgencyNameSingular);

        /// <summary>
        /// Gets the selectd row ID of the parent grid.
        /// </summary>
        /// <value>The ID of the selected agency.</value>
        public int SelectedRowID  
		{
			get
			{
				return IDOfSelectedRow;
			}
		}

		private System.ComponentModel.Container components = null;
		private Cello.StandardControls.ButtonControl donelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
		private Cello.StandardControls.ButtonControl editButton;
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem listContextMenuEditItem;
		private Cello.StandardControls.ButtonControl findButton;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem listContextMenuFindItem;
		private System.Windows.Forms.ListBox agenciesListBox;
        private System.Windows.Forms.MenuItem menuItem4;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="agencyID">ID of the agency selected for display</param>
        public AgencyListForm(int agencyID)
		{
			// Stored before Initialize runs, because Refresh reads it to choose the initial
			// selection.
			IDOfSelectedRow	= agencyID;
            
            InitializeComponent();
			Initialize();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The agency list belongs to this form, so it is released here along with the
				// designer components.
				if (listOfAgencies != null)
				{
					listOfAgencies.Dispose();
				}

				// Detatch event handlers and data bindings
				UI.ClearDataBindings(this);
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.donelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.editButton = new Cello.StandardControls.ButtonControl();
            this.agenciesListBox = new System.Windows.Forms.ListBox();
            this.listContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.listContextMenuFindItem = new System.Windows.Forms.MenuItem();
            this.findButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // donelButton
            // 
            this.donelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.donelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.donelButton.Location = new System.Drawing.Point(380, 239);
            this.donelButton.Name = "donelButton";
            this.donelButton.Size = new System.Drawing.Size(75, 25);
            this.donelButton.TabIndex = 5;
            this.donelButton.Text = "Close";
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBox.Location = new System.Drawing.Point(-5, 224);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(479, 8);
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
            this.listEmptyLabel.Location = new System.Drawing.Point(66, 49);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(250, 23);
            this.listEmptyLabel.TabIndex = 24;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Location = new System.Drawing.Point(385, 16);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(70, 25);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // agenciesListBox
            // 
            this.agenciesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agenciesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.agenciesListBox.FormattingEnabled = true;
            this.agenciesListBox.IntegralHeight = false;
            this.agenciesListBox.ItemHeight = 17;
            this.agenciesListBox.Location = new System.Drawing.Point(16, 16);
            this.agenciesListBox.Name = "agenciesListBox";
            this.agenciesListBox.Size = new System.Drawing.Size(358, 198);
            this.agenciesListBox.TabIndex = 0;
            this.agenciesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.agenciesListBox_DrawItem);
            this.agenciesListBox.DoubleClick += new System.EventHandler(this.agenciesListBox_DoubleClick);
            // 
            // listContextMenu
            // 
            this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.menuItem3,
            this.listContextMenuFindItem});
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "-";
            // 
            // listContextMenuEditItem
            // 
            this.listContextMenuEditItem.Index = 1;
            this.listContextMenuEditItem.Text = "Edit";
            this.listContextMenuEditItem.Click += new System.EventHandler(this.editButton_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // listContextMenuFindItem
            // 
            this.listContextMenuFindItem.Index = 4;
            this.listContextMenuFindItem.Text = "Find";
            this.listContextMenuFindItem.Click += new System.EventHandler(this.findButton_Click);
            // 
            // findButton
            // 
            this.findButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.findButton.Location = new System.Drawing.Point(385, 49);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(70, 25);
            this.findButton.TabIndex = 4;
            this.findButton.Text = "Find";
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // AgencyListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(476, 271);
            this.ControlBox = false;
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.agenciesListBox);
            this.Controls.Add(this.donelButton);
            this.Controls.Add(this.divBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AgencyListForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "List of Yachts";
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void addButton_Click(object sender, System.EventArgs e)
		{
		}
		
		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}
		
		private void agenciesListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a row accepts it as the chosen agency rather than opening it for
			// editing.
			Close();
		}
		
		private void agenciesListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			DrawList(e);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Initializes the form.
		/// </summary>
		private void Initialize()
		{
            this.Text = "List of " + Setting.Global.AgencyNamePlural;
            this.agenciesListBox.ContextMenu = listContextMenu;  


            // The text to display when searching for a cruising agent depends on whether or not the user has marine company enabled.
            // If the user has marine company enabled, then search by marine company name or cruising
            // agent name.
            if (Helper.AllowMarine())
            {
                // Both placeholders are filled with the same singular agency name.
                TEXT_FINDBYSORTCODE = String.Format("Search by {0} company name or {1} name.", Setting.Global.AgencyNameSingular, Setting.Global.AgencyNameSingular);
            }

			Refresh();
		}

		private void Refresh()
		{
			// We need to refresh the data so that any changes are shown (do this first), then setup the linked
			// forms and controls.
			try
			{
				UI.ShowBusy(true);
				
				// BeginUpdate stops redraws while the data source changes; the finally block
				// restores drawing and the busy indicator even if loading throws.
				agenciesListBox.BeginUpdate();
				if (listOfAgencies == null)
				{
					// The first call creates the list; later calls reload the same object, so the
					// binding below always points at current data.
					listOfAgencies = new AgencyList();
				}
				else
				{
					listOfAgencies.Refresh();
				}

				agenciesListBox.DataSource = listOfAgencies.DataSet;
				agenciesListBox.ValueMember = listOfAgencies.GetDataBindingName("Name");

				// Selects the row whose ID matches the stored one; if FindRow returns -1 the list
				// box is left with no selection.
				agenciesListBox.SelectedIndex = listOfAgencies.FindRow("ID", IDOfSelectedRow);
			}
			finally
			{
				agenciesListBox.EndUpdate();
				UI.ShowBusy(false);
			}

			// Runs after the finally block so that enabling reflects the count just loaded.
			ToggleControls();
		}
		
		private void Edit()
		{
			// Ensure there are items listed.
			if (listOfAgencies.Count < 1) 
			{
				return;
			}

			if (agenciesListBox.SelectedIndex == -1)
			{
				return;
			}

			int agencyID = UI.GetIDColumnForBoundList(agenciesListBox);
            IDOfSelectedRow = agencyID;

			// Check for a lock held by another user first
			if (Lock.DoesLockExistForItem(Cello.Lock.LockTypes.Agency, agencyID))
			{
				UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
				return;
			}

			if (IDOfSelectedRow != -1)
			{
				Lock agentLock = null;

				try
				{
					// Locks the agency for the current user while the detail form is open, so
					// others reaching the check above are turned away.
					agentLock = new Lock(Cello.Lock.LockTypes.Agency, Security.User.GetFieldAsInt("ID"), agencyID, DateTime.Now);

					using(AgencyDetailForm frm = new AgencyDetailForm(IDOfSelectedRow, false, false))
					{
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{

							// Only a confirmed edit reloads the list, and Refresh reselects
							// IDOfSelectedRow, which now holds the edited agency.
							Refresh();
						}
					}
				}
				finally
				{
					// The lock is removed and disposed even if the detail form throws; a null here
					// means the Lock constructor itself failed.
					if (agentLock != null)
					{
						agentLock.Remove();
						agentLock.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// Handles invocation of the find button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void findButton_Click(object sender, System.EventArgs e)
		{
			using (FindTextForm frm = new FindTextForm())
			{
				frm.SearchLabel = TEXT_FINDBYSORTCODE;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					Find(frm.TextToFind);
				}
			}
		}

		/// <summary>
		/// Initiates a find based on the specified value.
		/// </summary>
		/// <param name="textToFind"></param>
		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);

				// Name is tried first and YachtName only when no name matches; if neither matches,
				// the selection stays as it was.
				int rowIndex = listOfAgencies.FindRow("Name", textToFind);

                if (rowIndex == -1)
                {
                    rowIndex = listOfAgencies.FindRow("YachtName", textToFind);
                }

                if (rowIndex != -1)
				{
					agenciesListBox.SelectedIndex = rowIndex;
					agenciesListBox.Focus();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}			
		}

		/// <summary>
		/// Accepts the selected agency by storing its ID and setting DialogResult, which ends a
		/// modal showing of the form when the result is OK. With an empty list or no selection it
		/// returns without changing anything.
		/// </summary>
		private void Close()
		{

			// Ensure there are items listed.
			if (listOfAgencies.Count < 1) 
			{
				return;
			}

			if (agenciesListBox.SelectedIndex == -1)
			{
				return;
			}

            // Store the ID of the selected items.
            IDOfSelectedRow = UI.GetIDColumnForBoundList(agenciesListBox);

            if (IDOfSelectedRow != -1)
			{
				DialogResult = DialogResult.OK;
			}
            else
            {
                // None keeps the form open.
                DialogResult = DialogResult.None;
            }
		}


		/// <summary>
		/// Enables/disables form controls based on the state of the lists.
		/// </summary>
		private void ToggleControls()
		{
			if (listOfAgencies == null) 
			{
				return;
			}

			// With no agencies, Edit, Find and the list are disabled, and the empty-list label
			// shows instead.
			bool hasItems = (listOfAgencies.Count > 0);

			editButton.Enabled = hasItems;
			findButton.Enabled = hasItems;
			
			listEmptyLabel.Visible = !hasItems;
			agenciesListBox.Enabled = hasItems;
		}


		/// <summary>
		/// Paints one row as up to three pieces on a line: the bold reference with a colon, the
		/// name just after it, and a "With ..." YachtName note placed 10 pixels past the measured
		/// width of reference plus name. Every font and the background brush are created on each
		/// call and disposed in the finally block.
		/// </summary>
		private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
		{
			Brush brush = null;
			Font font = null;
            Font SONameFont = null;
            Font nameFont = null;

			try
			{
				if(e.Index == -1)
				{
					return;
				}

				if (listOfAgencies.Count < 1)
				{
					return;
				}

                Color highlightFontColour;
                Color grayFontColor;

                // Highlight colours apply only when the row is selected and the list has focus; a
                // selected row in an unfocused list is drawn like any other, with its reference in
                // dark grey.
                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && agenciesListBox.Focused)
                {
                    highlightFontColour = SystemColors.HighlightText;
                    grayFontColor = SystemColors.HighlightText;
                }
                else
                {
                    highlightFontColour = SystemColors.WindowText;
                    grayFontColor = SystemColors.ControlDarkDark;
                }

				e.DrawBackground();
                e.DrawFocusRectangle();

				// Draw the background colour for the item.
				if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && agenciesListBox.Focused)
				{
					brush = new SolidBrush(SystemColors.Highlight);
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
				else
				{
					brush = new SolidBrush(SystemColors.Window);
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
			
                SizeF reference = new Size(0, 0);
                SizeF Name = new Size(0, 0);
				// Reference.
				string referenceText;
				referenceText = listOfAgencies.GetFieldAsString(e.Index, "Reference");
				if (referenceText != "")
				{
					font = new Font(e.Font.Name, e.Font.Size, FontStyle.Bold);
					Rectangle referenceRect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);
					referenceText = Helper.GetTrimmedString(referenceText, 10, true) + ":";
					e.Graphics.DrawString(referenceText, font, new SolidBrush(grayFontColor), referenceRect);
				}				
                // The measured width of the reference sets where the name starts.
                reference = e.Graphics.MeasureString(referenceText, font);



                // Name.
                string nameText;
                nameText = listOfAgencies.GetFieldAsString(e.Index, "Name");
                if (nameText != "")
				{
					nameFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
					Rectangle nameRect = new Rectangle(e.Bounds.Left + 2 + (int)reference.Width, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);
					// The name's limit shrinks as the reference grows: a reference drawn as
					// "AB12:" (5 characters) leaves a limit of 30 for the name.
					nameText = Helper.GetTrimmedString(nameText, 35 - referenceText.Length, true);
                    e.Graphics.DrawString(nameText, nameFont, new SolidBrush(highlightFontColour), nameRect);
				}
                string templateText = referenceText + nameText;
                // Reference and name are measured together to find where the YachtName note
                // begins; the list's own font is used when no name font was created.
                Name = e.Graphics.MeasureString(templateText, nameFont != null ? nameFont : e.Font);

                // Sales order ID.
                string salesOrderID;

                salesOrderID = listOfAgencies.GetFieldAsString(e.Index, "YachtName");
                if (salesOrderID != "")
                {
                    salesOrderID = String.Format("With {0}: {1}", Setting.Global.AgencyNameSingular, salesOrderID);
                    SONameFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
                    Rectangle salesOrderIDRect = new Rectangle(e.Bounds.Left + 10 + (int)Name.Width, e.Bounds.Top + 1, e.Bounds.Right, e.Bounds.Top + 16);
                    e.Graphics.DrawString(salesOrderID, SONameFont, new SolidBrush(highlightFontColour), salesOrderIDRect);
                }
			}
			finally
			{
				if (brush != null)
				{
					brush.Dispose();
				}
				if (nameFont != null)
				{
					nameFont.Dispose();
				}
				if (font != null)
				{
					font.Dispose();
				}
				if (SONameFont != null)
				{
					SONameFont.Dispose();
				}
			}
		}


		#endregion
	}
}
