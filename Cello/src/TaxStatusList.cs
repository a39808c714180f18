/*
 * Loads all CISTaxStatus rows on construction; its StatusTypes is a distinct type from
 * TaxStatus's, with equal values.
 */
namespace Cello {

	public class TaxStatusList : DataObject {

		public enum StatusTypes {
			Unmatched = 0,
			Gross = 1,
			Standard = 2,
			Higher = 3
		}

		public TaxStatusList () {
			this.Open();
		}

		public override bool Open () {
			return OpenTable("CISTaxStatus");
		}

		public override bool Refresh () {
			return base.Refresh();
		}
	}
}
