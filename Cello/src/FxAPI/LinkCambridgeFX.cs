/*
 * Calls the Cambridge FX REST API to validate, create and update beneficiaries built from a bank
 * account and its bank, look up bank details by IBAN and update the payer. Every call goes through
 * Send, which builds the URL, adds basic credentials and logs failed replies. The public methods
 * turn its reply into true, false or null and log any exception instead of throwing.
 * AddBeneficiary also writes the new beneficiary ID back onto the BankAccount.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Cello.FxAPI
{
	/// <summary>
	/// The Cambridge FX payment API: beneficiaries, IBAN lookups and payers. The address is the
	/// CambridgeFXURL setting; SubClientID and ClientKey sign the calls.
	/// </summary>
	public class LinkCambridgeFX : LinkBase
	{
		public class Beneficiary
		{
			public string accountHolderName;
			public string accountNumber;
			public string routingCode;
			public string iban;
			public string swiftBicCode;
			public string bankName;
			public string bankCountry;
			public string bankCurrency;
		}

		public class IBANDetails
		{
			public string accountNumber;
			public string bankName;
			public string bankAddressLine1;
			public string bankAddressLine2;
			public string bankCountry;
			public string swiftBicCode;
			public string bankCurrency;
		}

		/// <summary>
		/// Blocks until the reply arrives. TrimEnd drops a trailing slash from the setting, so each
		/// path, which starts with "/", is joined with a single slash. Replies that fail are logged
		/// with their status code and body but still returned, so callers must check
		/// IsSuccessStatusCode.
		/// </summary>
		private HttpResponseMessage Send(HttpMethod method, string path, object body)
		{
			using (HttpClient client = new HttpClient())
			{
				HttpRequestMessage request = new HttpRequestMessage(method, Setting.Global.GetFieldAsString("CambridgeFXURL").TrimEnd('/') + path);
				// Basic authentication: the Base64 of "SubClientID:ClientKey" encoded as UTF-8.
				request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(SubClientID + ":" + ClientKey)));
				if (body != null)
					request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
				HttpResponseMessage response = client.SendAsync(request).Result;
				if (!response.IsSuccessStatusCode)
					Log.AddMessage("CambridgeFX " + path + ": " + (int)response.StatusCode + " " + response.Content.ReadAsStringAsync().Result);
				return response;
			}
		}

		public Beneficiary CreateBenFromBankAccount(BankAccount ba, Bank b)
		{
			// bankCurrency is not set here, so it is serialised as null.
			return new Beneficiary
			{
				accountHolderName = ba.GetFieldAsString("Name"),
				accountNumber = ba.GetFieldAsString("Number"),
				iban = ba.GetFieldAsString("IBAN"),
				routingCode = b.GetFieldAsString("SortCode"),
				swiftBicCode = b.GetFieldAsString("SWIFT"),
				bankName = b.GetFieldAsString("Name"),
				bankCountry = b.GetFieldAsString("Country")
			};
		}

		public bool ValidateBeneficiary(Beneficiary ben)
		{
			try
			{
				return Send(HttpMethod.Post, "/beneficiaries/validate", ben).IsSuccessStatusCode;
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
				return false;
			}
		}

		/// <summary>
		/// The account and bank that an IBAN stands for, or null.
		/// </summary>
		public IBANDetails CreateBenFromIBAN(string iban)
		{
			try
			{
				HttpResponseMessage response = Send(HttpMethod.Get, "/iban/" + Uri.EscapeDataString(iban), null);
				// A failed reply or any exception gives null.
				return response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<IBANDetails>(response.Content.ReadAsStringAsync().Result) : null;
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
				return null;
			}
		}

		public override bool AddBeneficiary(BankAccount ba, Bank b)
		{
			try
			{
				HttpResponseMessage response = Send(HttpMethod.Post, "/beneficiaries", CreateBenFromBankAccount(ba, b));
				if (!response.IsSuccessStatusCode)
					return false;
				// The new beneficiary's ID is read from the "id" member of the reply.
				dynamic json = JsonConvert.DeserializeObject(response.Content.ReadAsStringAsync().Result);
				// Authenticate saves the account next, with the parameters added here.
				ba.SetFieldValue("PaymentProcessingBeneficiaryID", (string)json.id);
				ba.AddParameter("@PaymentProcessingBeneficiaryID", (string)json.id);
				return true;
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
				return false;
			}
		}

		public override bool UpdateBeneficiary(BankAccount ba, Bank b, string BeneficiaryID)
		{
			try
			{
				// The beneficiary ID is escaped before it is placed in the path.
				return Send(HttpMethod.Put, "/beneficiaries/" + Uri.EscapeDataString(BeneficiaryID), CreateBenFromBankAccount(ba, b)).IsSuccessStatusCode;
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
				return false;
			}
		}

		/// <summary>
		/// Sends the agency's name and address as the payer of its payments.
		/// </summary>
		public override bool UpdatePayer(Agency a)
		{
			try
			{
				var payer = new { name = a.GetFieldAsString("Name"), reference = a.GetFieldAsString("Reference"), address = a.GetFieldAsString("Address") };
				// A null SubClientID is sent as an empty segment, which gives the path "/payers/".
				return Send(HttpMethod.Put, "/payers/" + Uri.EscapeDataString(SubClientID ?? string.Empty), payer).IsSuccessStatusCode;
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
				return false;
			}
		}
	}
}
