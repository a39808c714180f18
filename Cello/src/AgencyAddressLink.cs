using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// An address linked to an agency.
	/// </summary>
	public class AgencyAddressLink : DataObject
	{
		public enum AgencyAddressTypes
		{
			Invoice,
			Delivery,
			Other
		}

		private int IDOfAgencyAddressLink;
		public int ID { get { return IDOfAgencyAddressLink; } }

		public AgencyAddressLink(int ID)
		{
			NewlyCreated = false;
			IDOfAgencyAddressLink = ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfAgencyAddressLink == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAgencyAddressLink", nameOfQuery);
			AddParameter("@ID", IDOfAgencyAddressLink);
			return Open("AgencyAddressLink_GetByID");
		}

		/// <summary>
		/// Links an address to an agency and gives the new link's ID, or -1.
		/// </summary>
		public static int New(int agencyID, int addressID)
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@AgencyID", agencyID);
				data.AddParameter("@AddressID", addressID);
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				return data.Open("AgencyAddressLink_Add", ref id) ? id : -1;
			}
		}

	}
}
