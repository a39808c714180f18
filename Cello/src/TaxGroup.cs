/*
 * Wraps one TaxGroup record, and the full list of them, on DataObject using the same
 * create-or-load pattern as the tax entity code. The constructor adds a row through TaxGroup_Add
 * when given -1, otherwise keeps the ID, and Open then loads it with TaxGroup_GetByID. Save sends
 * the loaded match flags, Code and Desceiption to TaxGroup_UpdateByID through a separate
 * DataObject, and Remove calls TaxGroup_RemoveByID. TaxGroupList loads TaxGroup_List with "Code"
 * and removes a row by building a TaxGroup for it.
 */
using System;
using System.Reflection;
using System.Transactions;
using System.Collections.Generic;
using System.Data;

namespace Cello
{
    class TaxGroup : DataObject
    {
        #region PROPERTIES
        /// <summary>
        /// Holds the given ID or the one New returned; stays -1 if the Add procedure failed.
        /// </summary>
        private int IDOfTaxGroup;
        public int ID
        {
            get
            {
                return IDOfTaxGroup;
            }
        }

        ~TaxGroup()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Guarded by disposed so base.Dispose runs at most once across explicit and finalizer
        /// calls.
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
        /// -1 creates a new row before loading; any other value is loaded as an existing row.
        /// </summary>
        public TaxGroup(int ID)
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfTaxGroup = this.New();
            }
            else
            {
                NewlyCreated = false;
                IDOfTaxGroup = ID;
            }

            this.Open();
        }

        public override bool Open()
        {
            // Stops a load for ID -1, which happens only after a failed Add.
            if (IDOfTaxGroup == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfTaxGroup", nameOfQuery);

            AddParameter("@ID", IDOfTaxGroup);
            return base.Open("TaxGroup_GetByID");
        }

        public override bool Validate(ref StringList errorList)
        {

            // There are no field rules here: the list is cleared, the result is always true, and
            // isValidated is set to match.
            errorList.Clear();
            bool isValid = true;

            isValidated = isValid;
            return isValid;
        }

        public override bool Save(ref StringList errorList)
        {
            // Validate always passes for a group, so the update always runs.
            if (Validate(ref errorList) == false)
                return false;

            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxGroup);
                idata.AddParameter("@MatchSales", GetFieldAsBool("MatchSales"));
                idata.AddParameter("@MatchPurchase", GetFieldAsBool("MatchPurchase"));
                idata.AddParameter("@Code", GetFieldAsString("Code"));
                idata.AddParameter("@Desceiption", GetFieldAsString("Desceiption"));

                return idata.Execute("TaxGroup_UpdateByID");
            }


        }

        public override int New()
        {
            using (DataObject idata = new DataObject())
            {
                // The output @ID receives the new row's ID; -1 is returned when Open fails.
                idata.AddParameter("@ID", -1, ParameterDirection.Output);

                int newTaxGroupID = -1;
                if (idata.Open("TaxGroup_Add", ref newTaxGroupID))
                    return newTaxGroupID;

                return -1;
            }
        }

        public override bool Remove()
        {
            StringList errorList = new StringList();
            return Remove(ref errorList);
        }

        public bool Remove(ref StringList errorList)
        {

            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxGroup, ParameterDirection.Input);
                return idata.Execute("TaxGroup_RemoveByID");
            }
        }

        #endregion
    }

    public class TaxGroupList : DataObject
    {

        public TaxGroupList()
        {

            Open();
        }

        public override bool Open()
        {
            return base.Open("TaxGroup_List", "Code");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public static bool Remove(int ID, ref StringList errorList)
        {
            // The group row is loaded before TaxGroup_RemoveByID runs. An ID of -1 would add a row
            // first and then remove it.
            using (TaxGroup c = new TaxGroup(ID))
                return c.Remove(ref errorList);
        }
    }

}
