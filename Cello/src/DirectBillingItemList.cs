/*
 * Loads the lines of one direct billing and deletes single lines by loading each one through
 * DirectBillingItem; Refresh reruns the query before the base refresh.
 */
namespace Cello
{
    public class DirectBillingItemList : DataObject
    {
        #region members
        int IDOfDirectBilling = -1;
        #endregion
        public DirectBillingItemList( int DirectBillingIDIn)
        {
            IDOfDirectBilling = DirectBillingIDIn;
			Open();
		}
		public override bool Open()
		{
            // Cleared first so that every call, including the one from Refresh, sends a single
            // @DirectBillingID.
            ClearParameters();
            AddParameter("@DirectBillingID",IDOfDirectBilling);
            return Open("DirectBillingItem_List","ID");
		}
		public override bool Refresh()
		{
            Open();
			// Return with base refresh
			return base.Refresh();
		}
        public bool Remove(int ID, ref StringList errorList)
        {
            using (DirectBillingItem ExpenseType = new DirectBillingItem(ID))
            {
                return ExpenseType.Remove(ref errorList);
            }
        }
    }
}
