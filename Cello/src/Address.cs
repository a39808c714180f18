/*
 * Edits one address row, keeping its ID and a list of address type codes. Construction either
 * adopts an existing ID or inserts a placeholder row through New, then Open builds the address
 * type list and loads the row by ID. Save validates first, then calls UpdateAudit and writes the
 * fields through Address_UpdateByID. Remove deletes directly by ID. Dispose releases the address
 * type list before passing on to the base class cleanup.
 */
using System;
using System.Data;
using System.Reflection;

namespace Cello
{
    /// <summary>
    /// This contains the logic around managing addresses.
    /// </summary>
    class Address : DataObject
    {
        #region Constants
        private const string TEXT_NEWADDRESS = "New address...";
        public const string QUERY_REMOVEADDRESS = "Would you like to remove this address?";
        public const string ERROR_CANTDELETEADDRESS = "This item cannot be removed because it is associated with entries in your database.";
        #endregion

        #region Properties

        private int IDOfAddress;
        public int ID
        {
            get { return IDOfAddress; }
        }

        private CodeList listOfAddressTypes;
        public CodeList ListOfAddressTypes
        {
            get { return listOfAddressTypes; }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// An ID of -1 means create: New inserts a row whose Details hold the placeholder text, so
        /// a fresh address passes the Details rule in Validate until that text is cleared. If New
        /// fails and returns -1, Open throws.
        /// </summary>
        public Address(int ID)
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfAddress = New();
            }
            else
            {
                NewlyCreated = false;
                IDOfAddress = ID;
            }
            Open();
        }

        /// <summary>
        /// The finalizer path passes false, so the managed address type list is left alone and only
        /// the base cleanup runs.
        /// </summary>
        ~Address()
        {
            Dispose(false);
        }

        /// <summary>
        /// Declared new rather than override, so it runs only when called through an Address
        /// reference, as the using block in AddressList does. SuppressFinalize then stops the
        /// finalizer from repeating the cleanup.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            // Unregister object for finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. It is set only after base.Dispose, so
        /// this path hands over to the base class once.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            // Check to see if Dispose has already been called. 
            if (disposed == true)
                return;

            // If disposing equals true, dispose all managed 
            // and unmanaged resources. 
            if (isDisposing == true)
            {
                // Dispose managed resources.
                if (listOfAddressTypes != null)
                {
                    listOfAddressTypes.Dispose();
                }
            }

            base.Dispose(isDisposing);
            disposed = true;
        }
        #endregion

        #region Class Specific Methods

        #region Open, Validate, Save, New, Remove and Clone

        public override bool Open()
        {
            if (IDOfAddress == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "IDOfAddress", nameOfQuery);
            }

            // A new CodeList of address types is built on each Open, before the row itself is
            // loaded.
            listOfAddressTypes = new CodeList(Code.CodeTypes.AddressType);

            AddParameter("@ID", IDOfAddress);
            return base.Open("Address_GetByID");
        }

        /// <summary>
        /// Details is required. Email goes through Helper.IsEmail only when it is not empty, so a
        /// blank email is accepted. All failures are collected into the cleared list, and the
        /// outcome is kept in isValidated.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
            bool returnValue = true;

            if (GetFieldAsString("Details") == string.Empty)
            {
                errorList.Add("Address: Field cannot be blank.");
                returnValue = false;
            }

            // if the contact detail parked in the email field isnt blank continue to check its an valid email 
            string sEmailAddress = GetFieldAsString("Email");
            if (sEmailAddress != string.Empty)
            {
                if (!Helper.IsEmail(GetFieldAsString("Email")))
                {
                    errorList.Add("The Email address must be a valid email address.");
                    returnValue = false;
                }
            }

            isValidated = returnValue;
            return returnValue;
        }

        public override bool Save(ref StringList errorList)
        {
            if (Validate(ref errorList) == false)
                return false;

            DataObject dataObjectData = new DataObject();
            try
            {
                dataObjectData.AddParameter("@ID", IDOfAddress);
                dataObjectData.AddParameter("@TypeID", GetFieldAsInt("TypeID"));
                dataObjectData.AddParameter("@Reference", GetFieldAsString("Reference"));
                dataObjectData.AddParameter("@Details", GetFieldAsString("Details"));
                dataObjectData.AddParameter("@Town", GetFieldAsString("Town"));
                dataObjectData.AddParameter("@County", GetFieldAsString("County"));
                dataObjectData.AddParameter("@Postcode", GetFieldAsString("Postcode"));
                dataObjectData.AddParameter("@Country", GetFieldAsString("Country"));

                dataObjectData.AddParameter("@Email", GetFieldAsString("Email"));
                dataObjectData.AddParameter("@CC1Email", GetFieldAsString("CC1Email"));
                dataObjectData.AddParameter("@CC2Email", GetFieldAsString("CC2Email"));
                dataObjectData.AddParameter("@Telephone", GetFieldAsString("Telephone"));
                dataObjectData.AddParameter("@Fax", GetFieldAsString("Fax"));
                // UpdateAudit runs on this object after every parameter is bound on the separate
                // DataObject and just before the update executes.
                UpdateAudit();
                return dataObjectData.Execute("Address_UpdateByID");
            }
            finally
            {
                dataObjectData.Dispose();
                dataObjectData = null;
            }
        }

        public override int New()
        {
            DataObject dataObjectData = new DataObject();
            try
            {
                dataObjectData.AddParameter("@ID", -1, ParameterDirection.Output);
                dataObjectData.AddParameter("@Details", TEXT_NEWADDRESS);
                int result = -1;
                if (dataObjectData.Open("Address_Add", ref result))
                {
                    // New item created therefore return its ID.
                    return result;
                }
                else
                {
                    return -1;
                }
            }
            finally
            {
                dataObjectData.Dispose();
                dataObjectData = null;
            }
        }

        /// <summary>
        /// Deletes the row by ID and returns the stored procedure's result; errorList is accepted
        /// but nothing is added to it here.
        /// </summary>
        public bool Remove(ref StringList errorList)
        {
            DataObject dataObjectData = new DataObject();
            try
            {
                dataObjectData.AddParameter("@ID", IDOfAddress, ParameterDirection.Input);
                return dataObjectData.Execute("Address_RemoveByID");

            }
            finally
            {
                dataObjectData.Dispose();
                dataObjectData = null;
            }
        }




        #endregion

        #endregion
    }
}
