/*
 * Loads the list of accounts database link rows through AccountsDatabaseLink_List as soon as it is
 * constructed. Remove builds the matching link through AccountsDatabaseLinkFactory.GetClass and
 * calls its Remove, so it throws if GetClass returns null for an unrecognised AccountsAppCode.
 */
namespace Cello
{
    public abstract class AccountsDatabaseLinkList : DataObject
    {
        #region Constructors and Destructors

        public AccountsDatabaseLinkList()
        {
            Open();
        }

        #endregion

        #region Class Specific Methods

        public override bool Open()
        {
            return base.Open("AccountsDatabaseLink_List", "Description");
        }

        public override bool Refresh()
        {
            base.Refresh();
            return true;
        }

        public virtual bool Remove(int ID)
        {
            return AccountsDatabaseLinkFactory.GetClass(ID).Remove();
        }
        #endregion
    }
}
