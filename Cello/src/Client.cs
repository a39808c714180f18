using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a client business entity.
	/// </summary>
	internal class Client : DataObject
	{
		public const string QUERY_REMOVECLIENT = "Would you like to remove this client?";
		public const string ERROR_CANTDELETECLIENT = "This item cannot be removed because it is associated with entries in your database.";

		const string TEXT_NEWCLIENT = "New client...";

		int IDOfClient;
		ClientContactLinkList listOfContacts;

		public int ID
		{
			get { return IDOfClient; }
		}

        public ClientContactLinkList ListOfContacts
        {
            get { return listOfContacts; }
        }

		~Client()
		{
			// Called only if Dispose() method is not called. At this point,
			// do not reference member objects.
			Dispose(false);							// dispose unmanaged objects
		}

		public void Dispose()
		{
			Dispose(true);							// dispose all objects
			GC.SuppressFinalize(this);				// prevent repeat calls to finalize
		}

		protected override void Dispose(bool isDisposing)
		{
			// Guards against double disposal, since both Dispose() and the finalizer route here.
			if (disposed) return;					// if already done, scoot out
			if (isDisposing)
			{										// clean up member objects
				// Only on explicit disposal; the finalizer path must not touch the contact list,
				// which may already be collected.
				if (listOfContacts != null)			// cleanup data source 
					listOfContacts.Dispose();		// Dispose() calls DataObject.Dispose
			}
			base.Dispose(isDisposing);
			disposed = true;						// object has been disposed of
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Client"/> class.
		/// </summary>
		public Client(int ID)
		{
			// An ID of -1 means "create": a placeholder row is added first so the client always
			// has a real key before it is opened.
			if (ID == -1)
			{
				NewlyCreated = true;
				IDOfClient = New();
			}
			else
			{
				NewlyCreated = false;
				IDOfClient = ID;
			}
			// Open runs for both paths, so a failed New() that returns -1 makes Open throw.
			Open();
		}

		/// <summary>
		/// Opens the client and its contacts.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			if (IDOfClient == -1)
				throw Log.InvalidOperationException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"IDOfClient",
					nameOfQuery);

			// The contact list is rebuilt on every Open, so it always reflects the current client
			// key.
			listOfContacts = new ClientContactLinkList(IDOfClient);

			AddParameter("@ID", IDOfClient);
			return Open("Client_GetByID");
		}

		/// <summary>
		/// Validates this client. A client must have a name.
		/// </summary>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool valid = true;

			// Only an exactly empty name fails; a name of spaces passes this check.
			if (GetFieldAsString("Name") == string.Empty)
			{
				errorList.Add("Name: Field cannot be blank.");
				valid = false;
			}

			isValidated = valid;
			return valid;
		}

		/// <summary>
		/// Writes the details of a client to the database.
		/// </summary>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;

            // A separate data object carries the update parameters so this object's own query
            // parameters stay untouched.
            DataObject dao = new DataObject();
			try
			{
				dao.AddParameter("@ID", IDOfClient);
				dao.AddParameter("@Reference", GetFieldAsString("Reference"));
				dao.AddParameter("@Name", GetFieldAsString("Name"));
				dao.AddParameter("@Address", GetFieldAsString("Address"));																				
                // The audit fields are updated before the write; a failed Execute still leaves
                // them changed in memory.
                UpdateAudit();
				return dao.Execute("Client_UpdateByID");
			}
			finally
			{
				dao.Dispose();
			}
		}

		/// <summary>
		/// Adds a new client with a general title .
		/// </summary>
		/// <returns></returns>
		public override int New()
		{
			DataObject dao = new DataObject();
			try
			{
				// The output parameter receives the new key; -1 is returned when the add fails,
				// which Open then rejects.
				dao.AddParameter("@ID", -1, ParameterDirection.Output);
				dao.AddParameter("@Name", TEXT_NEWCLIENT);

				int newID = -1;
				if (dao.Open("Client_Add", ref newID))
					return newID;
				return -1;
			}
			finally
			{
				dao.Dispose();
			}
		}

		/// <summary>
		/// Removes a client from the database.
		/// </summary>
		/// <returns></returns>
		public override bool Remove()
		{
			StringList errorList = new StringList();
			return Remove(ref errorList);
		}

		public bool Remove(ref StringList errorList)
		{
			DataObject dao = null;
			// Count stays -1 if the query fails, and -1 does not block removal.
			int count = -1;
			try
			{
				dao = new DataObject();
				dao.AddParameter("@ClientID", IDOfClient, ParameterDirection.Input);
				dao.AddParameter("@Result", -1, ParameterDirection.Output);
				dao.Open("Contract_GetCountByClientID", ref count);
			}

			finally
			{
				if (dao != null) dao.Dispose();

			}

			// Any contract that refers to this client blocks deletion and adds the user-facing
			// message.
			if (count > 0)
			{
				errorList.Add(ERROR_CANTDELETECLIENT);
				return false;
			}

			DataObject dao2 = new DataObject();
			try
			{
				dao2.AddParameter("@ID", IDOfClient, ParameterDirection.Input);
				return dao2.Execute("Client_RemoveByID");
			}
			finally
			{
				dao2.Dispose();
			}
		}

		public string GetName()
		{
			return GetFieldAsString("Name");
		}
	}
}
