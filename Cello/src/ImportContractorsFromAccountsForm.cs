/*
 * Lets the user import either contractor or agency records from the linked accounts databases they
 * tick in the grid. On construction, Open loads the list of linked databases and binds the grid to
 * its DataSet. Clicking Proceed runs Import, which checks the inputs first. It then creates and
 * disposes one AccountsDatabaseLink per checked row, runs the chosen import on it and shows that
 * link's progress events in the status label. The errors from every database are gathered into one
 * summary dialog shown at the end. The proceed and done buttons, status label and progress bar are
 * switched in a fixed order around the run.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cello.StandardControls;

namespace Cello
{
	/// <summary>
	/// Form that imports either contractor or agency records from the accounts databases the user
	/// ticks in the grid, one database at a time, with status text shown while each runs.
	/// </summary>
	public class ImportContractorsFromAccountsForm : FormControl
	{
		/// <summary>
		/// Shown only when the loop reached its end and no database reported a failure.
		/// </summary>
		private const string STATUS_IMPORTCOMPLETE = "The import has been completed successfully.";
        /// <summary>
        /// Static rather than const because it is built from a runtime setting, so the contractor
        /// name is read once when the class is first used.
        /// </summary>
        private static string ERROR_IMPORTFAILED = "There were errors importing " + Setting.Global.ContractorNameSingular + " data.";
        /// <summary>
        /// Despite the ERROR_ prefix, this is status text that is written to statusLabel when the
        /// run starts.
        /// </summary>
        private const string ERROR_IMPORTSTARTED = "Beginning import...";
        /// <summary>
        /// Import checks its three inputs in a fixed order and stops at the first one missing:
        /// linked databases (ERROR_NOACCOUNTSDATABASES), then checked grid rows (this message),
        /// then the import type (ERROR_NOIMPORTTYPESELECTED).
        /// </summary>
        private const string ERROR_NODATABASESSELECTED = "You must choose which accounts databases are to be used as sources for the import.";
        private const string ERROR_NOACCOUNTSDATABASES = "There are no accounts databases linked from which to import data.";
        private const string ERROR_NOIMPORTTYPESELECTED = "You must choose which type of records is to be imported.";
		/// <summary>
		/// Set by Open and read by Import and Dispose; it stays null if loading fails.
		/// </summary>
		private AccountsDatabaseLinkList listOfLinkedAccountsDatabases;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.GroupBox detailsGroupBox;
		private System.Windows.Forms.RadioButton skipExistingRadioButton;
		private System.Windows.Forms.Label queryOverwriteLabel;
		private System.Windows.Forms.RadioButton overwriteExistingRadioButton;
		private System.Windows.Forms.Label details2Label;
		private System.Windows.Forms.Label details1Label;
		private Cello.StandardControls.ButtonControl proceedButton;
		private Cello.StandardControls.ButtonControl doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private Janus.Windows.GridEX.GridEX accountsDatabasesGrid;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox importTypeGroupBox;
        private System.Windows.Forms.RadioButton contractorsRadioButton;
        private System.Windows.Forms.RadioButton agenciesRadioButton;
	
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportContractorsFromAccountsForm" /> class.
        /// </summary>
		public ImportContractorsFromAccountsForm()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because Open binds the grid that it creates.
			Initialize();		
		}

        /// <summary>
        /// Handles the Click event of the proceedButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void proceedButton_Click(object sender, EventArgs e)
		{
			Import();
		}

        /// <summary>
        /// Initializes this instance.
        /// </summary>
		private void Initialize()
		{
            // Replaces the placeholder Text the designer sets with a title built from the
            // configured contractor name.
            this.Text = "Import " + Setting.Global.ContractorNameSingular + " from linked accounts databases";
			Open();
		}
	
        /// <summary>
        /// Gets the data, populates the grid and toggles the login controls.
        /// </summary>
		private void Open()
		{
			try
			{
				// Paired with the ShowBusy(false) in the finally block, so the busy state is
				// cleared even when loading throws.
				UI.ShowBusy(true);

                // The factory returns the set of links; only its DataSet goes to the grid, and its
                // Count is checked later by Import.
                listOfLinkedAccountsDatabases = AccountsDatabaseLinkListFactory.GetClass();

                // The grid rows wrap this DataSet, so Import expects "ID" and "Description"
                // columns in it.
                accountsDatabasesGrid.SetDataBinding(listOfLinkedAccountsDatabases.DataSet, "");
			
				ToggleLoginControls();
			}
            catch (Exception exc)
			{
				// A failure here is logged only, which leaves the list null; Import then reports
				// that no databases are linked.
				Log.AddException(exc);
			}
			finally
			{				
				UI.ShowBusy(false);
			}
		}
	
        /// <summary>
        /// Toggles the login controls.
        /// </summary>
		private void ToggleLoginControls()
		{
		}

        /// <summary>
        /// Imports accounts data from the selected accounts databases.  Manages the import status controls and calls each
        ///     linked database's import code.
        /// </summary>
		private void Import()
		{
			// Check to see if there are any Account Database links
			if (listOfLinkedAccountsDatabases == null || listOfLinkedAccountsDatabases.Count < 1)
            {
                // These validation returns happen before any control is changed, so Proceed stays
                // visible and the user can correct the input and click again.
                UI.ShowErrorDialog(ERROR_NOACCOUNTSDATABASES);
                return;
            }

            // Ensure at least one account database has been selected
			if (accountsDatabasesGrid.GetCheckedRows().Length < 1)
            {
                UI.ShowErrorDialog(ERROR_NODATABASESSELECTED);
                return;
            }

            // Ensure an import type has been selected
            if (!contractorsRadioButton.Checked && !agenciesRadioButton.Checked)
            {
                UI.ShowErrorDialog(ERROR_NOIMPORTTYPESELECTED);
                return;
            }

            // Kept outside the try so the outer finally can reach the most recent link.
            AccountsDatabaseLink databaseLink = null;
            // Starts true and can only be cleared by a failed database, so a run with every
            // database succeeding keeps it true.
            bool importStatus = true;
            StringList importErrors = new StringList();
            // Gathers the error text from every database, one block per database ended by "\r",
            // for the final dialog.
            string allImportErrors = string.Empty;
            // Set only once the whole loop finishes, so an exception from any database leads the
            // finally to the failure dialog; the exception still propagates after that, because
            // there is no catch.
            bool importFinished = false;

			try
			{
				UI.ShowBusy(true);

				// hide done button and show progress and status labels
				proceedButton.Visible = false;
				// Done carries DialogResult.OK, so it is disabled to stop the dialog closing while
				// the import runs.
				doneButton.Enabled = false;
				statusLabel.Text = ERROR_IMPORTSTARTED;
				// The bar uses marquee style, so it shows activity only, not a percentage.
				progressBar.Enabled = true;
				doneButton.Enabled = false;
				statusLabel.Visible = true;
				progressBar.Visible = true;
				// Pumps messages so the status label and marquee bar paint before the import
				// blocks the UI thread.
				Application.DoEvents();


                // Go through each checked account database grid row and call the specific 
                //  database's import method...
                foreach(Janus.Windows.GridEX.GridEXRow dbRow in accountsDatabasesGrid.GetCheckedRows())
				{
                    // GetCheckedRows should already return only checked rows, so this check is a
                    // guard only.
                    if (dbRow.IsChecked)
                    {
                        // The DataRowView comes from the DataSet bound in Open; the casts below
                        // throw if a column is missing or holds a value of another type, such as
                        // DBNull in ID.
                        DataRowView dataView = (DataRowView)dbRow.DataRow; 
                        string accountsDatabaseDescription = (string)dataView.Row["Description"];
                        int accountsDatabaseID = (int)dataView.Row["ID"];

                        Application.DoEvents();

                        // Defaults to false, so a database on which no import method runs counts
                        // as failed.
                        bool success = false;

                        try
                        {
                            databaseLink = AccountsDatabaseLinkFactory.GetClass(accountsDatabaseID);
                            // Each import reports progress through UpdateUI, so the handler is
                            // attached per link and removed in the finally below.
                            databaseLink.OnImportingEvent += new AccountsDatabaseLink.OnImportingDelegate(UpdateUI);

                            // Replaced for every database; each database's errors are added to
                            // allImportErrors for the final dialog.
                            importErrors = new StringList();
                            
                            // as differen import procedures are allowed depending upon
                            // the agencies/contractors's checkbox being ticked, we must
                            // check which it is...
                            if (contractorsRadioButton.Checked)
                                success = databaseLink.ImportContractors(overwriteExistingRadioButton.Checked, ref importErrors);
                            else if (agenciesRadioButton.Checked)
                                success = databaseLink.ImportAgencies(overwriteExistingRadioButton.Checked, ref importErrors);

                            // Only databases that returned error text add to the summary, for
                            // example "dup A" from one database and "bad B" from another give "dup
                            // A\rbad B\r".
                            if (!string.IsNullOrEmpty(importErrors.Text))
                                allImportErrors += importErrors.Text + "\r";

                            databaseLink.Dispose();
                        }
                        finally
                        {
                            // Runs even when the import throws, so the form never keeps a handler
                            // on a link it no longer uses.
                            databaseLink.OnImportingEvent -= new AccountsDatabaseLink.OnImportingDelegate(UpdateUI);
                            // Clears the last progress message before the next database starts or
                            // the summary is shown.
                            statusLabel.Text = string.Empty;
                        }

                        // Only ever clears the flag, so one failed database marks the whole run as
                        // failed.
                        if (!success) importStatus = success;
                    }
                }

                // Worked example: with three databases checked and the second returning false, the
                // loop still finishes, importStatus is false, and the error dialog lists the
                // collected errors.
                importFinished = true;
			}
			finally
			{
                // Also reached after the per-database Dispose, so the last link gets Dispose
                // called twice.
                if (databaseLink != null)
                    databaseLink.Dispose();

				// finalise controls
				progressBar.Enabled = false;
				// The proceed button is left hidden here, unlike the progress bar.
				progressBar.Visible = false;			
					
				// Show any error messages relevant to the overall progress...
                if (importStatus && importFinished)
                    UI.ShowMessageDialog(STATUS_IMPORTCOMPLETE);
				else
                    UI.ShowErrorDialog(ERROR_IMPORTFAILED + "\r\r" + allImportErrors);

				// The proceed button stays hidden, so each opening of the form allows one import
				// run.
				doneButton.Enabled = true;
				// Clears the busy state set at the start of the try.
				UI.ShowBusy(false);
			}
		}

        /// <summary>
        /// Updates the UI status label.
        /// </summary>
        /// <param name="status">The status.</param>
        private void UpdateUI(string status)
        {
            // Called from each link's OnImportingEvent while it imports, and only for as long as
            // the handler is attached.
            statusLabel.Text = status;
            // Repaints the label during a long import that runs on the UI thread.
            Application.DoEvents();
        }
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources; <c>False</c> to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The standard designer pattern: the components container is released only on an
			// explicit Dispose.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}

			// Disposed whatever the value of disposing, and before data bindings are cleared.
			if (this.listOfLinkedAccountsDatabases != null)
				this.listOfLinkedAccountsDatabases.Dispose();

			// Removes the form's data bindings before the base class disposes the controls.
			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Initializes the component.
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportContractorsFromAccountsForm));
            Janus.Windows.GridEX.GridEXLayout accountsDatabasesGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.importTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.contractorsRadioButton = new System.Windows.Forms.RadioButton();
            this.agenciesRadioButton = new System.Windows.Forms.RadioButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.skipExistingRadioButton = new System.Windows.Forms.RadioButton();
            this.queryOverwriteLabel = new System.Windows.Forms.Label();
            this.overwriteExistingRadioButton = new System.Windows.Forms.RadioButton();
            this.details2Label = new System.Windows.Forms.Label();
            this.details1Label = new System.Windows.Forms.Label();
            this.proceedButton = new Cello.StandardControls.ButtonControl();
            this.doneButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.accountsDatabasesGrid = new Janus.Windows.GridEX.GridEX();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.detailsGroupBox.SuspendLayout();
            this.importTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDatabasesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.groupBox1);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.ForeColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(615, 54);
            this.headerPanel.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-10, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(706, 4);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.headerLabel.Location = new System.Drawing.Point(58, 3);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(351, 25);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "Import records\'s details.";
            // 
            // header2Label
            // 
            this.header2Label.BackColor = System.Drawing.Color.Transparent;
            this.header2Label.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header2Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.header2Label.Location = new System.Drawing.Point(59, 28);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(520, 20);
            this.header2Label.TabIndex = 4;
            this.header2Label.Text = "Import records\'s details from linked accounts databases.";
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(8, 2);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 0;
            this.headerPictureBox.TabStop = false;
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.importTypeGroupBox);
            this.detailsGroupBox.Controls.Add(this.progressBar);
            this.detailsGroupBox.Controls.Add(this.statusLabel);
            this.detailsGroupBox.Controls.Add(this.skipExistingRadioButton);
            this.detailsGroupBox.Controls.Add(this.queryOverwriteLabel);
            this.detailsGroupBox.Controls.Add(this.overwriteExistingRadioButton);
            this.detailsGroupBox.Controls.Add(this.details2Label);
            this.detailsGroupBox.Controls.Add(this.details1Label);
            this.detailsGroupBox.Controls.Add(this.proceedButton);
            this.detailsGroupBox.Location = new System.Drawing.Point(179, 65);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(388, 365);
            this.detailsGroupBox.TabIndex = 7;
            this.detailsGroupBox.TabStop = false;
            this.detailsGroupBox.Text = "Details";
            // 
            // importTypeGroupBox
            // 
            this.importTypeGroupBox.Controls.Add(this.contractorsRadioButton);
            this.importTypeGroupBox.Controls.Add(this.agenciesRadioButton);
            this.importTypeGroupBox.Location = new System.Drawing.Point(26, 73);
            this.importTypeGroupBox.Name = "importTypeGroupBox";
            this.importTypeGroupBox.Size = new System.Drawing.Size(204, 84);
            this.importTypeGroupBox.TabIndex = 7;
            this.importTypeGroupBox.TabStop = false;
            this.importTypeGroupBox.Text = "Import Type";
            // 
            // contractorsRadioButton
            // 
            this.contractorsRadioButton.AutoSize = true;
            this.contractorsRadioButton.Location = new System.Drawing.Point(12, 49);
            this.contractorsRadioButton.Name = "contractorsRadioButton";
            this.contractorsRadioButton.Size = new System.Drawing.Size(92, 17);
            this.contractorsRadioButton.TabIndex = 1;
            this.contractorsRadioButton.TabStop = true;
            this.contractorsRadioButton.Text = global::Cello.Setting.Global.ContractorNameSingular;
            this.contractorsRadioButton.UseVisualStyleBackColor = true;
            // 
            // agenciesRadioButton
            // 
            this.agenciesRadioButton.AutoSize = true;
            this.agenciesRadioButton.Location = new System.Drawing.Point(12, 25);
            this.agenciesRadioButton.Name = "agenciesRadioButton";
            this.agenciesRadioButton.Size = new System.Drawing.Size(76, 17);
            this.agenciesRadioButton.TabIndex = 0;
            this.agenciesRadioButton.TabStop = true;
            this.agenciesRadioButton.Text = global::Cello.Setting.Global.AgencyNamePlural;
            this.agenciesRadioButton.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 334);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(341, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 6;
            this.progressBar.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(16, 311);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(53, 13);
            this.statusLabel.TabIndex = 5;
            this.statusLabel.Text = "STATUS";
            this.statusLabel.Visible = false;
            // 
            // skipExistingRadioButton
            // 
            this.skipExistingRadioButton.AutoSize = true;
            this.skipExistingRadioButton.Location = new System.Drawing.Point(29, 214);
            this.skipExistingRadioButton.Name = "skipExistingRadioButton";
            this.skipExistingRadioButton.Size = new System.Drawing.Size(181, 17);
            this.skipExistingRadioButton.TabIndex = 2;
            this.skipExistingRadioButton.Text = "Do not update their details.";
            this.skipExistingRadioButton.UseVisualStyleBackColor = true;
            // 
            // queryOverwriteLabel
            // 
            this.queryOverwriteLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.queryOverwriteLabel.Location = new System.Drawing.Point(16, 176);
            this.queryOverwriteLabel.Name = "queryOverwriteLabel";
            this.queryOverwriteLabel.Size = new System.Drawing.Size(367, 14);
            this.queryOverwriteLabel.TabIndex = 4;
            this.queryOverwriteLabel.Text = "If the " + global::Cello.Setting.Global.ContractorNameSingular + " already exists in the database:";
            // 
            // overwriteExistingRadioButton
            // 
            this.overwriteExistingRadioButton.AutoSize = true;
            this.overwriteExistingRadioButton.Checked = true;
            this.overwriteExistingRadioButton.Location = new System.Drawing.Point(29, 195);
            this.overwriteExistingRadioButton.Name = "overwriteExistingRadioButton";
            this.overwriteExistingRadioButton.Size = new System.Drawing.Size(273, 17);
            this.overwriteExistingRadioButton.TabIndex = 1;
            this.overwriteExistingRadioButton.TabStop = true;
            this.overwriteExistingRadioButton.Text = "Update details from the accounts database.";
            this.overwriteExistingRadioButton.UseVisualStyleBackColor = true;
            // 
            // details2Label
            // 
            this.details2Label.Location = new System.Drawing.Point(16, 279);
            this.details2Label.Name = "details2Label";
            this.details2Label.Size = new System.Drawing.Size(330, 23);
            this.details2Label.TabIndex = 2;
            this.details2Label.Text = "To begin the import, click the \'Proceed\' button.";
            // 
            // details1Label
            // 
            this.details1Label.Location = new System.Drawing.Point(16, 34);
            this.details1Label.Name = "details1Label";
            this.details1Label.Size = new System.Drawing.Size(341, 34);
            this.details1Label.TabIndex = 1;
            this.details1Label.Text = "Choose the accounts companies from which you want to import records details.";
            // 
            // proceedButton
            // 
            this.proceedButton.Location = new System.Drawing.Point(142, 311);
            this.proceedButton.Name = "proceedButton";
            this.proceedButton.Size = new System.Drawing.Size(113, 26);
            this.proceedButton.TabIndex = 3;
            this.proceedButton.Text = "Proceed";
            this.proceedButton.UseVisualStyleBackColor = true;
            this.proceedButton.Click += new System.EventHandler(this.proceedButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doneButton.Location = new System.Drawing.Point(492, 451);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 4;
            this.doneButton.Text = "Done";
            // 
            // divBox
            // 
            this.divBox.Location = new System.Drawing.Point(-36, 436);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(695, 8);
            this.divBox.TabIndex = 13;
            this.divBox.TabStop = false;
            // 
            // accountsDatabasesGrid
            // 
            this.accountsDatabasesGrid.ColumnAutoResize = true;
            accountsDatabasesGrid_DesignTimeLayout.LayoutString = resources.GetString("accountsDatabasesGrid_DesignTimeLayout.LayoutString");
            this.accountsDatabasesGrid.DesignTimeLayout = accountsDatabasesGrid_DesignTimeLayout;
            this.accountsDatabasesGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.accountsDatabasesGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.accountsDatabasesGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.accountsDatabasesGrid.GroupByBoxVisible = false;
            this.accountsDatabasesGrid.Location = new System.Drawing.Point(16, 70);
            this.accountsDatabasesGrid.Name = "accountsDatabasesGrid";
            this.accountsDatabasesGrid.Size = new System.Drawing.Size(157, 360);
            this.accountsDatabasesGrid.TabIndex = 6;
            // 
            // ImportContractorsFromAccountsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 484);
            this.Controls.Add(this.accountsDatabasesGrid);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.detailsGroupBox);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportContractorsFromAccountsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImportRecordsFromAccountsForm";
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsGroupBox.PerformLayout();
            this.importTypeGroupBox.ResumeLayout(false);
            this.importTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDatabasesGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
