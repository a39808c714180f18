using System.Data;

namespace Cello.Schemas
{
	/// <summary>
	/// Typed data set of the agency invoice lists; the invoice rules are in Cello.AgencyInvoice.
	/// </summary>
	public class AgencyInvoice : DataSet
	{
		public AgencyInvoice()
		{
			DataSetName = "AgencyInvoice";
			Tables.Add("AgencyInvoiceList");
			Tables.Add("AgencyInvoiceItem");
		}
	}
}

namespace Cello.Schemas.AgencyInvoiceTableAdapters
{
	public class AgencyInvoiceListTableAdapter : TableAdapterBase
	{
	}

	public class AgencyInvoiceItemTableAdapter : TableAdapterBase
	{
	}
}
