namespace Cello
{
    /// <summary>
    /// Represents a client-contact link list business entity.
    /// </summary>
    public class ClientContactLinkList : DataObject
    {

        private int IDOfParentClient;

        public int ID
        {
            get { return IDOfParentClient; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientContactLinkList"/> class.
        /// </summary>
        /// <param name="clientID">The client.</param>
        public ClientContactLinkList(int clientID)
        {
            IDOfParentClient = clientID;
            // The contacts are loaded at construction, sorted by last name.
            Open();
        }

        /// <summary>
        /// Opens the contacts in the database for the given client.
        /// </summary>
        /// <returns></returns>
        public override bool Open()
        {
            AddParameter("@ClientID", IDOfParentClient);
            return Open("Contact_ListByClient", "LastName");
        }

        /// <summary>
        /// Refreshes this data object.
        /// </summary>
        /// <returns></returns>
        public override bool Refresh()
        {
            return base.Refresh();
        }



        /// <summary>
        /// Removes a link from the database, by id.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Remove(int ID)
        {
            // Removes only the link row; the contact itself stays in the database.
            using (ClientContactLink contactLink = new ClientContactLink(ID))
                return contactLink.Remove();
        }
    }
}
