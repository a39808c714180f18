/*
 * Loads the Dashboard users of one agency through DashboardUser_List, with Reference as the column
 * argument, and removes a user through DashboardUser.Remove.
 */
namespace Cello
{
    using System.Collections.Generic;

    /// <summary>
    /// A collection of Dashboard users.
    /// </summary>
    public class DashboardUserList : DataObject
    {
        private int AgencyID;

        public DashboardUserList()
            : base()
        {
            Open();
        }

        public DashboardUserList(int AgencyIdIn)
            : base()
        {
            AgencyID = AgencyIdIn;
            Open();
        }
           
        public override bool Open()
        {
            // Clears earlier parameters so each Open sends only the current @AgencyID.
            ClearParameters();
            AddParameter("@AgencyID", AgencyID);
            return Open("DashboardUser_List", "Reference");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public bool Remove(int ID, ref StringList errorList)
        {
            return DashboardUser.Remove(ref errorList, ID);
        }
    }
}
