namespace Cello
{
	public class AppSetting
	{
		/// <summary>
		/// The accounts applications a link can be made to; the names are the stored
		/// AccountsAppCode values (AccountsDatabaseLinkFactory), ACCESS is value 1.
		/// </summary>
		public enum AccountsLinkTypes
		{
			None = 0,
			Access = 1
		}
	}
}
