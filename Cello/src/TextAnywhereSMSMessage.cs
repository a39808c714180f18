/*
 * Sends SMS through the TextAnywhere web service. The contractor and payment entry points check
 * the settings and inputs, turn a leading "00" into "+", pick the originator, and hand off to the
 * core SendMessage. That method throws on empty arguments, enforces the length limit, calls
 * SendSMS, and turns the result code or any exception into text in errorList. The payment path
 * first fills the SMSPaymentText template through ParseSMSMessage.
 */
namespace Cello {
	using System;
	using System.Reflection;

	using Cello.net.textanywhere.ws;

	internal class TextAnywhereSMSMessage : SMSMessage {
		bool testMode;

		public TextAnywhereSMSMessage () {
			// Enables the length check in the core SendMessage; with the base value of -1, any
			// length would pass.
			maximumMessageLength = MAXMESSAGE_LENGTH;
		}

		/// <summary>
		/// These checks add to errorList and return false, so the core overload, which throws on
		/// empty values, never receives them from here.
		/// </summary>
		public override bool SendMessage (int contractorID, string mobileNumber, string messageText, ref StringList errorList) {
			if(AreAccountSettingsValid() == false) {
				errorList.Add(ERROR_SMSSETTINGSBLANK);
				return false;
			}
			if(mobileNumber == string.Empty) {
				errorList.Add(ERROR_MOBILEBLANK);
				return false;
			}
			if(messageText == string.Empty) {
				errorList.Add(ERROR_MESSAGEFORMAT);
				return false;
			}
			if(mobileNumber.StartsWith("00")) {
				mobileNumber = "+" + mobileNumber.Substring(2);
			}

			string originator = GetOriginatorForContractor(contractorID);
			return SendMessage(mobileNumber, originator, messageText, ref errorList);
		}

		/// <summary>
		/// Missing settings return false. A blank mobile, an opted-out contractor or an empty built
		/// message add their reason to errorList but return true, and only the core send decides
		/// otherwise.
		/// </summary>
		public override bool SendPaymentMessage (ContractorPayment contractorPayment, ref StringList errorList) {
			if(AreAccountSettingsValid() == false) {
				errorList.Add(ERROR_SMSSETTINGSBLANK);
				return false;
			}

			string mobileNumber = string.Empty;
			int contractorID = -1;
			bool dontSendText = false;
			// The contractor is disposed once these three fields are read; ParseSMSMessage loads
			// it again separately.
			using(Contractor contractor = contractorPayment.GetContractor()) {
				mobileNumber = contractor.GetFieldAsString("Mobile");
				contractorID = contractor.GetFieldAsInt("ID");
				dontSendText = contractor.GetFieldAsBool("DontSendText");
			}

			string originator = GetOriginatorForContractor(contractorID);

			if(mobileNumber == string.Empty) {
				errorList.Add(ERROR_MOBILEBLANK);
				return true;
			}

			if(dontSendText) {
				errorList.Add(ERROR_DONOTTEXT);
				return true;
			}

			if(mobileNumber.StartsWith("00")) {
				mobileNumber = "+" + mobileNumber.Substring(2);
			}

			// build message text from elements
			string messageText = ParseSMSMessage(contractorPayment, Setting.Global.GetFieldAsString("SMSPaymentText"));

			if(messageText == string.Empty) {
				errorList.Add(ERROR_MESSAGEFORMAT);
				return true;
			}

			return SendMessage(mobileNumber, originator, messageText, ref errorList);
		}

		/// <summary>
		/// Unlike the entry points, this throws for empty values. It repeats the "00" rewrite so
		/// direct callers get the same form; a number already rewritten starts with "+" and stays
		/// unchanged.
		/// </summary>
		public override bool SendMessage (string mobileNumber, string originator, string messageText, ref StringList errorList) {
			if(mobileNumber == string.Empty) {
				throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "mobileNumber");
			}
			if(originator == string.Empty) {
				throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "originator");
			}
			if(messageText == string.Empty) {
				throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "messageText");
			}
			if(mobileNumber.StartsWith("00")) {
				mobileNumber = "+" + mobileNumber.Substring(2);
			}

			// A 161-character text is refused here with ERROR_MESSAGEFORMAT before any network
			// call.
			if(maximumMessageLength != -1 && messageText.Length > maximumMessageLength) {
				errorList.Add(ERROR_MESSAGEFORMAT);
				return false;
			}

			string userName = Setting.Global.GetFieldAsString("SMSUsername");
			string password = Setting.Global.GetFieldAsString("SMSPassword");

			TextAnywhere_SMS webservice = null;

			// Any exception, including one from creating the client, is reported as ERROR_NETWORK
			// with its message on a new line. The finally block disposes the client either way.
			try {
				webservice = new TextAnywhere_SMS();
				int service = 2;

				if(testMode) {
					service = 1;
				}

				int sendResult = webservice.SendSMS(userName, password,
					"Cello_1",
					"Cello",
					service,
					originator,
					1,
					mobileNumber,
					messageText,
					0,
					0);

				// Result 1 means sent. Codes not listed here are reported as a provider error.
				if(sendResult == 1) {
					return true;
				} else if(sendResult == 2 || sendResult == 22) {
					errorList.Add(ERROR_AUTHENTFAILED);
					return false;
				} else if(sendResult == 31) {
					errorList.Add(ERROR_NOCREDIT);
					return false;
				} else if(sendResult == 33) {
					errorList.Add(ERROR_MOBILEBLANK);
					return false;
				} else if(sendResult == 37 || sendResult == 35) {
					errorList.Add(ERROR_MESSAGEFORMAT);
					return false;
				} else if(sendResult == 4) {
					errorList.Add(ERROR_PROVIDERERROR);
					return false;
				} else {
					errorList.Add(ERROR_PROVIDERERROR);
					return false;
				}
			} catch(Exception exception) {
				errorList.Add(ERROR_NETWORK + "\r\n" + exception.Message);
				return false;
			} finally {
				if(webservice != null) {
					webservice.Dispose();
				}
			}

			return true;
		}

		/// <summary>
		/// Starts from the SMSOriginator setting. When the contractor is linked to an accounts
		/// database (ID not -1) whose Description is non-empty, that Description is used instead.
		/// </summary>
		public string GetOriginatorForContractor (int contractorID) {
			string originator = Setting.Global.GetFieldAsString("SMSOriginator");

			int accountsDatabaseLinkID = Contractor.GetIDOfLinkedACsDatabase(contractorID);

			if(accountsDatabaseLinkID != -1) {
				using(AccountsDatabaseLink accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(accountsDatabaseLinkID)) {
					if(accountsDatabaseLink.GetFieldAsString("Description") != string.Empty) {
						originator = accountsDatabaseLink.GetFieldAsString("Description");
					}
				}
			}

			// An originator of 10 or more characters is cut to its first 9, so "ABCDEFGHIJ"
			// becomes "ABCDEFGHI", while a 9-character one is kept.
			if(originator.Length >= 10) {
				originator = originator.Substring(0, 9);
			}

			return originator;
		}

		/// <summary>
		/// Parse SMS format text.
		/// *first* - Forename
		/// *last*  - Surname
		/// *code*	- Reference
		/// *net*	- Net amount
		/// *title*	- Title
		/// </summary>
		/// <param name="Message">The message.</param>
		/// <returns>string</returns>
		private string ParseSMSMessage (ContractorPayment contractorPayment, string Message) {
			string first = "";
			string last = "";
			string code = "";
			string title = "";
			string net = "";
			// If reading the payment or contractor fails, the error is logged, and finally still
			// replaces every placeholder, using empty text for any value not yet read.
			try {
				net = contractorPayment.GetFieldAsString("Net");

				using(Contractor contractor = contractorPayment.GetContractor()) {
					first = contractor.GetFieldAsString("Forenames");
					last = contractor.GetFieldAsString("Surname");
					code = contractor.GetFieldAsString("Reference");
					int TitleID = contractor.GetFieldAsInt("TitleID");

					// A TitleID of -1 leaves title empty, so *title* is replaced with nothing.
					if(TitleID != -1) {
						using(Code knownAs = new Code(TitleID)) {
							title = knownAs.GetFieldAsString("Description");
						}
					}
				}
			}
			catch(Exception error) {
				Log.AddException("Error Parsing SMS text " + error.Message, error, true);
			}
			finally {
				Message = Message.Replace("*net*", net);
				Message = Message.Replace("*first*", first);
				Message = Message.Replace("*last*", last);
				Message = Message.Replace("*code*", code);
				Message = Message.Replace("*title*", title);
			}
			return Message;
		}
	}
}
