namespace Cello
{
	/// <summary>
	/// Fixed agency invoice type IDs (AgencyInvoice.New uses 2 for a standard invoice).
	/// </summary>
	public enum CodeName
	{
		AgencyInvoiceStandardInvoice = 2
	}
}
