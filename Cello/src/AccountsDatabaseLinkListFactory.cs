namespace Cello
{
    /// <summary>
    /// Factory class for creating accounts database link list object.
    /// </summary>
    public static class AccountsDatabaseLinkListFactory
    {
        #region Properties

        /// <summary>
        /// Same test as AccountsDatabaseLinkFactory.HasAccountsLink; keep the two in step.
        /// </summary>
        public static bool HasAccountsLink
        {
            get { return Setting.Global.GetFieldAsString("AccountsAppCode") != "NONE"; }
        }

        #endregion

        #region Class Specific Methods

        /// <summary>
        /// Returns the list object associated with the accounts database link class.
        /// </summary>
        /// <returns></returns>
        public static AccountsDatabaseLinkList GetClass()
        {
            // Must give the list class that matches AccountsDatabaseLinkFactory.GetClass for the
            // same code. Unknown codes give null.
            if (Setting.Global.GetFieldAsString("AccountsAppCode") == "ACCESS")
            {
                return new AccessAccountsDatabaseLinkList();
            }
            if (Setting.Global.GetFieldAsString("AccountsAppCode") == "NONE")
            {
                return new NoAccountsDatabaseLinkList();
            }
            return null;
        }
        #endregion
    }
}
