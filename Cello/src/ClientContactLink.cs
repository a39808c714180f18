using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a client-contact association, either by identification key or origin and target.
	/// </summary>
	internal class ClientContactLink : DataObject
	{
		public const string ERROR_CANTADDCONTACT = "This contact is already associated with this client.";
		public const string QUERY_REMOVECONTACTLINK = "Would you like to remove this contact?";
		public const string ERROR_CANTDELETECONTACTLINK = "This item cannot be removed because it is associated with entries in your database.";

		int IDOfClientContactLink;

		public int ID
		{
			get { return IDOfClientContactLink; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientContactLink"/> class.
		/// </summary>
		/// <param name="contactID">The contact.</param>
		/// <param name="clientID">The client.</param>
		public ClientContactLink(int contactID, int clientID)
		{
			// This constructor always inserts a new link row; callers should check
			// IsContactAssociatedWithClient first to avoid duplicates.
			NewlyCreated = true;
			IDOfClientContactLink = New(contactID, clientID);
			Open();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientContactLink"/> class.
		/// </summary>
		/// <param name="ID">The link id.</param>
		public ClientContactLink(int ID)
		{
			NewlyCreated = false;
			IDOfClientContactLink = ID;
			Open();
		}

		/// <summary>
		/// Opens the link.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			// -1 is the failure result of New(), so a failed insert surfaces here as an exception.
			if (IDOfClientContactLink == -1)
				throw Log.InvalidOperationException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"IDOfClientContactLink",
					nameOfQuery);

                        AddParameter("@ID", IDOfClientContactLink);
                        return Open("ClientContactLink_GetByID");
                        }

                        /// <summary>
                        /// Adds a new client-contact link.
                        /// </summary>
                        /// <param name="contactID"></param>
                        /// <param name="clientID"></param>
                        /// <returns></returns>
                        public int New(int contactID, int clientID)
                        {
                        DataObject dao = new DataObject();
                        try
                        {
                        dao.AddParameter("@ContactID", contactID);
                        dao.AddParameter("@ClientID", clientID);
                        dao.AddParameter("@ID", -1, ParameterDirection.Output);
                        int newID = -1;
                        if (dao.Open("ClientContactLink_Add", ref newID))
                            return newID;
                        // -1 signals that the add procedure did not succeed.
                        return -1; }
                        finally
                        {
                        dao.Dispose();
                        }
                        }

		/// <summary>
		/// Removes a reference from the database.
		/// </summary>
		/// <returns></returns>
        public override bool Remove()
        {
            DataObject dao = new DataObject();
            try
            {
                dao.AddParameter("@ID", IDOfClientContactLink, ParameterDirection.Input);
                return dao.Execute("ClientContactLink_RemoveByID");
            }
            finally
            {
                dao.Dispose();
            }
        }

        /// <summary>
        /// Returns false both when there is no link and when the query itself fails.
        /// </summary>
        static public bool IsContactAssociatedWithClient(int contactID, int clientID)
        {

            DataObject dataObject = new DataObject();
            try
            {
                dataObject.AddParameter("@ContactID", contactID);
                dataObject.AddParameter("@ClientID", clientID);
                dataObject.AddParameter("@Result", false, ParameterDirection.Output);

                bool hasLink = false;
                if (dataObject.Open("ClientContactLink_IsContactInClient", ref hasLink))
                    return hasLink;

                return false;				
            }
            finally
            {
                dataObject.Dispose();
            }

        }

     }
}
