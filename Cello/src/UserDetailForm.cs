/*
 * Edits one user record in a tabbed dialog. The constructor stores the ID and builds the controls,
 * then Initialize loads or creates the User, binds its fields to the controls, and brings the tabs
 * and status label in line with it. Every handler works on that one User object. The TLS version
 * and the signature password are copied between record and controls by hand, in both directions.
 * OK runs Save, which sets DialogResult to OK only at its very end; Cancel removes a newly created
 * record, and Dispose releases the User and clears the bindings.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Dialog for creating or editing one user; a new user row exists from the moment the form
    /// opens, so Cancel has to remove it.
    /// </summary>
    public class UserDetailForm : StandardControls.FormControl
    {
        /// <summary>
        /// Shown by Save only for a new user whose permissions are still the defaults, with the
        /// validation messages appended after a blank line.
        /// </summary>
        const string QUERY_SAVEWITHDEFAULTPERMISSIONS = "Are you sure you want to save this user with the default security permissions?";
        const string MESSAGE_USERSTATUSMASK = "User Status: {0}";

        // ///////////////////////////////////////////////////////////////////
        // module variables
        // ///////////////////////////////////////////////////////////////////

        User user;
        /// <summary>
        /// Holds -1 until Initialize runs for a new user, then the ID the created User reports.
        /// </summary>
        int IDOfUser;

        // ///////////////////////////////////////////////////////////////////
        // properties
        // ///////////////////////////////////////////////////////////////////

        public int ID
        {
            get { return IDOfUser; }
            set { IDOfUser = value; }
        }

        /// <summary>
        /// Stays null until DepartmentList is first read, which happens in Initialize.
        /// </summary>
        DataObject _DepartmentList = null;
        DataObject DepartmentList
        {
            get
            {
                // The list is opened once and then reused for the life of the form.
                if (_DepartmentList == null)
                {
                    _DepartmentList = new DataObject();
                    _DepartmentList.Open("Department_List");
                }

                return _DepartmentList;
            }
        }

        /// <summary>
        /// A backslash in the login, as in DOMAIN\name, marks a Windows account, which needs no
        /// password here.
        /// </summary>
        bool WindowsAuth
        {
            get
            {
                // Read fresh from the login box each time, so Save and loginTextBox_TextChanged
                // both see the current text, for example "DOMAIN\name" gives true and "name" gives
                // false.
                return loginNameControl.Text.Contains("\\");
            }
        }

        /// <summary>
        /// Created by the field initializer before the constructor body runs, so it exists when
        /// Initialize binds RoleCombo to it; RoleCombo_ButtonClicked reloads it.
        /// </summary>
        UserRoleList listOfRoles = new UserRoleList();

        // ///////////////////////////////////////////////////////////////////
        // constructors
        // ///////////////////////////////////////////////////////////////////

        public UserDetailForm(int ID)
        {
            // Must be set before Initialize, which reads it to choose between loading and creating
            // a user.
            IDOfUser = ID;

            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent because it binds to the controls that call creates;
            // run earlier, those fields would still be null.
            Initialize();
        }

        // ///////////////////////////////////////////////////////////////////
        // event handlers
        // ///////////////////////////////////////////////////////////////////

        void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            // The Cancel button carries DialogResult.Cancel, so the form closes after this handler
            // returns.
            Cancel();
        }
        private void Initialize()
        {
            try
            {
                // Cleared in the finally block, so the busy state ends even if loading or binding
                // throws.
                UI.ShowBusy(true);

                Text = "User";
                
                // Get the user
                if (IDOfUser != -1)
                {
                    // An existing ID loads that row; NewlyCreated is then expected to be false, so
                    // Cancel leaves it alone.
                    user = new User(IDOfUser);
                }
                else
                {
                    // An ID of -1 asks User to create a new record; the ID it returns replaces -1
                    // so the ID property reports the real row.
                    user = new User(-1);

                    IDOfUser = user.ID;
                }

                // Bind the data
                UI.BindObjectToControl(user, "Name", nameControl);
                UI.BindObjectToControl(user, "Login", loginNameControl);
                UI.BindObjectToControl(user, "Password", passwordControl);
                UI.BindObjectToControl(user, "PayslipMailAddress", mailBoxControl);
                UI.BindObjectToControl(user, "emailSubjectTextBox", emailSubjectControl);
                UI.BindObjectToControl(user, "ReportsFolder", reportsFolderControl);
                // The combo lists role names and writes the chosen role's ID into UserRoleID.
                UI.BindObjectToControl(listOfRoles, "Name", "ID", user, "UserRoleID", RoleCombo);

                // SMTP
                UI.BindObjectToControl(user, "UseSMTPServer", UseSMTPCheckBox);
                UI.BindObjectToControl(user, "SMTPServer", smtpServerControl);
                UI.BindObjectToControl(user, "SMTPUserName", smtpUsernameControl);
                UI.BindObjectToControl(user, "SMTPPassword", smtpPasswordControl);
                UI.BindObjectToControl(user, "SMTPFromAddress", smtpAddressControl);
                UI.BindObjectToControl(user, "SMTPPort", smtpPortControl);
                UI.BindObjectToControl(user, "SMTPSSL", SMTPUseSSLCheckBox);
                // TLS version is not bound but copied as text with one decimal, for example 1.2
                // shows as "1.2"; TestSMTPButton_Click parses this text back, so the format must
                // stay parseable as a decimal.
                tlsVersionControl.Text = user.GetFieldAsDecimal("SMTPTLSVersion").ToString("0.0");

                // Digital signatures
                UI.BindObjectToControl(user, "DigitalSignatureUsername", digitalSignatureUsernameControl);
                // The DocuSign password is stored encrypted, as Docusign.Login reads it; the form shows it as typed.
                if (user.GetFieldAsString("DigitalSignaturePassword") != string.Empty)
                    user.SetFieldValue("DigitalSignaturePassword", Helper.DecryptString(user.GetFieldAsString("DigitalSignaturePassword")));
                // The decrypt above must come before this bind, or the box would hold the stored
                // form and Save would encrypt that stored form a second time.
                UI.BindObjectToControl(user, "DigitalSignaturePassword", digitalSignaturePasswordControl);
                UI.BindObjectToControl(user, "DigitalSignaturePromptPassword", promptPasswordCheckBox);

                // Dataview for the Department
                UI.BindObjectToControl(DepartmentList, "Name", "ID", user, "DepartmentID", departmentControl);

                // Called directly because binding the check box may not raise CheckedChanged, and
                // the SMTP tab is in the designer's tab list whether or not SMTP is used; this
                // brings the tab and the enabled states in line with the loaded value.
                UseSMTPCheckBox_CheckedChanged(null, EventArgs.Empty);

                // The password box is emptied after binding so the stored value is never shown; it
                // also has to match the empty confirm box, or Save stops with "Passwords don't
                // match".
                passwordControl.Text = "";

                // Sets the status label and logout button from the freshly loaded user.
                Refresh();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
        /// <summary>
        /// Status and logout visibility depend on the user's current login state, so this runs
        /// again after a forced logout.
        /// </summary>
        public override void Refresh()
        {
            // Three outcomes: logged in as another user shows the logout button, logged in as the
            // current user hides it, and logged out hides it.
            if (user.IsLoggedIn == true)
            {
                userStatusLabel.Text = string.Format("User Status: {0}", "Logged In");

                //The logout button is only shown for users other than the current one
                if (user.IsCurrentUser == false)
                {
                    // The current user cannot log themselves out from here.
                    logoutUserButton.Visible = true;
                }
                else
                {
                    logoutUserButton.Visible = false;
                }
            }
            else
            {
                userStatusLabel.Text = string.Format("User Status: {0}", "Logged Out");

                logoutUserButton.Visible = false;
            }
            
            // base.Refresh repaints the form after the label and button have changed.
            base.Refresh();
        }

        // Save the changes
        void Save()
        {
            // Make sure the errors have be updated
            ShowValidateMessagesIfAny();

            // Stop if there are any validation errors
            if (HasErrors == true) return;

            // Both boxes start empty after Initialize, so leaving both untouched, as with a
            // Windows login where they are disabled, passes this check.
            if (passwordControl.Text != confirmPasswordControl.Text)
            {
                UI.ShowErrorDialog("Passwords don't match");
                return;
            }

            // Set if the user is a windows user
            user.WindowsUser = WindowsAuth;

            // The TLS version is not bound, so the text in the box is copied back to the record
            decimal tlsVersion;
            // Text that does not parse, such as "" or "abc", leaves the loaded value in place;
            // "1.3" stores 1.3.
            if (decimal.TryParse(tlsVersionControl.Text, out tlsVersion)) user.SetFieldValue("SMTPTLSVersion", tlsVersion);

            // Validate before saving
            StringList validationMessages = new StringList();
            // Validate fills validationMessages through the ref parameter; the same list is then
            // passed to the permissions query and to user.Save.
            if (user.Validate(ref validationMessages) == false)
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + validationMessages.Text);
                // DialogResult None keeps the dialog open after a failed check.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Only new users are asked about default permissions; answering No switches to the
            // second tab so the user can adjust them.
            if (user.NewlyCreated && user.ArePermissionsSetToDefaults()
                && UI.ShowQueryDialog(QUERY_SAVEWITHDEFAULTPERMISSIONS + "\r\r" + validationMessages.Text) == DialogResult.No)
            {
                // The query is reached only when both earlier conditions hold, because && stops at
                // the first false one.
                this.DialogResult = DialogResult.None;
                // Index 1 is the second designer tab; the Email tab is third and is appended when
                // re-added, so adding or removing it never shifts this index.
                agencyTabControl.SelectedTab = agencyTabControl.TabPages[1];
                return;
            }

            // Save the changes, with the DocuSign password encrypted
            string digitalSignaturePassword = user.GetFieldAsString("DigitalSignaturePassword");
            // An empty password is left empty, matching Initialize, which skips decryption for an
            // empty value.
            if (digitalSignaturePassword != string.Empty)
                user.SetFieldValue("DigitalSignaturePassword", Helper.EncryptString(digitalSignaturePassword));
            // On failure DialogResult stays as it was, so the dialog stays open for another try.
            if (user.Save(ref validationMessages) == false)
            {
                // Restores the plain text so a second Save encrypts it once rather than encrypting
                // the already encrypted value.
                user.SetFieldValue("DigitalSignaturePassword", digitalSignaturePassword);
                return;
            }

            // This form can close
            this.DialogResult = DialogResult.OK;
        }

        // Cancel the changes
        void Cancel()
        {
            if (user.NewlyCreated)
            {
                // Without this, a new user row would remain after the dialog is cancelled.
                user.Remove();
            }
        }

        private void logoutUserButton_Click(object sender, EventArgs e)
        {
            if (UI.ShowQueryDialog("Warning this will have unexpected consequences for any users currently using this login, and should " +
                "only be used if the account is locked preventing user login. If you still wish to continue click yes.") == DialogResult.Yes)
            {
                // Refresh runs afterwards so the label shows the new state and the logout button
                // is hidden.
                user.LogOutUser();
                Refresh();
            }
        }
        /// <summary>
        /// The path is only taken if the folder exists, but the field is written back either way,
        /// so a rejected choice stores whatever text was already in the box.
        /// </summary>
        private void BrowseForSharedAppFolderPath()
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // A path that fails the check leaves the box unchanged.
                if (Helper.DoesFolderExist(folderBrowserDialog.SelectedPath))
                    reportsFolderControl.Text = folderBrowserDialog.SelectedPath;

                user.SetFieldValue("ReportsFolder", reportsFolderControl.Text);
            }
        }
        private void browseReportsFolderButton_Click(object sender, EventArgs e)
        {
            // All browsing logic lives in BrowseForSharedAppFolderPath.
            BrowseForSharedAppFolderPath();
        }

        private void openReportsFolderButton_Click(object sender, EventArgs e)
        {
            // Checks the box text as typed, which may differ from the saved value.
            if (System.IO.Directory.Exists(reportsFolderControl.Text))
            {
                // Passing a folder path to Process.Start hands it to the Windows shell, which
                // opens the folder.
                System.Diagnostics.Process.Start(reportsFolderControl.Text);
            }
            else
            {
                UI.ShowWarningDialog("The path " + reportsFolderControl.Text + " is not accessible");
            }
        }

        /// <summary>
        /// Password fields are disabled for Windows logins, since those users authenticate through
        /// Windows.
        /// </summary>
        private void loginTextBox_TextChanged(object sender, EventArgs e)
        {
            //Disabled the password control w/ label 
            passwordControl.Enabled = !WindowsAuth;
            // Tied to the same flag as the password boxes, so label and boxes are always enabled
            // together.
            passwordComplexityLabel.Enabled = !WindowsAuth;
            confirmPasswordControl.Enabled = !WindowsAuth;
        }

        /// <summary>
        /// The Email tab is added or removed rather than hidden, because TabPages in Windows Forms
        /// cannot be hidden; the mailbox name only applies when SMTP is off.
        /// </summary>
        private void UseSMTPCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (UseSMTPCheckBox.Checked)
            {
                // The Contains check keeps the tab from being added twice when this runs again
                // with the box already checked, as the direct call from Initialize can do.
                if (!agencyTabControl.TabPages.Contains(SMTPTabPage))
                    agencyTabControl.TabPages.Add(SMTPTabPage);
            }
            else
            {
                agencyTabControl.TabPages.Remove(SMTPTabPage);
            }
            // The two settings are opposites, so exactly one of the mailbox name and the TLS
            // version is editable at a time.
            mailBoxControl.Enabled = !UseSMTPCheckBox.Checked;
            tlsVersionControl.Enabled = UseSMTPCheckBox.Checked;
        }

        private void TestSMTPButton_Click(object sender, EventArgs e)
        {
            string toAddress = UI.ShowQueryDialogText("Email", "Please input an email address to send the test message to.");
            if (String.IsNullOrWhiteSpace(toAddress)) return;

            string subject = "SMTP test";
            string body = "If you are reading this it means that the SMTP details are working correctly.";
            string server = smtpServerControl.Text;
            string userName = smtpUsernameControl.Text;
            string password = smtpPasswordControl.Text;
            string fromAddress = smtpAddressControl.Text;
            // TryParse sets port to 0 when it fails, so the fallback below reassigns 25; for
            // example "abc" gives 25 and "587" gives 587.
            int port = 25;
            // A port that does not parse falls back to 25, the standard SMTP port.
            if (!Int32.TryParse(smtpPortControl.Text, out port)) port = 25;
            bool useSSL = SMTPUseSSLCheckBox.Checked;
            // decimal.Parse throws if the TLS text is empty or not a number.
            decimal TLSVersion = decimal.Parse(tlsVersionControl.Text);

            // Sends with the values currently on screen, so unsaved settings can be tested before
            // OK is pressed.
            if (Helper.SendEmailSMTP(toAddress, "", "", subject, body, null, server, userName, password, fromAddress, port, useSSL, TLSVersion))
            {
                // No message is shown here when SendEmailSMTP returns false.
                UI.ShowMessageDialog("Test email sent");
            }
        }

        private void RoleCombo_ButtonClicked(object sender, EventArgs e)
        {
            // The using block disposes the role list form once the choice has been read.
            using (var roleListForm = new RoleListForm())
            {
                if (roleListForm.ShowDialog() == DialogResult.OK)
                {
                    // The role list is reloaded first so a role just created in RoleListForm can
                    // be selected.
                    listOfRoles.Refresh();
                    // Setting SelectedValue to an ID missing from the reloaded list would leave no
                    // role matched.
                    RoleCombo.SelectedValue = roleListForm.SelectedID;
                }
            }
        }

        // ///////////////////////////////////////////////////////////////////
        // designer
        // ///////////////////////////////////////////////////////////////////

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl agencyTabControl;
        private System.Windows.Forms.TabPage detailsTabPage;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private StandardControls.ButtonControl OKButton;
        private StandardControls.ButtonControl cancelButton;
        private System.Windows.Forms.Label userStatusLabel;
        private StandardControls.ButtonControl logoutUserButton;
        private System.Windows.Forms.Label passwordComplexityLabel;
        private System.Windows.Forms.Label tooltipLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private StandardControls.ButtonControl openReportsFolderButton;
        private StandardControls.ButtonControl browseReportsFolderButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TabPage digitalSignatureTabPage;
        private System.Windows.Forms.CheckBox promptPasswordCheckBox;
        /// <summary>
        /// Kept as a field so UseSMTPCheckBox_CheckedChanged can re-add the same page after
        /// removing it from the tab control.
        /// </summary>
        private System.Windows.Forms.TabPage SMTPTabPage;
        private System.Windows.Forms.CheckBox UseSMTPCheckBox;
        private StandardControls.ButtonControl TestSMTPButton;
        private System.Windows.Forms.CheckBox SMTPUseSSLCheckBox;
        private StandardControls.ComboControl RoleCombo;
        private StandardControls.TextControl nameControl;
        private StandardControls.TextControl loginNameControl;
        private StandardControls.TextControl passwordControl;
        private StandardControls.TextControl confirmPasswordControl;
        private StandardControls.TextControl mailBoxControl;
        private StandardControls.TextControl emailSubjectControl;
        private StandardControls.TextControl reportsFolderControl;
        private StandardControls.ComboControl departmentControl;
        private StandardControls.TextControl digitalSignatureUsernameControl;
        private StandardControls.TextControl digitalSignaturePasswordControl;
        private StandardControls.TextControl smtpServerControl;
        private StandardControls.TextControl smtpUsernameControl;
        private StandardControls.TextControl smtpPasswordControl;
        private StandardControls.TextControl smtpAddressControl;
        private StandardControls.TextControl smtpPortControl;
        /// <summary>
        /// A combo used as a free text box; its text is the only path for the TLS version between
        /// record and screen.
        /// </summary>
        private StandardControls.ComboControl tlsVersionControl;

        /// <summary>
        /// components is disposed only when disposing is true, while the user and the bindings are
        /// released on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The user is disposed with the form; bindings are cleared after so no control is left
            // pointing at it.
            if (user != null)
            {
                user.Dispose();
            }

            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs, Details, Digital Signatures and Email, in that order. Only the Cancel
        /// button carries a DialogResult, so closing on OK depends entirely on Save setting
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDetailForm));
            this.agencyTabControl = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.RoleCombo = new StandardControls.ComboControl();
            this.departmentControl = new StandardControls.ComboControl();
            this.reportsFolderControl = new StandardControls.TextControl();
            this.emailSubjectControl = new StandardControls.TextControl();
            this.mailBoxControl = new StandardControls.TextControl();
            this.confirmPasswordControl = new StandardControls.TextControl();
            this.passwordControl = new StandardControls.TextControl();
            this.loginNameControl = new StandardControls.TextControl();
            this.nameControl = new StandardControls.TextControl();
            this.UseSMTPCheckBox = new System.Windows.Forms.CheckBox();
            this.tooltipLabel = new System.Windows.Forms.Label();
            this.passwordComplexityLabel = new System.Windows.Forms.Label();
            this.openReportsFolderButton = new StandardControls.ButtonControl();
            this.browseReportsFolderButton = new StandardControls.ButtonControl();
            this.userStatusLabel = new System.Windows.Forms.Label();
            this.logoutUserButton = new StandardControls.ButtonControl();
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.digitalSignatureTabPage = new System.Windows.Forms.TabPage();
            this.digitalSignaturePasswordControl = new StandardControls.TextControl();
            this.digitalSignatureUsernameControl = new StandardControls.TextControl();
            this.promptPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.SMTPTabPage = new System.Windows.Forms.TabPage();
            this.tlsVersionControl = new StandardControls.ComboControl();
            this.smtpPortControl = new StandardControls.TextControl();
            this.smtpAddressControl = new StandardControls.TextControl();
            this.smtpPasswordControl = new StandardControls.TextControl();
            this.smtpUsernameControl = new StandardControls.TextControl();
            this.smtpServerControl = new StandardControls.TextControl();
            this.SMTPUseSSLCheckBox = new System.Windows.Forms.CheckBox();
            this.TestSMTPButton = new StandardControls.ButtonControl();
            this.OKButton = new StandardControls.ButtonControl();
            this.cancelButton = new StandardControls.ButtonControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.agencyTabControl.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.digitalSignatureTabPage.SuspendLayout();
            this.SMTPTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // agencyTabControl
            // 
            this.agencyTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agencyTabControl.Controls.Add(this.detailsTabPage);
            this.agencyTabControl.Controls.Add(this.digitalSignatureTabPage);
            this.agencyTabControl.Controls.Add(this.SMTPTabPage);
            this.agencyTabControl.Location = new System.Drawing.Point(16, 18);
            this.agencyTabControl.Name = "agencyTabControl";
            this.agencyTabControl.SelectedIndex = 0;
            this.agencyTabControl.Size = new System.Drawing.Size(566, 613);
            this.agencyTabControl.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.detailsTabPage.Controls.Add(this.RoleCombo);
            this.detailsTabPage.Controls.Add(this.departmentControl);
            this.detailsTabPage.Controls.Add(this.reportsFolderControl);
            this.detailsTabPage.Controls.Add(this.emailSubjectControl);
            this.detailsTabPage.Controls.Add(this.mailBoxControl);
            this.detailsTabPage.Controls.Add(this.confirmPasswordControl);
            this.detailsTabPage.Controls.Add(this.passwordControl);
            this.detailsTabPage.Controls.Add(this.loginNameControl);
            this.detailsTabPage.Controls.Add(this.nameControl);
            this.detailsTabPage.Controls.Add(this.UseSMTPCheckBox);
            this.detailsTabPage.Controls.Add(this.tooltipLabel);
            this.detailsTabPage.Controls.Add(this.passwordComplexityLabel);
            this.detailsTabPage.Controls.Add(this.openReportsFolderButton);
            this.detailsTabPage.Controls.Add(this.browseReportsFolderButton);
            this.detailsTabPage.Controls.Add(this.userStatusLabel);
            this.detailsTabPage.Controls.Add(this.logoutUserButton);
            this.detailsTabPage.Controls.Add(this.headerLabel);
            this.detailsTabPage.Controls.Add(this.headerPictureBox);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(558, 587);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            // 
            // RoleCombo
            // 
            this.RoleCombo.BackColor = System.Drawing.Color.Transparent;
            this.RoleCombo.Binding = "";
            this.RoleCombo.Label = "Role:";
            this.RoleCombo.Location = new System.Drawing.Point(56, 473);
            this.RoleCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.RoleCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.RoleCombo.Name = "RoleCombo";
            this.RoleCombo.SelectedValue = null;
            this.RoleCombo.ShowButton = true;
            this.RoleCombo.Size = new System.Drawing.Size(416, 45);
            this.RoleCombo.TabIndex = 35;
            this.RoleCombo.ButtonClicked += new System.EventHandler(this.RoleCombo_ButtonClicked);
            // 
            // departmentControl
            // 
            this.departmentControl.BackColor = System.Drawing.Color.Transparent;
            this.departmentControl.Binding = "";
            this.departmentControl.Label = "Department:";
            this.departmentControl.Location = new System.Drawing.Point(56, 422);
            this.departmentControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.departmentControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.departmentControl.Name = "departmentControl";
            this.departmentControl.SelectedValue = null;
            this.departmentControl.Size = new System.Drawing.Size(387, 45);
            this.departmentControl.TabIndex = 12;
            // 
            // reportsFolderControl
            // 
            this.reportsFolderControl.BackColor = System.Drawing.Color.Transparent;
            this.reportsFolderControl.Binding = "";
            this.reportsFolderControl.Label = "Reports Folder:";
            this.reportsFolderControl.Location = new System.Drawing.Point(56, 372);
            this.reportsFolderControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.reportsFolderControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.reportsFolderControl.Name = "reportsFolderControl";
            this.reportsFolderControl.Size = new System.Drawing.Size(387, 45);
            this.reportsFolderControl.TabIndex = 9;
            // 
            // emailSubjectControl
            // 
            this.emailSubjectControl.BackColor = System.Drawing.Color.Transparent;
            this.emailSubjectControl.Binding = "";
            this.emailSubjectControl.Label = "Email Subject:";
            this.emailSubjectControl.Location = new System.Drawing.Point(56, 321);
            this.emailSubjectControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.emailSubjectControl.MaxLength = 200;
            this.emailSubjectControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.emailSubjectControl.Name = "emailSubjectControl";
            this.emailSubjectControl.Size = new System.Drawing.Size(387, 45);
            this.emailSubjectControl.TabIndex = 8;
            // 
            // mailBoxControl
            // 
            this.mailBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.mailBoxControl.Binding = "";
            this.mailBoxControl.Label = "Mail Box Name:";
            this.mailBoxControl.Location = new System.Drawing.Point(56, 272);
            this.mailBoxControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.mailBoxControl.MaxLength = 200;
            this.mailBoxControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.mailBoxControl.Name = "mailBoxControl";
            this.mailBoxControl.Size = new System.Drawing.Size(387, 45);
            this.mailBoxControl.TabIndex = 7;
            // 
            // confirmPasswordControl
            // 
            this.confirmPasswordControl.BackColor = System.Drawing.Color.Transparent;
            this.confirmPasswordControl.Binding = "";
            this.confirmPasswordControl.IsPassword = true;
            this.confirmPasswordControl.Label = "Confirm Password:";
            this.confirmPasswordControl.Location = new System.Drawing.Point(56, 221);
            this.confirmPasswordControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.confirmPasswordControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.confirmPasswordControl.Name = "confirmPasswordControl";
            this.confirmPasswordControl.Size = new System.Drawing.Size(387, 45);
            this.confirmPasswordControl.TabIndex = 6;
            // 
            // passwordControl
            // 
            this.passwordControl.BackColor = System.Drawing.Color.Transparent;
            this.passwordControl.Binding = "";
            this.passwordControl.IsPassword = true;
            this.passwordControl.Label = "Password:";
            this.passwordControl.Location = new System.Drawing.Point(56, 150);
            this.passwordControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.passwordControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.Size = new System.Drawing.Size(387, 45);
            this.passwordControl.TabIndex = 3;
            // 
            // loginNameControl
            // 
            this.loginNameControl.BackColor = System.Drawing.Color.Transparent;
            this.loginNameControl.Binding = "";
            this.loginNameControl.Label = "Login Name:";
            this.loginNameControl.Location = new System.Drawing.Point(56, 106);
            this.loginNameControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.loginNameControl.MaxLength = 128;
            this.loginNameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.loginNameControl.Name = "loginNameControl";
            this.loginNameControl.Size = new System.Drawing.Size(387, 45);
            this.loginNameControl.TabIndex = 2;
            // 
            // nameControl
            // 
            this.nameControl.BackColor = System.Drawing.Color.Transparent;
            this.nameControl.Binding = "";
            this.nameControl.Label = "Name:";
            this.nameControl.Location = new System.Drawing.Point(56, 57);
            this.nameControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.nameControl.MaxLength = 100;
            this.nameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.nameControl.Name = "nameControl";
            this.nameControl.Size = new System.Drawing.Size(387, 45);
            this.nameControl.TabIndex = 1;
            // 
            // UseSMTPCheckBox
            // 
            this.UseSMTPCheckBox.AutoSize = true;
            this.UseSMTPCheckBox.Location = new System.Drawing.Point(320, 550);
            this.UseSMTPCheckBox.Name = "UseSMTPCheckBox";
            this.UseSMTPCheckBox.Size = new System.Drawing.Size(123, 17);
            this.UseSMTPCheckBox.TabIndex = 15;
            this.UseSMTPCheckBox.Text = "Use SMTP server";
            this.UseSMTPCheckBox.UseVisualStyleBackColor = true;
            this.UseSMTPCheckBox.CheckedChanged += new System.EventHandler(this.UseSMTPCheckBox_CheckedChanged);
            // 
            // tooltipLabel
            // 
            this.tooltipLabel.AutoSize = true;
            this.tooltipLabel.Location = new System.Drawing.Point(474, 198);
            this.tooltipLabel.Name = "tooltipLabel";
            this.tooltipLabel.Size = new System.Drawing.Size(13, 13);
            this.tooltipLabel.TabIndex = 5;
            this.tooltipLabel.Text = "?";
            this.toolTip1.SetToolTip(this.tooltipLabel, resources.GetString("tooltipLabel.ToolTip"));
            // 
            // passwordComplexityLabel
            // 
            this.passwordComplexityLabel.AutoSize = true;
            this.passwordComplexityLabel.Location = new System.Drawing.Point(56, 198);
            this.passwordComplexityLabel.Name = "passwordComplexityLabel";
            this.passwordComplexityLabel.Size = new System.Drawing.Size(416, 13);
            this.passwordComplexityLabel.TabIndex = 4;
            this.passwordComplexityLabel.Text = "Please use a password that complies with the complexity requirements.";
            // 
            // openReportsFolderButton
            // 
            this.openReportsFolderButton.Location = new System.Drawing.Point(481, 392);
            this.openReportsFolderButton.Name = "openReportsFolderButton";
            this.openReportsFolderButton.Size = new System.Drawing.Size(56, 25);
            this.openReportsFolderButton.TabIndex = 11;
            this.openReportsFolderButton.Text = "Open";
            this.openReportsFolderButton.UseVisualStyleBackColor = true;
            this.openReportsFolderButton.Click += new System.EventHandler(this.openReportsFolderButton_Click);
            // 
            // browseReportsFolderButton
            // 
            this.browseReportsFolderButton.Location = new System.Drawing.Point(449, 392);
            this.browseReportsFolderButton.Name = "browseReportsFolderButton";
            this.browseReportsFolderButton.Size = new System.Drawing.Size(26, 25);
            this.browseReportsFolderButton.TabIndex = 10;
            this.browseReportsFolderButton.Text = "...";
            this.browseReportsFolderButton.UseVisualStyleBackColor = true;
            this.browseReportsFolderButton.Click += new System.EventHandler(this.browseReportsFolderButton_Click);
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.AutoSize = true;
            this.userStatusLabel.Location = new System.Drawing.Point(56, 531);
            this.userStatusLabel.Name = "userStatusLabel";
            this.userStatusLabel.Size = new System.Drawing.Size(130, 13);
            this.userStatusLabel.TabIndex = 13;
            this.userStatusLabel.Text = "User Status: {status}";
            // 
            // logoutUserButton
            // 
            this.logoutUserButton.Location = new System.Drawing.Point(56, 550);
            this.logoutUserButton.Name = "logoutUserButton";
            this.logoutUserButton.Size = new System.Drawing.Size(92, 25);
            this.logoutUserButton.TabIndex = 14;
            this.logoutUserButton.Text = "Logout User";
            this.logoutUserButton.UseVisualStyleBackColor = true;
            this.logoutUserButton.Click += new System.EventHandler(this.logoutUserButton_Click);
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(56, 18);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(472, 32);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Enter the details of this user into the fields below.";
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 34;
            this.headerPictureBox.TabStop = false;
            // 
            // digitalSignatureTabPage
            // 
            this.digitalSignatureTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.digitalSignatureTabPage.Controls.Add(this.digitalSignaturePasswordControl);
            this.digitalSignatureTabPage.Controls.Add(this.digitalSignatureUsernameControl);
            this.digitalSignatureTabPage.Controls.Add(this.promptPasswordCheckBox);
            this.digitalSignatureTabPage.Location = new System.Drawing.Point(4, 22);
            this.digitalSignatureTabPage.Name = "digitalSignatureTabPage";
            this.digitalSignatureTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.digitalSignatureTabPage.Size = new System.Drawing.Size(558, 587);
            this.digitalSignatureTabPage.TabIndex = 3;
            this.digitalSignatureTabPage.Text = "Digital Signatures";
            // 
            // digitalSignaturePasswordControl
            // 
            this.digitalSignaturePasswordControl.BackColor = System.Drawing.Color.Transparent;
            this.digitalSignaturePasswordControl.Binding = "";
            this.digitalSignaturePasswordControl.IsPassword = true;
            this.digitalSignaturePasswordControl.Label = "Digital Signature Password:";
            this.digitalSignaturePasswordControl.Location = new System.Drawing.Point(9, 57);
            this.digitalSignaturePasswordControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.digitalSignaturePasswordControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.digitalSignaturePasswordControl.Name = "digitalSignaturePasswordControl";
            this.digitalSignaturePasswordControl.Size = new System.Drawing.Size(387, 45);
            this.digitalSignaturePasswordControl.TabIndex = 1;
            // 
            // digitalSignatureUsernameControl
            // 
            this.digitalSignatureUsernameControl.BackColor = System.Drawing.Color.Transparent;
            this.digitalSignatureUsernameControl.Binding = "";
            this.digitalSignatureUsernameControl.Label = "Digital Signature Username:";
            this.digitalSignatureUsernameControl.Location = new System.Drawing.Point(9, 6);
            this.digitalSignatureUsernameControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.digitalSignatureUsernameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.digitalSignatureUsernameControl.Name = "digitalSignatureUsernameControl";
            this.digitalSignatureUsernameControl.Size = new System.Drawing.Size(387, 45);
            this.digitalSignatureUsernameControl.TabIndex = 0;
            // 
            // promptPasswordCheckBox
            // 
            this.promptPasswordCheckBox.AutoSize = true;
            this.promptPasswordCheckBox.Location = new System.Drawing.Point(6, 114);
            this.promptPasswordCheckBox.Name = "promptPasswordCheckBox";
            this.promptPasswordCheckBox.Size = new System.Drawing.Size(220, 17);
            this.promptPasswordCheckBox.TabIndex = 2;
            this.promptPasswordCheckBox.Text = "Prompt for password on first login";
            this.promptPasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // SMTPTabPage
            // 
            this.SMTPTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.SMTPTabPage.Controls.Add(this.tlsVersionControl);
            this.SMTPTabPage.Controls.Add(this.smtpPortControl);
            this.SMTPTabPage.Controls.Add(this.smtpAddressControl);
            this.SMTPTabPage.Controls.Add(this.smtpPasswordControl);
            this.SMTPTabPage.Controls.Add(this.smtpUsernameControl);
            this.SMTPTabPage.Controls.Add(this.smtpServerControl);
            this.SMTPTabPage.Controls.Add(this.SMTPUseSSLCheckBox);
            this.SMTPTabPage.Controls.Add(this.TestSMTPButton);
            this.SMTPTabPage.Location = new System.Drawing.Point(4, 22);
            this.SMTPTabPage.Name = "SMTPTabPage";
            this.SMTPTabPage.Size = new System.Drawing.Size(558, 587);
            this.SMTPTabPage.TabIndex = 4;
            this.SMTPTabPage.Text = "Email";
            // 
            // tlsVersionControl
            // 
            this.tlsVersionControl.BackColor = System.Drawing.Color.Transparent;
            this.tlsVersionControl.Binding = "";
            this.tlsVersionControl.Label = "TLS Version:";
            this.tlsVersionControl.Location = new System.Drawing.Point(56, 399);
            this.tlsVersionControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.tlsVersionControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.tlsVersionControl.Name = "tlsVersionControl";
            this.tlsVersionControl.SelectedValue = null;
            // Typed, not picked: the list has no items and the SMTP test parses the text.
            this.tlsVersionControl.TextIsEditable = true;
            this.tlsVersionControl.Size = new System.Drawing.Size(387, 45);
            this.tlsVersionControl.TabIndex = 6;
            // 
            // smtpPortControl
            // 
            this.smtpPortControl.BackColor = System.Drawing.Color.Transparent;
            this.smtpPortControl.Binding = "";
            this.smtpPortControl.Label = "SMTP Port:";
            this.smtpPortControl.Location = new System.Drawing.Point(56, 269);
            this.smtpPortControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.smtpPortControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.smtpPortControl.Name = "smtpPortControl";
            this.smtpPortControl.Size = new System.Drawing.Size(387, 45);
            this.smtpPortControl.TabIndex = 4;
            // 
            // smtpAddressControl
            // 
            this.smtpAddressControl.BackColor = System.Drawing.Color.Transparent;
            this.smtpAddressControl.Binding = "";
            this.smtpAddressControl.Label = "SMTP Address:";
            this.smtpAddressControl.Location = new System.Drawing.Point(56, 218);
            this.smtpAddressControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.smtpAddressControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.smtpAddressControl.Name = "smtpAddressControl";
            this.smtpAddressControl.Size = new System.Drawing.Size(387, 45);
            this.smtpAddressControl.TabIndex = 3;
            // 
            // smtpPasswordControl
            // 
            this.smtpPasswordControl.BackColor = System.Drawing.Color.Transparent;
            this.smtpPasswordControl.Binding = "";
            this.smtpPasswordControl.IsPassword = true;
            this.smtpPasswordControl.Label = "SMTP Password:";
            this.smtpPasswordControl.Location = new System.Drawing.Point(56, 167);
            this.smtpPasswordControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.smtpPasswordControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.smtpPasswordControl.Name = "smtpPasswordControl";
            this.smtpPasswordControl.Size = new System.Drawing.Size(387, 45);
            this.smtpPasswordControl.TabIndex = 2;
            // 
            // smtpUsernameControl
            // 
            this.smtpUsernameControl.BackColor = System.Drawing.Color.Transparent;
            this.smtpUsernameControl.Binding = "";
            this.smtpUsernameControl.Label = "SMTP UserName:";
            this.smtpUsernameControl.Location = new System.Drawing.Point(56, 116);
            this.smtpUsernameControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.smtpUsernameControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.smtpUsernameControl.Name = "smtpUsernameControl";
            this.smtpUsernameControl.Size = new System.Drawing.Size(387, 45);
            this.smtpUsernameControl.TabIndex = 1;
            // 
            // smtpServerControl
            // 
            this.smtpServerControl.BackColor = System.Drawing.Color.Transparent;
            this.smtpServerControl.Binding = "";
            this.smtpServerControl.Label = "SMTP Server:";
            this.smtpServerControl.Location = new System.Drawing.Point(56, 65);
            this.smtpServerControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.smtpServerControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.smtpServerControl.Name = "smtpServerControl";
            this.smtpServerControl.Size = new System.Drawing.Size(387, 45);
            this.smtpServerControl.TabIndex = 0;
            // 
            // SMTPUseSSLCheckBox
            // 
            this.SMTPUseSSLCheckBox.AutoSize = true;
            this.SMTPUseSSLCheckBox.Location = new System.Drawing.Point(56, 359);
            this.SMTPUseSSLCheckBox.Name = "SMTPUseSSLCheckBox";
            this.SMTPUseSSLCheckBox.Size = new System.Drawing.Size(73, 17);
            this.SMTPUseSSLCheckBox.TabIndex = 5;
            this.SMTPUseSSLCheckBox.Text = "Use SSL";
            this.SMTPUseSSLCheckBox.UseVisualStyleBackColor = true;
            // 
            // TestSMTPButton
            // 
            this.TestSMTPButton.Location = new System.Drawing.Point(56, 450);
            this.TestSMTPButton.Name = "TestSMTPButton";
            this.TestSMTPButton.Size = new System.Drawing.Size(92, 23);
            this.TestSMTPButton.TabIndex = 7;
            this.TestSMTPButton.Text = "Test";
            this.TestSMTPButton.UseVisualStyleBackColor = true;
            this.TestSMTPButton.Click += new System.EventHandler(this.TestSMTPButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(420, 634);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(503, 634);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 60000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select the folder containing the Access payroll databases:";
            // 
            // UserDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(594, 668);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.agencyTabControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserDetailForm";
            this.agencyTabControl.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.digitalSignatureTabPage.ResumeLayout(false);
            this.digitalSignatureTabPage.PerformLayout();
            this.SMTPTabPage.ResumeLayout(false);
            this.SMTPTabPage.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
