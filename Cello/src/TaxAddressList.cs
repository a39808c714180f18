/*
 * Loads TaxAddress_List when constructed. Remove opens the single TaxAddress by ID, disposes it
 * afterwards, and reports failures through errorList.
 */
namespace Cello {

	public class TaxAddressList : DataObject {

		public TaxAddressList () {
			this.Open();
		}

		public override bool Open () {
			return Open("TaxAddress_List", "Name");
		}

		public override bool Refresh () {
			return base.Refresh();
		}

		public bool Remove (int ID, ref StringList errorList) {
			using(TaxAddress taxAddress = new TaxAddress(ID)) {
				return taxAddress.Remove(ref errorList);
			}
		}
	}
}
