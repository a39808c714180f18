/*
 * Stores and lists a contractor's documents and keeps the schedule label in step with the calendar
 * control. Files dropped on the group box arrive either as file system paths or as an Outlook
 * "FileGroupDescriptor" with "FileContents". Each is read into memory, stored by
 * Qualification.AddDocument and linked to the contractor under a display name. The list box is
 * then rebound from QualificationDocument.GetContractorDocuments. Its selected DocumentID drives
 * viewing and unlinking, reached from buttons or a double-click.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Cello
{
    public partial class ContractorDetailForm : StandardControls.FormControl
    {
        /// <summary>
        /// Static initializers run once, when the class is first used, so these strings keep the
        /// global names read at that moment.
        /// </summary>
        public static string LABEL_CONTRACTOR = Setting.Global.ContractorNameSingular;

        /// <summary>
        /// Holds a {0} placeholder meant to be filled with a payment count through string.Format.
        /// </summary>
        private static string TEXT_PAYMENTS = "This " + Setting.Global.ContractorNameSingular + " has {0} unprocessed payment(s).";
        private static string TEXT_FIRSTSAVE = "Click 'Apply' to save this " + Setting.Global.ContractorNameSingular + "'s details before adding contracts.";
        private static string TEXT_NOOFTIMESHEETS = Setting.Global.TimesheetNamePlural;
        private static string QUERY_CHANGECOMPANY = "Changing the linked accounts database for a " + Setting.Global.ContractorNameSingular + " with existing invoices can result in unexpected behaviour.\r\n\r\nAre you sure you want to proceed?";

        public void UpdateScheduleLabel()
        {
            // The label is hidden when the calendar has no schedule for today, but its text and
            // colour are still assigned.
            this.ScheduleLabel.Visible = this.contractorCalenderControl1.TodaysSchedule != "";
            this.ScheduleLabel.Text = "Schedule: " + this.contractorCalenderControl1.TodaysSchedule;
            this.ScheduleLabel.BackColor = this.contractorCalenderControl1.Colour;
        }

        private void contractorContractListControl_ContractEdited(object sender, EventArgs e)
        {
            // Reloads the calendar for this contractor from the current date so an edited contract
            // shows in it; the fourth argument is the negation of OpenedFromScheduler.
            contractorCalenderControl1.Initialize(IDOfContractor, 0, DateTime.Now, !OpenedFromScheduler, false);
        }

        private void contractorCalenderControl1_ControlUpdated(object sender)
        {
            UpdateScheduleLabel();
        }

        private void qualificationListControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void PassportButton_Click(object sender, EventArgs e)
        {
            // The contractor is passed by ref, so the passport form can replace the object this
            // form holds.
            PassportDetailForm newForm = new PassportDetailForm(ref contractor);
            newForm.ShowDialog();
        }

        private void dragdropGroupBox_DragDrop(object sender, DragEventArgs e)
        {
            string fileExt = "";
            string fileName = "";
            MemoryStream mStream = new MemoryStream();
            MemoryStream returnStream = null;
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] filepaths = (string[])e.Data.GetData(DataFormats.FileDrop);
                    foreach (string filepath in filepaths)
                    {
                        // The extension keeps its dot, so "C:\docs\cv.final.pdf" gives ".pdf"; a
                        // path with no dot makes LastIndexOf return -1, Substring throws, and the
                        // catch below logs it.
                        fileExt = filepath.Substring(filepath.LastIndexOf('.'));
                        // Keeps the text after the last backslash, drops the extension and strips
                        // apostrophes, so "C:\docs\O'Neil.cv.pdf" becomes "ONeil.cv".
                        fileName = filepath.Substring(filepath.LastIndexOf(@"\") + 1);
                        fileName = Path.GetFileNameWithoutExtension(fileName);
                        fileName = fileName.Replace("'", "");
                        using (System.IO.FileStream fs = System.IO.File.OpenRead(filepath))
                        {
                            // SetLength makes GetBuffer expose an array as long as the file, which
                            // Read then fills from offset 0 in one call.
                            mStream.SetLength(fs.Length);
                            fs.Read(mStream.GetBuffer(), 0, (int)fs.Length);
                            mStream.Flush();
                            fs.Close();
                        }

                        returnStream = mStream;
                        if (returnStream == null)
                            return;

                        // Display names are cut to their first 79 characters.
                        if (fileName.Length > 79)
                            fileName = fileName.Substring(0, 79);

                        if (returnStream != null)
                        {
                            // AddDocument returns the new document's ID, which the link row then
                            // ties to this contractor and the display name.
                            int id = Qualification.AddDocument(fileExt, mStream);
                            Qualification.AddContractorDocumentLink(contractor.ID, id, fileName);
                        }
                    }
                }
                else if (e.Data.GetDataPresent("FileGroupDescriptor"))  // outlook message
                {
                    // Here the name comes from the descriptor stream via
                    // StreamExtentions.BuildString and is used with its extension.
                    fileName = StreamExtentions.BuildString((Stream)e.Data.GetData("FileGroupDescriptor"));
                    fileExt = fileName.Substring(fileName.LastIndexOf('.'));
                    // The file's bytes are taken from the "FileContents" format with autoConvert
                    // set to true.
                    mStream = (MemoryStream)e.Data.GetData("FileContents", true);
                    if (mStream != null)
                    {
                        int id = Qualification.AddDocument(fileExt, mStream);
                        Qualification.AddContractorDocumentLink(IDOfContractor, id, fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in either branch is logged, not raised; files stored before the
                // failure stay stored.
                Log.AddException(ex);
            }
            finally
            {
                // Rebinding in finally lets the list show whatever was stored, even after a
                // failure.
                this.RefreshDocumentsListBox();

                if (mStream != null)
                {
                    mStream.Dispose();
                }

                if (returnStream != null)
                {
                    returnStream.Dispose();
                }
            }
        }

        private void dragdropGroupBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only the two formats that DragDrop handles are offered a copy effect; anything else
            // is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void RefreshDocumentsListBox()
        {
            DataObject docTable = QualificationDocument.GetContractorDocuments(IDOfContractor);

            // Binding members are set before DataSource so the list binds to the right columns at
            // once.
            // Bound to the table itself: under Mono a list box given the data set's "table.column"
            // members shows the type name of its rows.
            this.documentsListBox.DisplayMember = "DocumentName";
            // DocumentID becomes SelectedValue, which ViewDocument and RemoveDocument parse as the
            // document ID.
            this.documentsListBox.ValueMember = "DocumentID";
            this.documentsListBox.DataSource = docTable.DataTable;
        }

        private void ViewDocument()
        {
            if (documentsListBox.SelectedValue == null)
            {
                return;
            }

            int docID = 0;
            // A selected value that does not parse as an integer is ignored.
            if (int.TryParse(documentsListBox.SelectedValue.ToString(), out docID))
            {
                // The document object is disposed as soon as ViewDocument returns.
                using (QualificationDocument doc = new QualificationDocument(docID))
                {
                    doc.ViewDocument();
                }
            }
        }

        private void RemoveDocument()
        {
            // Confirmation is asked before the selection is checked, so answering Yes with nothing
            // selected does nothing.
            if (MessageBox.Show("Are you sure you want to delete this document?", "Confirm deletion", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int docID = 0;
                if (documentsListBox.SelectedValue != null && int.TryParse(documentsListBox.SelectedValue.ToString(), out docID))
                {
                    // Only remove the link so as to not delete the same doc for other people
                    QualificationDocument.RemoveContractorDocument(docID);

                    // Rebinding drops the unlinked document from the list.
                    this.RefreshDocumentsListBox();
                }
            }
        }

        private void documentsListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ViewDocument();
        }

        private void OpenDocumentButton_Click(object sender, EventArgs e)
        {
            this.ViewDocument();
        }

        private void RemoveDocumentButton_Click(object sender, EventArgs e)
        {
            this.RemoveDocument();
        }

        private void BCCEmailButton_Click(object sender, EventArgs e)
        {
            // Builds a mailto link with no recipient and the text box contents as the BCC list.
            Helper.SentEmail("mailto:?bcc=" + this.BCCEmailText.Text);
        }
    }
}
