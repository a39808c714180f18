// Stand-in for the TextAnywhere SMS web service (TextAnywhere_SMS, SOAP, at the setting SMSGateway): answers
// SendSMS under /sms/ with a SendSMSResult code (1 sent, 2 no account, 33 no number, 37 bad text) and keeps each
// message it sends in DATA/sms/N.xml. GET /sms/ lists the kept messages.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace ServicesStandIn
{
	class Sms : Service
	{
		const string Ns = "http://ws.textanywhere.net/TA_SMS";
		static int count;

		public override string Path { get { return "/sms/"; } }

		public override void Handle(HttpListenerContext context, string path)
		{
			string folder = System.IO.Path.Combine(DataFolder, "sms");
			if (context.Request.HttpMethod == "GET")
			{
				XElement list = new XElement("Messages");
				if (Directory.Exists(folder))
					foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f))
						list.Add(XElement.Load(file));
				Reply(context, 200, "text/xml", list.ToString());
				return;
			}
			XElement send = XDocument.Parse(ReadBody(context)).Descendants(XName.Get("SendSMS", Ns)).First();
			Func<string, string> field = name => (string)send.Element(XName.Get(name, Ns)) ?? "";
			int result = 1;
			// Client_ID and Client_Pass only have to be non-empty, so code 2 comes only from a
			// blank one, unlike the real service, which checks them against an account.
			if (field("Client_ID") == "" || field("Client_Pass") == "")
				result = 2;
			else if (!field("DestinationEx").Split(',').All(n => n.Trim().TrimStart('+').Length > 0 && n.Trim().TrimStart('+').All(char.IsDigit)))
				result = 33;
			else if (field("Body") == "" || field("Body").Length > 160)
				result = 37;
			if (result == 1)
			{
				Directory.CreateDirectory(folder);
				XElement message = new XElement("Message", new XAttribute("Received", DateTime.UtcNow.ToString("o")),
					send.Elements().Where(e => e.Name.LocalName != "Client_Pass").Select(e => new XElement(e.Name.LocalName, e.Value)));
				message.Save(System.IO.Path.Combine(folder, DateTime.UtcNow.ToString("yyyyMMddHHmmss") + "-" + Interlocked.Increment(ref count).ToString("0000") + ".xml"));
			}
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
			XDocument response = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
				new XElement(soap + "Body", new XElement(XName.Get("SendSMSResponse", Ns), new XElement(XName.Get("SendSMSResult", Ns), result)))));
			Reply(context, 200, "text/xml; charset=utf-8", response.Declaration + response.ToString());
		}
	}
}
