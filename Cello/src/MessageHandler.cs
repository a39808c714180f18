/*
 * Builds a GovTalk message for one contractor from their name, UTR and NI number, posts it as XML
 * to the gateway, then polls for as long as the gateway keeps acknowledging. Sent is raised after
 * the first acknowledgement, Recived when polling ends, and Validated only for a response without
 * errors. Failures go to Log rather than being thrown. The whole exchange runs on the calling
 * thread, blocking it through every sleep and request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Cello
{
	public delegate void MessageSent(int contractorID);
	public delegate void MessageRecived(int contractorID);
	public delegate void MessageValidated(int contractorID);

	/// <summary>
	/// Sends a contractor's CIS return or verification request to the GovTalk gateway named by
	/// the CISGatewayURL setting, and reports each step: sent, receipt confirmed, validated.
	/// </summary>
	public class MessageHandler
	{
		/// <summary>
		/// In one call these fire in the order Sent, Recived, Validated, each at most once, and
		/// each carries the contractor ID given to the constructor.
		/// </summary>
		public event MessageSent Sent;
		public event MessageRecived Recived;
		public event MessageValidated Validated;

		private int contractorID;
		private bool live;

		public MessageHandler(int contractorID, bool live)
		{
			this.contractorID = contractorID;
			this.live = live;
		}

		public void SendMessage()
		{
			GovtalkReturn message = new GovtalkReturn();
			using (Contractor contractor = new Contractor(contractorID))
			{
				// The trading name is forenames and surname joined by a space and then trimmed, so
				// a blank forename leaves just the surname.
				message.Body.IRenvelope.CISreturn.Subcontractor.TradingName = (contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname")).Trim();
				message.Body.IRenvelope.CISreturn.Subcontractor.UTR = contractor.GetFieldAsString("CISUTR");
				message.Body.IRenvelope.CISreturn.Subcontractor.NINO = contractor.GetFieldAsString("NINumber");
			}
			Send(message);
		}

		public void SendValidation()
		{
			GovTalkValidate message = new GovTalkValidate();
			message.Header.MessageDetails.Class = "IR-CIS-VERIFY";
			using (Contractor contractor = new Contractor(contractorID))
			{
				message.Body.IRenvelope.CISrequest.Subcontractor.TradingName = (contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname")).Trim();
				message.Body.IRenvelope.CISrequest.Subcontractor.UTR = contractor.GetFieldAsString("CISUTR");
				message.Body.IRenvelope.CISrequest.Subcontractor.NINO = contractor.GetFieldAsString("NINumber");
			}
			Send(message);
		}

		private void Send(GovTalkMessage message)
		{
			// A live handler sends GatewayTest "0", otherwise "1". Every poll copies the same
			// value.
			message.Header.MessageDetails.GatewayTest = live ? "0" : "1";
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// The gateway acknowledges a request with a correlation ID and a poll interval, and answers polls
					// of that ID with acknowledgements until the response (or an error) is ready.
					string url = Setting.Global.GetFieldAsString("CISGatewayURL");
					XElement answer = Post(client, url, message);
					// A first answer with any other qualifier ends the exchange with a log entry
					// and raises no events.
					if (Field(answer, "Qualifier") != "acknowledgement")
					{
						Log.AddMessage("The CIS message was not accepted by the gateway: " + Field(answer, "Text"));
						return;
					}
					if (Sent != null) Sent(contractorID);
					while (Field(answer, "Qualifier") == "acknowledgement")
					{
						XElement endPoint = answer.Descendants().FirstOrDefault(e => e.Name.LocalName == "ResponseEndPoint");
						int interval;
						// Waits the PollInterval seconds given on ResponseEndPoint, or 10 seconds
						// when the element or a whole-number attribute is missing. For example,
						// PollInterval="2" gives a sleep of 2000 ms.
						Thread.Sleep(1000 * (endPoint != null && int.TryParse((string)endPoint.Attribute("PollInterval"), out interval) ? interval : 10));
						// A non-blank endpoint replaces the URL for this poll and all later ones.
						if (endPoint != null && endPoint.Value.Trim() != "")
							url = endPoint.Value.Trim();
						// A poll carries only the class, the correlation ID from the latest answer
						// and the test flag, with no body.
						GovTalkMessage poll = new GovTalkMessage();
						poll.Header.MessageDetails.Class = message.Header.MessageDetails.Class;
						poll.Header.MessageDetails.Qualifier = "poll";
						poll.Header.MessageDetails.CorrelationID = Field(answer, "CorrelationID");
						poll.Header.MessageDetails.GatewayTest = message.Header.MessageDetails.GatewayTest;
						answer = Post(client, url, poll);
					}
					if (Recived != null) Recived(contractorID);
					// The gateway answers with a GovTalkErrors block when the message is rejected.
					if (Field(answer, "Qualifier") == "response" && Field(answer, "GovTalkErrors") == "")
					{
						if (Validated != null) Validated(contractorID);
					}
					else
						Log.AddMessage("The CIS message was rejected: " + Field(answer, "Text"));
				}
			}
			catch (Exception ex)
			{
				// Network errors, non-success HTTP statuses and unparsable replies all end here,
				// after any events that have already fired.
				Log.AddException(ex);
			}
		}

		private static XElement Post(HttpClient client, string url, GovTalkMessage message)
		{
			StringBuilder xml = new StringBuilder();
			using (StringWriter writer = new StringWriter(xml))
				new XmlSerializer(message.GetType()).Serialize(writer, message);
			// Blocks on Result. EnsureSuccessStatusCode throws for any non-2xx status, and Send
			// catches it.
			HttpResponseMessage response = client.PostAsync(url, new StringContent(xml.ToString(), Encoding.UTF8, "text/xml")).Result;
			response.EnsureSuccessStatusCode();
			return XElement.Parse(response.Content.ReadAsStringAsync().Result);
		}

		/// <summary>The text of the first element of that name in a gateway answer, or "".</summary>
		private static string Field(XElement answer, string name)
		{
			// Matches by local name only, so an element in any namespace counts.
			XElement element = answer.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
			return element == null ? "" : element.Value.Trim();
		}
	}
}
