/*
 * Loads the direct billings of one agency through DirectBilling_List and removes single billings
 * by key.
 */
namespace Cello
{
    public class DirectBillingList : DataObject
    {        
        #region Members
        int _AgencyID = -1;
        #endregion

        public DirectBillingList( int AgencyIDIn)
        {
            _AgencyID = AgencyIDIn;
			Open();
		}
		public override bool Open()
		{
            AddParameter("AgencyID", _AgencyID);
            return Open("DirectBilling_List", "ID");
		}
		public override bool Refresh()
        {
            // Return with base refresh
            return base.Refresh();
		}
        public bool Remove(int ID, ref StringList errorList)
        {
            // The constructor inserts a new row when ID is -1, so Remove(-1) deletes that new row
            // and no existing one.
            using (DirectBilling ExpenseType = new DirectBilling(ID))
            {
                return ExpenseType.Remove(ref errorList);
            }
        }        
    }
}
