namespace Cello
{
    /// <summary>
    /// Factory class for creating accounts database link object.
    /// </summary>
    public static class AccountsDatabaseLinkFactory
    {
        #region Properties

        public static bool HasAccountsLink
        {
            // Any code other than NONE counts as having a link, even one GetClass does not
            // recognise.
            get { return Setting.Global.GetFieldAsString("AccountsAppCode") != "NONE"; }
        }

        #endregion

        #region Class Specific Methods

        /// <summary>
        /// Returns instance of the accounts database link class.
        /// </summary>
        /// <param name="ID">The unique database generated ID for the row containing Accounts database link meta data</param>
        /// <returns></returns>
        public static AccountsDatabaseLink GetClass(int ID)
        {
            // Picks the link class from the accounts application code in the global settings.
            // Codes other than ACCESS and NONE give null, so callers must check for it.
            if (Setting.Global.GetFieldAsString("AccountsAppCode") == "ACCESS")
            {
                return new AccessAccountsDatabaseLink(ID);
            }
            if (Setting.Global.GetFieldAsString("AccountsAppCode") == "NONE")
            {
                return new NoAccountsDatabaseLink(ID);
            }
            return null;
        }
        #endregion
    }
}
