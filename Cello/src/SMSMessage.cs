/*
 * Base class for SMS senders. It holds the shared error texts that subclasses add to a caller's
 * StringList, the per-sender length limit, and the settings check that each send runs first.
 * SMSMessageFactory picks the subclass from the SMSProviderCode setting. Of the two SendMessage
 * overloads, one takes a contractor ID and the other an explicit originator.
 */
namespace Cello {
	public abstract class SMSMessage {
		public const string SMSPROVIDER_TEXTANYWHERE = "TEXTANYWHERE";
		public const int MAXMESSAGE_LENGTH = 160;

		protected const string ERROR_SMSSETTINGSBLANK = "SMS provider account settings are missing.";
		protected const string ERROR_NETWORK = "Network error sending message:";
		protected const string ERROR_MOBILEBLANK = "Mobile number not specified or invalid.";
		protected const string ERROR_DONOTTEXT = "Set to not receive Text messages.";
		protected const string ERROR_AUTHENTFAILED = "Account not found or suspended.";
		protected const string ERROR_NOCREDIT = "Account has no message credits.";
		protected const string ERROR_INVALIDFORMAT = "Invalid message format:";
		protected const string ERROR_MESSAGEFORMAT = "Message text is invalid.";
		protected const string ERROR_PROVIDERERROR = "Provider reported general error sending message.";

		/// <summary>
		/// A value of -1 means no limit in TextAnywhereSMSMessage's length check, and its
		/// constructor replaces it with MAXMESSAGE_LENGTH.
		/// </summary>
		protected int maximumMessageLength = -1;

		public SMSMessage () {
			// nothing to do
		}

		public abstract bool SendMessage (int contractorID, string mobileNumber, string messageText, ref StringList errorList);

		public abstract bool SendMessage (string mobileNumber, string originator, string messageText, ref StringList errorList);

		public abstract bool SendPaymentMessage (ContractorPayment contractorPayment, ref StringList errorList);

		/// <summary>
		/// For TEXTANYWHERE, only the username, password and originator must be non-empty. Any
		/// other provider code also needs a gateway and a port that passes Helper.IsValidInt and is
		/// at least 1, so port 0 fails.
		/// </summary>
		public bool AreAccountSettingsValid () {
			if(Setting.Global.GetFieldAsString("SMSProviderCode") == SMSPROVIDER_TEXTANYWHERE) {
				if(Setting.Global.GetFieldAsString("SMSUsername") == string.Empty || Setting.Global.GetFieldAsString("SMSPassword") == string.Empty || Setting.Global.GetFieldAsString("SMSOriginator") == string.Empty) {
					return false;
				}
			} else {
				if(Setting.Global.GetFieldAsString("SMSUsername") == string.Empty || Setting.Global.GetFieldAsString("SMSPassword") == string.Empty || Setting.Global.GetFieldAsString("SMSOriginator") == string.Empty) {
					return false;
				}

				if(Setting.Global.GetFieldAsString("SMSGateway") == string.Empty || Helper.IsValidInt(Setting.Global.GetFieldAsInt("SMSPort")) == false || Setting.Global.GetFieldAsInt("SMSPort") < 1) {
					return false;
				}
			}

			return true;
		}
	}
}
