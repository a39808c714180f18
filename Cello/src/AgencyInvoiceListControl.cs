/*
 * Shows a list of agency invoices in a child grid, agencyInvoiceFinancialListControl, beneath a
 * coloured header, with a context menu and a Janus command bar around it. Toolbar, menu and button
 * handlers pass control to a few action methods, and most of these check a Security permission
 * before opening a dialog or calling static AgencyInvoice methods. Initialize must run first: it
 * sets the header text from global settings, sets the default filter, loads the grid, and restores
 * the user's saved grid layout or builds a new one. SelectedFilter is the shared state, and
 * Refresh reloads the grid from it after filter changes and after successful actions. Column edits
 * in the grid call Save, which stores the layout streams on Security.User and in the database.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.CommandBars;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Drawing.Printing;
using Janus.Windows.UI.Tab;
using System.Data.SqlClient;
using Cello.Schemas;

namespace Cello
{
	/// <summary>
	/// Summary description for AgencyInvoiceListControl.
	/// </summary>
    public class AgencyInvoiceListControl : System.Windows.Forms.UserControl
	{
		#region Constant Values
		private const string FILE_AGENCYINVOICELIST						= "AgencyInvoiceList";

        private const string TEXT_HIDEGROUPBOX                          = "Hide the group box";
        private const string TEXT_SHOWGROUPBOX                          = "Show the group box";

        private const string ERROR_NOITEMSSELECTED                      = "No items have been selected. Use the checkbox on the list to selected one or items.";
        #endregion
        #region Control Events
        /// <summary>
        /// Raised by the SelectedFilter setter on every assignment, including assignment of the
        /// same value and the default set during Initialize.
        /// </summary>
        [Browsable(true), Description("FilterChanged"), Category("Region")]
        public event EventHandler FilterChanged;
        #endregion
        #region Lifecycle Methods
        public AgencyInvoiceListControl()
		{
			InitializeComponent();
		}
        #endregion
        #region Public Enumerations
        /// <summary>
        /// The designer gives this type to the child grid's FilterType property and sets it to
        /// BeginsWith.
        /// </summary>
        public enum FilterTypes
        {
            BeginsWith,
            Contains,
            Equal,
            NotEqual,
            Range,
            Exclude,
            Starts
        }
        #endregion
        #region Properties
        /// <summary>
        /// Stores the filter which has been selected.  This is basically the choice the ShowFilterList has made.
        /// </summary>
        public string SelectedFilter
        {
            get
            {
                return _SelectedFilter;
            }
            // Assigns the value and then raises FilterChanged, so subscribers can read the new
            // value in their handler.
            set
            {
                EventArgs e = new EventArgs();
                _SelectedFilter = value;
                if (FilterChanged != null)
                    FilterChanged(this, e);
            }
        }
        /// <summary>
        /// Holds "All" until Initialize replaces it with the filter default from Security.
        /// </summary>
        private string _SelectedFilter = "All";

        /// <summary>
        /// Stores the ID of the row which is currently selected.
        /// </summary>
        private int IDOfSelectedRow
        {
            get
            {
                // Reads the selection from the child grid. The action methods below treat -1 as no
                // invoice selected and do nothing in that case.
                return this.agencyInvoiceFinancialListControl.SelectedInvoice;
            }
        }

        public bool IsInitialized
        {
            get
            {
                // Becomes true only at the end of Initialize, after the grid has loaded its
                // layout.
                return this.isInitialized;
            }
        }
        #endregion

        #region Events
        private void remove1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.Remove();
        }

        private void payment_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.AddPayment();
        }

        private void payContractor_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.MakePayment();
        }

        private void print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.PrintList();
        }

        private void customize_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.ShowFieldChooser();
        }

        /// <summary>
        /// Exports through the child grid directly and bypasses the action methods.
        /// </summary>
        private void output_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.agencyInvoiceFinancialListControl.ExportToExcel();
        }
        private void Allocate1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.Allocate();
        }


		/// <summary>
		/// Refresh reloads the grid using the value currently held in SelectedFilter.
		/// </summary>
		private void filterComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.Refresh();

		}

        private void tasksRemoveLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            
		}

		private void tasksAllocateLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            
		}

		private void tasksAddPaymentLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            
		}

		private void tasksPayContractorLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.MakePayment();
		}

		private void tasksToggleGroupBoxLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            
		}

        private void tasksPrintListLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.PrintList();
		}

		private void tasksChooseFieldsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
           
		}



		private void editMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void payContractorMenuItem_Click(object sender, System.EventArgs e)
		{
			this.MakePayment();
		}

		private void removeMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}
        #endregion
        #region Initialization Methods
        public void Initialize()
		{
			// When Setting.Global is null, the designer's header and print document texts stay in
			// place.
			if(Setting.Global != null)
			{
                this.headerLabel.Text = "List of " + Setting.Global.AgencyNameSingular + " Invoices";
                // headerLabel is AutoSize, so its width changes with the agency name. The subtitle
                // is moved to start 5 pixels after the title's right edge.
                this.header2Label.Left = this.headerLabel.Left + this.headerLabel.Width + 5;
                this.agencyInvoiceListPrintDocument.DocumentName = "List of " + Setting.Global.AgencyNameSingular + " Invoices";
			}

            this.agencyInvoiceFinancialListControl.GroupByBoxVisible = false;
            // This assignment also raises FilterChanged.
            this.SelectedFilter = Security.GetAgencyInvoiceFilterDefault.ToString();

            // The first load uses the Unprocessed view directly. The filter set above is used from
            // the next Refresh onward.
            this.agencyInvoiceFinancialListControl.Initialize(Cello.AgencyInvoice.StatusViewTypes.Unprocessed);
            this.agencyInvoiceFinancialListControl.OnSelectionChanged += new EventHandler(AgencyInvoiceFinancialListControl_OnSelectionChanged);

            // A zero-length stream means the user has no saved layout, so the default layout is
            // built instead.
            MemoryStream gridFiles = Security.User.AgencyInvoiceListData;

            if (gridFiles.Length == 0)
                this.BuildLayoutFile();
            else
                this.agencyInvoiceFinancialListControl.LoadLayoutFile(gridFiles);

            this.isInitialized = true;

            // The grid has already been loaded by this point. Users without agency view permission
            // only have it hidden from them.
            if (!Security.CanViewAgencies)
                this.agencyInvoiceFinancialListControl.Visible = false;
        }

        public void BuildLayoutFile()
        {
            this.agencyInvoiceFinancialListControl.BuildLayoutFile();
        }

        /// <summary>
        /// Overrides Control.Refresh so that it reloads data as well as repainting. Busy state is
        /// cleared in finally, so the busy indicator is removed even if loading throws.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy(true);

                // Spaces are removed before the filter text is mapped to a status. For example,
                // "DirectBilling CreditNote" from ShowFilterList becomes
                // "DirectBillingCreditNote".
                this.agencyInvoiceFinancialListControl.Initialize(Cello.AgencyInvoice.GetStatusTypeFromString(this.SelectedFilter.Replace(" ", "")));

                this.ToggleControls();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Returns false without saving when the user lacks view permission. Otherwise it returns
        /// true even when the database write fails, because that exception is only logged.
        /// </summary>
        public bool Save()
		{
			if(!Security.CanViewAgencyInvoices)
				return false;

            MemoryStream gridData = new MemoryStream();
            MemoryStream newContractorGridData = new MemoryStream();
			
            // The child grid writes its main layout into gridData and a second layout into
            // newContractorGridData, which is passed by ref.
            this.agencyInvoiceFinancialListControl.SaveLayoutFile(gridData, ref newContractorGridData);

            // Both streams are stored on Security.User before the database call, so the in-memory
            // copy is updated even if the write below fails.
            Security.User.AgencyInvoiceListData = gridData;
            Security.User.NewAgencyInvoiceListData = newContractorGridData;

            try
            {
                using (DataObject dataObject = new DataObject())
                {
                    dataObject.AddParameter("@ID", Security.User.ID);
                    // Each stream goes through Security.User.ToArrayIfNotNull and is sent as a
                    // Binary parameter to User_UpdateAgencyInvoiceGrid, keyed by the user's ID.
                    dataObject.AddParameter("@AgencyInvoiceList", Security.User.ToArrayIfNotNull(gridData), System.Data.ParameterDirection.Input, System.Data.DbType.Binary);
                    dataObject.AddParameter("@NewAgencyInvoiceList", Security.User.ToArrayIfNotNull(newContractorGridData), System.Data.ParameterDirection.Input, System.Data.DbType.Binary);
                    dataObject.Execute("User_UpdateAgencyInvoiceGrid");
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

            return true;
		}

        #endregion
        #region Protected/Private Methods
        /// <summary>
        /// Disables context menu positions 1 to 5, which by the designer's order are separator,
        /// Pay, separator, Remove, separator. Edit at 0 and Groups at 6 remain enabled.
        /// </summary>
        private void ToggleControls()
        {
            this.agencyInvoiceGridContextMenu.MenuItems[1].Enabled = false;
            this.agencyInvoiceGridContextMenu.MenuItems[2].Enabled = false;
            this.agencyInvoiceGridContextMenu.MenuItems[3].Enabled = false;
            this.agencyInvoiceGridContextMenu.MenuItems[4].Enabled = false;
            this.agencyInvoiceGridContextMenu.MenuItems[5].Enabled = false;

            if (Cello.AgencyInvoice.GetStatusTypeFromString(this.SelectedFilter) == Cello.AgencyInvoice.StatusViewTypes.Unprocessed)
            {
                
            }
            else
            {
                Cello.AgencyInvoice.StatusViewTypes viewTypes = Cello.AgencyInvoice.GetStatusTypeFromString(this.SelectedFilter);
            }

           Cello.AgencyInvoice.StatusViewTypes viewType = Cello.AgencyInvoice.GetStatusTypeFromString(this.SelectedFilter);



        }

        /// <summary>
        /// Takes the DataRow of each checked grid row, checking IsChecked again on every row that
        /// GetCheckedRows returns.
        /// </summary>
        private ArrayList GetSelectedRows()
        {
            ArrayList svArr = new ArrayList();

            foreach (Janus.Windows.GridEX.GridEXRow row in this.agencyInvoiceFinancialListControl.GetCheckedRows())
            {
                if (row.IsChecked)
                    svArr.Add(row.DataRow);
            }

            return svArr;
        }

        /// <summary>
        /// When a row's ContractorName cell is empty, fills it from the Surname and Forenames cells
        /// using Helper.GetFullName.
        /// </summary>
        private void FormatRow(RowLoadEventArgs e)
		{
            if (e.Row.Cells["ContractorName"].Text.ToString() == String.Empty)
            {
                e.Row.Cells["ContractorName"].Text = Helper.GetFullName(e.Row.Cells["Surname"].Text, e.Row.Cells["Forenames"].Text, true);
            }
		}

        private void ShowFieldChooser()
        {
            this.agencyInvoiceFinancialListControl.ShowFieldChooser(this.ParentForm);
        }

        public void ShowGridCustomiser()
        {
            this.agencyInvoiceFinancialListControl.ShowGridCustomiser();
        }

        public void CloseCustomiser()
        {
            this.agencyInvoiceFinancialListControl.CloseCustomiser();
        }

        private void PrintList()
		{
			if(!Security.CanViewAgencyInvoices)
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}
        }

        /// <summary>
        /// Opens a detail form for the selected invoice and refreshes only when that form returns
        /// OK. Exceptions are logged and no message is shown to the user.
        /// </summary>
        private void Edit()
		{
			if(!Security.CanViewAgencyInvoices)
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			try
			{
                // The current row is read before the -1 check, and its child row count decides
                // which form opens.
                GridEXRow currentRow = this.agencyInvoiceFinancialListControl.GetRow();
				
				if(this.IDOfSelectedRow != -1)
				{
                    // A row that has children opens AgencyInvoiceDetailForm. A row without
                    // children opens TimesheetDetailForm with the same ID.
                    if (currentRow.Children > 0)
                    {
                        using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(this.IDOfSelectedRow))
                        {
                            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                this.Refresh();
                            }
                        }
                    }
                    else
                    {
                        using (TimesheetDetailForm form = new TimesheetDetailForm(this.IDOfSelectedRow))
                        {
                            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                this.Refresh();
                            }
                        }
                    }
                    
                } 

            }
            catch (Exception ex)
			{
				Log.AddException(ex);
			}
		}

        /// <summary>
        /// Asks for confirmation and removes the invoice through the child grid while a busy form
        /// is shown, then reloads. Declining the prompt returns before anything is changed.
        /// </summary>
        public void Remove()
        {
            if (!Security.CanRemoveAgencyInvoices)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            if (UI.ShowQueryDialog("Are you sure you want to remove this Invoice?") != DialogResult.Yes)
                return;

            // Created outside try so that finally can always hide and dispose it, even when Remove
            // throws.
            BusyForm busyForm = new BusyForm();
            UI.ShowBusy(true);

            try
            {
                busyForm.Show();
                busyForm.Message = "Please wait...";

                // The child grid decides which rows to remove; no ID is passed from here.
                this.agencyInvoiceFinancialListControl.Remove();

                // Refresh the screen.
                this.Refresh();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            finally
            {
                UI.ShowBusy(false);
                busyForm.Hide();
                busyForm.Dispose();
            }
        }

        /// <summary>
        /// Requires agency payment edit permission. The allocation form is opened without a
        /// selected invoice, and the list refreshes only on OK.
        /// </summary>
        public void Allocate()
        {
            if (!Security.CanEditAgencyPayments)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            using (AgencyPaymentAllocationForm form = new AgencyPaymentAllocationForm())
            {
               
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Records a payment that matches the selected invoice. With the Unprocessed filter the
        /// user is first asked to post it, and declining makes no change. With any other filter the
        /// payment is added without that prompt.
        /// </summary>
        public void AddPayment()
        {
            if (!Security.CanEditAgencyPayments)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            if (this.IDOfSelectedRow != -1)
            {
                // Uses the same space-stripping as Refresh, so the filter text maps to the same
                // status here.
                if(Cello.AgencyInvoice.GetStatusTypeFromString(this.SelectedFilter.Replace(" ", "")) == Cello.AgencyInvoice.StatusViewTypes.Unprocessed)
                {
                    if(MessageBox.Show("Would you like to post this invoice?","",MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Posting marks the invoice as posted and fully allocated before the
                        // matching payment is created.
                        Cello.AgencyInvoice.SetAsPosted(true, this.IDOfSelectedRow);
                        Cello.AgencyInvoice.SetAsFullyAllocated(true, this.IDOfSelectedRow);

                        // AddMatchingPayment returns the new payment's ID, which is combined with
                        // the invoice ID to build the allocation detail form.
                        int paymentID = Cello.AgencyInvoice.AddMatchingPayment(this.IDOfSelectedRow);

                        using (AgencyPaymentAllocationDetailForm form = new AgencyPaymentAllocationDetailForm(this.IDOfSelectedRow, paymentID))
                        {
                            // The form is never displayed; only its Save is called, and then the
                            // list reloads.
                            form.Save();
                            this.Refresh();
                        }
                    }
                }
                else
                {
                    int paymentID = Cello.AgencyInvoice.AddMatchingPayment(this.IDOfSelectedRow);
                    using (AgencyPaymentAllocationDetailForm form = new AgencyPaymentAllocationDetailForm(this.IDOfSelectedRow, paymentID))
                    {
                        form.Save();
                        this.Refresh();
                    }
                }
            }
		}

		/// <summary>
		/// Checks contractor payment permission rather than agency payment permission, and opens
		/// ContractorPaymentForm for the selected invoice's ID.
		/// </summary>
		private void MakePayment()
		{
			if(!Security.CanEditContractorPayments)
			{
				UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
				return;
			}

			if(this.IDOfSelectedRow != -1)
			{
				try
				{
					using (ContractorPaymentForm form = new ContractorPaymentForm(this.IDOfSelectedRow))
					{
						if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							this.Refresh();
						}
					}
				}
				catch (Exception ex)
				{
					Log.AddException(ex);
				}
			}
        }
        /// <summary>
        /// Prints the selected invoice and may then offer to post it. Failures are logged only.
        /// </summary>
        public void PrintInvoice()
        {
            if (!Security.CanViewAgencyInvoices)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            StringList documents = new StringList();

            try
            {
                // The && short-circuits, so PrintInvoice is not called when nothing is selected.
                // The prompt only appears when printing returned true.
                if (this.IDOfSelectedRow != -1 && Cello.AgencyInvoice.PrintInvoice(this.IDOfSelectedRow, ref documents, false))
                {
                    if(AgencyInvoice.CanBePosted(this.IDOfSelectedRow))
                    {
                        if (MessageBox.Show("Would you like to post this invoice?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Receives the same documents list, by ref, that PrintInvoice filled,
                            // followed by a reload.
                            Cello.AgencyInvoice.PostInvoiceToAccess(this.IDOfSelectedRow, ref documents);

                            this.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        public void PreviewInvoice()
        {
            // Passes the selected ID together with the grid's SelectedTypeID, and reloads when the
            // preview call returns true.
            if (Cello.AgencyInvoice.PreviewInvoice(this.IDOfSelectedRow, this.agencyInvoiceFinancialListControl.SelectedTypeID))
            {
                this.Refresh();
            }
        } 
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The designer's components are disposed only when disposing is true. Data bindings
			// are cleared on both paths before the base class disposes.
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}

			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyInvoiceListControl));
this.headerPanel = new System.Windows.Forms.Panel();
this.header2Label = new System.Windows.Forms.Label();
this.headerLabel = new System.Windows.Forms.Label();
this.gridHolderPanel = new System.Windows.Forms.Panel();
this.listPanel = new System.Windows.Forms.Panel();
this.agencyInvoice = new Cello.Schemas.AgencyInvoice();
this.agencyInvoiceGridContextMenu = new System.Windows.Forms.ContextMenu();
this.editMenuItem = new System.Windows.Forms.MenuItem();
this.div2MmenuItem = new System.Windows.Forms.MenuItem();
this.payContractorMenuItem = new System.Windows.Forms.MenuItem();
this.menuItem1 = new System.Windows.Forms.MenuItem();
this.removeMenuItem = new System.Windows.Forms.MenuItem();
this.menuItem2 = new System.Windows.Forms.MenuItem();
this.groupsMenuItem = new System.Windows.Forms.MenuItem();
this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
this.agencyInvoiceListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
this.imageList = new System.Windows.Forms.ImageList(this.components);
this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
this.agencyInvoiceItemTableAdapter1 = new Cello.Schemas.AgencyInvoiceTableAdapters.AgencyInvoiceItemTableAdapter();
this.agencyInvoiceTableAdapter1 = new Cello.Schemas.AgencyInvoiceTableAdapters.AgencyInvoiceListTableAdapter();
this.agencyInvoiceFinancialListControl = new Cello.AgencyInvoiceFinancialListControl();
this.add = new Janus.Windows.UI.CommandBars.UICommand("add");
this.remove2 = new Janus.Windows.UI.CommandBars.UICommand("remove");
this.print = new Janus.Windows.UI.CommandBars.UICommand("print");
this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
this.payment = new Janus.Windows.UI.CommandBars.UICommand("payment");
this.payContractor = new Janus.Windows.UI.CommandBars.UICommand("payContractor");
this.output = new Janus.Windows.UI.CommandBars.UICommand("output");
this.Allocate2 = new Janus.Windows.UI.CommandBars.UICommand("Allocate");
this.headerPanel.SuspendLayout();
this.gridHolderPanel.SuspendLayout();
this.listPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.agencyInvoice)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
this.SuspendLayout();
// 
// headerPanel
// 
this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(161)), ((System.Byte)(218)));
this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
this.headerPanel.Controls.Add(this.header2Label);
this.headerPanel.Controls.Add(this.headerLabel);
this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.headerPanel.Location = new System.Drawing.Point(0, 0);
this.headerPanel.Name = "headerPanel";
this.headerPanel.Size = new System.Drawing.Size(727, 48);
this.headerPanel.TabIndex = 1;
// 
// header2Label
// 
this.header2Label.AutoSize = true;
this.header2Label.BackColor = System.Drawing.Color.Transparent;
this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
this.header2Label.ForeColor = System.Drawing.Color.White;
this.header2Label.Location = new System.Drawing.Point(75, 31);
this.header2Label.Name = "header2Label";
this.header2Label.Size = new System.Drawing.Size(167, 14);
this.header2Label.TabIndex = 4;
this.header2Label.Text = "Manage and edit invoices";
// 
// headerLabel
// 
this.headerLabel.AutoSize = true;
this.headerLabel.BackColor = System.Drawing.Color.Transparent;
this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
this.headerLabel.ForeColor = System.Drawing.Color.White;
this.headerLabel.Location = new System.Drawing.Point(3, 8);
this.headerLabel.Name = "headerLabel";
this.headerLabel.Size = new System.Drawing.Size(351, 35);
this.headerLabel.TabIndex = 6;
this.headerLabel.Text = "List of Agency Invoices";
// 
// gridHolderPanel
// 
this.gridHolderPanel.Controls.Add(this.listPanel);
this.gridHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.gridHolderPanel.Location = new System.Drawing.Point(0, 48);
this.gridHolderPanel.Name = "gridHolderPanel";
this.gridHolderPanel.Size = new System.Drawing.Size(727, 682);
this.gridHolderPanel.TabIndex = 10;
// 
// listPanel
// 
this.listPanel.Controls.Add(this.agencyInvoiceFinancialListControl);
this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.listPanel.Location = new System.Drawing.Point(0, 0);
this.listPanel.Name = "listPanel";
this.listPanel.Size = new System.Drawing.Size(727, 682);
this.listPanel.TabIndex = 8;
// 
// agencyInvoice
// 
this.agencyInvoice.DataSetName = "AgencyInvoice";
this.agencyInvoice.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
// 
// agencyInvoiceGridContextMenu
// 
this.agencyInvoiceGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
this.editMenuItem,
this.div2MmenuItem,
this.payContractorMenuItem,
this.menuItem1,
this.removeMenuItem,
this.menuItem2,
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
// payContractorMenuItem
// 
this.payContractorMenuItem.Index = 2;
this.payContractorMenuItem.Text = "Pay Seafarer";
this.payContractorMenuItem.Click += new System.EventHandler(this.payContractorMenuItem_Click);
// 
// menuItem1
// 
this.menuItem1.Index = 3;
this.menuItem1.Text = "-";
// 
// removeMenuItem
// 
this.removeMenuItem.Index = 4;
this.removeMenuItem.Text = "Remove";
this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
// 
// menuItem2
// 
this.menuItem2.Index = 5;
this.menuItem2.Text = "-";
// 
// groupsMenuItem
// 
this.groupsMenuItem.Index = 6;
this.groupsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
this.collapseGroupsMenuItem,
this.expandGroupsMenuItem});
this.groupsMenuItem.Text = "Groups";
// 
// collapseGroupsMenuItem
// 
this.collapseGroupsMenuItem.Index = 0;
this.collapseGroupsMenuItem.Text = "Collapse";
// 
// expandGroupsMenuItem
// 
this.expandGroupsMenuItem.Index = 1;
this.expandGroupsMenuItem.Text = "Expand";
// 
// agencyInvoiceListPrintDocument
// 
this.agencyInvoiceListPrintDocument.DocumentName = "List of Agency Invoices";
this.agencyInvoiceListPrintDocument.FitColumns = Janus.Windows.GridEX.FitColumnsMode.SizingColumns;
// 
// printPreviewDialog
// 
this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
this.printPreviewDialog.Document = this.agencyInvoiceListPrintDocument;
this.printPreviewDialog.Enabled = true;
this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
this.printPreviewDialog.Name = "printPreviewDialog";
this.printPreviewDialog.UseAntiAlias = true;
this.printPreviewDialog.Visible = false;
// 
// imageList
// 
this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
this.imageList.TransparentColor = System.Drawing.Color.Transparent;
this.imageList.Images.SetKeyName(0, "Printer 16 n g.gif");
this.imageList.Images.SetKeyName(1, "remove.gif");
this.imageList.Images.SetKeyName(2, "addpayment.gif");
this.imageList.Images.SetKeyName(3, "customise.gif");
this.imageList.Images.SetKeyName(4, "excel.gif");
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
this.payment,
this.payContractor,
this.output,
this.Allocate2});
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
this.TopRebar1.Size = new System.Drawing.Size(727, 0);
// 
// agencyInvoiceItemTableAdapter1
// 
this.agencyInvoiceItemTableAdapter1.ClearBeforeFill = true;
// 
// agencyInvoiceTableAdapter1
// 
this.agencyInvoiceTableAdapter1.ClearBeforeFill = true;
// 
// agencyInvoiceFinancialListControl
// 
this.agencyInvoiceFinancialListControl.AgencyID = 0;
this.agencyInvoiceFinancialListControl.Dock = System.Windows.Forms.DockStyle.Fill;
this.agencyInvoiceFinancialListControl.FilterType = Cello.AgencyInvoiceListControl.FilterTypes.BeginsWith;
this.agencyInvoiceFinancialListControl.Find = "";
this.agencyInvoiceFinancialListControl.GroupByBoxVisible = false;
this.agencyInvoiceFinancialListControl.Location = new System.Drawing.Point(0, 0);
this.agencyInvoiceFinancialListControl.Name = "agencyInvoiceFinancialListControl";
this.agencyInvoiceFinancialListControl.Size = new System.Drawing.Size(727, 682);
this.agencyInvoiceFinancialListControl.TabIndex = 229;
this.agencyInvoiceFinancialListControl.OnRefresh += new System.EventHandler(this.agencyInvoiceFinancialListControl_OnRefresh);
this.agencyInvoiceFinancialListControl.ColumnChanged += new System.EventHandler(this.agencyInvoiceFinancialListControl_ColumnChanged);
this.agencyInvoiceFinancialListControl.ColumnPositionChanged += new System.EventHandler(this.agencyInvoiceFinancialListControl_ColumnPositionChanged);
this.agencyInvoiceFinancialListControl.ColumnWidthChanged += new System.EventHandler(this.agencyInvoiceFinancialListControl_ColumnWidthChanged);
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
// payment
// 
this.payment.ImageIndex = 4;
this.payment.Key = "payment";
this.payment.Name = "payment";
this.payment.Text = " Add Payment ";
this.payment.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.payment_Click);
// 
// payContractor
// 
this.payContractor.ImageIndex = 5;
this.payContractor.Key = "payContractor";
this.payContractor.Name = "payContractor";
this.payContractor.Text = " Pay Seafarer";
this.payContractor.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.payContractor_Click);
// 
// output
// 
this.output.ImageIndex = 6;
this.output.Key = "output";
this.output.Name = "output";
this.output.Text = "Output to Excel";
this.output.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.output_Click);
// 
// Allocate2
// 
this.Allocate2.ImageIndex = 2;
this.Allocate2.Key = "Allocate";
this.Allocate2.Name = "Allocate2";
this.Allocate2.Text = "Allocate";
// 
// AgencyInvoiceListControl
// 
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
this.Controls.Add(this.gridHolderPanel);
this.Controls.Add(this.headerPanel);
this.Controls.Add(this.TopRebar1);
this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
this.Name = "AgencyInvoiceListControl";
this.Size = new System.Drawing.Size(727, 730);
this.headerPanel.ResumeLayout(false);
this.headerPanel.PerformLayout();
this.gridHolderPanel.ResumeLayout(false);
this.listPanel.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.agencyInvoice)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
this.ResumeLayout(false);

		}
		#endregion
		#endregion

        #region Process Commands
        /// <summary>
        /// Reloads the grid from SelectedFilter.
        /// </summary>
        private void filterSelect_SelectionChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void AgencyInvoiceFinancialListControl_OnSelectionChanged(object sender, EventArgs e)
        {
            
        }
        private void tasksRemoveuiButton_Click(object sender, EventArgs e)
        {
            this.Remove();
        }

        private void tasksAddPaymentuiButton_Click(object sender, EventArgs e)
        {
            this.AddPayment();
        }

        private void tasksAllocateuiButton_Click(object sender, EventArgs e)
        {
            this.Allocate();
        }

        private void viewInvoiceuiButton_Click(object sender, EventArgs e)
        {
            this.PreviewInvoice();
        }

        private void printInvoiceuiButton_Click(object sender, EventArgs e)
        {
            this.PrintInvoice();
        }

        private void tasksChooseFieldsLinkuiButton_Click(object sender, EventArgs e)
        {
            this.ShowFieldChooser();
        }

        private void resetFormatLinkuiButton_Click(object sender, EventArgs e)
        {
            // Rebuilds the default layout and saves it at once, so the next Initialize loads it
            // instead of the older stored layout.
            this.BuildLayoutFile();
            this.Save();
        }

        private void updateGridButton_Click(object sender, EventArgs e)
        {
            // Lets the child grid update, then saves the resulting layout.
            this.agencyInvoiceFinancialListControl.UpdateGrid();
            this.Save();
        }
        /// <summary>
        /// The child grid asks for a reload, and this control's current filter is applied to it.
        /// </summary>
        private void agencyInvoiceFinancialListControl_OnRefresh(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Offers the filters as a comma-separated list. OK assigns the chosen text, which raises
        /// FilterChanged, and then reloads. Cancel leaves the filter unchanged.
        /// </summary>
        public void ShowFilterList()
        {
            using(SelectForm form = new SelectForm())
            {
                form.ItemsList = "All,Invoiced,Allocated,Unprocessed,CreditNote,DirectBilling CreditNote,Proforma";
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.SelectedFilter = form.SelectedText;

                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Each column edit, move or resize calls Save, so every such change is written to the
        /// database straight away.
        /// </summary>
        private void agencyInvoiceFinancialListControl_ColumnChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        private void agencyInvoiceFinancialListControl_ColumnPositionChanged(object sender, EventArgs e)
        {
            this.Save();
        }

        private void agencyInvoiceFinancialListControl_ColumnWidthChanged(object sender, EventArgs e)
        {
            this.Save();
        }
        #endregion
        #region Fields

        /// <summary>
        /// Indicates whether this control has been initialized.
        /// </summary>
        private bool isInitialized = false;

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Panel gridHolderPanel;
        private System.Windows.Forms.Panel listPanel;
        /// <summary>
        /// ToggleControls disables items by position, so changing the menu's item order changes
        /// which items it disables.
        /// </summary>
        private System.Windows.Forms.ContextMenu agencyInvoiceGridContextMenu;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem div2MmenuItem;
		private System.Windows.Forms.MenuItem removeMenuItem;
		private Janus.Windows.GridEX.GridEXPrintDocument agencyInvoiceListPrintDocument;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.MenuItem payContractorMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem groupsMenuItem;
        private System.Windows.Forms.MenuItem collapseGroupsMenuItem;
        private System.Windows.Forms.MenuItem expandGroupsMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private UICommandManager uiCommandManager;
        private UIRebar BottomRebar1;
        private UICommand add;
        private UICommand remove2;
        private UICommand print;
        private UICommand customize;
        private UIRebar TopRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UICommand payment;
        private UICommand payContractor;
        private Schemas.AgencyInvoiceTableAdapters.AgencyInvoiceItemTableAdapter agencyInvoiceItemTableAdapter1;
        private Schemas.AgencyInvoiceTableAdapters.AgencyInvoiceListTableAdapter agencyInvoiceTableAdapter1;
        private Schemas.AgencyInvoice agencyInvoice;
        private UICommand output;
        /// <summary>
        /// Holds the grid and its data. Loading, layout, selection, removal and export all go
        /// through this control.
        /// </summary>
        private AgencyInvoiceFinancialListControl agencyInvoiceFinancialListControl;
        private UICommand Allocate2;
        #endregion
    }
}
