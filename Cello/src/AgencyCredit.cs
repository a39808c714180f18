namespace Cello
{
	/// <summary>
	/// One debtor account of an agency in the accounts package, with its credit terms.
	/// </summary>
	public class AgencyCredit : GenericBaseObject
	{
		public string Account { get; set; }
		public string Currency { get; set; }
		public int CreditDays { get; set; }
		public float CreditLimit { get; set; }
		public float Balance { get; set; }

		public override bool MapData(System.Data.DataRow row)
		{
			Account = GetString(row, "Account");
			Currency = GetString(row, "Currency");
			CreditDays = GetInt(row, "CreditDays");
			CreditLimit = GetFloat(row, "CreditLimit");
			Balance = GetFloat(row, "Balance");
			return true;
		}
	}

	/// <summary>
	/// The debtor accounts of an agency, found by its reference.
	/// </summary>
	public class AgencyCreditCollection : GenericBaseCollection<AgencyCredit>
	{
		public static AgencyCreditCollection GetAgencyDebtorInfo(string agencyReference)
		{
			AgencyCreditCollection collection = new AgencyCreditCollection();
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Reference", agencyReference);
				if (data.Open("Agency_GetDebtorInfo"))
					collection.MapObjects(data.DataTable);
			}
			return collection;
		}
	}
}
