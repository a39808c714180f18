// Stand-in for DocuSign's REST API v2.1 (Docusign in Cello, through the DocuSign.eSign client, at the AppConfig
// field DocuSignURL): under /docusign/restapi/, with the legacy X-DocuSign-Authentication header, it answers
// login_information (one account per user name), brands and templates (created by POST, listed, read, with their
// documents and recipients), envelopes (created, listed by status change, read, with recipients and documents)
// and the sender, recipient and console views. What it is sent is kept in DATA/docusign/ACCOUNT/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace ServicesStandIn
{
	class DocuSign : Service
	{
		static readonly string[] RecipientSets = { "agents", "carbonCopies", "certifiedDeliveries", "editors", "inPersonSigners", "intermediaries", "seals", "signers" };
		static readonly object sync = new object();

		public override string Path { get { return "/docusign/"; } }

		// JSON is read and written as the XML of JsonReaderWriterFactory: <root type="object"><name type="string">..
		static XElement Parse(string json)
		{
			using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(string.IsNullOrWhiteSpace(json) ? "{}" : json), XmlDictionaryReaderQuotas.Max))
				return XElement.Load(reader);
		}

		static string Json(XElement element)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter writer = JsonReaderWriterFactory.CreateJsonWriter(stream, Encoding.UTF8, false))
					element.WriteTo(writer);
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		static XElement Str(string name, object value) { return new XElement(name, new XAttribute("type", "string"), value ?? ""); }
		static XElement Obj(string name, params object[] content) { return new XElement(name, new XAttribute("type", "object"), content); }
		static XElement Arr(string name, IEnumerable<XElement> items) { return new XElement(name, new XAttribute("type", "array"), items.Select(i => { i.Name = "item"; return i; })); }
		static string Get(XElement e, string name) { XElement c = e == null ? null : e.Element(name); return c == null ? "" : c.Value; }
		static IEnumerable<XElement> Items(XElement e, string name) { XElement c = e == null ? null : e.Element(name); return c == null ? Enumerable.Empty<XElement>() : c.Elements(); }

		static void Send(HttpListenerContext context, int status, XElement body) { Reply(context, status, "application/json", Json(body)); }

		static void Error(HttpListenerContext context, int status, string code, string message)
		{
			Send(context, status, Obj("root", Str("errorCode", code), Str("message", message)));
		}

		/// <summary>The account of a user name: a stable number made from it.</summary>
		static string AccountOf(string user)
		{
			// The account ID is a hash of the lowercased user name, so each user name has exactly
			// one account, unlike DocuSign, which assigns account IDs itself and can give one user
			// several accounts.
			uint hash = 2166136261;
			foreach (char c in user.ToLowerInvariant()) hash = (hash ^ c) * 16777619;
			return (hash % 90000000 + 10000000).ToString();
		}

		string Folder(string account, string kind)
		{
			string folder = System.IO.Path.Combine(DataFolder, "docusign", account, kind);
			Directory.CreateDirectory(folder);
			return folder;
		}

		XElement Load(string account, string kind, string id)
		{
			string file = System.IO.Path.Combine(Folder(account, kind), id + ".json");
			return Regex.IsMatch(id, "^[A-Za-z0-9-]+$") && File.Exists(file) ? Parse(File.ReadAllText(file)) : null;
		}

		IEnumerable<XElement> All(string account, string kind)
		{
			return Directory.GetFiles(Folder(account, kind), "*.json").Select(f => Parse(File.ReadAllText(f))).OrderBy(e => Get(e, "created"));
		}

		void Keep(string account, string kind, string id, XElement item)
		{
			File.WriteAllText(System.IO.Path.Combine(Folder(account, kind), id + ".json"), Json(item));
		}

		/// <summary>The documents of a template or envelope: its own, then those of its composite templates, in order.</summary>
		static List<XElement> Documents(XElement definition)
		{
			List<XElement> documents = Items(definition, "documents").ToList();
			foreach (XElement composite in Items(definition, "compositeTemplates"))
				foreach (XElement inline in Items(composite, "inlineTemplates"))
					documents.AddRange(Items(inline, "documents"));
			return documents;
		}

		static int Pages(XElement document)
		{
			string base64 = Get(document, "documentBase64");
			if (base64 == "")
				return 0;
			return Regex.Matches(Encoding.ASCII.GetString(Convert.FromBase64String(base64)), @"/Type\s*/Page(?![a-zA-Z])").Count;
		}

		/// <summary>Every recipient of a template or envelope, in the eight sets of the API, numbered.</summary>
		static XElement Recipients(XElement definition, string status)
		{
			List<XElement> sources = new List<XElement> { definition.Element("recipients") };
			foreach (XElement composite in Items(definition, "compositeTemplates"))
				sources.AddRange(Items(composite, "inlineTemplates").Select(i => i.Element("recipients")));
			int number = 0;
			XElement result = Obj("root", RecipientSets.Select(set => Arr(set, sources.SelectMany(s => Items(s, set)).Select(r =>
			{
				XElement recipient = new XElement(r);
				recipient.SetElementValue("recipientId", (++number).ToString());
				recipient.Element("recipientId").SetAttributeValue("type", "string");
				if (status != null) recipient.Add(Str("status", status));
				return recipient;
			}).ToList())));
			result.Add(Str("recipientCount", number.ToString()));
			return result;
		}

		public override void Handle(HttpListenerContext context, string path)
		{
			string method = context.Request.HttpMethod;
			string[] parts = path.Trim('/').Split('/');
			string baseUrl = "http://" + context.Request.Url.Authority + "/docusign/restapi";
			// A view here is only a placeholder page showing the requested path, unlike DocuSign,
			// whose views open its own signing, sending or console pages.
			if (parts.Length >= 1 && parts[0] == "views")
			{
				Reply(context, 200, "text/html", "<html><body><h1>DocuSign stand-in</h1><p>" + WebUtility.HtmlEncode(context.Request.Url.PathAndQuery) + "</p></body></html>");
				return;
			}
			if (parts.Length < 3 || parts[0] != "restapi" || parts[1] != "v2.1")
			{
				Error(context, 404, "RESOURCE_NOT_FOUND", "No resource at " + path);
				return;
			}
			XElement authentication = null;
			try { authentication = Parse(context.Request.Headers["X-DocuSign-Authentication"]); } catch (Exception) { }
			string user = Get(authentication, "Username");
			// Any non-empty password is accepted and nothing in the header is checked against a
			// real user, unlike DocuSign, which rejects wrong credentials.
			if (user == "" || Get(authentication, "Password") == "")
			{
				Error(context, 401, "USER_AUTHENTICATION_FAILED", "One or both of Username and Password are invalid.");
				return;
			}
			string account = AccountOf(user);
			if (parts[2] == "login_information")
			{
				Send(context, 200, Obj("root", Arr("loginAccounts", new[] { Obj("item", Str("name", user + " (stand-in)"), Str("accountId", account),
					Str("baseUrl", baseUrl + "/v2.1/accounts/" + account), Str("isDefault", "true"), Str("userName", user), Str("email", user)) })));
				return;
			}
			if (parts[2] != "accounts" || parts.Length < 5 || parts[3] != account)
			{
				Error(context, 400, "ACCOUNT_LACKS_PERMISSIONS", "This user lacks sufficient permissions for the accessed account.");
				return;
			}
			string body = method == "POST" || method == "PUT" ? ReadBody(context) : "";
			lock (sync)
				Answer(context, method, parts.Skip(4).ToArray(), account, body, baseUrl);
		}

		void Answer(HttpListenerContext context, string method, string[] parts, string account, string body, string baseUrl)
		{
			string kind = parts[0], id = parts.Length > 1 ? parts[1] : null, sub = parts.Length > 2 ? parts[2] : null;
			string now = DateTime.UtcNow.ToString("o");
			if (kind == "views" && id == "console" && method == "POST")
			{
				Send(context, 201, Obj("root", Str("url", baseUrl.Replace("/restapi", "/views/console") + "?account=" + account)));
				return;
			}
			if (kind == "brands")
			{
				if (method == "POST" && id == null)
				{
					XElement brand = Parse(body);
					brand.SetElementValue("brandId", Guid.NewGuid().ToString());
					brand.Element("brandId").SetAttributeValue("type", "string");
					brand.Add(Str("created", now));
					Keep(account, "brands", Get(brand, "brandId"), brand);
					Send(context, 201, Obj("root", Arr("brands", new[] { brand })));
				}
				else if (id == null)
					Send(context, 200, Obj("root", Arr("brands", All(account, "brands").ToList())));
				else if (Load(account, "brands", id) != null)
					Send(context, 200, Load(account, "brands", id));
				else
					Error(context, 404, "BRAND_NOT_FOUND", "Brand " + id + " was not found.");
				return;
			}
			if (kind == "templates" || kind == "envelopes")
			{
				string idName = kind == "templates" ? "templateId" : "envelopeId";
				if (method == "POST" && id == null)
				{
					// An envelope made from a templateId is stored as posted, without the
					// template's documents or recipients, so its recipients and documents lists
					// lack them, unlike DocuSign, which builds the envelope from the template.
					XElement definition = Parse(body);
					List<XElement> documents = Documents(definition);
					string status = Get(definition, "status") == "" ? "created" : Get(definition, "status");
					if (kind == "envelopes" && (documents.Count == 0 && Get(definition, "templateId") == "" || status == "sent" && (Get(definition, "emailSubject") == "" || Recipients(definition, null).Element("recipientCount").Value == "0" && !Items(definition, "templateRoles").Any())))
					{
						Error(context, 400, "ENVELOPE_IS_INCOMPLETE", "The Envelope is not Complete. A Complete Envelope Requires Documents, Recipients, Tabs, and a Subject Line.");
						return;
					}
					string newId = Guid.NewGuid().ToString();
					foreach (string name in new[] { idName, "status", "created", "createdDateTime", "statusChangedDateTime", "pageCount" })
						if (definition.Element(name) != null) definition.Element(name).Remove();
					definition.Add(Str(idName, newId), Str("status", status), Str("created", now), Str("createdDateTime", now), Str("statusChangedDateTime", now),
						Str("pageCount", documents.Sum(Pages).ToString()));
					// A status of sent is only stored: no email is sent, and the status never
					// moves on to delivered or completed, unlike DocuSign, where it changes as
					// recipients act.
					Keep(account, kind, newId, definition);
					if (kind == "templates")
						Send(context, 201, Obj("root", Str("templateId", newId), Str("name", Get(definition, "name")), Str("uri", "/templates/" + newId)));
					else
						Send(context, 201, Obj("root", Str("envelopeId", newId), Str("status", status), Str("statusDateTime", now), Str("uri", "/envelopes/" + newId)));
					return;
				}
				if (id == null || id == "status")
				{
					List<XElement> items = All(account, kind).Select(Summary).ToList();
					string from = context.Request.QueryString["from_date"];
					DateTime fromDate;
					// Without from_date, every item is listed, unlike DocuSign's envelope listing,
					// which requires from_date or another filter.
					if (from != null && DateTime.TryParse(from, null, System.Globalization.DateTimeStyles.RoundtripKind, out fromDate))
						items = items.Where(i => DateTime.Parse(Get(i, "statusChangedDateTime"), null, System.Globalization.DateTimeStyles.RoundtripKind) >= fromDate.ToUniversalTime()).ToList();
					int count;
					if (int.TryParse(context.Request.QueryString["count"], out count))
						items = items.Take(count).ToList();
					// totalSetSize is the count left after count is applied, unlike DocuSign,
					// where it counts every match.
					Send(context, 200, Obj("root", Arr(kind == "templates" ? "envelopeTemplates" : "envelopes", items),
						Str("resultSetSize", items.Count.ToString()), Str("totalSetSize", items.Count.ToString())));
					return;
				}
				XElement stored = Load(account, kind, id);
				if (stored == null)
				{
					Error(context, 404, kind == "templates" ? "TEMPLATE_ID_INVALID" : "ENVELOPE_DOES_NOT_EXIST", "Invalid " + idName + " " + id);
					return;
				}
				if (sub == null)
					Send(context, 200, Summary(stored));
				else if (sub == "recipients")
					Send(context, 200, Recipients(stored, kind == "envelopes" ? Get(stored, "status") : null));
				else if (sub == "documents" && parts.Length == 3)
				{
					int order = 0;
					Send(context, 200, Obj("root", Str(idName, id), Arr(kind == "templates" ? "templateDocuments" : "envelopeDocuments", Documents(stored).Select(d =>
						Obj("item", Str("documentId", (++order).ToString()), Str("name", Get(d, "name")), Str("type", "content"), Str("order", order.ToString()))).ToList())));
				}
				else if (sub == "documents")
				{
					int number;
					List<XElement> documents = Documents(stored);
					if (!int.TryParse(parts[3], out number) || number < 1 || number > documents.Count)
					{
						Error(context, 404, "DOCUMENT_DOES_NOT_EXIST", "The document specified was not found.");
						return;
					}
					byte[] bytes = Convert.FromBase64String(Get(documents[number - 1], "documentBase64"));
					context.Response.ContentType = "application/pdf";
					context.Response.ContentLength64 = bytes.Length;
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.OutputStream.Close();
				}
				else if (sub == "views" && method == "POST" && parts.Length == 4)
					Send(context, 201, Obj("root", Str("url", baseUrl.Replace("/restapi", "/views/" + parts[3]) + "?envelopeId=" + id)));
				else
					Error(context, 404, "RESOURCE_NOT_FOUND", "No resource " + string.Join("/", parts));
				return;
			}
			Error(context, 404, "RESOURCE_NOT_FOUND", "No resource " + string.Join("/", parts));
		}

		/// <summary>A template or envelope as listed: the definition without its document contents.</summary>
		static XElement Summary(XElement stored)
		{
			XElement summary = new XElement(stored);
			foreach (XElement content in summary.Descendants("documentBase64").ToList())
				content.Remove();
			summary.Name = "root";
			return summary;
		}
	}
}
