using System.Data;

namespace Cello
{
	/// <summary>
	/// The agencies, optionally only those of one status (e.g. "Active").
	/// </summary>
	public class AgencyList : DataObject
	{
		private string status = string.Empty;

		public string Status
		{
			set { status = value; }
		}

		public AgencyList()
		{
			Open();
		}

		public override bool Open()
		{
			AddParameter("@Status", status);
			return Open("Agency_List", "Name");
		}

		public override bool Refresh()
		{
			Empty();
			ClearParameters();
			return Open();
		}

		public DataTable GetDataTable()
		{
			return dataSet.Tables[0];
		}
	}
}
