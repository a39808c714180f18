/*
 * Lists contractor payments in a user control and lets the user edit, process, batch with
 * defaults, remove, print and export them. Two grids show the same ContractorPaymentsList data: a
 * GridEX grid and a Cello.StandardControls.GridControl, and Save stores both layouts for the
 * current user. Initialize must run first, because it creates the list, loads or builds the GridEX
 * layout and only then binds the second grid, which may copy the GridEX columns. SelectedFilter is
 * the shared state: Refresh turns it into the list's status filter, ToggleControls uses it to
 * enable processing, and Edit uses it to choose the Retained path. Remove, Edit, Process,
 * ProcessDefaults and EditPaymentsAdmin take their IDs from GridControl, while
 * HighlightSelectedRow, printing and export work on the GridEX grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Cello
{
    /// <summary>
    /// A list of contractor payments.
    /// </summary>
    public class ContractorPaymentListControl : System.Windows.Forms.UserControl
    {
        #region Variables

        // Filenames to load and save the list from and to
        private const string FILE_CONTRACTORPAYMENTLIST = "ContractorPaymentList";

        // Text used to toggle the visibility of the group by box
        private const string TEXT_HIDEGROUPBOX = "Hide the group box";
        private const string TEXT_SHOWGROUPBOX = "Show the group box";

        // The details of the error used when the user has not selected any items
        private const string ERROR_NOITEMSSELECTED = 
            "No items have been selected. Use the checkbox on the list to select one or more items.";

        // The details of the error used when the user has not selected a single item
        private const string ERROR_SINGLEITEMSSELECTEDONLY =
            "An item has not been selected. Use the checkbox on the list to select a single item.";

        // The details of the error used when the user has selected too many items
        private const string ERROR_TOOMANYITEMSSELECTED =
            "More than 1 item has been selected. Use the checkbox on the list to select a single item.";

        // The details of the error used when
        // the Exchange Rates are not setup
        private const string ERROR_DAYRATESNOTSETUP =
            "The exchange rates need to be setup before you can process an offshore payment. " +
            "Please ask a supervisor to setup the exchange rates and then try again.";

        // The details of the error used when admin users
        // try to process an offshore payment with unsetup exchange rates
        private const string ERROR_DAYRATESNOTSETUPADMIN =
            "The exchange rates need to be setup before you can process an offshore payment. " +
            "Please setup the exchange rates and then try again.";

        // A list of columns to show on a new grid control user
        private const string VISIBLE_COLUMNS =
            "Selector,Net,ContractorName,Year,Reference,Structure,Symbol";

        // A list of columns to show on a new DevExpress grid
        private static readonly IList<string> NEW_VISIBLE_COLUMNS =
            new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                new List<string>() { "Net", "ContractorName", "Year", "Reference", "Structure", "Symbol" });

        // A list of contractor payments
        private ContractorPaymentsList listOfContractorPayments;

        // Used to store the ID of the selected row to retain highlighting
        private int IDOfSelectedRow;

        // Used to store the position of the scroll bar
        private int scrollPos;

        // Has the list been initialised
        private bool isInitialized;

        /// <summary>
        /// Container for designer components such as imageList and uiCommandManager. Dispose
        /// releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label header2Label;
        private System.Windows.Forms.Panel gridHolderPanel;
        private System.Windows.Forms.Panel listPanel;
        /// <summary>
        /// GridEX grid whose layout is stored in Security.User.ContractorPaymentListData. The print
        /// document and the Excel export both read from this grid.
        /// </summary>
        private Janus.Windows.GridEX.GridEX contractorPaymentListGrid;
        /// <summary>
        /// Items are addressed by position elsewhere: ToggleControls enables or disables
        /// MenuItems[2], which InitializeComponent makes the "Process payments" item.
        /// </summary>
        private System.Windows.Forms.ContextMenu contractorPaymentGridContextMenu;
        private System.Windows.Forms.MenuItem editMenuItem;
        private System.Windows.Forms.MenuItem div2MmenuItem;
        private System.Windows.Forms.MenuItem processMenuItem;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private Janus.Windows.GridEX.GridEXPrintDocument contractorPaymentListPrintDocument;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem groupsMenuItem;
        private System.Windows.Forms.MenuItem collapseGroupsMenuItem;
        private System.Windows.Forms.MenuItem expandGroupsMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand add;
        private Janus.Windows.UI.CommandBars.UICommand remove2;
        private Janus.Windows.UI.CommandBars.UICommand print;
        private Janus.Windows.UI.CommandBars.UICommand customize;
        private Janus.Windows.UI.CommandBars.UICommand process2;
        private Janus.Windows.UI.CommandBars.UICommand output;
        /// <summary>
        /// Second grid over the same data set. SelectedID and GetSelectedIDs on it supply the
        /// payment IDs that the actions work on.
        /// </summary>
        private Cello.StandardControls.GridControl ContractorPaymentGridControl;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

        #endregion  

        // The various filters to use on this list
        public enum FilterTypes
        {
            BeginsWith, Contains, Equal, NotEqual, Range, Exclude
        }

        // Need to retain the selected filtr first time screen
        // is called from session
        public string SelectedFilter
        {
            // Holds the display text of the filter, such as "All Payments" or "Retained".
            // ContractorPayment.GetStatusTypeFromString turns it into a status wherever it is
            // used.
            get { return _SelectedFilter; }
            set
            { 
                // The value is stored before FilterChanged is raised, so handlers read the new
                // filter. The event fires on every assignment, even when the value is unchanged.
                EventArgs e = new EventArgs();
                _SelectedFilter = value;
                // The null check skips raising the event when nothing has subscribed.
                if (FilterChanged != null) FilterChanged(this, e);
            }
        }
        /// <summary>
        /// Initialize replaces this default with the security default before any data is loaded.
        /// </summary>
        private string _SelectedFilter = "All";

        /// <summary>
        /// These attributes show the event in the designer's property grid under the "Region"
        /// category.
        /// </summary>
        [Browsable(true)]
        [Description("FilterChanged")]
        [Category("Region")]
        public event System.EventHandler FilterChanged;

        /// <summary>
        /// Determines if the list has been initialised.
        /// </summary>
        public bool IsInitialized
        {
            // Becomes true only at the end of Initialize. If Initialize throws earlier, it stays
            // false.
            get { return isInitialized; }
        }

        // Payment scheme
        public ContractorPaymentScheme.SchemeTypes PaymentScheme
        {
            get
            {
                int schemeToTest = 0;
                // The PaymentSchemeID cell value from GridControl is parsed as text. For example
                // "12" parses to 12 and is mapped by GetSchemeTypeFromSchemeID, while text that is
                // not a whole number gives None.
                if (int.TryParse(ContractorPaymentGridControl.GetCellValue("PaymentSchemeID").ToString(), out schemeToTest))
                {
                    return ContractorPaymentScheme.GetSchemeTypeFromSchemeID(schemeToTest);
                }
                else
                {
                    return ContractorPaymentScheme.SchemeTypes.None;
                }
            }
        }

        /// <summary>
        /// Only the designer controls are built here. No data is loaded until Initialize is called.
        /// </summary>
        public ContractorPaymentListControl()
        {
            InitializeComponent();
        }

        #region Control Event Handlers

        // A change of selection in the filter drop down box
        // causes another query
        private void filterComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Redisplay the list with the selected filter
            Refresh();
        }

        private void tasksRemoveLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Remove();
        }

        private void processMenuItem_Click(object sender, System.EventArgs e)
		{
            Process();
		}
        
        private void tasksPrintListLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            PrintList();
        }

        /// <summary>
        /// Helper exports the GridEX grid. The message list is created for this call only and is
        /// not read afterwards.
        /// </summary>
        private void output_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            StringList logMessages = new StringList();

            Helper.ExportListToExcel(this.contractorPaymentListGrid, ref logMessages);
        }

        private void remove1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Remove();
        }

        private void process1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Process();
        }
        
        private void print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            PrintList();
        }

        private void customize_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            ShowFieldChooser();
        }
        
        private void contractorPaymentListGrid_LoadingRow(object sender, RowLoadEventArgs e)
        {
            FormatRow(e);
        }

        private void contractorPaymentListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F5 reloads the data, then restores the row and scroll position that the last Edit
            // stored in IDOfSelectedRow and scrollPos.
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                Refresh();
                HighlightSelectedRow();
            }
        }

        private void contractorPaymentListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            Edit();
        }

        private void editMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
        {
            // true collapses the groups and false expands them, as ToggleGroupOutlining expects.
            ToggleGroupOutlining(true);
        }

        private void expandGroupsMenuItem_Click(object sender, EventArgs e)
        {
            ToggleGroupOutlining(false);
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Initialize the list with all contractor payments until the user
        /// requests otherwise.
        /// </summary>
        public void Initialize()
        {
            // Initialize properties and constants
            contractorPaymentListGrid.GroupByBoxVisible = false;
            // The security default is first stored as its raw text. "All_Payments" is then
            // replaced with "All Payments", the text shown in the filter list, so that
            // GetStatusTypeFromString is given the spaced form. Each assignment raises
            // FilterChanged, so a default of "All_Payments" raises it twice.
            SelectedFilter = Security.GetContractorPaymentFilterDefault.ToString();
            if(Security.GetContractorPaymentFilterDefault.ToString() == "All_Payments")
            {
                SelectedFilter = "All Payments";
            }
            
            // Get data from the database.
            listOfContractorPayments = new ContractorPaymentsList(
                Security.GetContractorPaymentFilterDefault);

            // An empty stored layout means this user has no saved GridEX layout, so a default
            // layout is built. Any other content is loaded as a GridEX layout file.
            MemoryStream ms = Security.User.ContractorPaymentListData;
            if (ms.Length == 0)
            {
                BuildLayoutFile();
            }
            else
            {
                this.contractorPaymentListGrid.LoadLayoutFile(ms);
            }

            // The Net format is applied after the layout is loaded or built. A stored layout would
            // otherwise bring back its own saved format string.
            this.contractorPaymentListGrid.RootTable.Columns["Net"].FormatString = Helper.GetDecimalFormatString();

            // The same decimal format is applied to the Net column of the second grid, so both
            // grids show Net alike.
            this.ContractorPaymentGridControl.FormatColumn("Net",Helper.GetDecimalFormatString());

            // The data set is bound with an empty data member here. BuildLayoutFile binds with the
            // list's QueryName instead.
            contractorPaymentListGrid.SetDataBinding(listOfContractorPayments.DataSet, "");

            // Associate the context menu(s) with the grid
            contractorPaymentListGrid.ContextMenu = contractorPaymentGridContextMenu;
            
            // We do this again after initialisation
            contractorPaymentListGrid.ColumnAutoResize = false;
            // Setting false first means the true assignment is a real change of value rather than
            // a repeat of the current one.
            contractorPaymentListGrid.ColumnAutoResize = true;

            contractorPaymentListGrid.Refresh();
            // Runs after SelectedFilter has its default, so the process menu items match the
            // starting filter.
            this.ToggleControls();

            // The DevExpress grid is bound only after the GridEX layout exists.
            // BuildLayoutFromJanusGrid reads the GridEX columns when no DevExpress layout has been
            // saved.
            NewGridBinding();

            isInitialized = true;

            // These texts use the global singular contractor name and replace the designer's fixed
            // header texts.
            this.headerLabel.Text = "List of " + Setting.Global.ContractorNameSingular + " Payments";
            this.header2Label.Text = "Process payments to " + Setting.Global.ContractorNameSingular;
            // The second header is placed 5 pixels to the right of the first. headerLabel is
            // AutoSize, so its width depends on the contractor name.
            this.header2Label.Left = this.headerLabel.Left + this.headerLabel.Width + 5;

			// Without CanViewContractors both grids are hidden. The list has still been loaded and
			// bound above.
			if (!Security.CanViewContractors)
			{
				this.contractorPaymentListGrid.Visible = false;
				this.ContractorPaymentGridControl.Visible = false;
			}
        }

        /// <summary>
        /// Builds the default layout and saves it to the member.
        /// </summary>
        public void BuildLayoutFile()
        {
            // Set up the layout.
            GridEXLayout gridLayout = new GridEXLayout();

            // delete the current bindings before changing the layout and binding it again
            if (this.contractorPaymentListGrid.CurrentLayout != gridLayout)
            {
                this.contractorPaymentListGrid.DataBindings.Clear();
                // Rebinds with QueryName as the data member before the new layout is assigned.
                this.contractorPaymentListGrid.SetDataBinding(this.listOfContractorPayments.DataSet, this.listOfContractorPayments.QueryName);
            }

            // The cast requires the list's DataSet to be a DataView. Helper builds the layout from
            // its columns and shows only those named in VISIBLE_COLUMNS.
            gridLayout.LayoutString = Helper.BuildGridLayoutString((DataView)listOfContractorPayments.DataSet, VISIBLE_COLUMNS, string.Empty, string.Empty);
            // Assigning the layout replaces the grid's columns. That is why the Selector column is
            // inserted afterwards and not before.
            this.contractorPaymentListGrid.DesignTimeLayout = gridLayout;

            //We Insert a Selector column behind the scenes for functionality
            GridEXColumn ChecboxColumn = new GridEXColumn("Selector", Janus.Windows.GridEX.ColumnType.CheckBox);
            // ActAsSelector makes this checkbox column drive row checking, which GetCheckedRows
            // reads.
            ChecboxColumn.ActAsSelector = true;
            // Index 0 places the checkbox column first, matching its place at the head of
            // VISIBLE_COLUMNS.
            this.contractorPaymentListGrid.RootTable.Columns.Insert(0, ChecboxColumn);
        }

        /// <summary>
        /// Rebuild the grid's data.
        /// </summary>
        public override void Refresh()
        {
            // Skips everything while the control is shown in the designer, so no data call runs at
            // design time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // The finally block always clears the busy indicator, even when the list reload or the
            // status parse throws.
            try
            {
                // The busy indicator turns on before the reload, and the finally block below turns
                // it off.
                UI.ShowBusy(true);

                // Set up the filter value
                if (SelectedFilter.Length > 0 && listOfContractorPayments != null)
                {
                    // An empty SelectedFilter or a list that has not been created yet skips the
                    // reload. ToggleControls still runs in that case, so the menu state follows
                    // SelectedFilter even without data.
                    listOfContractorPayments.StatusFilter =
                        ContractorPayment.GetStatusTypeFromString(SelectedFilter);

                    // Reloads the payments with the status filter just set. The GridControl
                    // refresh that follows shows the new rows in the second grid.
                    listOfContractorPayments.Refresh();

                    //Must call this again
                    this.ContractorPaymentGridControl.Refresh();
                }

                // Setup the controls to the currently selected filter
                this.ToggleControls();
                // The admin menu is set on every refresh, so a change to AdminMode shows up at the
                // next refresh.
                this.SetContractorPaymentAdminMenu();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Saves any changes to the list.
        /// </summary>
        public bool Save()
        {
            // Without view permission nothing is written and false is returned.
            if (!Security.CanViewContractorPayments) return false;

            // Build the MemoryStream
            MemoryStream ms = new MemoryStream();
            // The GridEX layout is written into a new stream, which becomes the user's stored
            // GridEX layout.
            contractorPaymentListGrid.SaveLayoutFile(ms);

            // Assign it to the user
            Security.User.ContractorPaymentListData = ms;

            //DevExpress grid save
            MemoryStream newMemStream = new MemoryStream();
            // The stream is passed by ref, so GridControl may hand back a different stream object.
            // The one it returns is the one stored and sent to the database.
            this.ContractorPaymentGridControl.SaveLayoutToStream(ref newMemStream);
            // NewContractorPaymentListData holds the DevExpress stream, alongside the
            // GridEX stream assigned just above. Both streams are still sent to the database as
            // separate parameters.
            Security.User.NewContractorPaymentListData = newMemStream;

            // Save any changes
            try
            {
                using (DataObject db = new DataObject())
                {
                    // Both layouts are stored against the current user's ID in a single call to
                    // the stored procedure.
                    db.AddParameter("@ID", Security.User.ID);
                    db.AddParameter("@ContractorPaymentList",
                        Security.User.ToArrayIfNotNull(ms), ParameterDirection.Input, DbType.Binary);

                    //DevExpress grid save
                    db.AddParameter("@NewContractorPaymentList",
                        Security.User.ToArrayIfNotNull(newMemStream), ParameterDirection.Input, DbType.Binary);

                    db.Execute("User_UpdateContractorPaymentGrid");
                }
            }
            catch (Exception e)
            {
                // Database errors are logged and not rethrown. Save still returns true, so true
                // means permission passed, not that the write succeeded.
                Log.AddException(e);
            }

            return true;
        }

        // Remove an item from the list
        public void Remove()
        {
            // Does the security settings allow this?
            if (!Security.CanRemoveContractorPayments)
            {
               // Removal needs its own permission, separate from view and edit.
               Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
               return;
            }

            // An empty list means there is nothing to act on, so the method returns without a
            // message. Edit, Process, ProcessDefaults and EditPaymentsAdmin use the same guard.
            if (listOfContractorPayments.Count < 1) return;

            // The user must confirm. Any answer other than Yes leaves the list unchanged.
            if (Cello.UI.ShowQueryDialog(
                ContractorPayment.QUERY_REMOVEPAYMENT) != DialogResult.Yes) return;
                
			// The busy form is created before the try, so the finally block can always hide and
			// dispose it.
			BusyForm busyForm = new BusyForm();
			                
			Cello.UI.ShowBusy(true);

            try
            {
				busyForm.Show();
                busyForm.Message = "Please wait...";

				// build up a list of log messages
				StringList logMessages = new StringList();

                //DevExpress grid: changed to cope with DevExpress
                int IDToRemove = this.ContractorPaymentGridControl.SelectedID;
								
				// Only the single SelectedID is removed, whatever other rows are checked. On
				// failure, Remove fills logMessages with the reasons shown to the user.
				if (!this.listOfContractorPayments.Remove(IDToRemove, ref logMessages))
				{   
					// The busy form is hidden before the error dialog is shown so that it does not
					// cover the dialog. The finally block hides it again, which has no further
					// effect.
					busyForm.Hide();
					Cello.UI.ShowErrorDialog(	"This action could not be completed for the following reason(s):\r\r" + 
												logMessages.Text);
				}
                else
                {              
				    // The list reloads only after a successful removal.
				    this.Refresh();
                }
				
                // Restores the row stored by the last Edit, not the removed row. If that ID is no
                // longer in the grid, only the scroll position is restored.
                HighlightSelectedRow();
			}
			finally
			{
				// Cleanup runs on success, failure or exception: the busy indicator is cleared and
				// the form is hidden and disposed.
				Cello.UI.ShowBusy(false);
				busyForm.Hide();
				busyForm.Dispose();
			}
        }

        /// <summary>
        /// User can process or reverse the payments
        /// depending on the filter.
        /// </summary>
        private void ToggleControls()
        {
            // Processing is offered only for the Unprocessed and Unbatched filters. Both the
            // GridEX context menu and the GridControl menu item follow the same rule.
            if (ContractorPayment.GetStatusTypeFromString(SelectedFilter)
                == ContractorPayment.StatusViewTypes.Unprocessed)
            {
                // MenuItems[2] is processMenuItem only because of its position in the menu.
                // Reordering the context menu would toggle a different item.
                this.contractorPaymentGridContextMenu.MenuItems[2].Enabled = true;
                this.ContractorPaymentGridControl.ShowMenuClick1ItemContext = true;
            }
            else if (ContractorPayment.GetStatusTypeFromString(SelectedFilter)
                == ContractorPayment.StatusViewTypes.Unbatched)
            {
                this.contractorPaymentGridContextMenu.MenuItems[2].Enabled = true;
                this.ContractorPaymentGridControl.ShowMenuClick1ItemContext = true;
            }
            else
            {
                // Every other filter, such as Processed or Retained, disables processing on both
                // grids.
                this.contractorPaymentGridContextMenu.MenuItems[2].Enabled = false;
                this.ContractorPaymentGridControl.ShowMenuClick1ItemContext = false;
            }
        }

        // Tries to highlight the row that was selected just prior to a filter change
        private void HighlightSelectedRow()
        {
            // SelectGridRowIndexByID gives -1 when the ID is not found. Focus moves to the grid
            // only when the row was found.
            if(UI.SelectGridRowIndexByID(contractorPaymentListGrid, IDOfSelectedRow) != -1)
            {
                contractorPaymentListGrid.Focus();
            }

            // The scroll position is restored whether or not the row was found.
            UI.ScrollToPosition(contractorPaymentListGrid, scrollPos);
        }

        // Returns a DataRow collection of selected row data
        private ArrayList GetSelectedRows()
        {
            ArrayList selectedRows = new ArrayList();

            // Add each selected row to an ArrayList
            foreach (GridEXRow aRow in contractorPaymentListGrid.GetCheckedRows())
            {
                // Only rows still marked checked contribute their underlying DataRow to the
                // result.
                if (aRow.IsChecked)
                    selectedRows.Add(aRow.DataRow);
            }

            return selectedRows;
        }

        // Format some of the rows we display
        private void FormatRow(RowLoadEventArgs e)
        {
            // Format the row if we need to.
            if (e.Row.Cells["ContractorName"].Text.ToString() == string.Empty)
            {
                // When the ContractorName cell is blank, the name is built from the Surname and
                // Forenames cells. Only the displayed cell text changes, not the data.
                e.Row.Cells["ContractorName"].Text =
                    Helper.GetFullName(e.Row.Cells["Surname"].Text, e.Row.Cells["Forenames"].Text, true);
            }
        }

        // Expand or collapse the groups.
        private void ToggleGroupOutlining(bool collapseGroups)
        {
            if (collapseGroups)
            {
                contractorPaymentListGrid.CollapseGroups();
            }
            else
            {
                contractorPaymentListGrid.ExpandGroups();
            }
        }

        /// <summary>
        /// Show the Field Chooser.
        /// </summary>
        private void ShowFieldChooser()
        {
            // The chooser is owned by the parent form. Closing it raises FieldChooserClosed, which
            // saves the layout.
            contractorPaymentListGrid.ShowFieldChooser(this.ParentForm);
        }

        // Print the contractor payment list.
        private void PrintList()
        {
            // Printing needs view permission, the same check Edit uses.
            if (!Security.CanViewContractorPayments)
            {
               Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
               return;
            }

            // Show the Print Preview dialog.
            printPreviewDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            printPreviewDialog.Size = new Size(550, 450);
            // The preview shows contractorPaymentListPrintDocument, which InitializeComponent
            // links to the GridEX grid.
            printPreviewDialog.ShowDialog();
        }
        
        // Edit the selected contractor payment.
        public void Edit()
        {
            if (!Security.CanViewContractorPayments)
            {
                Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // An empty list makes Edit return without any message.
            if (listOfContractorPayments.Count < 1) return;

            int ID = ContractorPaymentGridControl.SelectedID;

            // The ID and the first visible GridEX row are stored so that HighlightSelectedRow can
            // restore them after a dialog or refresh.
            IDOfSelectedRow = ID;
            scrollPos = contractorPaymentListGrid.FirstRow;

            // Any exception from the dialogs or the exchange-rate query is logged, and the control
            // stays usable.
            try
            {
                bool showFtCSOffshore;
                bool showFtCSOffshoreNI;
                bool showFtCSSS;
                bool showFtCSMaltaSS;

                //Changed to group the Retained data management with the FtC or SS so that access can be controlled by base data
                if (ContractorPayment.GetStatusTypeFromString(SelectedFilter) == ContractorPayment.StatusViewTypes.Retained)
                {
                    // Under the Retained filter the Offshore and SS flags are forced on, so the
                    // exchange-rate check runs and the split form opens whatever the row's scheme.
                    showFtCSOffshore = true;
                    showFtCSSS = true;
                    showFtCSOffshoreNI = false;
                    showFtCSMaltaSS = false;
                }
                else
                {
                    // Otherwise the scheme of the current row picks the flags. Each comparison
                    // reads PaymentScheme again from the grid cell.
                    showFtCSOffshore = (PaymentScheme == ContractorPaymentScheme.SchemeTypes.OffShore);
                    showFtCSOffshoreNI = (PaymentScheme == ContractorPaymentScheme.SchemeTypes.OffshoreNI);
                    showFtCSSS = (PaymentScheme == ContractorPaymentScheme.SchemeTypes.SSScheme);
                    showFtCSMaltaSS = (PaymentScheme == ContractorPaymentScheme.SchemeTypes.MaltaSS);
                }

                //SfCs are not processed in batches, they are processed individually
                if (showFtCSOffshore || showFtCSOffshoreNI || showFtCSSS || showFtCSMaltaSS)
                {
                    // Set only by the query below. Any of the four schemes must pass the
                    // exchange-rate check before a form opens.
                    bool dayRatesSetup = false;

                    using (Cello.DataObject db = new Cello.DataObject())
                    {
                        db.AddParameter("@ByMonth", Cello.Setting.Global.ExtendExchangeTimeout);
                        db.Open("Currency_AllDayRateSetup");
                        // Rates count as set up when NoRateCount is 0 or less. For example a count
                        // of 3 blocks the payment screen and shows a warning instead.
                        dayRatesSetup = (db.GetFieldAsInt("NoRateCount") <= 0);
                    }

                    //Only allow processing if exchange rates are setup for the pay period
                    if (dayRatesSetup)
                    {
                        // Only Offshore and MaltaSS have a split payment form. SS and OffshoreNI
                        // payments reach the warning below.
                        if (showFtCSOffshore || showFtCSMaltaSS)
                        {
                            ContractorPaymentSplitDetailForm payForm =
                                null;

                            payForm = new ContractorPaymentSplitDetailForm(ID);

                            DialogResult result =
                                payForm.ShowDialog();

                            // After OK, the row is unchecked and then Process runs. Process reads
                            // the selection from the DevExpress grid, not from the GridEX check
                            // state.
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                //uncheck the row
                                int rowIndex = UI.SelectGridRowIndexByID(this.contractorPaymentListGrid, this.IDOfSelectedRow);
                                // The row stored in IDOfSelectedRow is looked up again in the
                                // GridEX grid, and its check box is cleared when the row exists.
                                GridEXRow determinedRow = this.contractorPaymentListGrid.GetRow(rowIndex);
                                if (determinedRow != null)
                                {
                                    determinedRow.CheckState = RowCheckState.Unchecked;
                                }
                                // Process runs straight after the split form closes with OK, and
                                // it still asks for confirmation.
                                this.Process();
                            }

                            if (payForm != null)
                            {
                                // The split form is disposed here because it is not created in a
                                // using block.
                                payForm.Dispose();
                            }
                        }
                        else
                        {
                            UI.ShowWarningDialog(
                    "There is currently no payment screen for this scheme.");
                        }

                        // The list reloads after the split form or the warning, whatever the
                        // dialog result.
                        this.Refresh();
                        HighlightSelectedRow();
                    }
                    else if (Cello.Security.CanRemoveContractorPayments)
                    {
                        // The message is chosen by CanRemoveContractorPayments: users with that
                        // right are told to set up the rates themselves.
                        UI.ShowWarningDialog(ERROR_DAYRATESNOTSETUPADMIN);
                    }
                    else
                    {
                        UI.ShowWarningDialog(ERROR_DAYRATESNOTSETUP);
                    }
                }
                else
                {
                    // Payments outside those four schemes open the standard detail form, which the
                    // using block disposes.
                    using (ContractorPaymentDetailForm screenForm =
                        new ContractorPaymentDetailForm(ID))
                    {
                        System.Windows.Forms.DialogResult result =
                            screenForm.ShowDialog();

                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Data reloads only after OK. The highlight is restored in every case.
                            this.Refresh();
                        }

                        HighlightSelectedRow();
                    }
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
        }

        // Process the payment(s).
        public void Process()
        {
            // Processing needs edit permission, unlike Edit, which needs only view permission.
            if (!Security.CanEditContractorPayments)
            {
               Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
               return;
            }

            if (listOfContractorPayments.Count < 1) return;

            //DevExpress grid changes to accomodate DevExpress
            List<int> selectedRows = this.ContractorPaymentGridControl.GetSelectedIDs();

            // Check that at least one row has been selected.
            if (selectedRows.Count > 0)
			{
                // The dialog defaults to No. Only an explicit No stops here, and any other result
                // goes on to the batch form.
                if (Cello.UI.ShowQueryDialogDefaultNo(
                    "Are you sure you want to process these payments?") == DialogResult.No) return;
			    
                // Display the batch processing information screen.
                using (PaymentBatchForm paymentBatchForm = new PaymentBatchForm(selectedRows.ToArray()))
                {
                    // The batch form gets the selected IDs as an array. Its dialog result is not
                    // checked, and the list reloads afterwards regardless.
                    paymentBatchForm.ShowDialog();
                }
                
                this.Refresh();
            }
            else
            {
                // No selected rows means an error and no batch form.
                Cello.UI.ShowErrorDialog(ERROR_NOITEMSSELECTED);
            }
        }

        /// <summary>
        /// Batches the selected payments with default settings, with no confirmation and no batch
        /// form.
        /// </summary>
        public void ProcessDefaults()
        {
            if (!Security.CanEditContractorPayments)
            {
               Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
               return;
            }

            if (listOfContractorPayments.Count < 1) return;

            // Every path below must call ShowBusy(false). If BatchWithDefaults throws, the busy
            // indicator stays on.
            Cello.UI.ShowBusy(true);

            //Devexpress grid changed to accomodate DevExpress grid
            List<int> selectedRows = this.ContractorPaymentGridControl.GetSelectedIDs();

            // Check that at least one row has been selected.
            if (selectedRows.Count > 0)
            {
                // If BatchWithDefaults throws, the ShowBusy(false) calls below are skipped.
                ContractorPayment.BatchWithDefaults(selectedRows.ToArray());

                this.Refresh();

                // Each branch clears the busy indicator itself, after the refresh on success or
                // after the error dialog.
                Cello.UI.ShowBusy(false);
            }
            else
            {
                Cello.UI.ShowErrorDialog(ERROR_NOITEMSSELECTED);
                Cello.UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Edits a payment made to an contractor.
        /// </summary>
        public void EditPaymentsAdmin()
        {
            // Does the security settings allow this?
            if (!Cello.Setting.Global.AdminMode)
            {
                // This action depends on the global AdminMode setting and not on a per-user
                // permission.
                Cello.UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            if (listOfContractorPayments.Count < 1) return;
            //Changed for DevExpress grid and also to look at any selected batch
            using (ContractorPaymentAdminEditForm form =
                new ContractorPaymentAdminEditForm(this.ContractorPaymentGridControl.SelectedID))
            {
                // Only the single SelectedID is edited. The list reloads after the form closes,
                // whatever its result.
                form.ShowDialog();
            }
            this.Refresh();

        }

        #endregion

        #region Event Processing

        // The visibility of the control has changed.
        private void ContractorPaymentListControl_VisibleChanged(object sender, System.EventArgs e)
        {
            // Runs when the control is shown and when it is hidden. Before Initialize the list is
            // null, so only ToggleControls and the admin menu run.
            Refresh();
        }

        private void filterSelect_SelectionChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Process the selected payments.
        /// </summary>
        private void tasksProcessuiButton_Click(object sender, System.EventArgs e)
        {
            Process();
        }

        private void batchDefaultuiButton_Click(object sender, EventArgs e)
        {
            ProcessDefaults();
        }

        private void tasksChooseFieldsLinkuiButton_Click(object sender, EventArgs e)
        {
            ShowFieldChooser();
        }

        /// <summary>
        /// Resets the layout to the defaults and saves it straight away, so the stored layout is
        /// overwritten.
        /// </summary>
        private void resetFormatLinkuiButton_Click(object sender, EventArgs e)
        {
            // Build the Grid
            this.BuildLayoutFile();
            // Set the grid format
            this.Save();
        }

        /// <summary>
        /// Closing the field chooser saves both layouts to the database.
        /// </summary>
        private void contractorPaymentListGrid_FieldChooserClosed(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Realigns the GridEX columns with the current query columns. For example, query columns
        /// A,B,C and grid columns B,C,D give a hidden text column A and remove D.
        /// </summary>
        private void updateGridButton_Click(object sender, EventArgs e)
        {
            // When we switch between Retained and Processed, we need to update grid columns
            List<string> queryColumns = new List<string>();
            List<string> columnsForRemoval = new List<string>();

            // The same DataView cast as in BuildLayoutFile. The query's table schema is the
            // reference for the columns.
            DataView ContractorPaymentList = (DataView)this.listOfContractorPayments.DataSet;

            // Add any missing columns in the grid
            for (int x = 0; x < ContractorPaymentList.Table.Columns.Count; x++)
            {
                string ColumnNameTemp = ContractorPaymentList.Table.Columns[x].ColumnName;
                // New query columns are added as hidden, read-only text columns, so the visible
                // layout does not change.
                if (!contractorPaymentListGrid.RootTable.Columns.Contains(ColumnNameTemp))
                {
                    contractorPaymentListGrid.RootTable.Columns.Add(ColumnNameTemp,
                        Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                    contractorPaymentListGrid.RootTable.Columns[ColumnNameTemp].Visible = false;
                }

                queryColumns.Add(ColumnNameTemp);
            }

            // Evaluate missing columns in the query result
            for (int x = 0; x < contractorPaymentListGrid.RootTable.Columns.Count; x++)
            {
                // Any grid column whose key is not a query column is marked for removal, which
                // includes the Selector column inserted by BuildLayoutFile.
                if (!queryColumns.Contains(contractorPaymentListGrid.RootTable.Columns[x].Key))
                {
                    columnsForRemoval.Add(contractorPaymentListGrid.RootTable.Columns[x].Key);
                }
            }

            //Remove missing columns as required
            foreach (string removalColumn in columnsForRemoval)
            {
                // Removal happens after the scan, so the scan's indices stay valid while it runs.
                contractorPaymentListGrid.RootTable.Columns.Remove(removalColumn);
            }

            //Update and save the grid
            Refresh();
            // The reload runs first, then Save stores the adjusted layout.
            this.Save();
        }

        private void contractorPaymentListGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            // Every grouping change writes both layouts to the database.
            this.Save();
        }

        private void contractorPaymentListGrid_CurrentLayoutChanged(object sender, EventArgs e)
        {
            // Any GridEX layout change triggers a full save of both layouts.
            this.Save();
        }

        private void PaymentHistoryButton_Click(object sender, EventArgs e)
        {
            // Opens a results form that is not modal, initialised with an empty list. It is not
            // disposed here, so it stays open until the user closes it.
            EburyResultsForm paymentInboundStatus = new EburyResultsForm();
            paymentInboundStatus.Initialise(new List<string>());
            paymentInboundStatus.Show();
        }

        #region DevXPress Grid
        private void NewGridBinding()
        {
            // Binds the same data set object that the GridEX grid uses.
            this.ContractorPaymentGridControl.DataSource = this.listOfContractorPayments.DataSet;

            // Chooses the layout source in order: the saved GridControl layout, then a copy of the
            // GridEX columns when only a GridEX layout was saved, then NEW_VISIBLE_COLUMNS for a
            // user with neither.
            if (Security.User.NewContractorPaymentListData.Length > 0)
            {
                //restore from database
                Security.User.NewContractorPaymentListData.Flush();
                // The stream is flushed and rewound so the restore reads it from the first byte,
                // whatever its current position.
                Security.User.NewContractorPaymentListData.Seek(0, SeekOrigin.Begin);
                ContractorPaymentGridControl.RestoreLayoutFromMemoryStream(Security.User.NewContractorPaymentListData);
            }
            else if (Security.User.ContractorPaymentListData.Length > 0)
            {
                //Default to Old format BuildLayoutFile
                this.ContractorPaymentGridControl.BuildLayoutFromJanusGrid(
                    this.contractorPaymentListGrid.RootTable.Columns);
            }
            else
            {
                //Brand new grid BuildLayoutFile
                this.ContractorPaymentGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
            }

            // Runs after whichever layout was applied, so every column ends with filtering off.
            DisableColumnFilters();

            //Add event handlers so we can pickup changes and save them
            this.ContractorPaymentGridControl.ColumnChanged += new EventHandler(ContractorPaymentGridControl_ColumnChanged);
            this.ContractorPaymentGridControl.ColumnPositionChanged += new EventHandler(ContractorPaymentGridControl_ColumnPositionChanged);
            this.ContractorPaymentGridControl.ColumnWidthChanged += new EventHandler(ContractorPaymentGridControl_ColumnWidthChanged);
        }

        /// <summary>
        /// This toggles the customisation window. A window that is open is destroyed rather than
        /// shown again.
        /// </summary>
        public void ShowGridCustomiser()
        {
            // Opens the customisation window when none exists. Otherwise it destroys the open one.
            if (this.ContractorPaymentGridControl.GridMainView.CustomizationForm == null)
            {
                this.ContractorPaymentGridControl.GridMainView.ShowCustomization();
            }
            else
            {
                this.ContractorPaymentGridControl.GridMainView.DestroyCustomization();
            }
        }

        public void CloseCustomiser()
        {
            // Destroys the customisation window whether or not one is open.
            this.ContractorPaymentGridControl.GridMainView.DestroyCustomization();
        }

        /// <summary>
        /// Disable column filters in the grid.
        /// </summary>
        private void DisableColumnFilters()
        {
            // Covers every column in the main view, including columns added by a restored layout.
            DevExpress.XtraGrid.Columns.GridColumnCollection columns = ContractorPaymentGridControl.GridMainView.Columns;

            for (int i = 0; i < columns.Count; i++)
            {
                // Turns off per-column filtering, so the rows shown depend only on the status
                // filter.
                columns[i].OptionsFilter.AllowFilter = false;
            }
        }

        private void ContractorPaymentGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            // A double click on the second grid opens the same Edit flow as the GridEX grid.
            this.Edit();
        }

        private void ContractorPaymentGridControl_EditClick(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void ContractorPaymentGridControl_ColumnChanged(object sender, EventArgs e)
        {
            // Each column change saves both layouts to the database at once.
            this.Save();
        }

        private void ContractorPaymentGridControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        private void ContractorPaymentGridControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            // Width changes save on every event raised, so one resize can mean several database
            // writes.
            this.Save();
        }

        public void ShowFilterList()
        {
            using (SelectForm select = new SelectForm())
            {
                // With DisableRetainedFunction set, Retained is left out of the choices. The other
                // four filters always appear.
                if (Setting.Global.DisableRetainedFunction)
                {
                    select.ItemsList = "All Payments,Processed,Unprocessed,Unbatched";
                }
                else
                {
                    select.ItemsList = "All Payments,Processed,Unprocessed,Retained,Unbatched";
                }
                if (select.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Assigning the filter raises FilterChanged before Refresh reloads the list.
                    // Cancelling leaves both unchanged.
                    this.SelectedFilter = select.SelectedText;
                    this.Refresh();
                }
            } 
        }

        private void ContractorPaymentGridControl_MenuClick1(object sender, EventArgs e)
        {
            // Menu item 1 is captioned "Process Payments". ToggleControls shows it only for the
            // Unprocessed and Unbatched filters.
            Process();
        }

        public void SetContractorPaymentAdminMenu()
        {
            // Menu item 2, "Edit Payment (Admin)", is shown only in AdminMode. Refresh calls this
            // on every reload.
            this.ContractorPaymentGridControl.ShowMenuClick2ItemContext = Cello.Setting.Global.AdminMode;
        }

        private void ContractorPaymentGridControl_MenuClick2(object sender, EventArgs e)
        {
            EditPaymentsAdmin();
        }

        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The bindings and the payment list are disposed whatever the value of disposing,
            // including when called from a finalizer.
            if (disposing && components != null)
            {
                // Only the designer container depends on disposing being true.
                components.Dispose();
            }

            // Runs whatever the value of disposing, so the bindings are cleared and the list is
            // disposed even on a finalizer call.
            UI.ClearDataBindings(this);
            if (listOfContractorPayments != null) listOfContractorPayments.Dispose();

            // Base disposal comes last, after the bindings and the list have been released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the controls and wiring. The GridEX design-time layout comes from resources and
        /// is replaced in Initialize, the header texts are defaults that Initialize overwrites, and
        /// the context menu order puts Process at index 2. Among the command bar commands only
        /// print, customize and output get click handlers, remove2 is hidden, and GridControl uses
        /// check-box multi-select with its edit and menu events routed to Edit, Process and
        /// EditPaymentsAdmin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorPaymentListControl));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.gridHolderPanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.contractorPaymentListGrid = new Janus.Windows.GridEX.GridEX();
            this.contractorPaymentGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.editMenuItem = new System.Windows.Forms.MenuItem();
            this.div2MmenuItem = new System.Windows.Forms.MenuItem();
            this.processMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.groupsMenuItem = new System.Windows.Forms.MenuItem();
            this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.contractorPaymentListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ContractorPaymentGridControl = new Cello.StandardControls.GridControl();
            this.add = new Janus.Windows.UI.CommandBars.UICommand("add");
            this.remove2 = new Janus.Windows.UI.CommandBars.UICommand("remove");
            this.print = new Janus.Windows.UI.CommandBars.UICommand("print");
            this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
            this.process2 = new Janus.Windows.UI.CommandBars.UICommand("process");
            this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
            this.headerPanel.SuspendLayout();
            this.gridHolderPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractorPaymentListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(64, 161, 218);
            this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(753, 48);
            this.headerPanel.TabIndex = 5;
            // 
            // header2Label
            // 
            this.header2Label.AutoSize = true;
            this.header2Label.BackColor = System.Drawing.Color.Transparent;
            this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header2Label.ForeColor = System.Drawing.Color.White;
            this.header2Label.Location = new System.Drawing.Point(78, 31);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(197, 14);
            this.header2Label.TabIndex = 4;
            this.header2Label.Text = "Process payments to Seafarer";
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(3, 8);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(414, 35);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "List of Contractor Payments";
            // 
            // gridHolderPanel
            // 
            this.gridHolderPanel.Controls.Add(this.listPanel);
            this.gridHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHolderPanel.Location = new System.Drawing.Point(0, 48);
            this.gridHolderPanel.Name = "gridHolderPanel";
            this.gridHolderPanel.Size = new System.Drawing.Size(753, 485);
            this.gridHolderPanel.TabIndex = 11;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.ContractorPaymentGridControl);
            this.listPanel.Controls.Add(this.contractorPaymentListGrid);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(753, 485);
            this.listPanel.TabIndex = 8;
            // 
            // contractorPaymentListGrid
            // 
            this.contractorPaymentListGrid.AllowDrop = true;
            this.contractorPaymentListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.contractorPaymentListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorPaymentListGrid.AlternatingColors = true;
            this.contractorPaymentListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
            this.contractorPaymentListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
            this.contractorPaymentListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            gridLayout.LayoutString = resources.GetString("contractorPaymentListGrid_DesignTimeLayout.LayoutString");
            this.contractorPaymentListGrid.DesignTimeLayout = gridLayout;
            this.contractorPaymentListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractorPaymentListGrid.EmptyRows = true;
            this.contractorPaymentListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.contractorPaymentListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.contractorPaymentListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.contractorPaymentListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorPaymentListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorPaymentListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.contractorPaymentListGrid.GroupByBoxVisible = false;
            this.contractorPaymentListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.contractorPaymentListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.contractorPaymentListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.contractorPaymentListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
            this.contractorPaymentListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.contractorPaymentListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
            this.contractorPaymentListGrid.Location = new System.Drawing.Point(0, 0);
            this.contractorPaymentListGrid.Name = "contractorPaymentListGrid";
            this.contractorPaymentListGrid.Size = new System.Drawing.Size(753, 485);
            this.contractorPaymentListGrid.TabIndex = 4;
            this.contractorPaymentListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(1015));
            this.contractorPaymentListGrid.FieldChooserClosed += new System.EventHandler(this.contractorPaymentListGrid_FieldChooserClosed);
            this.contractorPaymentListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorPaymentListGrid_RowDoubleClick);
            this.contractorPaymentListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.contractorPaymentListGrid_LoadingRow);
            this.contractorPaymentListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.contractorPaymentListGrid_GroupsChanged);
            this.contractorPaymentListGrid.CurrentLayoutChanged += new System.EventHandler(this.contractorPaymentListGrid_CurrentLayoutChanged);
            this.contractorPaymentListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contractorPaymentListGrid_KeyUp);
            // 
            // contractorPaymentGridContextMenu
            // 
            this.contractorPaymentGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editMenuItem,
            this.div2MmenuItem,
            this.processMenuItem,
            this.menuItem1,
            this.groupsMenuItem});
            // 
            // editMenuItem
            // 
            this.editMenuItem.Index = 0;
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // div2MmenuItem
            // 
            this.div2MmenuItem.Index = 1;
            this.div2MmenuItem.Text = "-";
            // 
            // processMenuItem
            // 
            this.processMenuItem.Index = 2;
            this.processMenuItem.Text = "Process payments";
            this.processMenuItem.Click += new System.EventHandler(this.processMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Index = 4;
            this.groupsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.collapseGroupsMenuItem,
            this.expandGroupsMenuItem});
            this.groupsMenuItem.Text = "Groups";
            // 
            // collapseGroupsMenuItem
            // 
            this.collapseGroupsMenuItem.Index = 0;
            this.collapseGroupsMenuItem.Text = "Collapse";
            this.collapseGroupsMenuItem.Click += new System.EventHandler(this.collapseGroupsMenuItem_Click);
            // 
            // expandGroupsMenuItem
            // 
            this.expandGroupsMenuItem.Index = 1;
            this.expandGroupsMenuItem.Text = "Expand";
            this.expandGroupsMenuItem.Click += new System.EventHandler(this.expandGroupsMenuItem_Click);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.contractorPaymentListPrintDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // contractorPaymentListPrintDocument
            // 
            this.contractorPaymentListPrintDocument.DocumentName = "List of Seafarer Payments";
            this.contractorPaymentListPrintDocument.GridEX = this.contractorPaymentListGrid;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Printer 16 n g.gif");
            this.imageList.Images.SetKeyName(1, "customise.gif");
            this.imageList.Images.SetKeyName(2, "excel.gif");
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.add,
            this.remove2,
            this.print,
            this.customize,
            this.process2,
            this.output});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.EditContextMenu.Key = "";
            this.uiCommandManager.Id = new System.Guid("f4c47a22-b374-4b31-91f3-95adeb2759b6");
            this.uiCommandManager.ImageList = this.imageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(753, 0);
            // 
            // ContractorPaymentGridControl
            // 
            this.ContractorPaymentGridControl.DataMember = "";
            this.ContractorPaymentGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractorPaymentGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContractorPaymentGridControl.Location = new System.Drawing.Point(0, 0);
            this.ContractorPaymentGridControl.MenuClick1ItemCaption = "Process Payments";
            this.ContractorPaymentGridControl.MenuClick2ItemCaption = "Edit Payment (Admin)";
            this.ContractorPaymentGridControl.MultiSelect = true;
            this.ContractorPaymentGridControl.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.ContractorPaymentGridControl.Name = "ContractorPaymentGridControl";
            this.ContractorPaymentGridControl.SelectedID = -1;
            this.ContractorPaymentGridControl.ShowAddItemContext = false;
            this.ContractorPaymentGridControl.ShowDeleteItemContext = false;
            this.ContractorPaymentGridControl.ShowMenuClick1ItemContext = true;
            this.ContractorPaymentGridControl.ShowMenuClick4ItemContext = false;
            this.ContractorPaymentGridControl.ShowMenuClick5ItemContext = false;
            this.ContractorPaymentGridControl.Size = new System.Drawing.Size(753, 485);
            this.ContractorPaymentGridControl.TabIndex = 5;
            this.ContractorPaymentGridControl.RowDoubleClick += new System.EventHandler(this.ContractorPaymentGridControl_RowDoubleClick);
            this.ContractorPaymentGridControl.EditClick += new System.EventHandler(this.ContractorPaymentGridControl_EditClick);
            this.ContractorPaymentGridControl.MenuClick1 += new System.EventHandler(this.ContractorPaymentGridControl_MenuClick1);
            this.ContractorPaymentGridControl.MenuClick2 += new System.EventHandler(this.ContractorPaymentGridControl_MenuClick2);
            // 
            // add
            // 
            this.add.ImageIndex = 0;
            this.add.Key = "add";
            this.add.Name = "add";
            this.add.Text = " Add ";
            // 
            // remove2
            // 
            this.remove2.ImageIndex = 1;
            this.remove2.Key = "remove";
            this.remove2.Name = "remove2";
            this.remove2.Text = " Remove ";
            this.remove2.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // print
            // 
            this.print.ImageIndex = 2;
            this.print.Key = "print";
            this.print.Name = "print";
            this.print.Text = " Print ";
            this.print.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.print_Click);
            // 
            // customize
            // 
            this.customize.ImageIndex = 3;
            this.customize.Key = "customize";
            this.customize.Name = "customize";
            this.customize.Text = " Customize ";
            this.customize.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.customize_Click);
            // 
            // process2
            // 
            this.process2.ImageIndex = 4;
            this.process2.Key = "process";
            this.process2.Name = "process2";
            this.process2.Text = " Process ";
            // 
            // output
            // 
            this.output.ImageIndex = 5;
            this.output.Key = "output";
            this.output.Name = "output";
            this.output.Text = "Output to Excel";
            this.output.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.output_Click);
            // 
            // ContractorPaymentListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gridHolderPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.TopRebar1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContractorPaymentListControl";
            this.Size = new System.Drawing.Size(753, 533);
            this.VisibleChanged += new System.EventHandler(this.ContractorPaymentListControl_VisibleChanged);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.gridHolderPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contractorPaymentListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
