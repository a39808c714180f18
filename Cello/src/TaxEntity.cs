/*
 * Wraps one TaxEntity database record, plus a list of such records, on DataObject using stored
 * procedures. The constructor either creates a new row through New (when given -1) or keeps the
 * given ID. It then calls Open, which loads that row so that Validate, Save and GetName read its
 * fields. Save writes the loaded values back through a separate DataObject, and Remove deletes by
 * ID the same way. TaxEntityList loads all rows, optionally for one group, and deletes a row by
 * building a TaxEntity for it first.
 */
using System;
using System.Reflection;
using System.Transactions;
using System.Collections.Generic;
using System.Data;

namespace Cello
{
    class TaxEntity : DataObject
    {
        #region VARS
        const string TEXT_NEWCLIENT = "New TaxEntity...";

        /// <summary>
        /// Gender codes built for each instance when the object is constructed and handed out
        /// unchanged through ListOfGenders.
        /// </summary>
        CodeList listOfGenders = new CodeList(Code.CodeTypes.Gender);
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Set once in the constructor: the given ID, or the ID returned by New. It is -1 only when
        /// the Add procedure failed, and Open then throws.
        /// </summary>
        private int IDOfTaxEntity;
        public int ID
        {
            get
            {
                return IDOfTaxEntity;
            }
        }

        public CodeList ListOfGenders
        {
            get
            {
                return listOfGenders;
            }
        }

        ~TaxEntity()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops, so a Dispose from a using block
        /// followed by the finalizer's Dispose(false) reaches base.Dispose only once.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed) return;
            base.Dispose(isDisposing);
            disposed = true;
        }
        #endregion

        #region CONSTRUCTORS / OPERATIONS
        /// <summary>
        /// An ID of -1 means create. For example, TaxEntity(-1) runs TaxEntity_Add, which returns
        /// say 17, and the object then loads row 17. Any other ID is taken as an existing row, and
        /// NewlyCreated records which path was taken.
        /// </summary>
        public TaxEntity(int ID)
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfTaxEntity = this.New();
            }
            else
            {
                NewlyCreated = false;
                IDOfTaxEntity = ID;
            }

            // The load runs on both paths, so even a brand-new row is read back before the caller
            // uses its fields.
            this.Open();
        }

        public override bool Open()
        {
            // Catches the case where New returned -1 after a failed Add, turning it into a logged
            // InvalidOperationException instead of a query for ID -1.
            if (IDOfTaxEntity == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfTaxEntity", nameOfQuery);

            AddParameter("@ID", IDOfTaxEntity);
            return base.Open("TaxEntity_GetByID");
        }

        public override bool Validate(ref StringList errorList)
        {

            // The list is cleared first so the caller sees only the errors from this pass.
            errorList.Clear();
            bool isValid = true;

            // THE NAME
            if (this.GetFieldAsString("Name") == String.Empty)
            {
                errorList.Add("Name: Field cannot be blank.");
                isValid = false;
            }


            // isValidated keeps the outcome of the latest check.
            isValidated = isValid;
            return isValid;
        }

        public override bool Save(ref StringList errorList)
        {
            // Nothing is written when validation fails; errorList then holds the reasons.
            if (Validate(ref errorList) == false)
                return false;

            // A separate DataObject carries the update parameters, so this object's own parameters
            // and loaded record are left as they are. The values sent are the ones currently in
            // the loaded record.
            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxEntity);
                idata.AddParameter("@isSales", GetFieldAsBool("isSales"));
                idata.AddParameter("@isPurchase", GetFieldAsBool("isPurchase"));
                idata.AddParameter("@Name", GetFieldAsString("Name"));
                idata.AddParameter("@Address", GetFieldAsString("Address"));

                idata.AddParameter("@UserSort1", GetFieldAsString("UserSort1"));
                idata.AddParameter("@UserSort2", GetFieldAsString("UserSort2"));
                idata.AddParameter("@UserSort3", GetFieldAsString("UserSort3"));
                idata.AddParameter("@UserSort4", GetFieldAsString("UserSort4"));
                idata.AddParameter("@UserSort5", GetFieldAsString("UserSort5"));

                return idata.Execute("TaxEntity_UpdateByID");
            }


        }

        public override int New()
        {
            using (DataObject idata = new DataObject())
            {
                // @ID is an output parameter; its starting value of -1 is replaced by the ID the
                // Add procedure reports.
                idata.AddParameter("@ID", -1, ParameterDirection.Output);

                int newTaxEntityID = -1;
                if (idata.Open("TaxEntity_Add", ref newTaxEntityID))
                    return newTaxEntityID;

                // Returned when the Add fails; the constructor stores it and Open then rejects it.
                return -1;
            }
        }

        public override bool Remove()
        {
            // The base-signature overload throws the error list away and returns only the success
            // flag.
            StringList errorList = new StringList();
            return Remove(ref errorList);
        }

        public bool Remove(ref StringList errorList)
        {
            
                using(DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxEntity, ParameterDirection.Input);
                return idata.Execute("TaxEntity_RemoveByID");
            }
        }

        #endregion

        #region FIELDS
        public string GetName() => GetFieldAsString("Name");
        #endregion
    }

    public class TaxEntityList : DataObject
    {
        int _FilterByGroupID = -1;

        public TaxEntityList()
        {

            Open();
        }

        public TaxEntityList(int FilterByGroupID)
        {
            _FilterByGroupID = FilterByGroupID;
            Open();
        }

        public override bool Open()
        {
            // Cleared first so a repeated Open sends a single @GroupID and nothing left over from
            // an earlier call.
            this.ClearParameters();
            AddParameter("@GroupID", _FilterByGroupID);
            return base.Open("TaxEntity_List", "Name");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public static bool Remove(int ID, ref StringList errorList)
        {
            // Building the TaxEntity loads the row before it is deleted. With ID -1 the
            // constructor would first add a new row, and this call would then remove it.
            using (TaxEntity c = new TaxEntity(ID))
                return c.Remove(ref errorList);
        }
    }
}
