/*
 * Returns a TextAnywhere sender when the provider code matches, otherwise null, so callers must
 * check for null.
 */
namespace Cello {

	public static class SMSMessageFactory {

		public static SMSMessage GetClass () {
			if(Setting.Global.GetFieldAsString("SMSProviderCode") == SMSMessage.SMSPROVIDER_TEXTANYWHERE) {
				return new TextAnywhereSMSMessage();
			}

			return null;
		}
	}
}
