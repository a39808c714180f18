/*
 * Returns a new calculation object for a scheme type. OffShore, OffshoreNI and SSScheme all share
 * SSScheme.
 */
namespace Cello
{
	/// <summary>
	/// Gives the calculation class of a scheme type.
	/// </summary>
	public static class ContractorPaymentSchemeFactory
	{
		public static ContractorPaymentScheme GetClass(ContractorPaymentScheme.SchemeTypes schemeType)
		{
			switch (schemeType)
			{
				case ContractorPaymentScheme.SchemeTypes.CompositeCompany:
					return new CompositeCompanyScheme();
				case ContractorPaymentScheme.SchemeTypes.CIS:
					return new CISScheme();
				case ContractorPaymentScheme.SchemeTypes.OffShore:
				case ContractorPaymentScheme.SchemeTypes.OffshoreNI:
				case ContractorPaymentScheme.SchemeTypes.SSScheme:
					return new SSScheme();
				case ContractorPaymentScheme.SchemeTypes.MaltaSS:
					return new MaltaSS();
				// None, Umbrella, Internal and any undefined value are all calculated with
				// UmbrellaScheme.
				default:
					return new UmbrellaScheme();
			}
		}
	}
}
