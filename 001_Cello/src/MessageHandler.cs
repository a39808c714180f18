using System;
using System.IO;
using System.Net.Http;
using System.Text;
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
			message.Header.MessageDetails.GatewayTest = live ? "0" : "1";
			StringBuilder xml = new StringBuilder();
			using (StringWriter writer = new StringWriter(xml))
				new XmlSerializer(message.GetType()).Serialize(writer, message);

			try
			{
				using (HttpClient client = new HttpClient())
				{
					HttpResponseMessage response = client.PostAsync(Setting.Global.GetFieldAsString("CISGatewayURL"), new StringContent(xml.ToString(), Encoding.UTF8, "text/xml")).Result;
					if (Sent != null) Sent(contractorID);
					if (!response.IsSuccessStatusCode)
						return;
					if (Recived != null) Recived(contractorID);
					// The gateway answers with a GovTalkErrors block when the message is rejected.
					if (!response.Content.ReadAsStringAsync().Result.Contains("GovTalkErrors") && Validated != null)
						Validated(contractorID);
				}
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
			}
		}
	}
}
