/*
 * Loads, validates, saves and removes one contact row by ID. Passing -1 to the constructor first
 * inserts a placeholder row through New and then loads it; Open throws on -1, which is what New
 * returns when the insert fails. Save validates and then writes the edited fields through a
 * separate data object. UpdateFromValues changes only the loaded fields in memory until Save is
 * called.
 */
using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a contact business entity.
	/// </summary>
	internal class Contact : DataObject
	{
		const string TEXT_NEWCONTACT = "New contact...";
        public const string QUERY_REMOVECONTACT = "Would you like to remove this contact?";
		public const string ERROR_CANTDELETECONTACT = "This item cannot be removed because it is associated with entries in your database.";

		int IDOfContact;

		public int ID
		{
			get { return IDOfContact; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Contact"/> class.
		/// </summary>
		/// <param name="ID">The contact id, or -1 for a new contact.</param>
		public Contact(int ID)
		{

			// -1 creates a new row with "New contact..." as its last name; any other ID is loaded
			// as it is.
			if ( ID == -1)
			{
				NewlyCreated = true;
				IDOfContact = New();
			}
			else
			{
				NewlyCreated = false;
				IDOfContact = ID;
			}
			Open();
		}

		/// <summary>
		/// Opens the contact in the database given the identification key.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			if (IDOfContact == -1)
				throw Log.InvalidOperationException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"IDOfContact",
					nameOfQuery);

			AddParameter("@ID", IDOfContact);
			return Open("Contact_GetByID");
		}

        public override bool Validate(ref StringList errorList) {
            errorList.Clear();
            bool flag = true;
            // Only the last name is required, and a last name made only of whitespace counts as
            // blank.
            if (this.GetFieldAsString("LastName").Trim() == string.Empty) {
                errorList.Add("Last Name: Field cannot be blank.");
                flag = false; }
            this.isValidated = flag;
            return flag; }

		/// <summary>
		/// Saves the details of this contact to the database.
		/// </summary>
		/// <returns></returns>
        public override bool Save(ref StringList errorList) {
            if  (!Validate(ref errorList))
                return false;
                
			DataObject dao = new DataObject();
			try
			{
				dao.AddParameter("@ID", IDOfContact);
				// RoleID is passed as the raw field value, not as a string like the other fields.
				dao.AddParameter("@RoleID", GetField("RoleID"));
				dao.AddParameter("@LastName", GetFieldAsString("LastName"));
				dao.AddParameter("@FirstName", GetFieldAsString("FirstName"));
				dao.AddParameter("@Telephone", GetFieldAsString("Telephone"));
				dao.AddParameter("@Fax", GetFieldAsString("Fax"));
                dao.AddParameter("@Mobile", GetFieldAsString("Mobile"));
                dao.AddParameter("@Email", GetFieldAsString("Email"));
				dao.AddParameter("@Branch", GetFieldAsString("Branch"));
				dao.AddParameter("@Company", GetFieldAsString("Company"));
				dao.AddParameter("@AddressID", GetFieldAsString("AddressID"));

				
				return dao.Execute("Contact_UpdateByID");
			}
			finally
			{
				dao.Dispose();
			}
		}

        public override int New() {
			DataObject dao = new DataObject();
			try
			{
				dao.AddParameter("@LastName", TEXT_NEWCONTACT);
				// The new ID comes back through the output parameter; -1 is returned when the call
				// does not succeed.
				dao.AddParameter("@ID", -1, ParameterDirection.Output);

				int newID = -1;
				if (dao.Open("Contact_Add", ref newID))
					return newID;
				return -1;
			}
			finally
			{
				dao.Dispose();
			}
		}

		/// <summary>
		/// Removes a contact from the database.
		/// </summary>
		/// <returns></returns>
		public override bool Remove()
		{
			DataObject dao = new DataObject();
			try
			{
				dao.AddParameter("@ID", IDOfContact, ParameterDirection.Input);
				return dao.Execute("Contact_RemoveByID");
			}
			finally
			{
				dao.Dispose();
			}
		}

		public bool UpdateFromValues(string surname, string forenames, string telephone, string fax)
		{
			// An empty surname throws. Any other empty argument leaves its field unchanged, so
			// callers can update only the values they have. The method always returns true once it
			// gets past the check.
			if (surname == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"surename");

			if (surname != string.Empty)
			{
				SetFieldValue("LastName", surname);
			}

			if (forenames != string.Empty)
			{
				SetFieldValue("FirstName", forenames); 
			}

			if (telephone != string.Empty)
			{
				SetFieldValue("Telephone", telephone);
			}

			if (fax != string.Empty)
			{
				SetFieldValue("Fax", fax);
			}

			return true;
		}

        static public int GetContactIDFromName(string lastName, int agencyID)
        {
            // An agency ID of -1 throws. A failed lookup and a returned ID below 1 both give -1.
            if (agencyID == -1)
                throw Log.ArgumentNullException(null,
                    System.Reflection.MethodInfo.GetCurrentMethod(),
                    "agencyID");

            DataObject dao = new DataObject();
            try
            {
                dao.AddParameter("@LastName", lastName);
                dao.AddParameter("@AgencyID", agencyID);
                dao.AddParameter("@ID", -1, ParameterDirection.Output);
                int contactID = -1;
                if (dao.Open("Contact_GetIDByName",  ref contactID))
                {
					if (contactID < 1)
						return -1;
					return contactID;
                }
                return -1;
            }
            finally
            {
                dao.Dispose();
            }
        }

    }
}
