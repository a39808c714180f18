// Stand-in for the Cambridge FX payment API that Cello's FxAPI/LinkCambridgeFX calls (setting CambridgeFXURL), under
// /cambridgefx/: beneficiaries (validate, create, update), IBAN lookups and payers, signed with HTTP Basic (client
// and key). A plain stand-in: it keeps what it is sent in memory and hands back IDs; an IBAN's check digits are
// computed and its bank is looked up in the bank validation stand-in's directory (BankValidation.txt).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace ServicesStandIn
{
	class CambridgeFX : Service
	{
		/// <summary>
		/// Ten euro countries are listed here. Other euro countries, such as Luxembourg or Greece,
		/// get a null bankCurrency from an IBAN lookup in this stub.
		/// </summary>
		static readonly string[] Euro = { "AT", "BE", "DE", "ES", "FI", "FR", "IE", "IT", "NL", "PT" };
		readonly JavaScriptSerializer json = new JavaScriptSerializer();
		readonly Dictionary<string, Dictionary<string, object>> beneficiaries = new Dictionary<string, Dictionary<string, object>>();
		readonly Dictionary<string, Dictionary<string, object>> payers = new Dictionary<string, Dictionary<string, object>>();
		int next;

		public override string Path { get { return "/cambridgefx/"; } }

		public override void Handle(HttpListenerContext context, string path)
		{
			string[] s = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
			string verb = context.Request.HttpMethod, body = ReadBody(context), auth = context.Request.Headers["Authorization"] ?? "";
			string client = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) : ":";
			if (client.StartsWith(":") || client.EndsWith(":"))
			{
				Send(context, 401, new Dictionary<string, object> { { "message", "client and key are needed" } });
				return;
			}
			lock (this)
			{
				string route = verb + " " + string.Join("/", s.Take(1)) + (s.Length > 1 ? "/" + (s[1] == "validate" ? "validate" : "") : "");
				switch (route)
				{
					case "POST beneficiaries/validate":
					case "POST beneficiaries":
						Dictionary<string, object> ben = json.Deserialize<Dictionary<string, object>>(body);
						string error = Check(ben);
						if (error != null)
							Send(context, 400, new Dictionary<string, object> { { "message", error } });
						else if (route == "POST beneficiaries")
						{
							ben["id"] = (++next).ToString();
							beneficiaries[(string)ben["id"]] = ben;
							Send(context, 201, ben);
						}
						else
							Send(context, 200, new Dictionary<string, object> { { "valid", true } });
						break;
					case "PUT beneficiaries/":
						Dictionary<string, object> update = json.Deserialize<Dictionary<string, object>>(body);
						string fault = beneficiaries.ContainsKey(s[1]) ? Check(update) : "Beneficiary not found: " + s[1];
						if (fault == null)
						{
							update["id"] = s[1];
							beneficiaries[s[1]] = update;
						}
						Send(context, fault == null ? 200 : beneficiaries.ContainsKey(s[1]) ? 400 : 404, fault == null ? update : new Dictionary<string, object> { { "message", fault } });
						break;
					case "GET iban/":
						Iban(context, s[1].Replace(" ", "").ToUpperInvariant());
						break;
					case "PUT payers/":
						payers[s[1]] = json.Deserialize<Dictionary<string, object>>(body);
						Send(context, 200, payers[s[1]]);
						break;
					default:
						Send(context, 404, new Dictionary<string, object> { { "message", "No such call: " + verb + " " + path } });
						break;
				}
			}
		}

		/// <summary>A beneficiary needs a holder and an account with its sort/routing code, or a valid IBAN.</summary>
		static string Check(Dictionary<string, object> ben)
		{
			string iban = Text(ben, "iban").Replace(" ", "").ToUpperInvariant(), bic = Text(ben, "swiftBicCode");
			if (Text(ben, "accountHolderName") == "")
				return "accountHolderName is required";
			if (iban == "" && (Text(ben, "accountNumber") == "" || Text(ben, "routingCode") == ""))
				return "accountNumber and routingCode, or iban, are required";
			// Only the IBAN's form and its mod-97 check digits are tested. The length that the
			// IBAN standard fixes for each country is not checked, so a GB IBAN of the wrong
			// length passes here if its check digits hold.
			if (iban != "" && (!Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$") || BankValidation.Mod97(iban.Substring(4) + iban.Substring(0, 4)) != 1))
				return "iban is not valid: " + iban;
			if (bic != "" && !Regex.IsMatch(bic, "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$"))
				return "swiftBicCode is not valid: " + bic;
			return null;
		}

		void Iban(HttpListenerContext context, string iban)
		{
			if (!Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$") || BankValidation.Mod97(iban.Substring(4) + iban.Substring(0, 4)) != 1)
			{
				Send(context, 400, new Dictionary<string, object> { { "message", "iban is not valid: " + iban } });
				return;
			}
			string country = iban.Substring(0, 2);
			// A UK IBAN holds the bank's code (the first 4 letters of its BIC), the sort code and the account number.
			string[] bank = BankValidation.Rows("bic").FirstOrDefault(b => b[7] == country && (country != "GB" || b[1].StartsWith(iban.Substring(4, 4))));
			Send(context, 200, new Dictionary<string, object> {
				{ "accountNumber", country == "GB" && iban.Length == 22 ? iban.Substring(14) : iban.Substring(4) },
				{ "bankName", bank == null ? null : bank[3] }, { "bankAddressLine1", bank == null ? null : bank[5] }, { "bankAddressLine2", bank == null ? null : bank[6] },
				{ "bankCountry", bank == null ? country : bank[8] }, { "swiftBicCode", bank == null ? null : bank[1] + bank[2] },
				{ "bankCurrency", country == "GB" ? "GBP" : Euro.Contains(country) ? "EUR" : null } });
		}

		static string Text(Dictionary<string, object> d, string key)
		{
			object value;
			return d.TryGetValue(key, out value) && value != null ? Convert.ToString(value).Trim() : "";
		}

		void Send(HttpListenerContext context, int status, object body)
		{
			Reply(context, status, "application/json", json.Serialize(body));
		}
	}
}
