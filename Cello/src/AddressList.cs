/*
 * Lists addresses through Address_List, passing the agency ID given at construction, or 0 from the
 * parameterless constructor. The list loads on construction, and Open clears its parameters first,
 * so a repeat call binds @AgencyID only once.
 */
namespace Cello
{
    public class AddressList : DataObject
    {
        private int AgencyID = 0;

        #region Constructors and Destructors

        public AddressList()
        {
            Open();
        }

        public AddressList(int AgencyIdIn)
        {
            AgencyID = AgencyIdIn;
            Open();
        }
        #endregion

        #region Class Specific Methods

        public override bool Open()
        {
            ClearParameters();
            AddParameter("@AgencyID", AgencyID);
            return Open("Address_List", "Details");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        /// <summary>
        /// Builds a full Address, which loads the row, only in order to remove it. An ID of -1
        /// would insert a new row and then delete it.
        /// </summary>
        public bool Remove(int ID ,ref StringList errorList)
        {
            using (Address addressIn = new Address(ID))
            {
                return addressIn.Remove(ref errorList);
            }
        }
        #endregion
    }
}
