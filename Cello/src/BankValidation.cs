using System.Collections.Generic;

namespace Cello
{
	/// <summary>
	/// Base of the bank validation services: UK account/sort code, IBAN and BIC checks, and bank
	/// details lookups. The results come back as the service's name/value pairs.
	/// </summary>
	public abstract class BankValidation
	{
		public abstract bool ValidateUK(string Number, string SortCode, ref Dictionary<string, string> Result);
		public abstract bool ValidateIBAN(string IBAN, ref Dictionary<string, string> Result);
		public abstract bool ValidateBic(string Bic, ref Dictionary<string, string> Result);
		public abstract Dictionary<string, string> GetBankDetailsUK(string SortCode);
		public abstract Dictionary<string, string> GetBankDetailsInt(string Bic);
	}
}
