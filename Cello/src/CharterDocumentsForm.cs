/*
 * Loads one charter guest's passport fields and document names into a dialog, lets the user attach
 * files to four numbered slots by browsing or by dropping files onto the name boxes, and writes
 * the fields back on OK. The guest ID given to the constructor keys every database call.
 * Initialize reads the row through CharterGuest_GetByID, and Save sends the same fields to
 * CharterGuest_UpdateDocuments. Both EditDocument overloads send a file's bytes and extension to
 * QualificationDocument_AddCharterGuest, and ViewDocumentBlob reads a slot back by guest and slot
 * number. A slot's text box holds only the name that Save stores with the guest; the file contents
 * live in the separate document store.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cello.StandardControls;
using System.IO;

namespace Cello
{
    /// <summary>
    /// Edits one charter guest's passport fields and up to four stored documents; slot 4 is the
    /// passport scan, slots 1 to 3 are the other documents.
    /// </summary>
    public class CharterDocumentsForm : FormControl
    {
        /// <summary>
        /// Guest key set once by the constructor before Initialize runs; every read, update, upload
        /// and view call passes it as the guest parameter.
        /// </summary>
        int _GuestID;

        System.ComponentModel.IContainer components;
        private GroupBox passportDetsGroupBox;
        /// <summary>
        /// Both date controls start with IsNullDate set and a zero Value; Initialize then
        /// overwrites their Text from the guest row.
        /// </summary>
        private FastDateControl issueFastDate;
        private FastDateControl expiryFastDate;
        private Label label1;
        private TextBox countryOfIssueTextBox;
        private TextBox passportNumberTextBox;
        private TextBox issuingOfficeTextBox;
        private Label countryOfIssueLabel;
        private Label issuingOfficeLabel;
        private Label expiryDateLabel;
        private Label passportNumberLabel;
        private Label label2;
        private ButtonControl addEditPassportButton;
        private ButtonControl viewPassportButton;
        /// <summary>
        /// Name box for slot 4: its text is saved as DocumentName4, and files dropped on it are
        /// uploaded into slot 4.
        /// </summary>
        private TextBox passportDocumentTextBox;
        private GroupBox documentsGroupBox;
        private ButtonControl addEditDoc1Button;
        private ButtonControl viewDoc1Button;
        private TextBox document1TextBox;
        private ButtonControl addEditDoc3Button;
        private ButtonControl viewDoc3Button;
        private TextBox document3TextBox;
        private ButtonControl addEditDoc2Button;
        private ButtonControl viewDoc2Button;
        private TextBox document2TextBox;
        private ButtonControl OKButton;
        private ButtonControl ExitButton;

        /// <summary>
        /// The controls must exist before Initialize fills them, and _GuestID must be set before
        /// Initialize queries with it, so these three steps must stay in this order.
        /// </summary>
        public CharterDocumentsForm(int GuestID)
		{
            InitializeComponent();

            _GuestID = GuestID;

            Initialize();

        }


        /// <summary>
        /// Fills every editable field from the single guest row; the document boxes get the stored
        /// names only, while the files stay in the document store until viewed.
        /// </summary>
        void Initialize()
        {

            using (DataObject cGuest = new DataObject())
            {
                cGuest.AddParameter("ID", _GuestID);
                cGuest.Open("CharterGuest_GetByID");
                passportNumberTextBox.Text = cGuest.GetFieldAsString("PassportNumber");
                issuingOfficeTextBox.Text = cGuest.GetFieldAsString("PassportIssuingOffice");
                countryOfIssueTextBox.Text = cGuest.GetFieldAsString("PassportCountryOfIssue");
                // Dates are shown as e.g. "05 March 2021"; Save sends this text back as the date
                // parameters.
                issueFastDate.Text = cGuest.GetFieldAsDateTime("PassportIssueDate").Value.ToString("dd MMMM yyyy");
                expiryFastDate.Text = cGuest.GetFieldAsDateTime("PassportExpiryDate").Value.ToString("dd MMMM yyyy");
                document1TextBox.Text = cGuest.GetFieldAsString("DocumentName1");
                document2TextBox.Text = cGuest.GetFieldAsString("DocumentName2");
                document3TextBox.Text = cGuest.GetFieldAsString("DocumentName3");
                passportDocumentTextBox.Text = cGuest.GetFieldAsString("DocumentName4");
            }

        }

        /// <summary>
        /// Sends the guest ID and all nine fields as they stand in the boxes at OK time, the two
        /// dates as their displayed text, so whatever was typed overwrites the guest row.
        /// </summary>
        void Save()
        {
            using (DataObject cData = new DataObject())
            {

                cData.AddParameter("ID", _GuestID);
                cData.AddParameter("PassportNumber", passportNumberTextBox.Text);
                cData.AddParameter("PassportIssuingOffice", issuingOfficeTextBox.Text);
                cData.AddParameter("PassportCountryOfIssue", countryOfIssueTextBox.Text);
                cData.AddParameter("PassportIssueDate", issueFastDate.Text);
                cData.AddParameter("PassportExpiryDate", expiryFastDate.Text);
                cData.AddParameter("DocumentName1", document1TextBox.Text);
                cData.AddParameter("DocumentName2", document2TextBox.Text);
                cData.AddParameter("DocumentName3", document3TextBox.Text);
                cData.AddParameter("DocumentName4", passportDocumentTextBox.Text);
                cData.Execute("CharterGuest_UpdateDocuments");

                // Closes the dialog with OK only after the update has run; an exception from
                // Execute leaves the dialog open.
                DialogResult = DialogResult.OK;

            }
        }

        /// <summary>
        /// Uploads a browsed file into the given slot. The database write happens at once, before
        /// OK, so Cancel does not undo a stored document, only the displayed name and passport
        /// fields.
        /// </summary>
        void EditDocument(int DocumentNumber)
        {
            // Both are filled through ref by Helper.UploadDocument together with the returned
            // stream.
            string FileName = "";
            string FileExt = "";

            // A null stream means no file was chosen, and nothing is stored or changed.
            MemoryStream msBlob = Helper.UploadDocument(ref FileName, ref FileExt);

            if (msBlob == null)
                return;

            // Keeps the name within 79 characters; the document text boxes allow 80.
            if (FileName.Length > 79)
                FileName = FileName.Substring(0, 79);

            if (msBlob != null)
            {
                int val = 0;
                using (DataObject cData = new DataObject())
                {
                    cData.AddParameter("@CharterGuestID", _GuestID);
                    cData.AddParameter("@DocumentNumber", DocumentNumber);
                    cData.AddParameter("@FileExtension", FileExt);
                    // The whole buffer is copied out with ToArray and sent as a binary parameter
                    // with the slot number and extension, the same guest and slot pair that
                    // ViewDocumentBlob later looks up.
                    cData.AddParameter("@DocumentBlob", msBlob.ToArray(), ParameterDirection.Input, DbType.Binary);
                    cData.AddParameter("@ID", val, ParameterDirection.Output);
                    cData.Execute("QualificationDocument_AddCharterGuest");
                }

            }

            // The slot's box changes only after the upload call has returned; a slot number
            // outside 1 to 4 would still upload but change no box.
            if (DocumentNumber == 1)
            {
                document1TextBox.Text = FileName;
            }
            else if (DocumentNumber == 2)
            {
                document2TextBox.Text = FileName;
            }
            else if (DocumentNumber == 3)
            {
                document3TextBox.Text = FileName;
            }
            else if (DocumentNumber == 4)
            {
                passportDocumentTextBox.Text = FileName;
            }
        }

        /// <summary>
        /// Drop variant of EditDocument. With several files dropped, each is read in turn but only
        /// the last one's name, extension and contents are stored.
        /// </summary>
        void EditDocument(int DocumentNumber, string[] files)
        {
            string FileName = "";
            string FileExt = "";

            MemoryStream msBlob = null;

            foreach (string file in files)
            {
                // Takes the extension with its dot, e.g. "C:\\scans\\pass.port.pdf" gives ".pdf"
                // and the name "pass.port".
                FileExt = Path.GetExtension(file);
                FileName = file.Substring(file.LastIndexOf("\\") + 1);
                FileName = Path.GetFileNameWithoutExtension(FileName);
                // Apostrophes are removed from the displayed name before it is saved with the
                // guest.
                FileName = FileName.Replace("'", "");

                // A new stream is made for each dropped file, so after the loop msBlob holds the
                // last file's contents.
                MemoryStream ms = new MemoryStream();
                using (FileStream fs = File.OpenRead(file))
                {
                    // Sizes the stream to the file first so the read can fill its buffer directly;
                    // the int cast limits this to files under 2 GB.
                    ms.SetLength(fs.Length);
                    fs.Read(ms.GetBuffer(), 0, (int)fs.Length);
                    ms.Flush();
                    fs.Close();
                }
                msBlob = ms;

                if (msBlob == null)
                    return;

                if (FileName.Length > 79)
                    FileName = FileName.Substring(0, 79);
            }

            // An empty file array never enters the loop, leaves msBlob null, and so uploads
            // nothing and changes no box.
            if (msBlob == null)
                return;

            if (FileName.Length > 79)
                FileName = FileName.Substring(0, 79);
                
            if (msBlob != null)
            {
                int val = 0;
                using (DataObject cData = new DataObject())
                {
                    cData.AddParameter("@CharterGuestID", _GuestID);
                    cData.AddParameter("@DocumentNumber", DocumentNumber);
                    cData.AddParameter("@FileExtension", FileExt);
                    // Same store call as the browse overload, so a dropped file and a browsed file
                    // end up in the slot in the same form.
                    cData.AddParameter("@DocumentBlob", msBlob.ToArray(), ParameterDirection.Input, DbType.Binary);
                    cData.AddParameter("@ID", val, ParameterDirection.Output);
                    cData.Execute("QualificationDocument_AddCharterGuest");
                }

            }

            if (DocumentNumber == 1)
            {
                document1TextBox.Text = FileName;
            }
            else if (DocumentNumber == 2)
            {
                document2TextBox.Text = FileName;
            }
            else if (DocumentNumber == 3)
            {
                document3TextBox.Text = FileName;
            }
            else if (DocumentNumber == 4)
            {
                passportDocumentTextBox.Text = FileName;
            }
           
        }


        /// <summary>
        /// Writes the stored blob to a new GUID-named file in the temp documents folder and opens
        /// it with the viewer registered for its extension.
        /// </summary>
        void ViewDocumentBlob(int DocumentNumber)
        {
            // A new GUID on each view gives every View click its own file, so a copy still open in
            // a viewer is not overwritten; the GUID is appended with no separator, so the folder
            // path must end with one.
            string sSaveFileName = Helper.GetTempDocumentsFolder() + System.Guid.NewGuid().ToString();

            using (DataObject cData = new DataObject())
            {
                cData.AddParameter("CharterGuestID", _GuestID);
                cData.AddParameter("DocumentNumber", DocumentNumber);
                // Looks the document up by guest and slot, the same pair that EditDocument uploads
                // with; the name in the text box plays no part.
                cData.Open("QualificationDocument_GetByCharterGuestID");

                // No row means nothing was ever uploaded to this slot for this guest.
                if (cData.Count != 0)
                {

                    // The extension stored at upload is appended so the shell can pick the right
                    // viewer; without it the file would have no association.
                    sSaveFileName += cData.GetFieldAsString("FileExtension");

                    using (MemoryStream msDoc = cData.GetFieldAsMemoryStream("DocumentBlob"))
                    {
                        using (FileStream fsDoc = new FileStream(sSaveFileName, FileMode.Create))
                        {
                            // Convert.ToInt32 throws OverflowException for a blob longer than
                            // int.MaxValue bytes; smaller blobs are written in one call, e.g. 2048
                            // bytes in gives a 2048-byte file.
                            fsDoc.Write(msDoc.ToArray(), 0, Convert.ToInt32(msDoc.Length));
                        }
                    }

                    System.Diagnostics.Process.Start(sSaveFileName);
                }
                else
                {
                    // Shown when the slot has no stored row, whatever name the text box displays.
                    MessageBox.Show("No file with this name was found.", "Invalid File Name", MessageBoxButtons.OK);
                }
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
		{
            Save();
		}

		/// <summary>
		/// The passport scan uses slot 4, which matches DocumentName4 in Initialize and Save.
		/// </summary>
		private void addEditPassportButton_Click(object sender, EventArgs e)
		{
            EditDocument(4);
		}

        private void addEditDoc1Button_Click(object sender, EventArgs e)
        {
            EditDocument(1);
        }

        private void addEditDoc2Button_Click(object sender, EventArgs e)
        {
            EditDocument(2);
        }

        private void addEditDoc3Button_Click(object sender, EventArgs e)
        {
            EditDocument(3);
        }

        private void viewPassportButton_Click(object sender, EventArgs e)
        {
            ViewDocumentBlob(4);
        }

        private void viewDoc1Button_Click(object sender, EventArgs e)
        {
            ViewDocumentBlob(1);
        }

        private void viewDoc2Button_Click(object sender, EventArgs e)
        {
            ViewDocumentBlob(2);
        }

        private void viewDoc3Button_Click(object sender, EventArgs e)
        {
            ViewDocumentBlob(3);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared by all four document text boxes; the sender decides which slot the dropped files
        /// go to.
        /// </summary>
        private void document1TextBox_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of full paths; DragEnter has already let only this format
            // through.
            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

            // These are separate checks, but a sender can match at most one box, so each drop is
            // handled once.
            if (sender == document1TextBox)
                EditDocument(1, files);
            if (sender == document2TextBox)
                EditDocument(2, files);
            if (sender == document3TextBox)
                EditDocument(3, files);
            if (sender == passportDocumentTextBox)
                EditDocument(4,files);
        }

        /// <summary>
        /// Only file drops show the copy cursor; other data gets no effect, so DragDrop is not
        /// raised for it.
        /// </summary>
        private void document1TextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose and only when it exists,
        /// then passes the call on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the passport and other-documents group boxes, wires each Add / Edit and View
        /// button to its slot, routes the drag events of all four document boxes to the shared
        /// handlers, and sets MaxLength 80 on those boxes, which the 79-character cut in
        /// EditDocument stays within.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharterDocumentsForm));
            this.passportDetsGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.addEditPassportButton = new Cello.StandardControls.ButtonControl();
            this.viewPassportButton = new Cello.StandardControls.ButtonControl();
            this.passportDocumentTextBox = new System.Windows.Forms.TextBox();
            this.issueFastDate = new Cello.FastDateControl();
            this.expiryFastDate = new Cello.FastDateControl();
            this.label1 = new System.Windows.Forms.Label();
            this.countryOfIssueTextBox = new System.Windows.Forms.TextBox();
            this.passportNumberTextBox = new System.Windows.Forms.TextBox();
            this.issuingOfficeTextBox = new System.Windows.Forms.TextBox();
            this.countryOfIssueLabel = new System.Windows.Forms.Label();
            this.issuingOfficeLabel = new System.Windows.Forms.Label();
            this.expiryDateLabel = new System.Windows.Forms.Label();
            this.passportNumberLabel = new System.Windows.Forms.Label();
            this.documentsGroupBox = new System.Windows.Forms.GroupBox();
            this.addEditDoc3Button = new Cello.StandardControls.ButtonControl();
            this.viewDoc3Button = new Cello.StandardControls.ButtonControl();
            this.document3TextBox = new System.Windows.Forms.TextBox();
            this.addEditDoc2Button = new Cello.StandardControls.ButtonControl();
            this.viewDoc2Button = new Cello.StandardControls.ButtonControl();
            this.document2TextBox = new System.Windows.Forms.TextBox();
            this.addEditDoc1Button = new Cello.StandardControls.ButtonControl();
            this.viewDoc1Button = new Cello.StandardControls.ButtonControl();
            this.document1TextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.passportDetsGroupBox.SuspendLayout();
            this.documentsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // passportDetsGroupBox
            // 
            this.passportDetsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.passportDetsGroupBox.Controls.Add(this.label2);
            this.passportDetsGroupBox.Controls.Add(this.addEditPassportButton);
            this.passportDetsGroupBox.Controls.Add(this.viewPassportButton);
            this.passportDetsGroupBox.Controls.Add(this.passportDocumentTextBox);
            this.passportDetsGroupBox.Controls.Add(this.issueFastDate);
            this.passportDetsGroupBox.Controls.Add(this.expiryFastDate);
            this.passportDetsGroupBox.Controls.Add(this.label1);
            this.passportDetsGroupBox.Controls.Add(this.countryOfIssueTextBox);
            this.passportDetsGroupBox.Controls.Add(this.passportNumberTextBox);
            this.passportDetsGroupBox.Controls.Add(this.issuingOfficeTextBox);
            this.passportDetsGroupBox.Controls.Add(this.countryOfIssueLabel);
            this.passportDetsGroupBox.Controls.Add(this.issuingOfficeLabel);
            this.passportDetsGroupBox.Controls.Add(this.expiryDateLabel);
            this.passportDetsGroupBox.Controls.Add(this.passportNumberLabel);
            this.passportDetsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.passportDetsGroupBox.Name = "passportDetsGroupBox";
            this.passportDetsGroupBox.Size = new System.Drawing.Size(446, 124);
            this.passportDetsGroupBox.TabIndex = 224;
            this.passportDetsGroupBox.TabStop = false;
            this.passportDetsGroupBox.Text = "Passport Details";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Document:";
            // 
            // addEditPassportButton
            // 
            this.addEditPassportButton.Location = new System.Drawing.Point(367, 97);
            this.addEditPassportButton.Name = "addEditPassportButton";
            this.addEditPassportButton.Size = new System.Drawing.Size(64, 23);
            this.addEditPassportButton.TabIndex = 14;
            this.addEditPassportButton.Text = "Add / Edit";
            this.addEditPassportButton.UseVisualStyleBackColor = true;
            this.addEditPassportButton.Click += new System.EventHandler(this.addEditPassportButton_Click);
            // 
            // viewPassportButton
            // 
            this.viewPassportButton.Location = new System.Drawing.Point(323, 97);
            this.viewPassportButton.Name = "viewPassportButton";
            this.viewPassportButton.Size = new System.Drawing.Size(38, 23);
            this.viewPassportButton.TabIndex = 13;
            this.viewPassportButton.Text = "View";
            this.viewPassportButton.UseVisualStyleBackColor = true;
            this.viewPassportButton.Click += new System.EventHandler(this.viewPassportButton_Click);
            // 
            // passportDocumentTextBox
            // 
            this.passportDocumentTextBox.AllowDrop = true;
            this.passportDocumentTextBox.Location = new System.Drawing.Point(88, 98);
            this.passportDocumentTextBox.MaxLength = 80;
            this.passportDocumentTextBox.Name = "passportDocumentTextBox";
            this.passportDocumentTextBox.Size = new System.Drawing.Size(219, 20);
            this.passportDocumentTextBox.TabIndex = 12;
            this.passportDocumentTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragDrop);
            this.passportDocumentTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragEnter);
            // 
            // issueFastDate
            // 
            this.issueFastDate.Binding = ((object)(resources.GetObject("issueFastDate.Binding")));
            this.issueFastDate.IsNullDate = true;
            this.issueFastDate.Location = new System.Drawing.Point(310, 73);
            this.issueFastDate.Name = "issueFastDate";
            this.issueFastDate.Size = new System.Drawing.Size(121, 21);
            this.issueFastDate.TabIndex = 11;
            this.issueFastDate.Value = new System.DateTime(((long)(0)));
            // 
            // expiryFastDate
            // 
            this.expiryFastDate.Binding = ((object)(resources.GetObject("expiryFastDate.Binding")));
            this.expiryFastDate.IsNullDate = true;
            this.expiryFastDate.Location = new System.Drawing.Point(87, 73);
            this.expiryFastDate.Name = "expiryFastDate";
            this.expiryFastDate.Size = new System.Drawing.Size(121, 21);
            this.expiryFastDate.TabIndex = 10;
            this.expiryFastDate.Value = new System.DateTime(((long)(0)));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(243, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Issue Date:";
            // 
            // countryOfIssueTextBox
            // 
            this.countryOfIssueTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.countryOfIssueTextBox.Location = new System.Drawing.Point(310, 47);
            this.countryOfIssueTextBox.Name = "countryOfIssueTextBox";
            this.countryOfIssueTextBox.Size = new System.Drawing.Size(121, 20);
            this.countryOfIssueTextBox.TabIndex = 7;
            // 
            // passportNumberTextBox
            // 
            this.passportNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.passportNumberTextBox.Location = new System.Drawing.Point(88, 23);
            this.passportNumberTextBox.Name = "passportNumberTextBox";
            this.passportNumberTextBox.Size = new System.Drawing.Size(346, 20);
            this.passportNumberTextBox.TabIndex = 1;
            // 
            // issuingOfficeTextBox
            // 
            this.issuingOfficeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.issuingOfficeTextBox.Location = new System.Drawing.Point(87, 47);
            this.issuingOfficeTextBox.Name = "issuingOfficeTextBox";
            this.issuingOfficeTextBox.Size = new System.Drawing.Size(121, 20);
            this.issuingOfficeTextBox.TabIndex = 5;
            // 
            // countryOfIssueLabel
            // 
            this.countryOfIssueLabel.AutoSize = true;
            this.countryOfIssueLabel.Location = new System.Drawing.Point(221, 50);
            this.countryOfIssueLabel.Name = "countryOfIssueLabel";
            this.countryOfIssueLabel.Size = new System.Drawing.Size(86, 13);
            this.countryOfIssueLabel.TabIndex = 6;
            this.countryOfIssueLabel.Text = "Country of Issue:";
            // 
            // issuingOfficeLabel
            // 
            this.issuingOfficeLabel.AutoSize = true;
            this.issuingOfficeLabel.Location = new System.Drawing.Point(7, 50);
            this.issuingOfficeLabel.Name = "issuingOfficeLabel";
            this.issuingOfficeLabel.Size = new System.Drawing.Size(74, 13);
            this.issuingOfficeLabel.TabIndex = 4;
            this.issuingOfficeLabel.Text = "Issuing Office:";
            // 
            // expiryDateLabel
            // 
            this.expiryDateLabel.AutoSize = true;
            this.expiryDateLabel.Location = new System.Drawing.Point(17, 76);
            this.expiryDateLabel.Name = "expiryDateLabel";
            this.expiryDateLabel.Size = new System.Drawing.Size(64, 13);
            this.expiryDateLabel.TabIndex = 2;
            this.expiryDateLabel.Text = "Expiry Date:";
            // 
            // passportNumberLabel
            // 
            this.passportNumberLabel.AutoSize = true;
            this.passportNumberLabel.Location = new System.Drawing.Point(34, 26);
            this.passportNumberLabel.Name = "passportNumberLabel";
            this.passportNumberLabel.Size = new System.Drawing.Size(47, 13);
            this.passportNumberLabel.TabIndex = 0;
            this.passportNumberLabel.Text = "Number:";
            // 
            // documentsGroupBox
            // 
            this.documentsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.documentsGroupBox.Controls.Add(this.addEditDoc3Button);
            this.documentsGroupBox.Controls.Add(this.viewDoc3Button);
            this.documentsGroupBox.Controls.Add(this.document3TextBox);
            this.documentsGroupBox.Controls.Add(this.addEditDoc2Button);
            this.documentsGroupBox.Controls.Add(this.viewDoc2Button);
            this.documentsGroupBox.Controls.Add(this.document2TextBox);
            this.documentsGroupBox.Controls.Add(this.addEditDoc1Button);
            this.documentsGroupBox.Controls.Add(this.viewDoc1Button);
            this.documentsGroupBox.Controls.Add(this.document1TextBox);
            this.documentsGroupBox.Location = new System.Drawing.Point(12, 142);
            this.documentsGroupBox.Name = "documentsGroupBox";
            this.documentsGroupBox.Size = new System.Drawing.Size(446, 102);
            this.documentsGroupBox.TabIndex = 225;
            this.documentsGroupBox.TabStop = false;
            this.documentsGroupBox.Text = "Other Documents";
            // 
            // addEditDoc3Button
            // 
            this.addEditDoc3Button.Location = new System.Drawing.Point(367, 69);
            this.addEditDoc3Button.Name = "addEditDoc3Button";
            this.addEditDoc3Button.Size = new System.Drawing.Size(64, 23);
            this.addEditDoc3Button.TabIndex = 20;
            this.addEditDoc3Button.Text = "Add / Edit";
            this.addEditDoc3Button.UseVisualStyleBackColor = true;
            this.addEditDoc3Button.Click += new System.EventHandler(this.addEditDoc3Button_Click);
            // 
            // viewDoc3Button
            // 
            this.viewDoc3Button.Location = new System.Drawing.Point(323, 69);
            this.viewDoc3Button.Name = "viewDoc3Button";
            this.viewDoc3Button.Size = new System.Drawing.Size(38, 23);
            this.viewDoc3Button.TabIndex = 19;
            this.viewDoc3Button.Text = "View";
            this.viewDoc3Button.UseVisualStyleBackColor = true;
            this.viewDoc3Button.Click += new System.EventHandler(this.viewDoc3Button_Click);
            // 
            // document3TextBox
            // 
            this.document3TextBox.AllowDrop = true;
            this.document3TextBox.Location = new System.Drawing.Point(10, 71);
            this.document3TextBox.MaxLength = 80;
            this.document3TextBox.Name = "document3TextBox";
            this.document3TextBox.Size = new System.Drawing.Size(294, 20);
            this.document3TextBox.TabIndex = 18;
            this.document3TextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragDrop);
            this.document3TextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragEnter);
            // 
            // addEditDoc2Button
            // 
            this.addEditDoc2Button.Location = new System.Drawing.Point(367, 43);
            this.addEditDoc2Button.Name = "addEditDoc2Button";
            this.addEditDoc2Button.Size = new System.Drawing.Size(64, 23);
            this.addEditDoc2Button.TabIndex = 17;
            this.addEditDoc2Button.Text = "Add / Edit";
            this.addEditDoc2Button.UseVisualStyleBackColor = true;
            this.addEditDoc2Button.Click += new System.EventHandler(this.addEditDoc2Button_Click);
            // 
            // viewDoc2Button
            // 
            this.viewDoc2Button.Location = new System.Drawing.Point(323, 43);
            this.viewDoc2Button.Name = "viewDoc2Button";
            this.viewDoc2Button.Size = new System.Drawing.Size(38, 23);
            this.viewDoc2Button.TabIndex = 16;
            this.viewDoc2Button.Text = "View";
            this.viewDoc2Button.UseVisualStyleBackColor = true;
            this.viewDoc2Button.Click += new System.EventHandler(this.viewDoc2Button_Click);
            // 
            // document2TextBox
            // 
            this.document2TextBox.AllowDrop = true;
            this.document2TextBox.Location = new System.Drawing.Point(10, 45);
            this.document2TextBox.MaxLength = 80;
            this.document2TextBox.Name = "document2TextBox";
            this.document2TextBox.Size = new System.Drawing.Size(294, 20);
            this.document2TextBox.TabIndex = 15;
            this.document2TextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragDrop);
            this.document2TextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragEnter);
            // 
            // addEditDoc1Button
            // 
            this.addEditDoc1Button.Location = new System.Drawing.Point(367, 17);
            this.addEditDoc1Button.Name = "addEditDoc1Button";
            this.addEditDoc1Button.Size = new System.Drawing.Size(64, 23);
            this.addEditDoc1Button.TabIndex = 14;
            this.addEditDoc1Button.Text = "Add / Edit";
            this.addEditDoc1Button.UseVisualStyleBackColor = true;
            this.addEditDoc1Button.Click += new System.EventHandler(this.addEditDoc1Button_Click);
            // 
            // viewDoc1Button
            // 
            this.viewDoc1Button.Location = new System.Drawing.Point(323, 17);
            this.viewDoc1Button.Name = "viewDoc1Button";
            this.viewDoc1Button.Size = new System.Drawing.Size(38, 23);
            this.viewDoc1Button.TabIndex = 13;
            this.viewDoc1Button.Text = "View";
            this.viewDoc1Button.UseVisualStyleBackColor = true;
            this.viewDoc1Button.Click += new System.EventHandler(this.viewDoc1Button_Click);
            // 
            // document1TextBox
            // 
            this.document1TextBox.AllowDrop = true;
            this.document1TextBox.Location = new System.Drawing.Point(10, 19);
            this.document1TextBox.MaxLength = 80;
            this.document1TextBox.Name = "document1TextBox";
            this.document1TextBox.Size = new System.Drawing.Size(294, 20);
            this.document1TextBox.TabIndex = 12;
            this.document1TextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragDrop);
            this.document1TextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.document1TextBox_DragEnter);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(309, 250);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 226;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(390, 250);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 227;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CharterDocumentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 279);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.documentsGroupBox);
            this.Controls.Add(this.passportDetsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharterDocumentsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Charter Documents";
            this.passportDetsGroupBox.ResumeLayout(false);
            this.passportDetsGroupBox.PerformLayout();
            this.documentsGroupBox.ResumeLayout(false);
            this.documentsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
