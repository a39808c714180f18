namespace Cello
{
	// -------------------------------------------------------------------------
	//	AccessAccountsDatabaseLinkList
	//
	///	<summary>
	///	    Implementation of AccountsDatabaseLinkList for the Access payroll 
	///	    link.
	///	</summary>
	// -------------------------------------------------------------------------
	internal class AccessAccountsDatabaseLinkList : AccountsDatabaseLinkList
	{
		// ---------------------------------------------------------------------
		//	AccessAccountsDatabaseLinkList Constructor
		// ---------------------------------------------------------------------
		public AccessAccountsDatabaseLinkList()
		{

		}
	}
}
