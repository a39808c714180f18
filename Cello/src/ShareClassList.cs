/*
 * Builds an in-memory ShareClasses table of 26 rows, IDs 0 to 25, each described by one character
 * from Chr.
 */
namespace Cello {
	using System.Data;
	using System.Text;

	public class ShareClassList : DataObject {
		public const string MESSAGE_AVAILABLELETTERS = "The following share classes are available:";

		public ShareClassList () {
			AddTable("ShareClasses");
			AddColumn("ID", typeof(int));
			AddColumn("Description", typeof(string));
			for(int iLoop = 0; iLoop < 26; iLoop++) {
				DataRow drc = NewRow();
				drc["ID"] = iLoop;
				drc["Description"] = Chr(65 + iLoop);
				AddNewRow(drc);
			}
		}

		/// <summary>
		/// Decodes one byte, 65 plus the ID, through Encoding.Default and keeps only the first
		/// char; ID 2 gives byte 67.
		/// </summary>
		private static char Chr (int i) {
			byte[] oneByte = new byte[2];
			oneByte[0] = (byte)i;
			oneByte[1] = 0;

			return Encoding.Default.GetChars(oneByte)[0];
		}

		/// <summary>
		/// As a static initializer this is built once, from the setting as it stands when the class
		/// first initializes.
		/// </summary>
		public static string ERROR_ALREADYINUSE = "This share class is already in use by another " + Setting.Global.ContractorNameSingular + ".";
	}
}
