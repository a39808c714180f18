/*
 * A WinForms user control that shows and edits one charter guest row in three text boxes plus a
 * Notes string held only in a field. Initialize stores the ids and loads the row, and Save writes
 * the boxes and Notes back under the same guest id. Delete and import both ask CheckEmpty first,
 * so a confirmation prompt appears only when on-screen or stored data would be lost. After
 * removing its row, the control calls back into the CharterDetailForm that contains it, passing
 * _Count. Import lists named guests from other charters, copies the chosen one into the boxes and
 * duplicates its row and documents onto this guest's id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    public class GuestControl : UserControl
    {
        /// <summary>
        /// Row id sent as the ID parameter by every load, save, delete and document check, and as
        /// NewID when importing.
        /// </summary>
        private int _GuestID;
        /// <summary>
        /// Value handed to the parent form's DeleteGuest; set by Initialize and otherwise changed
        /// only by DecreaseCount.
        /// </summary>
        private int _Count;
        /// <summary>
        /// Guest rows belonging to this charter are left out of the import list.
        /// </summary>
        private int _CharterID;

        public GuestControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before Save, Delete or import, since they all read the stored ids; the guest
        /// row is loaded immediately.
        /// </summary>
        public void Initialize(int GuestID, int Count, int CharterID)
        {
            _GuestID = GuestID;
            _Count = Count;
            _CharterID = CharterID;

            GetGuest(_GuestID);
        }

        /// <summary>
        /// Takes an id instead of using _GuestID so import can pull another guest's values into the
        /// boxes; _GuestID itself is not changed, and Notes is overwritten too.
        /// </summary>
        private void GetGuest(int GuestID)
        {
            using (DataObject DO = new DataObject())
            {
                DO.AddParameter("ID", GuestID);
                DO.Open("CharterGuest_GetByID");

                NameTextBox.Text = DO.GetFieldAsString("Name");
                PhoneTextBox.Text = DO.GetFieldAsString("Telephone");
                EmailTextBox.Text = DO.GetFieldAsString("Email");

                Notes = DO.GetFieldAsString("Notes");
            }
        }

        /// <summary>
        /// Nothing saves on its own, so box edits and Notes persist only when a caller invokes
        /// this.
        /// </summary>
        public void Save()
        {
            using (DataObject DO = new DataObject())
            {
                DO.AddParameter("ID", _GuestID);
                DO.AddParameter("Name", NameTextBox.Text);
                DO.AddParameter("Telephone", PhoneTextBox.Text);
                DO.AddParameter("Notes", Notes);
                DO.AddParameter("Email", EmailTextBox.Text);

                DO.Execute("CharterGuest_UpdateByID");
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// With &amp;&amp; short-circuiting, the confirmation box appears only when CheckEmpty is
        /// false, so an empty row is removed without asking.
        /// </summary>
        private void Delete()
        {
            if (CheckEmpty == false && MessageBox.Show("Are you sure you want to delete this record?", "Delete Record?", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The callback below casts the fourth parent, so the control must sit exactly four
            // containers under a CharterDetailForm or the cast throws after the row is already
            // gone.
            using (DataObject DO = new DataObject())
            {
                DO.AddParameter("ID", _GuestID);
                DO.Execute("CharterGuest_RemoveByID");
            }

            ((CharterDetailForm)Parent.Parent.Parent.Parent).DeleteGuest(_Count);
        }

        /// <summary>
        /// Plain decrement with no lower bound.
        /// </summary>
        public void DecreaseCount()
        {
            _Count--;
        }

        /// <summary>
        /// Each box and Notes must equal "" exactly, so a single space counts as content;
        /// CheckDocuments, and its database read, runs only when all four are empty.
        /// </summary>
        private bool CheckEmpty
        {
            get
            {
                return NameTextBox.Text == "" && PhoneTextBox.Text == "" && EmailTextBox.Text == ""  && Notes == "" && CheckDocuments;
            }
        }

        /// <summary>
        /// Reads the stored row, not the screen, and treats whitespace-only values as empty, so
        /// unsaved box edits do not affect this result.
        /// </summary>
        private bool CheckDocuments
        {
            get
            {
                using (DataObject DO = new DataObject())
                {
                    DO.AddParameter("ID", _GuestID);
                    DO.Open("CharterGuest_GetByID");

                    return String.IsNullOrWhiteSpace(DO.GetFieldAsString("PassportNumber")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("PassportIssuingOffice")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("PassportCountryOfIssue")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("DocumentName1")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("DocumentName2")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("DocumentName3")) &&
                        String.IsNullOrWhiteSpace(DO.GetFieldAsString("DocumentName4"));
                }
            }
        }

        /// <summary>
        /// Has no text box; filled by GetGuest, edited through NotesButton and written by Save.
        /// </summary>
        string Notes = "";
        private void NotesButton_Click(object sender, EventArgs e)
        {
            using (TextSummaryForm frm = new TextSummaryForm(Notes, "Guest Notes"))
            {
                frm.AllowEditing = true;
                frm.MaximumLength = 160;
                frm.ShowDialog();
                // Taken after the dialog closes whatever its result, so Notes always becomes the
                // dialog's final text.
                Notes = frm.WindowText;
            }
        }

        #region Text/Email
        private void TextButton_Click(object sender, EventArgs e)
        {
            SendSMS();
        }

        private const string QUERY_SENDSMS = "Are you sure you want to send this message?";
        private void SendSMS()
        {
            // The phone number is read before the message dialog opens, so it is the box value at
            // click time.
            string Telephone = PhoneTextBox.Text;

            string Text = string.Empty;
            using (TextSummaryForm frm = new TextSummaryForm(string.Empty, "Message Text"))
            {
                frm.AllowEditing = true;
                frm.MaximumLength = 160;
                frm.ShowDialog();
                Text = frm.WindowText;
            }
            // An empty message cancels silently, before any confirmation.
            if (Text == string.Empty)
            {
                return;
            }

            if (UI.ShowQueryDialog(QUERY_SENDSMS) == DialogResult.No)
            {
                return;
            }

            // Lets pending window messages run, such as repainting after the closed dialogs,
            // before the blocking send.
            Application.DoEvents();

            UI.ShowBusy(true);
            try
            {
                StringList strList = new StringList();
                // strList is passed by ref and its Text supplies the reason shown when sending
                // returns false.
                bool sent = SMSMessageFactory.GetClass().SendMessage(Telephone, "Harbor Charters", Text, ref strList);
                UI.ShowBusy(false);
                if (sent)
                {
                    UI.ShowMessageDialog("The task has completed.");
                }
                else
                {
                    UI.ShowErrorDialog("The task failed because of the following reason:\r\n" + strList.Text);
                }
            }
            finally
            {
                // Runs even when SendMessage throws, so the busy state cannot be left on.
                UI.ShowBusy(false);
            }
        }

        private void EmailButton_Click(object sender, EventArgs e)
        {
            // An empty box still produces the bare "mailto:" string.
            Helper.SentEmail("mailto:" + EmailTextBox.Text);
        }
        #endregion

        private void DocumentButton_Click(object sender, EventArgs e)
        {
            using (CharterDocumentsForm frm = new CharterDocumentsForm(_GuestID))
            {
                frm.ShowDialog();
            }
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            ImportFromExisting();
        }

        private void ImportFromExisting()
        {
            // Maps each display label to the source guest row id; the SelectForm returns a label,
            // which is looked up here.
            Dictionary<string, int> CharterList = new Dictionary<string, int>();
            string CharterString = "";
            using (DataObject ColCharter = new DataObject())
            {
                ColCharter.OpenTable("CharterGuest");
                if (ColCharter.Count > 0)
                {
                    for (int i = 0; i < ColCharter.Count; i++)
                    {
                        using (DataObject Charter = new DataObject())
                        {
                            // One extra Charter query runs for every guest row from another
                            // charter.
                            if (ColCharter.GetFieldAsInt(i, "CharterID") != _CharterID)
                            {
                                Charter.AddParameter("ID", ColCharter.GetFieldAsInt(i, "CharterID"));
                                Charter.OpenTable("Charter");
                                // Commas are stripped because entries are joined with commas; a
                                // name "Smith, J" under charterer "Lee" becomes "Smith J
                                // (Previously guest of Lee)".
                                string key = (ColCharter.GetFieldAsString(i, "Name") + " (Previously guest of " + Charter.GetFieldAsString("Charterer") + ")").Replace(",", "");
                                // When two rows give the same label, the first row's id is kept;
                                // blank or whitespace-only names are skipped.
                                if (!CharterList.ContainsKey(key) && ColCharter.GetFieldAsString(i,"Name").Trim() != "") // Exclude same items
                                {
                                    CharterList.Add(key, ColCharter.GetFieldAsInt(i, "ID"));

                                    CharterString = CharterString + key + ",";
                                }

                            }

                        }
                    }

                    // Any entry leaves at least a label and a trailing comma, which is removed
                    // before display; with no entries, nothing is shown.
                    if (CharterString.Length > 1)
                    {
                        CharterString = CharterString.Remove(CharterString.Length - 1);

                        SelectForm SFrm = new SelectForm();
                        SFrm.ItemsList = CharterString;

                        if (SFrm.ShowDialog() == DialogResult.OK)
                        {
                            if (CheckEmpty == false && MessageBox.Show("This record already contains guest information. Would you like to overwrite the existing information?", "Overwrite?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return;
                            }
                            // The boxes and Notes show the source guest first, then the server
                            // copies the source row and its qualification documents onto _GuestID
                            // using the same two parameters.
                            GetGuest(CharterList[SFrm.SelectedText]);
                            using (DataObject DO = new DataObject())
                            {
                                DO.AddParameter("SourceID", CharterList[SFrm.SelectedText]);
                                DO.AddParameter("NewID", _GuestID);
                                DO.Execute("CharterGuest_Duplicate");
                                DO.Execute("QualificationDocument_DuplicateByID");
                            }
                        }


                    }
                }

            }
        }

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.DocumentLabel = new System.Windows.Forms.Label();
            this.PhoneTextBox = new System.Windows.Forms.TextBox();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.DeleteButton = new Cello.StandardControls.ButtonControl();
            this.DocumentButton = new Cello.StandardControls.ButtonControl();
            this.NotesButton = new Cello.StandardControls.ButtonControl();
            this.TextButton = new Cello.StandardControls.ButtonControl();
            this.EmailButton = new Cello.StandardControls.ButtonControl();
            this.ImportButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(47, 6);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(138, 20);
            this.NameTextBox.TabIndex = 0;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(3, 9);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(38, 13);
            this.NameLabel.TabIndex = 1;
            this.NameLabel.Text = "Name:";
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new System.Drawing.Point(229, 9);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(41, 13);
            this.PhoneLabel.TabIndex = 2;
            this.PhoneLabel.Text = "Phone:";
            // 
            // DocumentLabel
            // 
            this.DocumentLabel.AutoSize = true;
            this.DocumentLabel.Location = new System.Drawing.Point(431, 9);
            this.DocumentLabel.Name = "DocumentLabel";
            this.DocumentLabel.Size = new System.Drawing.Size(35, 13);
            this.DocumentLabel.TabIndex = 3;
            this.DocumentLabel.Text = "Email:";
            // 
            // PhoneTextBox
            // 
            this.PhoneTextBox.Location = new System.Drawing.Point(276, 6);
            this.PhoneTextBox.Name = "PhoneTextBox";
            this.PhoneTextBox.Size = new System.Drawing.Size(111, 20);
            this.PhoneTextBox.TabIndex = 2;
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(472, 6);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(175, 20);
            this.EmailTextBox.TabIndex = 4;
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(853, 4);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteButton.TabIndex = 8;
            this.DeleteButton.Text = "Remove";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // DocumentButton
            // 
            this.DocumentButton.Location = new System.Drawing.Point(772, 4);
            this.DocumentButton.Name = "DocumentButton";
            this.DocumentButton.Size = new System.Drawing.Size(75, 23);
            this.DocumentButton.TabIndex = 7;
            this.DocumentButton.Text = "Documents";
            this.DocumentButton.UseVisualStyleBackColor = true;
            this.DocumentButton.Click += new System.EventHandler(this.DocumentButton_Click);
            // 
            // NotesButton
            // 
            this.NotesButton.Location = new System.Drawing.Point(191, 3);
            this.NotesButton.Name = "NotesButton";
            this.NotesButton.Size = new System.Drawing.Size(32, 23);
            this.NotesButton.TabIndex = 1;
            this.NotesButton.Text = "...";
            this.NotesButton.UseVisualStyleBackColor = true;
            this.NotesButton.Click += new System.EventHandler(this.NotesButton_Click);
            // 
            // TextButton
            // 
            this.TextButton.Location = new System.Drawing.Point(393, 4);
            this.TextButton.Name = "TextButton";
            this.TextButton.Size = new System.Drawing.Size(32, 23);
            this.TextButton.TabIndex = 3;
            this.TextButton.Text = "...";
            this.TextButton.UseVisualStyleBackColor = true;
            this.TextButton.Click += new System.EventHandler(this.TextButton_Click);
            // 
            // EmailButton
            // 
            this.EmailButton.Location = new System.Drawing.Point(653, 3);
            this.EmailButton.Name = "EmailButton";
            this.EmailButton.Size = new System.Drawing.Size(32, 23);
            this.EmailButton.TabIndex = 5;
            this.EmailButton.Text = "...";
            this.EmailButton.UseVisualStyleBackColor = true;
            this.EmailButton.Click += new System.EventHandler(this.EmailButton_Click);
            // 
            // ImportButton
            // 
            this.ImportButton.Location = new System.Drawing.Point(691, 3);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(75, 23);
            this.ImportButton.TabIndex = 6;
            this.ImportButton.Text = "Import";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // GuestControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.EmailButton);
            this.Controls.Add(this.TextButton);
            this.Controls.Add(this.NotesButton);
            this.Controls.Add(this.DocumentButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.EmailTextBox);
            this.Controls.Add(this.PhoneTextBox);
            this.Controls.Add(this.DocumentLabel);
            this.Controls.Add(this.PhoneLabel);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameTextBox);
            this.Name = "GuestControl";
            this.Size = new System.Drawing.Size(936, 36);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private TextBox NameTextBox;
        private Label NameLabel;
        private Label PhoneLabel;
        private Label DocumentLabel;
        private TextBox PhoneTextBox;
        private TextBox EmailTextBox;
        private Cello.StandardControls.ButtonControl DeleteButton;
        private Cello.StandardControls.ButtonControl DocumentButton;
        private Cello.StandardControls.ButtonControl NotesButton;
        private Cello.StandardControls.ButtonControl TextButton;
        private Cello.StandardControls.ButtonControl EmailButton;
        private Cello.StandardControls.ButtonControl ImportButton;
        #endregion
    }
}
