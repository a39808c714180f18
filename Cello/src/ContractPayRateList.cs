/*
 * Loads a contract's pay rates through ContractPayRate_ListByContract, filtered by both contractor
 * and contract ID. The constructor opens it at once, and Open adds both parameters each time it is
 * called.
 */
namespace Cello
{
	/// <summary>
	/// The pay rates of a contractor's contract.
	/// </summary>
	public class ContractPayRateList : DataObject
	{
		private int contractorID;
		private int contractID;

		public ContractPayRateList(int contractorID, int contractID)
		{
			this.contractorID = contractorID;
			this.contractID = contractID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorID", contractorID);
			AddParameter("@ContractID", contractID);
			return Open("ContractPayRate_ListByContract");
		}
	}
}
