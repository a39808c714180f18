/*
 * Holds the ranks returned by Rank_List for the two stored filters. Both constructors set those
 * filters and load at once through Open. Remove deletes one rank by ID with its own DataObject, so
 * it does not reload this list.
 */
namespace Cello
{
	/// <summary>
	/// The ranks of an agency or of a department (-1 leaves a filter out).
	/// </summary>
	public class RankList : DataObject
	{
		private int IDOfAgency;
		private int IDOfDepartment;

		public RankList() : this(-1, -1)
		{
		}

		public RankList(int agencyID, int departmentID)
		{
			IDOfAgency = agencyID;
			IDOfDepartment = departmentID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@AgencyID", IDOfAgency);
			AddParameter("@DepartmentID", IDOfDepartment);
			return Open("Rank_List", "Priority");
		}

		public bool Remove(int ID, ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				if (data.Execute("Rank_RemoveByID"))
					return true;
			}
			errorList.Add("The rank could not be removed.");
			return false;
		}
	}
}
