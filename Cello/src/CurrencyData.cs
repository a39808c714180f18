/*
 * Holds three text fields of a currency, each starting empty.
 */
namespace Cello
{
	public class CurrencyData
	{
		public string ISOCode = "";
		public string Name = "";
		public string FullName = "";
	}
}
