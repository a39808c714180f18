/*
 * Loads, creates, saves, removes and displays stored documents, each a row with a name, a file
 * extension and a binary blob, tied to a template page. Given -1, the constructor inserts a row
 * through MLCDocument_Add and then loads it with MLCDocument_GetByID, so every instance is read
 * from the database after construction. MLCDocumentList loads all documents of one template page
 * ordered by Name, and removes rows by building an MLCDocument for each ID.
 */
using System;
using System.Data;
using System.Reflection;
using System.IO;
using System.Diagnostics;

namespace Cello
{
    public class MLCDocument : DataObject
    {
        private int IDOfMLCDocument;
        public int ID
        {
            get { return IDOfMLCDocument;  }
        }
        public int PageID
        {
            get { return _PageID; }
        }
        private int _PageID = -1;

        public MLCDocument(int ID, int TemplatePageID)
        {
            _PageID = TemplatePageID;

            if (ID == -1)
            {
                this.NewlyCreated = true;
                IDOfMLCDocument = New(); 
            }
            else
            {
                this.NewlyCreated = false;

                IDOfMLCDocument = ID;
            }

            Open();
        }

        #region Methods


        public override bool Open()
        {
            // A New that failed leaves the ID at -1, so Open throws here instead of querying for a
            // row that was never added.
            if (IDOfMLCDocument == -1) { throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfMLCDocument", nameOfQuery); }

            AddParameter("@ID", ID);

            return Open("MLCDocument_GetByID");
        }
        

        public override int New()
        { 
            DataObject newMLCDocument = new DataObject();

            try
            {
                newMLCDocument.AddParameter("@TemplatePageID", PageID);
                newMLCDocument.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);

                // The @ID output parameter is copied into IDOfMLCDocument through the ref
                // argument. On failure -1 is returned, and the constructor's Open then throws.
                if (newMLCDocument.Open("MLCDocument_Add", ref IDOfMLCDocument)) { return IDOfMLCDocument; }
                else { return -1; }
            }
            finally
            {
                newMLCDocument.Dispose();
            }
        }

        public override bool Validate(ref StringList errorList)
        {
            // Clearing first means the list holds only this call's messages. A blank or whitespace
            // Name is the only rule.
            errorList.Clear();

            if (this.GetFieldAsString("Name").Trim() == string.Empty) { errorList.Add("Name: Field cannot be blank."); }

            isValidated = errorList.Count == 0;

            return isValidated;
        }


        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) { return false; }

            DataObject MLCDocument = new DataObject();

            try
            {
                // Values come from the loaded row fields, ID included, so the row must have been
                // opened and edited there before saving.
                MLCDocument.AddParameter("@ID", this.GetField("ID"));
                MLCDocument.AddParameter("@TemplatePageID", this.GetField("TemplatePageID"));

                MLCDocument.AddParameter("@Name", this.GetField("Name"));
                MLCDocument.AddParameter("@DocumentBlob", this.GetField("DocumentBlob"));
                MLCDocument.AddParameter("@FileExtension", this.GetField("FileExtension"));

                return MLCDocument.Execute("MLCDocument_UpdateByID");

            }
            catch (Exception exc)
            {
                Log.AddException(exc);

                // Database errors are logged and reported only as false, with nothing added to
                // errorList.
                return false;
            }
            finally
            { 
                MLCDocument.Dispose(); 
            }
        }

        public bool Remove(ref StringList errorList)
        {
            DataObject _DataObject = new DataObject();

            try
            {
                // Unlike Save, this method has no catch, so exceptions from Execute reach the
                // caller after the object is disposed.
                _DataObject.AddParameter("@ID", IDOfMLCDocument, ParameterDirection.Input);

                return _DataObject.Execute("MLCDocument_RemoveByID");
            }
            finally
            {
                _DataObject.Dispose();
            }
        }

        public void View()
        {
            // The temp file name is a new GUID followed by the stored extension as it stands, so
            // the stored value needs its leading dot, such as ".pdf".
            string file = Helper.GetTempDocumentsFolder() + Guid.NewGuid().ToString();
            file += this.GetFieldAsString("FileExtension");

            using (MemoryStream m = this.GetFieldAsMemoryStream("DocumentBlob"))
            {
                // Writes the blob's full length, and FileMode.Create replaces any file of the same
                // name.
                using (FileStream f = new FileStream(file, FileMode.Create)) { f.Write(m.ToArray(), 0, Convert.ToInt32(m.Length)); }
            }

            // The written file is then handed to Process.Start by its path.
            Process.Start(file);
        }


        public static void View(int ID, int TemplatePageID)
        {
            using (MLCDocument m = new MLCDocument(ID, TemplatePageID)) { m.View(); }
        }

        #endregion

    }

    public class MLCDocumentList : DataObject
    {
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _ID = -1;

        public MLCDocumentList(int TemplatePageID)
        {
            _ID = TemplatePageID;

            Open();
        }
        #region Methods

        public override bool Open()
        {
            this.AddParameter("@TemplatePageID", ID);

            return base.Open("MLCDocument_List", "Name");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }


        public bool Remove(int ID, ref StringList errorList)
        {
            // Passing -1 as the page ID only matters when a new row is created. Here the ID is an
            // existing one, so the row is simply opened and removed.
            using (MLCDocument MLCDocument = new MLCDocument(ID, -1))
            {
                return MLCDocument.Remove(ref errorList);
            }
        }


        #endregion
    }
}
