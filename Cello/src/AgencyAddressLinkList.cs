namespace Cello
{
	/// <summary>
	/// The addresses linked to an agency, the invoice addresses first.
	/// </summary>
	public class AgencyAddressLinkList : DataObject
	{
		private int IDOfParentAgency;
		private bool invoiceOnly;

		public AgencyAddressLinkList(int agencyID) : this(agencyID, false)
		{
		}

		/// <summary>
		/// With invoiceOnly set, only the agency's invoice addresses are listed.
		/// </summary>
		public AgencyAddressLinkList(int agencyID, bool invoiceOnly)
		{
			IDOfParentAgency = agencyID;
			this.invoiceOnly = invoiceOnly;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@AgencyID", IDOfParentAgency);
			AddParameter("@InvoiceOnly", invoiceOnly);
			return Open("AgencyAddressLink_ListByAgency");
		}

		public void New(int addressID)
		{
			AgencyAddressLink.New(IDOfParentAgency, addressID);
		}
	}
}
