/*
 * Creates, loads, saves and removes template item rows, each with a description, text and document
 * number, tied to a template. Given -1, the constructor inserts a row through MLCTemplateItem_Add
 * and then loads it, so Open always works with a real ID. MLCTemplateItemList loads the items of
 * one template ordered by DocumentNumber.
 */
using System;
using System.Data;
using System.Reflection;

namespace Cello
{
    public class MLCTemplateItem : DataObject
    {
        private int IDOfMLCTemplateItem;
        public int ID
        {
            get { return IDOfMLCTemplateItem;  }
        }
        public int SourceID
        {
            get { return _SourceID; }
            set { _SourceID = value; }
        }
        private int _SourceID;

        public MLCTemplateItem(int ID)
        {
            if (ID == -1)
            {
                this.NewlyCreated = true;
                IDOfMLCTemplateItem = New(); 
            }
            else
            {
                this.NewlyCreated = false;

                IDOfMLCTemplateItem = ID;
            }

            Open();
        }

        #region Methods


        public override bool Open()
        {
            // Throws when New failed and left the ID at -1.
            if (IDOfMLCTemplateItem == -1) { throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfMLCTemplateItem", nameOfQuery); }

            AddParameter("@ID", ID);

            return Open("MLCTemplateItem_GetByID");
        }
        

        public override int New()
        { 
            DataObject newMLCTemplateItem = new DataObject();

            try
            {
                newMLCTemplateItem.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                newMLCTemplateItem.AddParameter("@SourceID", SourceID);

                // The output @ID is copied into IDOfMLCTemplateItem through the ref argument, and
                // a failed call returns -1.
                if (newMLCTemplateItem.Open("MLCTemplateItem_Add", ref IDOfMLCTemplateItem)) { return IDOfMLCTemplateItem; }
                else { return -1; }
            }
            finally
            {
                newMLCTemplateItem.Dispose();
            }
        }

        public override bool Validate(ref StringList errorList)
        {
            // The list is cleared first, so it holds only this call's result. Description is the
            // only required field.
            errorList.Clear();

            if (this.GetFieldAsString("Description").Trim() == string.Empty) { errorList.Add("Description: Field cannot be blank."); }

            isValidated = errorList.Count == 0;

            return isValidated;
        }


        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) { return false; }

            DataObject MLCTemplateItem = new DataObject();

            try
            {
                // Parameters come from the loaded row fields, so TemplateID and DocumentNumber
                // must already be set there before Save.
                MLCTemplateItem.AddParameter("@ID", this.GetField("ID"));
                MLCTemplateItem.AddParameter("@TemplateID", this.GetField("TemplateID"));

                MLCTemplateItem.AddParameter("@DocumentNumber", this.GetField("DocumentNumber"));
                MLCTemplateItem.AddParameter("@Description", this.GetField("Description"));
                MLCTemplateItem.AddParameter("@Text", this.GetField("Text"));

                return MLCTemplateItem.Execute("MLCTemplateItem_UpdateByID");

            }
            catch (Exception exc)
            {
                Log.AddException(exc);

                // On any exception the error is logged and false is returned, and errorList gets
                // no entry.
                return false;
            }
            finally
            { 
                MLCTemplateItem.Dispose(); 
            }
        }

        public bool Remove(ref StringList errorList)
        {
            DataObject _DataObject = new DataObject();

            try
            {
                // Exceptions from Execute are not caught here and pass to the caller.
                _DataObject.AddParameter("@ID", IDOfMLCTemplateItem, ParameterDirection.Input);

                return _DataObject.Execute("MLCTemplateItem_RemoveByID");
            }
            finally
            {
                _DataObject.Dispose();
            }
        }

        #endregion

    }

    public class MLCTemplateItemList : DataObject
    {
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _ID = -1;

        public MLCTemplateItemList(int TemplateID)
        {
            // The template ID is stored before Open because Open sends it as @TemplateID.
            _ID = TemplateID;

            Open();
        }
        #region Methods

        public override bool Open()
        {
            this.AddParameter("@TemplateID", ID);

            return base.Open("MLCTemplateItem_List", "DocumentNumber");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }


        public bool Remove(int ID, ref StringList errorList)
        {
            // Loads the item by ID, removes it, then disposes it through using.
            using (MLCTemplateItem MLCTemplateItem = new MLCTemplateItem(ID))
            {
                return MLCTemplateItem.Remove(ref errorList);
            }
        }


        #endregion
    }
}
