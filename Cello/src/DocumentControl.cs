/*
 * Shows one stored qualification document as a text box with View, Add / Edit and Remove buttons,
 * and accepts a file dropped onto the text box. Both upload paths, drop and Add / Edit, turn the
 * file into a MemoryStream. If documentID is still -1 they add a new contractor document,
 * otherwise they update the existing one. The ID returned by an add is kept in documentID, so
 * later uploads from the same control update that record. The text box shows the stored name, and
 * its TextChanged handler keeps the View button in step with it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    public class DocumentControl : UserControl
    {
        public DocumentControl()
        {
            InitializeComponent();
        }

        #region "fields"
        /// <summary>
        /// -1 means no document is stored yet; both upload paths test for it to choose between
        /// adding and updating.
        /// </summary>
        private int documentID = -1;
        /// <summary>
        /// Contractor that a new document is added against while documentID is -1; the
        /// parameterless and single-int constructors leave it at -1.
        /// </summary>
        private int contractorID = -1;
        #endregion //fields

        #region "properties"
        public int DocumentID
        {
            get { return documentID; }
            // Setting this does not reload the displayed name; only the int constructor calls
            // Initialize.
            set { documentID = value; }
        }

        public int ContractorID
        {
            get { return contractorID; }
            set { contractorID = value; }
        }
        #endregion //properties
        /// <summary>
        /// Loads the document's name into the text box at once, which raises TextChanged and so
        /// enables View when the name is non-empty.
        /// </summary>
        public DocumentControl(int documentID)
        {
            InitializeComponent();
            DocumentID = documentID;
            Initialize();
        }

        /// <summary>
        /// Starts with documentID at -1, so the first upload adds a new document for contractor_id;
        /// the string argument is not read.
        /// </summary>
        public DocumentControl(int contractor_id, string fgh)
        {
            InitializeComponent();
            contractorID = contractor_id;

        }
        #region "methods"

        private void Initialize()
        {
            // The document is opened only to read its DocumentName field, and the using block
            // disposes it once the name is copied.
            using (QualificationDocument Document = new QualificationDocument(documentID))
            {
                document1Control.Text = Document.GetFieldAsString("DocumentName");
            }
        }
        private void viewDoc1Button_Click(object sender, EventArgs e)
        {
            ViewDocumentBlob();
        }

        private void ViewDocumentBlob()
        {
            string Output = Helper.GetTempDocumentsFolder() + Guid.NewGuid().ToString();
            QualificationDocument Document = new QualificationDocument(documentID);
            Document.ViewDocument();
        }

        private void updateDocumentTextControlName(string fileName)
        {
            document1Control.Text = fileName;
        }

        #endregion //methods

        #region events
        private void document1Control_TextChanged(object sender, EventArgs e)
        {
            // Example: empty text or the prompt "Drop file here" disables View; any other name
            // enables it.
            viewDoc1Button.Enabled = (document1Control.Text.Length > 0) && (document1Control.Text != "Drop file here");
        }

        private void documentControl_DragDrop(object sender, DragEventArgs e)
        {


            // This is an exact type check, so an event raised by a subclass of TextControl is
            // ignored as well.
            if (sender.GetType() != typeof(Cello.StandardControls.TextControl))
                return;

            Cello.StandardControls.TextControl textControl = (Cello.StandardControls.TextControl)sender;

            string fileName = "";
            string fileExt = "";
            MemoryStream inputStream = new MemoryStream();
            MemoryStream outputMemoryStream = null;
            try
            {
                // Only the FileDrop format is handled; any other data passes through the try with
                // nothing stored.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    foreach (string filePath in files)
                    {
                        // Example: C:\docs\site's plan.pdf gives fileExt ".pdf", then "site's
                        // plan" once the folder and extension are cut, then "sites plan" once
                        // apostrophes are removed; a path with no dot makes Substring throw, which
                        // ends in the catch and is only logged.
                        fileExt = filePath.Substring(filePath.LastIndexOf('.'));
                        fileName = filePath.Substring(filePath.LastIndexOf("\\") + 1);

                        fileName = fileName.Substring(0, Math.Max(0, fileName.Length - fileExt.Length));
                        fileName = fileName.Replace("'", "");


                        using (FileStream documentTyped = File.OpenRead(filePath))
                        {
                            // SetLength sizes the stream's buffer to the file length so the bytes
                            // can be read straight into GetBuffer().
                            inputStream.SetLength(documentTyped.Length);
                            documentTyped.Read(inputStream.GetBuffer(), 0, (int)documentTyped.Length);
                            inputStream.Flush();
                            documentTyped.Close();
                        }

                        var compressedDocument = inputStream;


                        // The stream holding the file bytes is passed on unchanged as the upload
                        // data.
                        outputMemoryStream = compressedDocument;

                        if (outputMemoryStream == null)
                            return;

                        // only use the first 80 characters of the filename
                        if (fileName.Length > 79)
                        {
                            // Example: a 100-character name is cut to its first 79 characters.
                            fileName = fileName.Substring(0, 79);
                        }


                        if (outputMemoryStream != null)
                        {
                            if (documentID == -1)
                            {
                                // Keeping the returned ID means a second drop updates this
                                // document instead of adding another.
                                documentID = Qualification.AddContractorDocument(contractorID, fileName, fileExt, outputMemoryStream);
                            }
                            else
                            {
                                QualificationDocument.UpdateDocument(documentID, fileName, fileExt, outputMemoryStream);
                            }
                        }

                        updateDocumentTextControlName(fileName);
                        // Only the first dropped file is stored; any others in the same drop are
                        // ignored.
                        break;

                    }

                }
            }
            catch (Exception ex)
            {

                // A failure while reading or storing is logged, and the text box keeps its
                // previous name.
                Log.AddException(ex);
            }
            finally
            {
                if (inputStream != null)
                    inputStream.Dispose();
                if (outputMemoryStream != null)
                    outputMemoryStream.Dispose();

            }
        }

        private void documentControl_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is shown for file drops and for FileGroupDescriptor data; None makes Windows
            // refuse the drop, so DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else if (e.Data.GetDataPresent("FileGroupDescriptor"))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void addEditDoc1Button_Click(object sender, EventArgs e)
        {
            EditDocumentBlob();
        }

        private void EditDocumentBlob()
        {
            string fileName = "";
            string fileExt = "";
            // UploadDocument fills fileName and fileExt through ref and returns the file bytes; a
            // null result ends the method with nothing stored.
            MemoryStream outputMemoryStream = Helper.UploadDocument(ref fileName, ref fileExt);
            if (outputMemoryStream == null)
                return;

            // only use the first 80 characters of the filename
            if (fileName.Length > 79)
            {
                fileName = fileName.Substring(0, 79);
            }


            if (outputMemoryStream != null)
            {
                // Same add-or-update rule as the drop path: the first upload creates the document
                // and keeps its new ID.
                if (this.documentID == -1)
                {
                    this.documentID = Cello.Qualification.AddContractorDocument(this.contractorID, fileName, fileExt, outputMemoryStream);
                }
                else
                {
                    QualificationDocument.UpdateDocument(this.documentID, fileName, fileExt, outputMemoryStream);
                }
            }

            updateDocumentTextControlName(fileName);
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // The control is disposed only when removal reports success, which also takes it off
            // its parent; otherwise it stays as it was.
            if (QualificationDocument.RemoveDocument(this.documentID))
            {
                this.Dispose();
            }
        }

        #endregion events

        #region "Windows Form Designer generated code"
        private System.ComponentModel.IContainer components;
        private Cello.StandardControls.TextControl document1Control;
        private Cello.StandardControls.ButtonControl addEditDoc1Button;
        private Cello.StandardControls.ButtonControl viewDoc1Button;
        private Cello.StandardControls.ButtonControl RemoveButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box gets AllowDrop and MaxLength 80, and its DragEnter and DragDrop events go
        /// to the drop handlers; each button's Click is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.document1Control = new Cello.StandardControls.TextControl();
            this.addEditDoc1Button = new Cello.StandardControls.ButtonControl();
            this.viewDoc1Button = new Cello.StandardControls.ButtonControl();
            this.RemoveButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // document1Control
            // 
            this.document1Control.AllowDrop = true;
            this.document1Control.BackColor = System.Drawing.Color.Transparent;
            this.document1Control.Binding = "";
            this.document1Control.Inline = true;
            this.document1Control.Label = "";
            this.document1Control.LabelWidth = 0;
            this.document1Control.Location = new System.Drawing.Point(3, 3);
            this.document1Control.MaxLength = 80;
            this.document1Control.MinimumSize = new System.Drawing.Size(110, 31);
            this.document1Control.Name = "document1Control";
            this.document1Control.Size = new System.Drawing.Size(326, 31);
            this.document1Control.TabIndex = 3;
            this.document1Control.TextChanged += new System.EventHandler(this.document1Control_TextChanged);
            this.document1Control.DragDrop += new System.Windows.Forms.DragEventHandler(this.documentControl_DragDrop);
            this.document1Control.DragEnter += new System.Windows.Forms.DragEventHandler(this.documentControl_DragEnter);
            // 
            // addEditDoc1Button
            // 
            this.addEditDoc1Button.Location = new System.Drawing.Point(388, 7);
            this.addEditDoc1Button.Name = "addEditDoc1Button";
            this.addEditDoc1Button.Size = new System.Drawing.Size(83, 23);
            this.addEditDoc1Button.TabIndex = 5;
            this.addEditDoc1Button.Text = "Add / Edit";
            this.addEditDoc1Button.UseVisualStyleBackColor = true;
            this.addEditDoc1Button.Click += new System.EventHandler(this.addEditDoc1Button_Click);
            // 
            // viewDoc1Button
            // 
            this.viewDoc1Button.Location = new System.Drawing.Point(335, 7);
            this.viewDoc1Button.Name = "viewDoc1Button";
            this.viewDoc1Button.Size = new System.Drawing.Size(47, 23);
            this.viewDoc1Button.TabIndex = 4;
            this.viewDoc1Button.Text = "View";
            this.viewDoc1Button.UseVisualStyleBackColor = true;
            this.viewDoc1Button.Click += new System.EventHandler(this.viewDoc1Button_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(477, 7);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(67, 23);
            this.RemoveButton.TabIndex = 6;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // DocumentControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.document1Control);
            this.Controls.Add(this.addEditDoc1Button);
            this.Controls.Add(this.viewDoc1Button);
            this.Name = "DocumentControl";
            this.Size = new System.Drawing.Size(560, 45);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
