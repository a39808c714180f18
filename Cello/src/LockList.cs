/*
 * Loads the lock list on construction and finds a display name for a locked object. Only
 * Contractor and AgencyInvoice locks get a name, each loaded by constructing the object from its
 * ID; other lock types give an empty string. Remove deletes a lock by its key without loading it
 * first.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Summary description for LockList.
    /// </summary>
    public class LockList : DataObject
    {
        #region Public functions
        public LockList()
        {
            this.Open();
        }
        
        #endregion Public functions
        public override bool Open()
        {
            return base.Open("Lock_List","Name");
        }
        public override bool Refresh()
        {
            return base.Refresh();
        }

        public string GetObjectName(string lockType, int objectID)
        {
            string result = string.Empty;
            // The type text is compared in upper case, so "contractor" and "CONTRACTOR" both
            // match.
            if(lockType.ToUpper()==Lock.LockTypes.Contractor.ToString().ToUpper())
            {
                Lock.GetLockTypeFromString(lockType);
                using (Contractor contractor = new Contractor(objectID))
                {
                    result = contractor.GetFullName();
                }
                   
            }
            if (lockType.ToUpper() == Lock.LockTypes.AgencyInvoice.ToString().ToUpper())
            {
                Lock.GetLockTypeFromString(lockType);
                using (AgencyInvoice agencyInvoice = new AgencyInvoice(objectID))
                {
                    // An invoice is named by its Reference field.
                    result = agencyInvoice.GetFieldAsString("Reference");
                }
            }
            return result;
        }

        public bool Remove(int ID)
        {
            Lock agencyInvoiceLock = new Lock(ID);
            return agencyInvoiceLock.Remove();
        }
    }
}
