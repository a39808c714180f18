using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Cello.FxAPI
{
	/// <summary>
	/// The eWealth payment API; the address is the PaymentProcessingURL setting.
	/// </summary>
	public class LinkEwealth : LinkBase
	{
		/// <summary>
		/// The agency's account balances by currency (e.g. "GBP" → "1,250.00"). The agency's bank
		/// account credentials replace the global ones where set; an agency ID of 0 uses the global
		/// ones.
		/// </summary>
		public static Dictionary<string, string> GetBalances(int agencyID)
		{
			Dictionary<string, string> balances = new Dictionary<string, string>();
			string clientCode = Setting.Global.PaymentAPIClientCode;
			string clientSecret = Setting.Global.PaymentAPIClientSecret;
			if (agencyID > 0)
			{
				using (Agency agency = new Agency(agencyID))
				using (BankAccount account = agency.GetDefaultBankAccount())
				{
					if (account.Count > 0 && !string.IsNullOrWhiteSpace(account.GetFieldAsString("PaymentProcessingClientCode")))
					{
						clientCode = account.GetFieldAsString("PaymentProcessingClientCode");
						clientSecret = account.GetFieldAsString("PaymentProcessingClientSecret");
					}
				}
			}
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(clientCode + ":" + clientSecret)));
					string json = client.GetStringAsync(Setting.Global.GetFieldAsString("PaymentProcessingURL").TrimEnd('/') + "/balances").Result;
					foreach (var balance in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json))
						balances[Convert.ToString(balance["currency"])] = Convert.ToDecimal(balance["amount"]).ToString("#,##0.00");
				}
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
			}
			return balances;
		}
	}
}
