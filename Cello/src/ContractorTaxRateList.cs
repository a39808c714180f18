namespace Cello
{
	/// <summary>
	/// The tax rates of a contractor by tax year.
	/// </summary>
	public class ContractorTaxRateList : DataObject
	{
		private int contractorID;

		public ContractorTaxRateList(int contractorID)
		{
			this.contractorID = contractorID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorID", contractorID);
			return Open("ContractorTaxRate_List", "Year");
		}

		public int ID
		{
			get { return contractorID; }
		}

		public bool Remove(int ID)
		{
			return ContractorTaxRate.Remove(ID);
		}
	}
}
