namespace Cello
{
	partial class AgencyPaymentImportForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyPaymentImportForm));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.headerLabel = new System.Windows.Forms.Label();
            this.importFileLocationLabel = new System.Windows.Forms.Label();
            this.browseimportFileLocationButton = new Cello.StandardControls.ButtonControl();
            this.importFileLocationTextBox = new System.Windows.Forms.TextBox();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.dvi1Label = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.bankPaymentsListGrid = new Janus.Windows.GridEX.GridEX();
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.allocatedAgencyButton = new Cello.StandardControls.ButtonControl();
            this.allocateInvoiceButton = new Cello.StandardControls.ButtonControl();
            this.bankPaymentsGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.allocateAgencyMenuItem = new System.Windows.Forms.MenuItem();
            this.div1MenuItem = new System.Windows.Forms.MenuItem();
            this.allocateInvoiceMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankPaymentsListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(56, 18);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(530, 32);
            this.headerLabel.TabIndex = 13;
            this.headerLabel.Text = "Import and allocate bank payments from file received from " + Setting.Global.AgencyNamePlural + ".";
            // 
            // importFileLocationLabel
            // 
            this.importFileLocationLabel.AutoSize = true;
            this.importFileLocationLabel.Location = new System.Drawing.Point(56, 56);
            this.importFileLocationLabel.Name = "importFileLocationLabel";
            this.importFileLocationLabel.Size = new System.Drawing.Size(151, 13);
            this.importFileLocationLabel.TabIndex = 14;
            this.importFileLocationLabel.Text = "Location of file to import:";
            // 
            // browseimportFileLocationButton
            // 
            this.browseimportFileLocationButton.Location = new System.Drawing.Point(358, 74);
            this.browseimportFileLocationButton.Name = "browseimportFileLocationButton";
            this.browseimportFileLocationButton.Size = new System.Drawing.Size(26, 23);
            this.browseimportFileLocationButton.TabIndex = 1;
            this.browseimportFileLocationButton.Text = "...";
            this.browseimportFileLocationButton.UseVisualStyleBackColor = true;
            this.browseimportFileLocationButton.Click += new System.EventHandler(this.browseimportFileLocationButton_Click);
            // 
            // importFileLocationTextBox
            // 
            this.importFileLocationTextBox.Location = new System.Drawing.Point(59, 75);
            this.importFileLocationTextBox.Name = "importFileLocationTextBox";
            this.importFileLocationTextBox.Size = new System.Drawing.Size(293, 21);
            this.importFileLocationTextBox.TabIndex = 0;
            this.importFileLocationTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.importFileLocationTextBox_KeyDown);
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 17);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 51;
            this.headerPictureBox.TabStop = false;
            // 
            // dvi1Label
            // 
            this.dvi1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dvi1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dvi1Label.Location = new System.Drawing.Point(119, 112);
            this.dvi1Label.Name = "dvi1Label";
            this.dvi1Label.Size = new System.Drawing.Size(443, 2);
            this.dvi1Label.TabIndex = 52;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "csv";
            this.openFileDialog.Filter = "CSV files (*.csv)|*.csv";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(466, 404);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(549, 404);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divBox.Location = new System.Drawing.Point(-10, 388);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(653, 8);
            this.divBox.TabIndex = 216;
            this.divBox.TabStop = false;
            // 
            // bankPaymentsListGrid
            // 
            this.bankPaymentsListGrid.AlternatingColors = true;
            this.bankPaymentsListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.bankPaymentsListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bankPaymentsListGrid.ColumnAutoResize = true;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.bankPaymentsListGrid.DesignTimeLayout = gridEXLayout2;
            this.bankPaymentsListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.bankPaymentsListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.bankPaymentsListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bankPaymentsListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            this.bankPaymentsListGrid.GroupByBoxVisible = false;
            this.bankPaymentsListGrid.Location = new System.Drawing.Point(59, 132);
            this.bankPaymentsListGrid.Name = "bankPaymentsListGrid";
            this.bankPaymentsListGrid.Size = new System.Drawing.Size(565, 215);
            this.bankPaymentsListGrid.TabIndex = 2;
            this.bankPaymentsListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.bankPaymentsListGrid_RowDoubleClick);
            // 
            // listEmptyLabel
            // 
            this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Location = new System.Drawing.Point(89, 158);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(524, 14);
            this.listEmptyLabel.TabIndex = 218;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // allocatedAgencyButton
            // 
            this.allocatedAgencyButton.Location = new System.Drawing.Point(356, 355);
            this.allocatedAgencyButton.Name = "allocatedAgencyButton";
            this.allocatedAgencyButton.Size = new System.Drawing.Size(125, 23);
            this.allocatedAgencyButton.TabIndex = 3;
            this.allocatedAgencyButton.Text = "Allocate to " + Setting.Global.AgencyNameSingular;
            this.allocatedAgencyButton.UseVisualStyleBackColor = true;
            this.allocatedAgencyButton.Click += new System.EventHandler(this.allocatedAgencyButton_Click);
            // 
            // allocateInvoiceButton
            // 
            this.allocateInvoiceButton.Location = new System.Drawing.Point(489, 355);
            this.allocateInvoiceButton.Name = "allocateInvoiceButton";
            this.allocateInvoiceButton.Size = new System.Drawing.Size(133, 23);
            this.allocateInvoiceButton.TabIndex = 4;
            this.allocateInvoiceButton.Text = "Allocate to Invoice";
            this.allocateInvoiceButton.UseVisualStyleBackColor = true;
            this.allocateInvoiceButton.Click += new System.EventHandler(this.allocateInvoiceButton_Click);
            // 
            // bankPaymentsGridContextMenu
            // 
            this.bankPaymentsGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.allocateAgencyMenuItem,
            this.div1MenuItem,
            this.allocateInvoiceMenuItem});
            // 
            // allocateAgencyMenuItem
            // 
            this.allocateAgencyMenuItem.Index = 0;
            this.allocateAgencyMenuItem.Text = "Allocate against " + Setting.Global.AgencyNameSingular;
            this.allocateAgencyMenuItem.Click += new System.EventHandler(this.allocatedAgencyButton_Click);
            // 
            // div1MenuItem
            // 
            this.div1MenuItem.Index = 1;
            this.div1MenuItem.Text = "-";
            // 
            // allocateInvoiceMenuItem
            // 
            this.allocateInvoiceMenuItem.Index = 2;
            this.allocateInvoiceMenuItem.Text = "Allocate against invoice";
            this.allocateInvoiceMenuItem.Click += new System.EventHandler(this.allocateInvoiceButton_Click);
            // 
            // AgencyPaymentImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 435);
            this.Controls.Add(this.allocateInvoiceButton);
            this.Controls.Add(this.allocatedAgencyButton);
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.bankPaymentsListGrid);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.dvi1Label);
            this.Controls.Add(this.headerPictureBox);
            this.Controls.Add(this.browseimportFileLocationButton);
            this.Controls.Add(this.importFileLocationTextBox);
            this.Controls.Add(this.importFileLocationLabel);
            this.Controls.Add(this.headerLabel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgencyPaymentImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Allocate against Agency";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankPaymentsListGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
