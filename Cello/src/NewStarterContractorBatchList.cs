using System;

namespace Cello {
	/// <summary>Used for managing new starter contractor batch lists.</summary>
	public class NewStarterContractorBatchList : DataObject {

		/// <summary>The contractor agency id.</summary>
		private int _AgencyID;
		public int AgencyID {
			get { return _AgencyID; }
		}

		/// <summary>Creates a new NewStarterContractorBatchList object.</summary>
		public NewStarterContractorBatchList(int AgencyIDIn) {
			_AgencyID = AgencyIDIn;

			Open();
		}

		/// <summary>Opens a NewStarterContractorBatchList.</summary>
		/// <returns>True if the NewStarterContractorBatchList is opened successfully. Otherwise false.</returns>
		public override bool Open() {
			Parameters.Add("@AgencyID", AgencyID);
			Parameters.Add("@Status", 0);
			return Open("NewStarterContractorBatch_List", "ID");
		}

		public override bool Refresh() {

			return base.Refresh();
		}


		/// <summary>Removes a NewStarterContractorBatch from the SQL database.</summary>
		/// <returns>True if the contractor was removed successfully. Otherwise false.</returns>
		public bool Remove(int ID, ref StringList errorList) {
			// Each remove opens the full batch by ID first, which reads its row before deleting
			// it.
			using (NewStarterContractorBatch docUSignEnvelope = new NewStarterContractorBatch(ID)) {
				return docUSignEnvelope.Remove(ref errorList);
			}
		}

		/// <summary>
		/// Sends the IDs as one comma-separated string, e.g. {4, 17, 9} becomes "4,17,9"; an empty
		/// array sends an empty string.
		/// </summary>
		public static bool CreateContractorsFromNewStarters(int[] IDList) {
			string IDListString = String.Empty;
			foreach (int ID in IDList) {
				if (IDListString != String.Empty) {
					IDListString += ",";
				}

				IDListString += ID.ToString();
			}

			using (DataObject d = new DataObject()) {
				d.AddParameter("@IDList", IDListString);
				return d.Execute("NewStarterContractorBatch_CreateContractorsFromIDList");
			}
		}

	}
}
