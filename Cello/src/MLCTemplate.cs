/*
 * Creates, loads, saves and removes template rows through the MLCTemplate stored procedures, and
 * MLCTemplateList loads all templates ordered by Name. Each constructor that adds a row calls New
 * first and then Open, so an instance reflects the stored row after construction. The two-argument
 * constructor creates its row from a DuplicateID passed to MLCTemplate_Add as @DuplicateID.
 */
using System;
using System.Data;
using System.Reflection;

namespace Cello
{
    public class MLCTemplate : DataObject
    {
        private int IDOfMLCTemplate;
        public int ID
        {
            get { return IDOfMLCTemplate;  }
        }
        public int SourceID
        {
            get { return _SourceID; }
            set { _SourceID = value; }
        }
        private int _SourceID = -1;

        public MLCTemplate(int ID)
        {
            if (ID == -1)
            {
                this.NewlyCreated = true;
                IDOfMLCTemplate = New(); 
            }
            else
            {
                this.NewlyCreated = false;

                IDOfMLCTemplate = ID;
            }

            Open();
        }

        /// <summary>
        /// SourceID is set before New because New reads it when it builds the insert.
        /// </summary>
        public MLCTemplate(int ID, int DuplicateID)
        {
            SourceID = DuplicateID;
            this.NewlyCreated = true;

            IDOfMLCTemplate = New();

            Open();
        }

        #region Methods


        public override bool Open()
        {
            // A failed New leaves the ID at -1, so Open throws instead of querying.
            if (IDOfMLCTemplate == -1) { throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfMLCTemplate", nameOfQuery); }

            AddParameter("@ID", ID);

            return Open("MLCTemplate_GetByID");
        }
        

        public override int New()
        { 
            DataObject newMLCTemplate = new DataObject();

            try
            {
                newMLCTemplate.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                // The current user's name is recorded as the creator when the row is added.
                newMLCTemplate.AddParameter("@CreatedBy", Security.User.Name);
                newMLCTemplate.AddParameter("@DuplicateID", SourceID);

                // The @ID output value is written back into IDOfMLCTemplate through the ref
                // argument, and -1 signals failure.
                if (newMLCTemplate.Open("MLCTemplate_Add", ref IDOfMLCTemplate)) { return IDOfMLCTemplate; }
                else { return -1; }
            }
            finally
            {
                newMLCTemplate.Dispose();
            }
        }

        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();

            // Name and Flag must both be non-blank. Each blank one adds its own message, so up to
            // two entries can result.
            if (this.GetFieldAsString("Name").Trim() == string.Empty) { errorList.Add("Name: Field cannot be blank."); }
            if (this.GetFieldAsString("Flag").Trim() == string.Empty) { errorList.Add("Flag: Field cannot be blank."); }

            isValidated = errorList.Count == 0;

            return isValidated;
        }


        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) { return false; }

            DataObject MLCTemplate = new DataObject();

            try
            {
                // Values are read from the loaded row fields, so changes must be made there before
                // Save. Version and CreatedBy are written back as they stand.
                MLCTemplate.AddParameter("@ID", this.GetField("ID"));
                MLCTemplate.AddParameter("@Name", this.GetField("Name"));
                MLCTemplate.AddParameter("@Flag", this.GetField("Flag"));
                MLCTemplate.AddParameter("@Version", this.GetField("Version"));
                MLCTemplate.AddParameter("@CreatedBy", this.GetField("CreatedBy"));

                return MLCTemplate.Execute("MLCTemplate_UpdateByID");

            }
            catch (Exception exc)
            {
                Log.AddException(exc);

                // Errors are logged and returned as false without adding anything to errorList.
                return false;
            }
            finally
            { 
                MLCTemplate.Dispose(); 
            }

        }

        public bool Remove(ref StringList errorList)
        {
            DataObject _DataObject = new DataObject();

            try
            {
                _DataObject.AddParameter("@ID", IDOfMLCTemplate, ParameterDirection.Input);

                // There is no catch here, so exceptions from Execute reach the caller after
                // Dispose runs in finally.
                return _DataObject.Execute("MLCTemplate_RemoveByID");
            }
            finally
            {
                _DataObject.Dispose();
            }
        }

        #endregion

    }

    public class MLCTemplateList : DataObject
    {

        public MLCTemplateList()
        {
            Open();
        }
        #region Methods

        public override bool Open()
        {
            return base.Open("MLCTemplate_List", "Name");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }


        public bool Remove(int ID, ref StringList errorList)
        {
            // Loads the template by ID before removing it, and using disposes it after the
            // removal.
            using (MLCTemplate MLCTemplate = new MLCTemplate(ID))
            {
                return MLCTemplate.Remove(ref errorList);
            }
        }


        #endregion
    }
}
