using System.Collections.Generic;

namespace Cello
{
    /// <summary>
    /// Lists the contacts linked to a parent agency.
    /// </summary>
    public class AgencyContactLinkList : DataObject
    {
        private int IDOfParentAgency;
        public int ID { get { return IDOfParentAgency; } }

        /// <summary>
        /// Takes in the ID of the parent agency.
        /// </summary>
        public AgencyContactLinkList(int agencyID)
        {
            IDOfParentAgency = agencyID;
            Open();
        }

        public override bool Open()
        {
            AddParameter("@AgencyID", IDOfParentAgency);
            return base.Open("Contact_ListByAgency");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        /// <summary>
        /// ID is the link id, not the contact id. The link is opened first, so an unknown id makes
        /// the open itself fail.
        /// </summary>
        public bool Remove(int ID)
        {
            using (AgencyContactLink obj = new AgencyContactLink(ID))
            {
                return obj.Remove();
            }
        }
    }
}
