namespace Cello
{
	/// <summary>
	/// The bank accounts of the system itself.
	/// </summary>
	public class BankAccountSystemList : DataObject
	{
		public BankAccountSystemList()
		{
			Open();
		}

		public override bool Open()
		{
			return Open("BankAccountSystem_List", "Name");
		}

		public Bank GetBank(int rowIndex)
		{
			return new Bank(GetFieldAsInt(rowIndex, "BankID"));
		}
	}
}
