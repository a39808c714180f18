/*
 * Loads a contractor's prepaid cards through PrepaidCard_List and deletes single cards by ID.
 */
namespace Cello
{
	/// <summary>
	/// A contractor's prepaid cards.
	/// </summary>
	public class PrepaidCardList : DataObject
	{
		private int contractorID;

		public PrepaidCardList(int contractorID)
		{
			this.contractorID = contractorID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorID", contractorID);
			return Open("PrepaidCard_List", "Name");
		}

		public bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				// Deletes by card ID alone; contractorID plays no part.
				return data.Execute("PrepaidCard_RemoveByID");
			}
		}
	}
}
