/*
 * Lists the links of one agency from AgencyLink_List, keyed on ID, and loads on construction.
 * Parameters are cleared first so that reopening does not add @AgencyID twice.
 */
using System.Windows.Forms;

namespace Cello
{
	public class AgencyLinkList : DataObject
	{
		#region Private Fields
		private int IDOfAgency;
		#endregion

		#region Public Properties
		public int ID
		{
			get
			{
				return IDOfAgency;
			}
		}
		#endregion
		#region Constructor
		public AgencyLinkList(int agencyID)
		{
			IDOfAgency = agencyID;
			Open();
		}
		#endregion

		public override bool Open()
		{
			ClearParameters();

			AddParameter("@AgencyID", IDOfAgency);
			return Open("AgencyLink_List","ID");
		}
	}
}
