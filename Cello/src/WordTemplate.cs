/*
 * Drives Microsoft Word over COM to create, edit, view and copy mail-merge documents tied to one
 * contract or contractor record. UpdateTheConnection first writes the record ID into the Setting
 * table. It then rewrites an .odc file from an embedded template, filling in the current database
 * connection and the profile's view. CreateTemplate and EditTemplate open a visible Word document
 * whose mail merge reads that .odc file, so the ID and file must be in place before OpenDataSource
 * runs. File checks guard edits and views, and problems go to the caller's errorList or the log.
 */
using System;
using System.Reflection;
using System.IO;
using System.Web;

namespace Cello
{
    class WordTemplate
    {
        public int currentDocPageCount;
        /// <summary>
        /// Rebuilt from the user settings folder on every read. Both profiles write and read this
        /// same file name.
        /// </summary>
        private string OdcLinkFile { get { return Helper.GetUserSettingsFolder() + "\\ContractViewWord.odc"; } }
        /// <summary>
        /// Missing.Value, passed by ref, fills each optional COM argument that is left at Word's
        /// default.
        /// </summary>
        private object oMissing = Missing.Value;
        private readonly object oFalse = false;
        /// <summary>
        /// Format string whose {0} takes the record ID. For ID 42 the Contract profile produces
        /// UPDATE Setting SET WordViewContractID = 42.
        /// </summary>
        private readonly string UpdateSQL = "UPDATE Setting SET WordViewContractID = {0}";
        /// <summary>
        /// Substituted for {ViewName} in the .odc template.
        /// </summary>
        private readonly string ViewName = "Contract_ViewWordWithID";
        public enum Profiles { Contract, Contractor }



        /// <summary>
        /// Contract keeps the field defaults; Contractor switches both the Setting column and the
        /// view name.
        /// </summary>
        public WordTemplate(Profiles Profile)
        {
            if (Profile == Profiles.Contractor)
            {
                UpdateSQL = "UPDATE Setting SET WordViewContractorID = {0}";
                ViewName = "Contractor_ViewWordWithID";
            }
        }

        private void CreateODCLink()
        {
            string resourceLocation = "Cello.Data.ConfigFolder.ContractViewWord.odc";
            // GetManifestResourceStream returns null when no resource has this name, and the
            // StreamReader constructor then throws.
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceLocation))
            {
                using (StreamReader reader = new StreamReader(s))
                {
                    string config = reader.ReadToEnd();
                    config = AddConnectionDetails(config);


                    // StreamWriter creates or overwrites the file, so each call replaces the
                    // previous connection details.
                    using (StreamWriter sw = new StreamWriter(OdcLinkFile))
                    {

                        sw.Write(config);
                    }
                }
            }
        }

        private string AddConnectionDetails(string config)
        {
            // With Windows authentication, Integrated Security is SSPI and the password is left
            // empty. Otherwise Integrated Security is empty and the configured password is used.
            // The user name, password, server and database values are HTML-encoded so characters
            // such as & or < do not break the .odc text they are inserted into.
            string connectionString = "Provider=SQLOLEDB.1;Persist Security Info=True;Integrated Security="
                               + (Setting.User.UseWindowsAuthentication ? "SSPI" : "")
                               + ";User ID=" + HttpUtility.HtmlEncode(AppConfig.UserName)
                               + ";Password=" + (Setting.User.UseWindowsAuthentication ? "" : HttpUtility.HtmlEncode(AppConfig.Password))
                               + ";Data Source=" + HttpUtility.HtmlEncode(Setting.Application.GetFieldAsString("ServerName"))
                               + ";Use Procedure for Prepare=1;Auto Translate=True;Packet Size=4096;Workstation ID=localhost"
                               + ";Use Encryption for Data=False;Tag with column collation when possible=False;Initial Catalog="
                               + HttpUtility.HtmlEncode(Setting.Application.DatabaseName);

            // Only the {ConnectionString} and {ViewName} placeholders are replaced, and Replace
            // changes every occurrence of each.
            config = config.Replace("{ConnectionString}", connectionString);
            config = config.Replace("{ViewName}", ViewName);

            return config;
        }

     


        private bool CheckIfDocIsOpen(String path)
        {
            FileStream stream = null;
            bool isLocked = false;
            bool noAccess = false;
            try
            {
                // Opening for read-write with FileShare.None fails with an IOException while
                // another process, such as Word, holds the file. Other failures, such as a
                // permissions error, land in the second catch.
                stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                isLocked = true;
                Log.AddMessage("This document is currently open.");
            }
            catch
            {
                noAccess = true;
                Log.AddMessage("This path cannont be accesed due to its protection level.");
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            // True for either failure; only the logged message tells a locked file from an
            // inaccessible one.
            return isLocked | noAccess;
        }

        private bool CheckFile(string path, ref StringList errorList)
        {
            // Existence is checked first, so the IOException in CheckIfDocIsOpen normally means a
            // lock rather than a missing file.
            if (!File.Exists(path))
            {
                errorList.Add("File could not be found.");
                return false;
            }
            if (CheckIfDocIsOpen(path))
            {
                errorList.Add("This document is currently being edited.");
                return false;
            }
            return true;
        }

        public void CreateTemplate(int id)
        {
            // Must run before Word opens the data source, since OpenDataSource reads the .odc file
            // written here.
            UpdateTheConnection(id);

            Microsoft.Office.Interop.Word.Application app = null;

            try
            {
                // Creates the Word application through its COM class ID.
                app = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));

                // Word is shown and left running for the user; the finally block only drops the
                // local reference and does not quit Word.
                app.Visible = true;
                Microsoft.Office.Interop.Word.Documents documentList = app.Documents;
                // Adds a new blank document; the final true is Documents.Add's Visible argument.
                Microsoft.Office.Interop.Word.Document document = documentList.Add(ref oMissing, ref oMissing, ref oMissing, true);
                document.Select();
                Microsoft.Office.Interop.Word.Selection selection = app.Selection;


                Microsoft.Office.Interop.Word.MailMerge mm = document.MailMerge;

                // The .odc file is the data source. The literal true and false fill the
                // LinkToSource and AddToRecentFiles positions of OpenDataSource.
                mm.OpenDataSource(OdcLinkFile,
                                  ref oMissing,
                                  ref oMissing,
                                  ref oMissing,
                                  true,
                                  false,
                                  ref oMissing,
                                  ref oMissing,
                                  ref oMissing,
                                  ref oMissing,
                                  ref oMissing,
                                  ref oMissing);

            }
            catch (Exception exc)
            {
                // Any COM or Word failure is logged and swallowed, so the caller gets no error
                // back.
                Log.AddException(exc);
            }
            finally
            {
                app = null;

            }
        }

        public void EditTemplate(string folderPath, string fileName, int id, ref StringList errorList)
        {
            
            // The path is joined with a backslash; folder Docs and file Letter.doc give
            // Docs\Letter.doc.
            string filePath = folderPath + "\\" + fileName;

            // A missing or locked file adds a message to errorList and stops before the Setting
            // table or the .odc file is touched.
            if (!CheckFile(filePath, ref errorList))
                return;

            UpdateTheConnection(id);

            Microsoft.Office.Interop.Word.Application app = null;

            try
            {
                app = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));

                app.Visible = true;
                Microsoft.Office.Interop.Word.Documents documentList = app.Documents;
                Microsoft.Office.Interop.Word.Document document = documentList.Open(filePath);
                document.Select();
                Microsoft.Office.Interop.Word.Selection selection = app.Selection;

                Microsoft.Office.Interop.Word.MailMerge mm = document.MailMerge;

                // Same data source as CreateTemplate, with three more optional slots filled by
                // Missing.Value and the last true in the OpenExclusive position.
                mm.OpenDataSource(OdcLinkFile,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 true,
                                 false,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 ref oMissing,
                                 true);

            }
            catch (Exception exc)
            {
                // Logged and swallowed like CreateTemplate; only the CheckFile messages reach
                // errorList.
                Log.AddException(exc);
            }
            finally
            {
                app = null;

            }
        }

        /// <summary>
        /// A report is its template opened with the mail merge linked to the given record.
        /// </summary>
        public void ViewWordReport(string folderPath, string fileName, int id, ref StringList errorList)
        {
            EditTemplate(folderPath, fileName, id, ref errorList);
        }

        private void UpdateTheConnection(int id)
        {
            // The ID is written to Setting first and the .odc file is regenerated second, so both
            // are current before Word reads the data source.
            UpdateTheViewID(id);
            CreateODCLink();
        }

        private void UpdateTheViewID(int id)
        {
            // The formatted statement is split by SQLServer.BrakeUpScript, and each resulting
            // batch runs on a fresh DataObject.
            var batches = SQLServer.BrakeUpScript(string.Format(UpdateSQL, id));

            foreach (string batch in batches)
            {
                DataObject idata = new DataObject();
                idata.ExecuteSQL(batch);
            }
        }

        /// <summary>
        /// Saves the copy with the same extension as the source file. File.Copy throws if the
        /// target already exists.
        /// </summary>
        public void DuplicateTemplate(string folderPath, string fileName, string newName, ref StringList errorList)
        {
            string filePath = folderPath + "\\" + fileName;
            // For Letter.doc and newName Copy, the copy is Copy.doc in the same folder.
            string destinationPath = folderPath + "\\" + newName + Path.GetExtension(fileName);


            if (File.Exists(filePath))
                File.Copy(filePath, destinationPath);
            else errorList.Add("File could not be found.");
        }

        public void ViewContract(string fullPath, ref StringList errorList)
        {
            if (!CheckFile(fullPath, ref errorList))
                return;

            // EndsWith is case-sensitive, so only paths ending exactly in lower-case .doc pass.
            // Names such as .docx or .DOC are rejected, after the file checks have already run.
            if (!fullPath.EndsWith(".doc"))
            {
                errorList.Add("Invalid file extension.");
                return;
            }

            Microsoft.Office.Interop.Word.Application app = null;

            try
            {
                app = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));

                // The document is opened in a visible Word instance that stays running after this
                // method returns.
                app.Visible = true;
                Microsoft.Office.Interop.Word.Documents documentList = app.Documents;
                Microsoft.Office.Interop.Word.Document document = documentList.Open(fullPath);
                Microsoft.Office.Interop.Word.Selection selection = app.Selection;
                document.Select();



            }
            catch (Exception exc)
            {
                // Only the exception message is logged here, while the template methods log the
                // whole exception.
                Log.AddMessage(exc.Message);
            }
            finally
            {
                app = null;

            }
        }

        private string CheckFileExists(string path)
        {
            int count = 1;

            // Trace: if Report.doc exists it becomes Report - 1.doc. Since count stays 1, if that
            // also exists the next pass gives Report - 1 - 1.doc, repeating until a name is free.
            if (File.Exists(path))
            {
                do
                    path = path.Replace(".doc", string.Format(" - {0}.doc", count));
                while (File.Exists(path));
            }

            return path;
        }

        private void wrdApp_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {

        }
    }
}
