/*
 * Creates, loads, saves and removes template page rows, each holding a name, document number,
 * company and regulation text under a template. Given -1, the constructor inserts a row through
 * MLCTemplatePage_Add and then loads it with MLCTemplatePage_GetByID. The static SaveAgencyPage
 * writes company text for a page as UTF-8 bytes through MLCPage_UpdateByID without loading an
 * instance. MLCTemplatePageList loads the pages of one template ordered by DocumentNumber.
 */
using System;
using System.Data;
using System.Reflection;
using System.IO;
using System.Text;

namespace Cello
{
    public class MLCTemplatePage : DataObject
    {
        private int IDOfMLCTemplatePage;
        public int ID
        {
            get { return IDOfMLCTemplatePage;  }
        }
        public int SourceID
        {
            get { return _SourceID; }
            set { _SourceID = value; }
        }
        private int _SourceID;

        public MLCTemplatePage(int ID)
        {
            if (ID == -1)
            {
                this.NewlyCreated = true;
                IDOfMLCTemplatePage = New(); 
            }
            else
            {
                this.NewlyCreated = false;

                IDOfMLCTemplatePage = ID;
            }

            Open();
        }

        #region Methods


        public override bool Open()
        {
            // Throws when New returned -1, instead of querying with that value.
            if (IDOfMLCTemplatePage == -1) { throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfMLCTemplatePage", nameOfQuery); }

            AddParameter("@ID", ID);

            return Open("MLCTemplatePage_GetByID");
        }
        

        public override int New()
        { 
            DataObject newMLCTemplatePage = new DataObject();

            try
            {
                newMLCTemplatePage.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                newMLCTemplatePage.AddParameter("@SourceID", SourceID);

                // The output @ID is copied into IDOfMLCTemplatePage through the ref argument, and
                // -1 marks a failed insert.
                if (newMLCTemplatePage.Open("MLCTemplatePage_Add", ref IDOfMLCTemplatePage)) { return IDOfMLCTemplatePage; }
                else { return -1; }
            }
            finally
            {
                newMLCTemplatePage.Dispose();
            }
        }


        /// <summary>
        /// Returns false without touching the database for null, empty or whitespace-only text.
        /// Otherwise the text is sent as UTF-8 bytes: "Ab" becomes 2 bytes and "é" also 2. Database
        /// errors are logged and returned as false.
        /// </summary>
        public static bool SaveAgencyPage(int TemplatePageID, string CompanyAction)
        {
            if (string.IsNullOrWhiteSpace(CompanyAction)) { return false; }

            DataObject MLCTemplatePage = new DataObject();

            try
            {
                byte[] ByteArray = System.Text.Encoding.UTF8.GetBytes(CompanyAction);
                MemoryStream stream = new MemoryStream(ByteArray);
                
                MLCTemplatePage.AddParameter("@MLCTemplatePageID", TemplatePageID);

                // The byte array, not the string, is bound to @Company.
                MLCTemplatePage.AddParameter("@Company", ByteArray);

                return MLCTemplatePage.Execute("MLCPage_UpdateByID");

            }
            catch (Exception exc)
            {
                Log.AddException(exc);

                return false;
            }
            finally
            { 
                MLCTemplatePage.Dispose(); 
            }



        }


        public override bool Validate(ref StringList errorList)
        {
            // Clears the list, then requires both Company and Regulation. Name and DocumentNumber
            // are not checked.
            errorList.Clear();

            if (this.GetFieldAsString("Company").Trim() == string.Empty) { errorList.Add("Company: Field cannot be blank."); }
            if (this.GetFieldAsString("Regulation").Trim() == string.Empty) { errorList.Add("Regulation: Field cannot be blank."); }

            isValidated = errorList.Count == 0;

            return isValidated;
        }


        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) { return false; }

            DataObject MLCTemplatePage = new DataObject();

            try
            {
                // Values are read from the loaded row fields, so edits must be applied there
                // before Save.
                MLCTemplatePage.AddParameter("@ID", this.GetField("ID"));
                MLCTemplatePage.AddParameter("@TemplateID", this.GetField("TemplateID"));
                
                MLCTemplatePage.AddParameter("@DocumentNumber", this.GetField("DocumentNumber"));
                MLCTemplatePage.AddParameter("@Name", this.GetField("Name"));
                MLCTemplatePage.AddParameter("@Company", this.GetField("Company"));
                MLCTemplatePage.AddParameter("@Regulation", this.GetField("Regulation"));

                return MLCTemplatePage.Execute("MLCTemplatePage_UpdateByID");

            }
            catch (Exception exc)
            {
                Log.AddException(exc);

                // Errors are logged and give false, with no message added to errorList.
                return false;
            }
            finally
            { 
                MLCTemplatePage.Dispose(); 
            }

        }


        public bool Remove(ref StringList errorList)
        {
            DataObject _DataObject = new DataObject();

            try
            {
                _DataObject.AddParameter("@ID", IDOfMLCTemplatePage, ParameterDirection.Input);

                // There is no catch here, so exceptions from Execute reach the caller, and the
                // object is still disposed in finally.
                return _DataObject.Execute("MLCTemplatePage_RemoveByID");
            }
            finally
            {
                _DataObject.Dispose();
            }
        }

        #endregion

    }

    public class MLCTemplatePageList : DataObject
    {
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _ID = -1;

        public MLCTemplatePageList(int TemplateID)
        {
            // The template ID is stored before Open because Open sends it as @TemplateID.
            _ID = TemplateID;

            Open();
        }
        #region Methods

        public override bool Open()
        {
            this.AddParameter("@TemplateID", ID);

            return base.Open("MLCTemplatePage_List", "DocumentNumber");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }


        public bool Remove(int ID, ref StringList errorList)
        {
            // Loads the page by ID, removes it and disposes it through using.
            using (MLCTemplatePage MLCTemplatePage = new MLCTemplatePage(ID))
            {
                return MLCTemplatePage.Remove(ref errorList);
            }
        }


        #endregion
    }
}
