namespace Cello
{
	/// <summary>
	/// Represents a client list business entity.
	/// </summary>
	public class ClientList : DataObject
	{
		public ClientList()
		{
			Open();
		}

		/// <summary>
		/// Opens all clients in the database.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			return Open("Client_List", "Name");
		}

		public override bool Refresh()
		{
			return base.Refresh();
		}

		public bool Remove(int ID, ref StringList errorList)
		{
			// The client is loaded only to run its own dependency check before removal, and is
			// disposed afterwards.
			using (Client client = new Client(ID))
				return client.Remove(ref errorList);
		}
	}
}
