/*
 * Edits one accounts database link in a modal dialog. The constructor loads the link by ID and
 * refreshes its list of external accounts databases, then builds the designer controls. It then
 * binds the link's fields to text boxes and fills the invoice layout combo from report files on
 * disk. OK validates and saves the link, and keeps the dialog open when validation fails. Cancel
 * removes a link that was created only for this dialog. The form owns the link and disposes it
 * when the form is disposed.
 */
namespace Cello
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Cello.StandardControls;

    /// <summary>
    /// AccountsDatabaseLinkDetailForm
    /// </summary>
    public class AccountsDatabaseLinkDetailForm : FormControl
    {
        #region Private Variables

        /// <summary>
        /// The link under edit: loaded in the constructor, bound to the controls in Initialize,
        /// then saved, removed or disposed by this form.
        /// </summary>
        private AccountsDatabaseLink accountsDatabaseLink;
        private PayrollDatabaseLink payrollDatabaseLink;
        private StringList listOfPayrollDatabases;
        private InvoiceTypeList listOfInvoicesTypes;

        /// <summary>
        /// The ID of the AccountsDatabaseLink being edited.
        /// </summary>
        private int IDOfAccountsDatabaseLink;

        #endregion

        #region Properties

        /// <summary>
        /// The ID of the AccountsDatabaseLink being edited.
        /// </summary>
        public int ID { get => IDOfAccountsDatabaseLink; set => IDOfAccountsDatabaseLink = value; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// AccountsDatabaseLinkDetailForm.
        /// </summary>
        /// <param name="ID">ID of the AccountsDatabaseLink</param>       
        public AccountsDatabaseLinkDetailForm(int ID)
        {
            // Stored first because the factory call below reads this field.
            IDOfAccountsDatabaseLink = ID;

            // fetch the AccountsDatabaseLink
            accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(IDOfAccountsDatabaseLink);

            // Refresh the list of external accounts databases - so it is up to date.
            accountsDatabaseLink.RefreshListOfExternalAccountsDatabases();

            payrollDatabaseLink = PayrollDatabaseLinkFactory.GetClass(null);

            listOfPayrollDatabases = new StringList();

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This must run after InitializeComponent, because it binds fields to controls that
            // the designer code creates.
            Initialize();

        }

        #endregion Constructor

        #region Events

        private void browswPayrollFileButton_Click(object sender, EventArgs e)
        {
            // Opens the file dialog; nothing is read back from the dialog's result here.
            BrowseForPayrollDatabaseh();
        }

        ///<summary>
        ///OKButton_Click.
        ///</summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Save decides the DialogResult, which governs whether the dialog closes after this
            // click.
            Save();
        }

        ///<summary>
        ///CancelButton_Click.
        ///</summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel runs before the form closes with the Cancel result set on the button.
            Cancel();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent, so every control it touches
        /// already exists.
        /// </summary>
        private void Initialize()
        {
            // Set here, this text replaces the caption that InitializeComponent assigns.
            Text = "Accounts Database Link";

            // The finally block clears the busy indicator even if binding or reading the reports
            // folder throws.
            try
            {
                // Paired with the call in the finally block, so the indicator is never left on.
                UI.ShowBusy(true);

                listOfInvoicesTypes = new InvoiceTypeList();

                BindListOfExternalAccountsDatabases();


                // Field names are passed as strings, so renaming a field on the link means
                // updating the matching string here.
                UI.BindObjectToControl(accountsDatabaseLink, "CompanyNIRef", CompanyNIRefTextBox);
                UI.BindObjectToControl(accountsDatabaseLink, "CompanyPAYERef", CompanyPAYERefTextBox);
                UI.BindObjectToControl(accountsDatabaseLink, "CompanyNo", companyNoTextBox);
                UI.BindObjectToControl(accountsDatabaseLink, "Description", descriptionTextBox);

                // InvoiceLayout is bound here, and the combo's text is also set from the same
                // field once the report list is attached.
                UI.BindObjectToControl(accountsDatabaseLink, "InvoiceLayout", invoiceLayoutComboBox);
                UI.BindObjectToControl(accountsDatabaseLink, "PayrollPaymentCode", payrollPaymentTextBox);
                UI.BindObjectToControl(accountsDatabaseLink, "AdminFeeCode", adminFeeTextBox);
                UI.BindObjectToControl(accountsDatabaseLink, "AdminCostsCode", adminCostsTextBox);

                // Bind the Invoice Layouts
                ArrayList arrayOfReportFiles = new ArrayList();
                // If the reports folder is missing, GetFiles throws and the exception leaves the
                // constructor after the finally block has run.
                DirectoryInfo diInvoices = new DirectoryInfo(Helper.GetReportsFolder());
                // Only report files whose names start with "Inv" are offered as invoice layouts.
                // If the folder has none, the combo is left with no choices.
                FileInfo[] Invoices = diInvoices.GetFiles("Inv*.rpt");
                // For example, InvA.rpt and InvB.rpt in the folder give two entries, shown by
                // their file names.
                foreach (FileInfo fi in Invoices)
                {
                    // Add to the combo
                    invoiceLayoutComboBox.Items.Add(fi.Name);
                    // Each ComboObject pairs the file name, as Display, with a new Report, as
                    // Value.
                    arrayOfReportFiles.Add(new ComboObject(fi.Name, new Report()));
                }
                // Display and value members are set before DataSource, so each ComboObject binds
                // by name when the list is attached.
                invoiceLayoutComboBox.DisplayMember = "Display";
                invoiceLayoutComboBox.ValueMember = "Value";
                invoiceLayoutComboBox.DataSource = arrayOfReportFiles;
                // The stored layout name is selected in the combo after the list has been
                // bound.
                invoiceLayoutComboBox.Text = accountsDatabaseLink.GetFieldAsString("InvoiceLayout");


            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        ///<summary>
        ///Save.
        ///</summary>
        private void Save()
        {
            // Validate fills this list with the fields that fail, and its Text is shown to the
            // user in the error.
            StringList invalidProperties = new StringList();

            // Validate the data
            if (accountsDatabaseLink.Validate(ref invalidProperties) == false)
            {
                // The "\r" pairs put a blank line between the heading and the list of invalid
                // fields.
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r" +
                    "\r" +
                    invalidProperties.Text);

                // OKButton's DialogResult is OK, so the form would close after this click.
                // Resetting it to None keeps the dialog open so the user can correct the fields
                // listed in the error.
                this.DialogResult = DialogResult.None;
                return;
            }


            // No validation errors, save the edited link.
            accountsDatabaseLink.Save(ref invalidProperties);
            // Reached only when Validate passed, so the click closes the dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        ///<summary>
        ///Cancel.
        ///</summary>
        private void Cancel()
        {
            // The link was created only for this dialog. It is removed here so that a cancelled
            // new link is not left behind. An existing link is left as it was. The cancel button's
            // own DialogResult closes the form.
            if (accountsDatabaseLink.NewlyCreated)
            {
                accountsDatabaseLink.Remove();
            }
        }

        private void BindListOfExternalAccountsDatabases()
        {
            // The external database list fills the combo's choices, and the selection is bound to
            // the link's DatabaseName field.
            UI.BindObjectToControl(accountsDatabaseLink.ListOflExternalAccountsDatabases, accountsDatabaseLink, "DatabaseName", accountsDatabasesComboBox);
        }

        /// <summary>
        /// Re-queries the external databases after the form is built. For example, a refresh that
        /// finds zero entries shows the error and disables OK, and a later one that finds three
        /// enables it again.
        /// </summary>
        private void RefreshListOfExternalAccountsDatabases()
        {
            accountsDatabaseLink.RefreshListOfExternalAccountsDatabases();

            // With no external databases there is nothing to link to, so OK is disabled until a
            // refresh finds at least one.
            if (accountsDatabaseLink.ListOflExternalAccountsDatabases.Count < 1)
            {
                UI.ShowErrorDialog("No external accounts databases have been found." +
                                   "\r" +
                                   "Ensure any relevant databases have been marked as active and retry." +
                                   "\r" +
                                   "If the problem persists,  this error and the application log file to support.");
                OKButton.Enabled = false;
            }
            else
            {
                OKButton.Enabled = true;
            }

            // The combo is rebound after the refresh so it shows the new list rather than the
            // earlier one.
            BindListOfExternalAccountsDatabases();
        }
        /// <summary>
        /// The file dialog is limited to .df1 data files by its designer settings.
        /// </summary>
        private void BrowseForPayrollDatabaseh()
        {

            // See if we need to set an initial directory to the OpenFileDialog
            if (Helper.DoesFolderExist(Setting.User.AccessPayrollDataFolder))
            {
                // Used only when the saved folder exists. Otherwise the dialog opens in its own
                // default location.
                openFileDialog.InitialDirectory = Setting.User.AccessPayrollDataFolder;
            }

            openFileDialog.ShowDialog();
        }
        #endregion

        #region Overrridden Methods

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, but the link and the
            // bindings are handled on both paths.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The edited link is owned by this form and is disposed along with it.
            if (accountsDatabaseLink != null)
            {
                accountsDatabaseLink.Dispose();
            }
            // Bindings are cleared so the controls release their references to the link.
            UI.ClearDataBindings(this);

            // Called last, so the controls still exist while their bindings are cleared.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private PictureBox accountsPictureBox;
        private Label headerLabel;
        private Label dataabseNameLabel;
        private TextBox descriptionTextBox;
        private ComboBox accountsDatabasesComboBox;
        private Label descriptionLabel;
        /// <summary>
        /// The designer sets DialogResult.OK on this button, and Save resets it to None when
        /// validation fails.
        /// </summary>
        private ButtonControl OKButton;
        private ButtonControl cancelButton;
        private GroupBox divBox;
        /// <summary>
        /// Filtered to .df1 files and opened from BrowseForPayrollDatabaseh.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private Label label1;
        private TextBox companyNoTextBox;
        private Label invoiceLayoutLabel;
        private ComboBox invoiceLayoutComboBox;
        /// <summary>
        /// This box and CompanyPAYERefTextBox sit inside HMRCGroupBox, so their locations are
        /// relative to that group box.
        /// </summary>
        private TextBox CompanyNIRefTextBox;
        private Label CompanyNIRefLabel;
        private TextBox CompanyPAYERefTextBox;
        private Label CompanyPAYERefLabel;
        private System.Windows.Forms.GroupBox HMRCGroupBox;
        private System.Windows.Forms.PictureBox WarningPictureBox;
        private System.Windows.Forms.TextBox payrollPaymentTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox adminFeeTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox adminCostsTextBox;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its text is loaded from the form's resources rather than set as a literal.
        /// </summary>
        private System.Windows.Forms.Label label5;
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsDatabaseLinkDetailForm));
            this.accountsPictureBox = new System.Windows.Forms.PictureBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.dataabseNameLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.accountsDatabasesComboBox = new System.Windows.Forms.ComboBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.companyNoTextBox = new System.Windows.Forms.TextBox();
            this.invoiceLayoutLabel = new System.Windows.Forms.Label();
            this.invoiceLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.CompanyNIRefTextBox = new System.Windows.Forms.TextBox();
            this.CompanyNIRefLabel = new System.Windows.Forms.Label();
            this.CompanyPAYERefTextBox = new System.Windows.Forms.TextBox();
            this.CompanyPAYERefLabel = new System.Windows.Forms.Label();
            this.HMRCGroupBox = new System.Windows.Forms.GroupBox();
            this.WarningPictureBox = new System.Windows.Forms.PictureBox();
            this.payrollPaymentTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.adminFeeTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.adminCostsTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.accountsPictureBox)).BeginInit();
            this.HMRCGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // accountsPictureBox
            // 
            this.accountsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("accountsPictureBox.Image")));
            this.accountsPictureBox.InitialImage = null;
            this.accountsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.accountsPictureBox.Name = "accountsPictureBox";
            this.accountsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.accountsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.accountsPictureBox.TabIndex = 2;
            this.accountsPictureBox.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(56, 18);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(221, 32);
            this.headerLabel.TabIndex = 14;
            this.headerLabel.Text = "Choose the external accounts database to link with this application.";
            // 
            // dataabseNameLabel
            // 
            this.dataabseNameLabel.AutoSize = true;
            this.dataabseNameLabel.Location = new System.Drawing.Point(58, 249);
            this.dataabseNameLabel.Name = "dataabseNameLabel";
            this.dataabseNameLabel.Size = new System.Drawing.Size(155, 13);
            this.dataabseNameLabel.TabIndex = 31;
            this.dataabseNameLabel.Text = "Accounts database name:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(63, 326);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(214, 21);
            this.descriptionTextBox.TabIndex = 3;
            // 
            // accountsDatabasesComboBox
            // 
            this.accountsDatabasesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountsDatabasesComboBox.FormattingEnabled = true;
            this.accountsDatabasesComboBox.Location = new System.Drawing.Point(62, 268);
            this.accountsDatabasesComboBox.Name = "accountsDatabasesComboBox";
            this.accountsDatabasesComboBox.Size = new System.Drawing.Size(213, 21);
            this.accountsDatabasesComboBox.TabIndex = 1;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(60, 307);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
            this.descriptionLabel.TabIndex = 37;
            this.descriptionLabel.Text = "Description:";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(351, 453);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(434, 453);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.divBox.Location = new System.Drawing.Point(-43, 436);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(582, 11);
            this.divBox.TabIndex = 40;
            this.divBox.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.df1";
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "Data files (*.df1)|*.df1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Company No:";
            // 
            // companyNoTextBox
            // 
            this.companyNoTextBox.Location = new System.Drawing.Point(61, 225);
            this.companyNoTextBox.Name = "companyNoTextBox";
            this.companyNoTextBox.Size = new System.Drawing.Size(120, 21);
            this.companyNoTextBox.TabIndex = 0;
            // 
            // invoiceLayoutLabel
            // 
            this.invoiceLayoutLabel.AutoSize = true;
            this.invoiceLayoutLabel.Location = new System.Drawing.Point(64, 355);
            this.invoiceLayoutLabel.Name = "invoiceLayoutLabel";
            this.invoiceLayoutLabel.Size = new System.Drawing.Size(93, 13);
            this.invoiceLayoutLabel.TabIndex = 45;
            this.invoiceLayoutLabel.Text = "Invoice layout:";
            // 
            // invoiceLayoutComboBox
            // 
            this.invoiceLayoutComboBox.FormattingEnabled = true;
            this.invoiceLayoutComboBox.Location = new System.Drawing.Point(63, 378);
            this.invoiceLayoutComboBox.Name = "invoiceLayoutComboBox";
            this.invoiceLayoutComboBox.Size = new System.Drawing.Size(214, 21);
            this.invoiceLayoutComboBox.TabIndex = 46;
            // 
            // CompanyNIRefTextBox
            // 
            this.CompanyNIRefTextBox.BackColor = System.Drawing.Color.Cyan;
            this.CompanyNIRefTextBox.Location = new System.Drawing.Point(39, 38);
            this.CompanyNIRefTextBox.Name = "CompanyNIRefTextBox";
            this.CompanyNIRefTextBox.Size = new System.Drawing.Size(120, 21);
            this.CompanyNIRefTextBox.TabIndex = 47;
            // 
            // CompanyNIRefLabel
            // 
            this.CompanyNIRefLabel.AutoSize = true;
            this.CompanyNIRefLabel.Location = new System.Drawing.Point(37, 17);
            this.CompanyNIRefLabel.Name = "CompanyNIRefLabel";
            this.CompanyNIRefLabel.Size = new System.Drawing.Size(146, 13);
            this.CompanyNIRefLabel.TabIndex = 48;
            this.CompanyNIRefLabel.Text = "Company NI Reference:";
            // 
            // CompanyPAYERefTextBox
            // 
            this.CompanyPAYERefTextBox.BackColor = System.Drawing.Color.Cyan;
            this.CompanyPAYERefTextBox.Location = new System.Drawing.Point(41, 88);
            this.CompanyPAYERefTextBox.Name = "CompanyPAYERefTextBox";
            this.CompanyPAYERefTextBox.Size = new System.Drawing.Size(120, 21);
            this.CompanyPAYERefTextBox.TabIndex = 49;
            // 
            // CompanyPAYERefLabel
            // 
            this.CompanyPAYERefLabel.AutoSize = true;
            this.CompanyPAYERefLabel.Location = new System.Drawing.Point(39, 67);
            this.CompanyPAYERefLabel.Name = "CompanyPAYERefLabel";
            this.CompanyPAYERefLabel.Size = new System.Drawing.Size(162, 13);
            this.CompanyPAYERefLabel.TabIndex = 50;
            this.CompanyPAYERefLabel.Text = "Company PAYE Reference:";
            // 
            // HMRCGroupBox
            // 
            this.HMRCGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.HMRCGroupBox.Controls.Add(this.WarningPictureBox);
            this.HMRCGroupBox.Controls.Add(this.CompanyNIRefTextBox);
            this.HMRCGroupBox.Controls.Add(this.CompanyPAYERefTextBox);
            this.HMRCGroupBox.Controls.Add(this.CompanyNIRefLabel);
            this.HMRCGroupBox.Controls.Add(this.CompanyPAYERefLabel);
            this.HMRCGroupBox.Location = new System.Drawing.Point(21, 62);
            this.HMRCGroupBox.Name = "HMRCGroupBox";
            this.HMRCGroupBox.Size = new System.Drawing.Size(256, 123);
            this.HMRCGroupBox.TabIndex = 51;
            this.HMRCGroupBox.TabStop = false;
            this.HMRCGroupBox.Text = "HMRC Details";
            // 
            // WarningPictureBox
            // 
            this.WarningPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("WarningPictureBox.Image")));
            this.WarningPictureBox.Location = new System.Drawing.Point(205, 20);
            this.WarningPictureBox.Name = "WarningPictureBox";
            this.WarningPictureBox.Size = new System.Drawing.Size(32, 32);
            this.WarningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.WarningPictureBox.TabIndex = 51;
            this.WarningPictureBox.TabStop = false;
            // 
            // payrollPaymentTextBox
            // 
            this.payrollPaymentTextBox.Location = new System.Drawing.Point(317, 241);
            this.payrollPaymentTextBox.Name = "payrollPaymentTextBox";
            this.payrollPaymentTextBox.Size = new System.Drawing.Size(120, 21);
            this.payrollPaymentTextBox.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(315, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Payroll Payment:";
            // 
            // adminFeeTextBox
            // 
            this.adminFeeTextBox.Location = new System.Drawing.Point(318, 295);
            this.adminFeeTextBox.Name = "adminFeeTextBox";
            this.adminFeeTextBox.Size = new System.Drawing.Size(120, 21);
            this.adminFeeTextBox.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Admin Fee:";
            // 
            // adminCostsTextBox
            // 
            this.adminCostsTextBox.Location = new System.Drawing.Point(317, 350);
            this.adminCostsTextBox.Name = "adminCostsTextBox";
            this.adminCostsTextBox.Size = new System.Drawing.Size(120, 21);
            this.adminCostsTextBox.TabIndex = 56;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(315, 329);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 57;
            this.label4.Text = "Admin Costs:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(305, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(216, 199);
            this.label5.TabIndex = 58;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // AccountsDatabaseLinkDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 484);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.adminCostsTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.adminFeeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payrollPaymentTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.HMRCGroupBox);
            this.Controls.Add(this.invoiceLayoutComboBox);
            this.Controls.Add(this.invoiceLayoutLabel);
            this.Controls.Add(this.companyNoTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.accountsDatabasesComboBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.dataabseNameLabel);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.accountsPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountsDatabaseLinkDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AccountsDatabaseLinkDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.accountsPictureBox)).EndInit();
            this.HMRCGroupBox.ResumeLayout(false);
            this.HMRCGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
