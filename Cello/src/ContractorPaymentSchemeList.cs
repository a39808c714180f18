/*
 * Opens the list of payment schemes as soon as it is constructed, so its rows can be searched
 * straight away.
 */
namespace Cello
{
	public class ContractorPaymentSchemeList : DataObject
	{
		public ContractorPaymentSchemeList()
		{
			Open();
		}

		public override bool Open()
		{
			return Open("ContractorPaymentScheme_List", "Name");
		}
	}
}
