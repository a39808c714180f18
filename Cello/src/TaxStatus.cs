/*
 * Reads one CISTaxStatus row by ID and maps its Type text onto StatusTypes.
 */
namespace Cello {

	/// <summary>
	/// Summary description for TaxStatus.
	/// </summary>
	internal class TaxStatus : DataObject {

		public enum StatusTypes {
			Unmatched = 0,
			Gross = 1,
			Standard = 2,
			Higher = 3
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="TaxStatusID"></param>
		public TaxStatus(int TaxStatusID) {
			OpenTable("CISTaxStatus", TaxStatusID);

		}

		/// <summary>
		/// GetStatusTypeFromID
		/// </summary>
		/// <param name="TaxStatusID"></param>
		/// <returns></returns>
		public static StatusTypes GetStatusTypeFromID(int TaxStatusID) {
			string StatusName;
			StatusTypes StatusType;
			using(TaxStatus taxStatus = new TaxStatus(TaxStatusID)) {
				// Spaces are removed and the text is uppercased before it is compared with the
				// uppercased enum names. "gross" becomes GROSS and yields Gross, while "Higher
				// Rate" becomes HIGHERRATE, matches nothing and falls to Unmatched, as does empty
				// text.
				StatusName = taxStatus.GetFieldAsString("Type").Replace(" ", "").ToUpper();
				if(StatusName == StatusTypes.Gross.ToString().ToUpper()) {
					StatusType = StatusTypes.Gross;
				}else if(StatusName == StatusTypes.Higher.ToString().ToUpper()) {
					StatusType = StatusTypes.Higher;
				}else if(StatusName == StatusTypes.Standard.ToString().ToUpper()) {
					StatusType = StatusTypes.Standard;
				} else {
					StatusType = StatusTypes.Unmatched;
				}
			}
			return StatusType;
		}
	}
}
