/*
 * Lists one contractor's payments for one tax year in a grid and lets the user open a payment for
 * editing. Initialize must run first: it stores the contractor and year, builds the payment list
 * and binds the grid to its DataSet, and Refresh, Edit and ToggleControls all dereference that
 * list. Edit reads the selected row's ID, opens the payment detail dialog and, on OK, calls
 * Refresh. Refresh reloads the list for the current TaxYear, reselects the remembered row and
 * raises OnRefreshEvent for the parent. The grid can also be written to a file through the GridEX
 * exporter.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX.Export;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;



namespace Cello
{
	/// <summary>
	/// Summary description for ContractorsPaymentsListControl.
	/// </summary>
	public class ContractorsPaymentsListControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Null until Initialize runs; the count and total properties return 0 while it is null.
		/// </summary>
		private ContractorPaymentList listOfContractorPayments;

		/// <summary>
		/// Set by Edit and used by Refresh and HighlightSelectedRow to reselect the edited payment
		/// after the grid reloads.
		/// </summary>
		private int IDOfSelectedRow;
		private int IDOfParentContractor;
		private int taxYear;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label emptyContractorTimesheetLabel;
		private Janus.Windows.GridEX.GridEX contractorPaymentListGrid;
		private System.Windows.Forms.ContextMenu gridContextMenu;
		private System.Windows.Forms.MenuItem editMenuItem;

		public delegate void OnRefreshDelegate();
		/// <summary>
		/// Raised at the end of every Refresh, after the reselect and before ToggleControls.
		/// </summary>
		public event OnRefreshDelegate OnRefreshEvent;
        #region Properties
        public int SelectedRowID
        {
            get { return IDOfSelectedRow; }
        }
        public int ID
        {
            get { return this.IDOfParentContractor; }
        }
        public int TaxYear
        {
            get { return this.taxYear; }
            // Setting this alone does not reload the grid; the new year is pushed to the list on
            // the next Refresh.
            set { this.taxYear = value; }
        }
        public decimal TotalCost
        {
            get
            {
                if (this.listOfContractorPayments != null)
                {
                    return listOfContractorPayments.TotalCost;
                }
                return 0;
            }
        }
        public int NoOfPayments
        {
            get
            {
                if (this.listOfContractorPayments != null)
                {
                    return listOfContractorPayments.NoOfPayments;
                }
                return 0;
            }
        }
        public int NoOfUnprocessedPayments
        {
            get
            {
                if (this.listOfContractorPayments != null)
                {
                    return listOfContractorPayments.NoOfUnProcessedPayments;
                }
                return 0;
            }
        }
        #endregion
        /// <summary>
		/// Constructor
		/// </summary>
		public ContractorsPaymentsListControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
        }

		/// <summary>
		/// Occurs when a row is double clicked.
		/// </summary>
		private void contractorPaymentListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			this.Edit();
		}

		/// <summary>
		/// Colour row.
		/// </summary>
		private void contractorPaymentListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			this.FormatRow(e);
		}

		/// <summary>
		/// On Edit, edit the payment.
		/// </summary>
		private void editMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		#region Methods
		/// <summary>
		/// Populate this contractor payment list.
		/// </summary>
		public void Initialize(int parentContractorID, int taxYear)
		{
			this.IDOfParentContractor = parentContractorID;
			this.taxYear = taxYear;

			// Set the context menu
			this.contractorPaymentListGrid.ContextMenu = this.gridContextMenu;

            // Format Columns
            this.contractorPaymentListGrid.RootTable.Columns["Net"].FormatString = Helper.GetDecimalFormatString();
            
            // Populate contractor payment list
			this.listOfContractorPayments = new ContractorPaymentList(this.IDOfParentContractor, taxYear);
			// The grid binds to the list's DataSet with an empty data member.
			this.contractorPaymentListGrid.SetDataBinding(this.listOfContractorPayments.DataSet, string.Empty);

			// Toggle controls
			this.ToggleControls();
		}

		/// <summary>
		/// Refresh this list.
		/// </summary>
		public override void Refresh()
		{
            try
            {
                UI.ShowBusy(true);

                // The year is copied into the list before reloading, so a TaxYear change made
                // since Initialize is applied here.
                this.listOfContractorPayments.TaxYear = this.taxYear;

                // Update current list.
                this.listOfContractorPayments.Refresh();

                // Select & focus on ID
                UI.SelectGridRowIndexByID(this.contractorPaymentListGrid, this.IDOfSelectedRow);
                // A selected-row ID of -1 skips focusing the grid; the result of the select call
                // is not used here.
                if (this.IDOfSelectedRow != -1)
                    this.contractorPaymentListGrid.Focus();

                // Notify parent form that refresh has occured.
                if (this.OnRefreshEvent != null)
                    this.OnRefreshEvent();

                // Toggle controls
                this.ToggleControls();
            }
            finally
            {
                // In finally so the busy indicator is cleared even if the reload or an event
                // handler throws.
                UI.ShowBusy(false);
            }
		}

		/// <summary>
		/// Edit the highlighted contractor payment.
		/// </summary>
		private void Edit()
		{
			// Ignore if no items ID
			if (this.listOfContractorPayments.Count < 1)
				return;

			// Select row
			int ID = UI.GetIDColumnForBoundList(this.contractorPaymentListGrid);
			// Stored before the dialog opens, so the Refresh triggered by OK can reselect this
			// row.
			this.IDOfSelectedRow = ID;

            // Show this item in a form.
            using (ContractorPaymentDetailForm f = new ContractorPaymentDetailForm(ID))
            {
                // Show form
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Calls this control's Refresh override, which reloads the list rather than
                    // just repainting.
                    Refresh();
                }

                // SelectEditedRow
                this.HighlightSelectedRow();
            }
        }

        /// <summary>
        /// Highlight newly created/selected row.
        /// </summary>
        private void HighlightSelectedRow()
        {
            // Highlight newly created row
            if (UI.SelectGridRowIndexByID(this.contractorPaymentListGrid, this.IDOfSelectedRow) != -1)
                this.contractorPaymentListGrid.Focus();
        }

		/// <summary>
		/// Toggle controls.
		/// </summary>
		private void ToggleControls()
		{
			// Ignore if no payments to display
			if (this.listOfContractorPayments.Count < 1)
			{
				// An empty list shows the "No items to display" label over the grid; any other
				// count hides it.
				this.emptyContractorTimesheetLabel.Visible = true;
				return;
			}

			this.emptyContractorTimesheetLabel.Visible = false;
		}

        /// <summary>
        /// Format row cells.
        /// </summary>
        private void FormatRow(RowLoadEventArgs e)
        {
            // Set processed.
            if (e.Row.Cells["Status"].Text != (-1).ToString())
                e.Row.Cells["Processed"].Value = true;
            else
                e.Row.Cells["Processed"].Value = false;
        }

		/// <summary>
		/// Export the current payment list to file.
		/// Return false if problem.
		/// </summary>
		public bool ExportToFile(string fileName, Report.ReportExportTypes exportType, ref StringList errorList)
		{
			// Declared outside the try so it can be closed after a successful export.
			FileStream fs = null;

			bool isOK = false;
			
			try
			{
				// Create export filestream.
				fs = new FileStream(fileName, FileMode.Create);

				// Get exporter 
				GridEXExporter exporter = new GridEXExporter();
				exporter.GridEX = this.contractorPaymentListGrid;

				// Export
				exporter.Export(fs);

				// Close
				fs.Close();

				// Set only after Export and Close both succeed.
				isOK = true;
			}
			catch (Exception e)
			{
				// Any exception from creating the file or exporting is turned into an error
				// message and a false return instead of being thrown.
				errorList.Add(e.Message);
				return false;
			}

			return isOK;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when disposing is true; bindings and the
			// payment list are released either way.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

            // Break data bindings etc.
            UI.ClearDataBindings(this);

            // Dispose of objects
            if (listOfContractorPayments != null)
                this.listOfContractorPayments.Dispose();

			// Bindings are cleared before the payment list is disposed, so the grid is no longer
			// attached to its DataSet when the list is released.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout contractorPaymentListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorsPaymentsListControl));
			this.emptyContractorTimesheetLabel = new System.Windows.Forms.Label();
			this.contractorPaymentListGrid = new Janus.Windows.GridEX.GridEX();
			this.gridContextMenu = new System.Windows.Forms.ContextMenu();
			this.editMenuItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.contractorPaymentListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// emptyContractorTimesheetLabel
			// 
			this.emptyContractorTimesheetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyContractorTimesheetLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyContractorTimesheetLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyContractorTimesheetLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyContractorTimesheetLabel.Location = new System.Drawing.Point(40, 29);
			this.emptyContractorTimesheetLabel.Name = "emptyContractorTimesheetLabel";
			this.emptyContractorTimesheetLabel.Size = new System.Drawing.Size(399, 13);
			this.emptyContractorTimesheetLabel.TabIndex = 111;
			this.emptyContractorTimesheetLabel.Text = "No items to display in this list.";
			this.emptyContractorTimesheetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.emptyContractorTimesheetLabel.UseMnemonic = false;
			// 
			// contractorPaymentListGrid
			// 
			this.contractorPaymentListGrid.AllowDrop = true;
			this.contractorPaymentListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.contractorPaymentListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorPaymentListGrid.AlternatingColors = true;
			this.contractorPaymentListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.contractorPaymentListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.contractorPaymentListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.contractorPaymentListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.contractorPaymentListGrid.ColumnAutoResize = true;
			contractorPaymentListGrid_DesignTimeLayout.LayoutString = resources.GetString("contractorPaymentListGrid_DesignTimeLayout.LayoutString");
			this.contractorPaymentListGrid.DesignTimeLayout = contractorPaymentListGrid_DesignTimeLayout;
			this.contractorPaymentListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.contractorPaymentListGrid.EmptyRows = true;
			this.contractorPaymentListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.contractorPaymentListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.contractorPaymentListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.contractorPaymentListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorPaymentListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.contractorPaymentListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
			this.contractorPaymentListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.contractorPaymentListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.contractorPaymentListGrid.GroupByBoxVisible = false;
			this.contractorPaymentListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.contractorPaymentListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.contractorPaymentListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.contractorPaymentListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.contractorPaymentListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.Immediate;
			this.contractorPaymentListGrid.Location = new System.Drawing.Point(2, 3);
			this.contractorPaymentListGrid.Name = "contractorPaymentListGrid";
			this.contractorPaymentListGrid.Size = new System.Drawing.Size(464, 232);
			this.contractorPaymentListGrid.TabIndex = 110;
			this.contractorPaymentListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((((Janus.Windows.GridEX.ThemedArea.Frame | Janus.Windows.GridEX.ThemedArea.GroupByBox) 
				| Janus.Windows.GridEX.ThemedArea.ControlsAppearance) 
				| Janus.Windows.GridEX.ThemedArea.ScrollBar) 
				| Janus.Windows.GridEX.ThemedArea.HorizontalHeader) 
				| Janus.Windows.GridEX.ThemedArea.HeaderVisualStyleUnion)));
			this.contractorPaymentListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contractorPaymentListGrid_RowDoubleClick);
			this.contractorPaymentListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.contractorPaymentListGrid_LoadingRow);
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editMenuItem});
			// 
			// editMenuItem
			// 
			this.editMenuItem.Index = 0;
			this.editMenuItem.Text = "Edit";
			this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
			// 
			// ContractorsPaymentsListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.emptyContractorTimesheetLabel);
			this.Controls.Add(this.contractorPaymentListGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ContractorsPaymentsListControl";
			this.Size = new System.Drawing.Size(470, 238);
			((System.ComponentModel.ISupportInitialize)(this.contractorPaymentListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
