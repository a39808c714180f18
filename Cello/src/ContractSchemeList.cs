/*
 * Loads the schemes of one contract ordered by Name and deletes them through ContractScheme's
 * static Remove. It also offers a separate query that lists schemes by contractor.
 */
using System.Collections.Generic;

namespace Cello
{
	public class ContractSchemeList : DataObject
	{
        public int ContractID { get; private set; }

		public ContractSchemeList(int ContractID)
		{
            this.ContractID = ContractID;
            Open();
        }

		public override bool Open()
		{
			// Parameters are cleared first so that reopening starts from an empty parameter set.
			ClearParameters();
            AddParameter("ContractID", ContractID);
			return Open("ContractScheme_List", "Name");
		}

		public bool Remove(int ID)
		{
			return ContractScheme.Remove(ID);
		}
		public static DataObject GetTimesheetListByContractor(int ContractorID)
		{
			DataObject data = new DataObject();
			data.AddParameter("ContractorID", ContractorID);
			data.Open("ContractScheme_ListByContractor");
			return data;
		}
	}
}
