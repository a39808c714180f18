using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Cello.net.textanywhere.ws
{
	/// <summary>
	/// SOAP client of the TextAnywhere SMS web service; the address is the SMSGateway setting.
	/// </summary>
	[WebServiceBinding(Name = "TextAnywhere_SMSSoap", Namespace = "http://ws.textanywhere.net/TA_SMS")]
	public class TextAnywhere_SMS : SoapHttpClientProtocol
	{
		public TextAnywhere_SMS()
		{
			Url = Setting.Global.GetFieldAsString("SMSGateway");
		}

		/// <summary>
		/// Sends one message; the result code says whether it was sent (1) or why not.
		/// </summary>
		[SoapDocumentMethod("http://ws.textanywhere.net/TA_SMS/SendSMS", RequestNamespace = "http://ws.textanywhere.net/TA_SMS", ResponseNamespace = "http://ws.textanywhere.net/TA_SMS", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int SendSMS(string Client_ID, string Client_Pass, string Client_Ref, string Billing_Ref, int Connection, string Originator, int OType, string DestinationEx, string Body, int SMS_Type, int Reply_Type)
		{
			object[] results = Invoke("SendSMS", new object[] { Client_ID, Client_Pass, Client_Ref, Billing_Ref, Connection, Originator, OType, DestinationEx, Body, SMS_Type, Reply_Type });
			return (int)results[0];
		}
	}
}
