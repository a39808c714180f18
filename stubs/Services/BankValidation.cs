// Stand-in for the bank and address validation service that BrimeTro (BrimeTro) calls: its UK bank checks
// (bankvaluk), international checks (bankvalint) and address lookups (addrval), under /brimetro/, answering in the
// record layouts the library parses, in xml, json or csv. Checks are computed: the modulus check of a UK account
// with its sort code's weights, IBAN check digits (mod 97) and lengths, card numbers (Luhn), ABA check digits, the
// form of a BIC and a postcode. Users, banks, branches and addresses come from BankValidation.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text.RegularExpressions;

namespace ServicesStandIn
{
	class BankValidation : Service
	{
		const string UKFields = "result sortcode bicbank bicbranch subbranchsuffix bankname owningbank longbank1 longbank2 ownbc ccode supervisorybody deletedate changedate printindicator bacsstatus bacschangedate bacsclosedate bacsredirectfrom bacsredtoscode bacssettbank bacssettsec bacssettsubsec bacshandbank bacshandst bacsaccnumflg bacsddiflg bacsdrdisallowed bacscrdisallowed bacscudisallowed bacsprdisallowed bacsbsdisallowed bacsdvdisallowed bacsaudisallowed spare1 spare2 spare3 spare4 chapsretind chapssstatus chapsschangedate chapssclosedate chapsssettmem chapssrbicbank chapssrbicbr chapsestatus chapsechangedate chapseclosedate chapserbicbank chapserbicbr chapsesettmem chapseretind chapseswift spare5 ccccstatus ccccchangedate ccccclosedate ccccsettbank ccccdasc ccccretind ccccgbni fpsstatus fpschangedate fpsclosedate fpsredirectfrom fpsredirecttosc fpssettbankct fpsspare1 fpssettbankbc fpshandbankct fpsspare2 fpshandbankbc fpsaccnumflag fpsagencytype fpsspare3 printbti printmainsc printmajlocname printminlocname printbranchname printsecentryind printsecbrname printfbrtit1 printfbrtit2 printfbrtit3 printaddr1 printaddr2 printaddr3 printaddr4 printtown printcounty printpcode1 printpcode2 printtelarea printtelno printtelarea2 printtelno2";
		const string BranchFields = "result bic branch name binfo city subtype vas extra address1 address2 address3 address4 location country pob_number pob_location pob_country";
		const string AddressFields = "result premise dependentstreet street doubledependentlocality dependentlocality posttown county postcode";
		/// <summary>
		/// Only these twelve countries get a length check in ibanvalidator. An IBAN of any other
		/// country passes on its form and check digits alone, though the IBAN standard fixes one
		/// length for every country.
		/// </summary>
		static readonly Dictionary<string, int> IbanLengths = new Dictionary<string, int> { { "GB", 22 }, { "IE", 22 }, { "DE", 22 }, { "FR", 27 }, { "ES", 24 }, { "IT", 27 }, { "NL", 18 }, { "BE", 16 }, { "CH", 21 }, { "AT", 20 }, { "PT", 25 }, { "PL", 28 } };

		static readonly string[][] Data = File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BankValidation.txt"))
			.Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|')).ToArray();

		public override string Path { get { return "/brimetro/"; } }

		internal static IEnumerable<string[]> Rows(string kind) { return Data.Where(r => r[0] == kind); }

		/// <summary>A path is SERVICE/METHOD/name/value/.../FORMAT/, e.g. bankvaluk/bankvalplus2/userid/1/pin/2/sortcode/3/account/4/xml/.</summary>
		public override void Handle(HttpListenerContext context, string path)
		{
			string[] s = path.TrimEnd('/').Split('/').Select(x => WebUtility.HtmlDecode(Uri.UnescapeDataString(x))).ToArray();
			Dictionary<string, string> p = new Dictionary<string, string>();
			for (int i = 2; i + 1 < s.Length; i += 2)
				p[s[i]] = s[i + 1].Trim();
			string format = s[s.Length - 1], root, list = null;
			List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
			string fields = Answer(s[1], p, records, out root, ref list);
			if (!Rows("user").Any(u => u[1] == Get(p, "userid") && u[2] == Get(p, "pin")))
				records = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "result", "ERROR - Invalid User ID/PIN" } } };
			string body = format == "json" ? Json(fields, records, root, list) : format == "csv" ? Csv(fields, records) : Xml(fields, records, root, list);
			Reply(context, 200, format == "json" ? "application/json" : format == "csv" ? "text/csv" : "text/xml", body);
		}

		/// <summary>Fills records for one call; returns the field list of its record layout.</summary>
		static string Answer(string method, Dictionary<string, string> p, List<Dictionary<string, string>> records, out string root, ref string list)
		{
			Dictionary<string, string> r = new Dictionary<string, string>();
			records.Add(r);
			string[] uk = Rows("uk").FirstOrDefault(b => b[1] == Get(p, "sortcode"));
			switch (method)
			{
				case "bankvalplus2":
				case "branchdets2":
				case "refvalidate":
					root = method == "bankvalplus2" ? "bankvalplus" : method == "branchdets2" ? "branchdets" : "refvalidate";
					bool valid = uk != null && (method == "branchdets2" || Modulus(uk, Get(p, "account")));
					r["result"] = valid ? "VALID" : "INVALID";
					if (uk != null && method != "refvalidate")
						UKBranch(uk, r);
					return method == "bankvalplus2" ? "result transposedsortcode transposedaccount" + UKFields.Substring(6) : method == "branchdets2" ? UKFields : "result";
				case "internationalise":
					root = method;
					r["result"] = uk != null && Modulus(uk, Get(p, "account")) ? "VALID" : "INVALID";
					if (r["result"] == "VALID")
					{
						r["iban"] = Iban("GB", uk[2].Substring(0, 4) + uk[1] + Account(Get(p, "account")));
						r["bacsbic"] = r["chapssbic"] = r["chapsebic"] = uk[2] + uk[3];
					}
					return "result iban bacsbic chapssbic chapsebic";
				case "cardvalidate2":
					root = method;
					string card = Get(p, "cardnumber");
					r["result"] = Regex.IsMatch(card, "^[0-9]{12,19}$") && Luhn(card) ? "VALID" : "INVALID";
					r["type"] = card.StartsWith("4") ? "VISA" : Regex.IsMatch(card, "^(5[1-5]|2[2-7])") ? "MASTERCARD" : Regex.IsMatch(card, "^3[47]") ? "AMEX" : "";
					string[] issuer = Rows("card").Where(c => card.StartsWith(c[1])).OrderByDescending(c => c[1].Length).FirstOrDefault();
					if (issuer != null && r["result"] == "VALID")
					{
						r["finame"] = issuer[2];
						r["country"] = issuer[3];
						r["countrycode"] = issuer[4];
					}
					return "result country countrycode type finame";
				case "ibanvalidator":
					root = "iban";
					string iban = Get(p, "iban").ToUpperInvariant();
					int length;
					r["result"] = Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$") && Mod97(iban.Substring(4) + iban.Substring(0, 4)) == 1
						&& (!IbanLengths.TryGetValue(iban.Substring(0, 2), out length) || iban.Length == length) ? "VALID" : "INVALID";
					return "result";
				case "bankdetails2":
					root = "swiftbic";
					string[] bank = Bic(Get(p, "swiftbic"), "XXX");
					r["result"] = bank != null ? "VALID" : "INVALID";
					if (bank != null)
					{
						r["bic"] = bank[1];
						r["name1"] = bank[3];
						r["address1"] = bank[5];
						r["address2"] = bank[6];
						r["location"] = bank[4];
						r["country"] = bank[8];
					}
					return "result bic name1 name2 name3 address1 address2 address3 address4 location country";
				case "branchdetails":
				case "branchlist":
				case "branchbylocation":
					root = "branchdets";
					IEnumerable<string[]> branches;
					if (method == "branchdetails")
						branches = new[] { Get(p, "bic11").Length == 11 ? Bic(Get(p, "bic11").Substring(0, 8), Get(p, "bic11").Substring(8)) : null };
					else if (method == "branchlist")
						branches = Rows("bic").Where(b => b[1] == Get(p, "bic8"));
					else
						branches = Rows("bic").Where(b => b[3].IndexOf(Get(p, "name"), StringComparison.OrdinalIgnoreCase) >= 0
							&& (Get(p, "city") == "" || string.Equals(b[4], Get(p, "city"), StringComparison.OrdinalIgnoreCase)));
					records.Clear();
					foreach (string[] b in branches.Where(b => b != null))
						records.Add(new Dictionary<string, string> { { "result", "VALID" }, { "bic", b[1] }, { "branch", b[2] }, { "name", b[3] }, { "city", b[4] },
							{ "address1", b[5] }, { "address2", b[6] }, { "location", b[4] }, { "country", b[8] } });
					if (records.Count == 0)
						records.Add(new Dictionary<string, string> { { "result", "INVALID" } });
					if (method != "branchdetails")
						list = "branchlist";
					return BranchFields;
				case "abadetails":
					root = "aba";
					string aba = Get(p, "aba");
					int[] weights = { 3, 7, 1, 3, 7, 1, 3, 7, 1 };
					string[] fed = Rows("aba").FirstOrDefault(a => a[1] == aba);
					r["result"] = Regex.IsMatch(aba, "^[0-9]{9}$") && aba.Select((c, i) => (c - '0') * weights[i]).Sum() % 10 == 0 && fed != null ? "VALID" : "INVALID";
					if (r["result"] == "VALID")
					{
						r["routingnumber"] = aba;
						r["bankname"] = fed[2];
						r["bankaddress"] = fed[3];
						r["city"] = fed[4];
						r["state"] = fed[5];
						r["zipcode"] = fed[6];
						r["telephone"] = fed[7];
						r["areacode"] = fed[7].Substring(0, 3);
					}
					return "result routingnumber bankname bankaddress city state zipcode telephone areacode fips timezone dst latitude longitude msa pmsa county";
				case "addresslist":
				case "address":
					root = "address";
					list = "addresslist";
					string postcode = Get(p, "postcode").ToUpperInvariant();
					records.Clear();
					foreach (string[] a in Rows("addr").Where(a => a[1] == postcode && (method == "addresslist" || string.Equals(a[2], Get(p, "premise"), StringComparison.OrdinalIgnoreCase))))
						records.Add(new Dictionary<string, string> { { "result", "VALID" }, { "premise", a[2] }, { "street", a[3] }, { "dependentlocality", a[4] },
							{ "posttown", a[5] }, { "county", a[6] }, { "postcode", a[1] } });
					if (records.Count == 0)
						records.Add(new Dictionary<string, string> { { "result", Regex.IsMatch(postcode, "^[A-Z]{1,2}[0-9][A-Z0-9]? [0-9][A-Z]{2}$") ? "INVALID - No Address" : "INVALID - Postcode" } });
					return AddressFields;
				default:
					throw new InvalidOperationException("No such check: " + method);
			}
		}

		static string Get(Dictionary<string, string> p, string name)
		{
			string value;
			return p.TryGetValue(name, out value) ? value : "";
		}

		static void UKBranch(string[] b, Dictionary<string, string> r)
		{
			r["sortcode"] = b[1];
			r["bicbank"] = b[2];
			r["bicbranch"] = b[3];
			r["bankname"] = r["owningbank"] = r["longbank1"] = b[4];
			r["bacsstatus"] = r["chapssstatus"] = r["fpsstatus"] = "M";
			r["printbranchname"] = b[5];
			r["printaddr1"] = b[6];
			r["printaddr2"] = b[7];
			r["printtown"] = b[8];
			string[] postcode = b[9].Split(' ');
			r["printpcode1"] = postcode[0];
			r["printpcode2"] = postcode.Length > 1 ? postcode[1] : "";
			string[] phone = b[10].Split(' ');
			r["printtelarea"] = phone[0];
			r["printtelno"] = phone.Length > 1 ? phone[1] : "";
		}

		static string[] Bic(string bic8, string branch)
		{
			if (!Regex.IsMatch(bic8 + branch, "^[A-Z]{6}[A-Z0-9]{2}[A-Z0-9]{3}$"))
				return null;
			return Rows("bic").FirstOrDefault(b => b[1] == bic8 && b[2] == branch) ?? Rows("bic").FirstOrDefault(b => b[1] == bic8 && branch == "XXX");
		}

		/// <summary>An account of 7 digits gets a leading 0; of 9 or 10 the last 8 digits are checked.</summary>
		static string Account(string account)
		{
			return account.Length < 8 ? account.PadLeft(8, '0') : account.Substring(account.Length - 8);
		}

		/// <summary>The weighted sum of sort code and account divides by the sort code's modulus (10 or 11).</summary>
		static bool Modulus(string[] b, string account)
		{
			if (!Regex.IsMatch(account, "^[0-9]{7,10}$"))
				return false;
			// Only the plain weighted sum is applied here. UK modulus checking also has a
			// double-alternate method, which adds the digits of each product, and exception rules
			// for some sort code ranges. None of these is done in this stub, so some accounts come
			// out differently from the real check.
			int[] weights = b[11].Split(' ').Select(int.Parse).ToArray();
			return (b[1] + Account(account)).Select((c, i) => (c - '0') * weights[i]).Sum() % int.Parse(b[12]) == 0;
		}

		static bool Luhn(string number)
		{
			int sum = 0;
			for (int i = 0; i < number.Length; i++)
			{
				int d = number[number.Length - 1 - i] - '0';
				sum += i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d;
			}
			return sum % 10 == 0;
		}

		/// <summary>The remainder mod 97 of the number that the letters (A=10...Z=35) and digits spell.</summary>
		internal static int Mod97(string s)
		{
			int r = 0;
			foreach (char c in s)
				r = char.IsDigit(c) ? (r * 10 + c - '0') % 97 : (r * 100 + c - 'A' + 10) % 97;
			return r;
		}

		static string Iban(string country, string bban)
		{
			return country + (98 - Mod97(bban + country + "00")).ToString("00") + bban;
		}

		static string Value(Dictionary<string, string> r, string field)
		{
			string value;
			return r.TryGetValue(field, out value) ? value : "";
		}

		static string Xml(string fields, List<Dictionary<string, string>> records, string root, string list)
		{
			string body = string.Concat(records.Select(r => "<" + root + ">" + string.Concat(fields.Split(' ').Select(f => "<" + f + ">" + SecurityElement.Escape(Value(r, f)) + "</" + f + ">")) + "</" + root + ">"));
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + (list == null ? body : "<" + list + ">" + body + "</" + list + ">");
		}

		static string Json(string fields, List<Dictionary<string, string>> records, string root, string list)
		{
			IEnumerable<string> objects = records.Select(r => "{" + string.Join(",", fields.Split(' ').Select(f => "\"" + f + "\":\"" + Value(r, f).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")) + "}");
			return list == null ? objects.First() : "{\"" + root + "\":[" + string.Join(",", objects) + "]}";
		}

		static string Csv(string fields, List<Dictionary<string, string>> records)
		{
			return string.Join("\r\n", records.Select(r => string.Join(",", fields.Split(' ').Select(f => Value(r, f).Contains(",") ? "\"" + Value(r, f) + "\"" : Value(r, f)))));
		}
	}
}
