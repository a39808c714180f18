// Stand-in for HMRC's GovTalk gateway for CIS (MessageHandler, at the setting CISGatewayURL): under /cis/, a
// GovTalk "request" (IR-CIS-VERIFY or IR-CIS-CIS300MR) is kept in DATA/cis/ID.request.xml and acknowledged with a
// correlation ID and a poll interval; a "poll" of that ID answers with the response made from the request: for a
// verification each subcontractor it names with a verification number and tax treatment, for a return a receipt
// listing them. A subcontractor with neither UTR nor NINO, or an unknown correlation ID, gets a GovTalkErrors answer.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace ServicesStandIn
{
	class Cis : Service
	{
		static readonly XNamespace Envelope = "http://www.govtalk.gov.uk/CM/envelope";
		static int verifications;

		public override string Path { get { return "/cis/"; } }

		static string Value(XElement parent, string name)
		{
			XElement element = parent.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
			return element == null ? "" : element.Value.Trim();
		}

		public override void Handle(HttpListenerContext context, string path)
		{
			XElement message = XDocument.Parse(ReadBody(context)).Root;
			string qualifier = Value(message, "Qualifier"), correlation = Value(message, "CorrelationID");
			string folder = System.IO.Path.Combine(DataFolder, "cis");
			Directory.CreateDirectory(folder);
			if (qualifier == "request")
			{
				correlation = Guid.NewGuid().ToString("N").ToUpperInvariant();
				message.Save(System.IO.Path.Combine(folder, correlation + ".request.xml"));
				Answer(context, Value(message, "Class"), "acknowledgement", correlation,
					new XElement(Envelope + "ResponseEndPoint", new XAttribute("PollInterval", "1"), context.Request.Url.ToString()), null, null);
				return;
			}
			string requestFile = System.IO.Path.Combine(folder, correlation + ".request.xml");
			if (qualifier != "poll" || correlation == "" || correlation.Contains("/") || !File.Exists(requestFile))
			{
				Answer(context, Value(message, "Class"), "error", correlation, null, Error("2000", "fatal", "Unknown correlation ID or qualifier"), null);
				return;
			}
			XElement request = XElement.Load(requestFile);
			string messageClass = Value(request, "Class");
			var subcontractors = request.Descendants().Where(e => e.Name.LocalName == "Subcontractor").ToList();
			XElement unnamed = subcontractors.FirstOrDefault(s => Value(s, "UTR") == "" && Value(s, "NINO") == "");
			if (subcontractors.Count == 0 || unnamed != null)
			{
				Answer(context, messageClass, "error", correlation, null, Error("3001", "business",
					"Subcontractor " + (unnamed == null ? "" : Value(unnamed, "TradingName")) + " needs a UTR or a National Insurance number"), null);
				return;
			}
			XNamespace ns;
			XElement body;
			if (messageClass == "IR-CIS-VERIFY")
			{
				ns = "http://www.govtalk.gov.uk/taxation/CISresponse";
				// A subcontractor gets treatment net when its UTR is ten digits and unmatched
				// otherwise. Gross, which HMRC's verification can return, never comes back from
				// this stub. Its verification numbers are V followed by a running count of ten
				// digits.
				body = new XElement(ns + "CISresponse", new XElement(ns + "Contractor", new XElement(ns + "UTR", Value(request, "UTR")), new XElement(ns + "AOref", Value(request, "AOref"))),
					subcontractors.Select(s => new XElement(ns + "Subcontractor",
						new XElement(ns + "Name", Value(s, "TradingName")),
						new XElement(ns + "UTR", Value(s, "UTR")),
						new XElement(ns + "NINO", Value(s, "NINO")),
						new XElement(ns + "VerificationNumber", "V" + (1000000000 + Interlocked.Increment(ref verifications))),
						new XElement(ns + "TaxTreatment", Value(s, "UTR").Length == 10 && Value(s, "UTR").All(char.IsDigit) ? "net" : "unmatched"))),
					new XElement(ns + "Declaration", "yes"));
			}
			else
			{
				ns = "http://www.govtalk.gov.uk/taxation/CISreturn";
				body = new XElement(ns + "SuccessResponse",
					new XElement(ns + "Message", new XAttribute("code", "0000"), "HMRC has received the return of " + subcontractors.Count + " subcontractor(s)"),
					new XElement(ns + "AcceptedTime", DateTime.UtcNow.ToString("s")),
					subcontractors.Select(s => new XElement(ns + "Subcontractor", new XElement(ns + "TradingName", Value(s, "TradingName")),
						new XElement(ns + "UTR", Value(s, "UTR")), new XElement(ns + "TotalPayments", Value(s, "TotalPayments")))));
			}
			Answer(context, messageClass, "response", correlation, null, null, body);
		}

		static XElement Error(string number, string type, string text)
		{
			return new XElement(Envelope + "GovTalkErrors", new XElement(Envelope + "Error",
				new XElement(Envelope + "RaisedBy", "Department"), new XElement(Envelope + "Number", number),
				new XElement(Envelope + "Type", type), new XElement(Envelope + "Text", text), new XElement(Envelope + "Location", "")));
		}

		static void Answer(HttpListenerContext context, string messageClass, string qualifier, string correlation, XElement endPoint, XElement errors, XElement body)
		{
			XElement answer = new XElement(Envelope + "GovTalkMessage",
				new XElement(Envelope + "EnvelopeVersion", "2.0"),
				new XElement(Envelope + "Header", new XElement(Envelope + "MessageDetails",
					new XElement(Envelope + "Class", messageClass), new XElement(Envelope + "Qualifier", qualifier),
					new XElement(Envelope + "Function", "submit"), new XElement(Envelope + "CorrelationID", correlation), endPoint,
					new XElement(Envelope + "GatewayTimestamp", DateTime.UtcNow.ToString("s"))), new XElement(Envelope + "SenderDetails")),
				new XElement(Envelope + "GovTalkDetails", new XElement(Envelope + "Keys"), errors),
				new XElement(Envelope + "Body", body));
			if (qualifier == "response")
				answer.Save(System.IO.Path.Combine(DataFolder, "cis", (correlation == "" ? "unknown" : correlation) + "." + qualifier + ".xml"));
			Reply(context, 200, "text/xml; charset=utf-8", answer.ToString());
		}
	}
}
