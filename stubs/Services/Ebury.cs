// Stand-in for the Ebury payment API that Cello's FxAPI/LinkEbury calls (settings PaymentProcessingAuthURL and
// PaymentProcessingURL), under /ebury/: sign-in (auth/authenticate, auth/login, auth/token), beneficiaries,
// metadata, quotes, trades, multipayments and payments. A plain stand-in: it keeps what it is sent in memory, hands
// back IDs for it and answers in the shapes LinkEbury reads; rates come from a small table of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace ServicesStandIn
{
	class Ebury : Service
	{
		/// <summary>Units of each currency to one pound, and its name.</summary>
		static readonly Dictionary<string, Tuple<decimal, string>> Currencies = new Dictionary<string, Tuple<decimal, string>>
		{
			{ "GBP", Tuple.Create(1m, "Pound Sterling") }, { "EUR", Tuple.Create(1.16m, "Euro") }, { "USD", Tuple.Create(1.27m, "US Dollar") },
			{ "CHF", Tuple.Create(1.12m, "Swiss Franc") }, { "PLN", Tuple.Create(5.02m, "Polish Zloty") }, { "AUD", Tuple.Create(1.93m, "Australian Dollar") }
		};

		readonly JavaScriptSerializer json = new JavaScriptSerializer();
		readonly Dictionary<string, string> codes = new Dictionary<string, string>();
		readonly HashSet<string> tokens = new HashSet<string>();
		readonly Dictionary<string, Dictionary<string, object>> beneficiaries = new Dictionary<string, Dictionary<string, object>>();
		readonly Dictionary<string, Dictionary<string, object>> quotes = new Dictionary<string, Dictionary<string, object>>();
		readonly Dictionary<string, Dictionary<string, object>> trades = new Dictionary<string, Dictionary<string, object>>();
		readonly Dictionary<string, Dictionary<string, object>> payments = new Dictionary<string, Dictionary<string, object>>();
		int next;

		public override string Path { get { return "/ebury/"; } }

		public override void Handle(HttpListenerContext context, string path)
		{
			string[] s = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			string verb = context.Request.HttpMethod, body = ReadBody(context);
			var query = context.Request.QueryString;
			lock (this)
			{
				if (s.Length == 2 && s[0] == "auth")
				{
					SignIn(context, s[1], System.Web.HttpUtility.ParseQueryString(body));
					return;
				}
				string bearer = context.Request.Headers["Authorization"] ?? "";
				if (!bearer.StartsWith("Bearer ") || !tokens.Contains(bearer.Substring(7)))
				{
					Send(context, 401, new Dictionary<string, object> { { "message", "Unauthorized: sign in first" } });
					return;
				}
				string id = s.Length > 1 ? s[1] : null;
				Dictionary<string, object> item;
				switch (verb + " " + s[0] + (id == null ? "" : "/"))
				{
					case "GET beneficiaries":
						Send(context, 200, beneficiaries.Values.ToArray());
						break;
					case "GET beneficiaries/":
					case "GET trades/":
					case "GET payments/":
						Dictionary<string, Dictionary<string, object>> kept = s[0] == "beneficiaries" ? beneficiaries : s[0] == "trades" ? trades : payments;
						if (kept.TryGetValue(id, out item))
							Send(context, 200, item);
						else
							Send(context, 404, new Dictionary<string, object> { { "message", "No such item: " + id } });
						break;
					case "POST beneficiaries":
						AddBeneficiary(context, json.Deserialize<Dictionary<string, object>>(body));
						break;
					case "PATCH beneficiaries/":
						if (!beneficiaries.TryGetValue(id, out item))
						{
							Send(context, 404, new Dictionary<string, object> { { "message", "Beneficiary not found: " + id } });
							break;
						}
						foreach (var field in json.Deserialize<Dictionary<string, object>>(body))
							item[field.Key] = field.Value;
						Send(context, 200, item);
						break;
					case "DELETE beneficiaries/":
						Send(context, beneficiaries.Remove(id) ? 200 : 404, new Dictionary<string, object> { { "message", "Beneficiary " + id } });
						break;
					case "POST quotes":
						Quote(context, json.Deserialize<Dictionary<string, object>>(body));
						break;
					case "POST trades":
						Trade(context, query["quote_id"]);
						break;
					case "GET trades":
						Send(context, 200, trades.Values.ToArray());
						break;
					case "POST multipayments":
						Multipayment(context, json.Deserialize<Dictionary<string, object>[]>(body), query["sell_currency"]);
						break;
					case "GET payments":
						Send(context, 200, payments.Values.ToArray());
						break;
					case "GET metadata/":
						if (id == "currency")
							Send(context, 200, Currencies.Select(c => new Dictionary<string, object> { { "code", c.Key }, { "name", c.Value.Item2 }, { "decimals", 2 } }).ToArray());
						else
							Send(context, 200, new[] {
								new Dictionary<string, object> { { "country_code", "GB" }, { "bank_currency_code", "GBP" }, { "required", "name, account_number, bank_identifier" } },
								new Dictionary<string, object> { { "country_code", "*" }, { "bank_currency_code", "*" }, { "required", "name, iban, swift_code" } } });
						break;
					default:
						Send(context, 404, new Dictionary<string, object> { { "message", "No such call: " + verb + " " + path } });
						break;
				}
			}
		}

		/// <summary>authenticate answers an empty page for a client (no JSON error); login gives a code for a client and user; token swaps a code for tokens.</summary>
		void SignIn(HttpListenerContext context, string step, System.Collections.Specialized.NameValueCollection form)
		{
			if (step == "authenticate")
			{
				if (string.IsNullOrEmpty(context.Request.QueryString["client_id"]))
					Send(context, 400, new Dictionary<string, object> { { "error", "invalid_request" }, { "error_description", "client_id is required" } });
				else
					Reply(context, 200, "text/html", "");
				return;
			}
			if (step == "login")
			{
				// Any non-empty client_id, email and password are let in, and none of them is
				// checked against an account, where a real sign-in refuses wrong credentials.
				if (string.IsNullOrEmpty(form["client_id"]) || string.IsNullOrEmpty(form["email"]) || string.IsNullOrEmpty(form["password"]))
				{
					Send(context, 401, new Dictionary<string, object> { { "error", "access_denied" }, { "error_description", "client_id, email and password are needed" } });
					return;
				}
				string code = Guid.NewGuid().ToString("N");
				codes[code] = form["client_id"] + "|" + form["email"];
				Send(context, 200, new Dictionary<string, object> { { "code", code }, { "state", form["state"] } });
				return;
			}
			string who;
			if (step != "token" || form["code"] == null || !codes.TryGetValue(form["code"], out who))
			{
				Send(context, 400, new Dictionary<string, object> { { "error", "invalid_grant" }, { "error_description", "unknown code" } });
				return;
			}
			codes.Remove(form["code"]);
			string token = Guid.NewGuid().ToString("N");
			// A token stays good for as long as the host runs, although the reply says it expires
			// in 3600 seconds, where an OAuth server stops taking it after that time.
			tokens.Add(token);
			// The id token is a JWT whose subject is the contact (the user) that signed in.
			string payload = json.Serialize(new Dictionary<string, object> { { "sub", who.Split('|')[1] }, { "aud", who.Split('|')[0] }, { "exp", DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() } });
			string unsigned = Base64Url(json.Serialize(new Dictionary<string, object> { { "alg", "HS256" }, { "typ", "JWT" } })) + "." + Base64Url(payload);
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(token)))
				Send(context, 200, new Dictionary<string, object> { { "access_token", token }, { "token_type", "Bearer" }, { "expires_in", 3600 },
					{ "id_token", unsigned + "." + Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(unsigned))) } });
		}

		void AddBeneficiary(HttpListenerContext context, Dictionary<string, object> ben)
		{
			string error = Text(ben, "name") == "" ? "name is required"
				: Text(ben, "account_number") == "" && Text(ben, "iban") == "" ? "account_number or iban is required"
				: !Currencies.ContainsKey(Text(ben, "bank_currency_code")) ? "bank_currency_code is not supported: " + Text(ben, "bank_currency_code") : null;
			if (error != null)
			{
				Send(context, 400, new Dictionary<string, object> { { "message", "Invalid beneficiary" }, { "error_description", error } });
				return;
			}
			int n = ++next;
			ben["beneficiary_id"] = "BEN" + n.ToString("00000");
			ben["bank_accounts"] = new[] { new Dictionary<string, object> { { "account_id", n }, { "account_number", Text(ben, "account_number") }, { "iban", Text(ben, "iban") },
				{ "swift_code", Text(ben, "swift_code") }, { "bank_currency_code", Text(ben, "bank_currency_code") } } };
			beneficiaries[(string)ben["beneficiary_id"]] = ben;
			Send(context, 201, ben);
		}

		/// <summary>A quote to buy the amount in buy_currency, paid in sell_currency.</summary>
		void Quote(HttpListenerContext context, Dictionary<string, object> q)
		{
			string sell = Text(q, "sell_currency"), buy = Text(q, "buy_currency");
			if (!Currencies.ContainsKey(sell) || !Currencies.ContainsKey(buy))
			{
				Send(context, 400, new Dictionary<string, object> { { "message", "Currency pair not supported: " + sell + "/" + buy } });
				return;
			}
			// The rate is the buy currency's units per pound divided by the sell currency's, taken
			// from the fixed table rather than from a market. For example, selling GBP to buy 100
			// EUR gives rate 1.16, sell_amount 86.21 and inverse_rate 0.862069.
			decimal rate = Math.Round(Currencies[buy].Item1 / Currencies[sell].Item1, 6), amount = Convert.ToDecimal(q["amount"], CultureInfo.InvariantCulture);
			string id = "Q" + (++next).ToString("00000");
			quotes[id] = new Dictionary<string, object> { { "quote_id", id }, { "sell_currency", sell }, { "buy_currency", buy }, { "buy_amount", amount },
				{ "sell_amount", Math.Round(amount / rate, 2) }, { "quoted_rate", rate }, { "inverse_rate", Math.Round(1 / rate, 6) },
				{ "value_date", DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") }, { "book_trade", "/trades?quote_id=" + id } };
			Send(context, 201, quotes[id]);
		}

		void Trade(HttpListenerContext context, string quoteID)
		{
			Dictionary<string, object> quote;
			if (quoteID == null || !quotes.TryGetValue(quoteID, out quote))
			{
				Send(context, 404, new Dictionary<string, object> { { "message", "Quote not found: " + quoteID } });
				return;
			}
			string id = "T" + (++next).ToString("00000");
			trades[id] = new Dictionary<string, object>(quote) { { "trade_id", id }, { "status", "booked" },
				{ "bank_account", new Dictionary<string, object> { { "account_number", "12345679" }, { "iban", "GB48EXMP20041512345679" }, { "swift_code", "EXMPGB2L" } } } };
			quotes.Remove(quoteID);
			Send(context, 201, trades[id]);
		}

		/// <summary>Books the payments of one sell currency at once; any payment in error refuses the whole multipayment.</summary>
		void Multipayment(HttpListenerContext context, Dictionary<string, object>[] list, string sell)
		{
			List<object> errors = new List<object>();
			for (int i = 0; i < list.Length; i++)
			{
				decimal amount = list[i].ContainsKey("payment_amount") ? Convert.ToDecimal(list[i]["payment_amount"], CultureInfo.InvariantCulture) : 0;
				string error = Text(list[i], "beneficiary_name") == "" ? "beneficiary_name is required" : amount <= 0 ? "payment_amount must be more than 0"
					: Text(list[i], "account_number") == "" && Text(list[i], "iban") == "" ? "account_number or iban is required"
					: !Currencies.ContainsKey(Text(list[i], "payment_currency")) ? "payment_currency is not supported" : null;
				if (error != null)
					errors.Add(new Dictionary<string, object> { { "message", "Payment " + (i + 1) + ": " + error } });
			}
			if (!Currencies.ContainsKey(sell ?? ""))
				errors.Add(new Dictionary<string, object> { { "message", "sell_currency is not supported: " + sell } });
			if (list.Length == 0 || errors.Count > 0)
			{
				Send(context, 400, new[] { new Dictionary<string, object> { { "errors", errors.Count > 0 ? errors : new List<object> { new Dictionary<string, object> { { "message", "No payments" } } } } } });
				return;
			}
			string multipaymentID = "MP" + (++next).ToString("00000");
			List<object> tradeDetails = new List<object>(), booked = new List<object>();
			// Each payment currency becomes one trade at the table rate for the sum of its
			// payments' amounts. Each payment is kept with status Pending, and nothing here ever
			// moves it on from that status.
			foreach (var group in list.GroupBy(p => Text(p, "payment_currency")))
			{
				decimal rate = Math.Round(Currencies[group.Key].Item1 / Currencies[sell].Item1, 6), total = group.Sum(p => Convert.ToDecimal(p["payment_amount"], CultureInfo.InvariantCulture));
				tradeDetails.Add(new Dictionary<string, object> { { "trade_id", "T" + (++next).ToString("00000") }, { "client_rate", rate }, { "buy_currency", group.Key },
					{ "buy_amount", total }, { "sell_currency", sell }, { "sell_amount", Math.Round(total / rate, 2) } });
				foreach (Dictionary<string, object> p in group)
				{
					string id = "P" + (++next).ToString("00000");
					payments[id] = new Dictionary<string, object>(p) { { "payment_id", id }, { "multipayment_id", multipaymentID }, { "status", "Pending" } };
					booked.Add(payments[id]);
				}
			}
			Send(context, 201, new[] { new Dictionary<string, object> { { "multipayment_id", multipaymentID }, { "trade_details", tradeDetails }, { "payments", booked } } });
		}

		static string Text(Dictionary<string, object> d, string key)
		{
			object value;
			return d.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture).Trim() : "";
		}

		static string Base64Url(string text)
		{
			return Base64Url(Encoding.UTF8.GetBytes(text));
		}

		static string Base64Url(byte[] bytes)
		{
			return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		void Send(HttpListenerContext context, int status, object body)
		{
			Reply(context, status, "application/json", json.Serialize(body));
		}
	}
}
