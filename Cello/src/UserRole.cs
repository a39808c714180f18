/*
 * Loads, creates, saves and removes one user role through stored procedures, with the role's ID as
 * the key for each call. Constructing with -1 first runs New to insert a row and get its ID, and
 * then Open reads that row. Save sends the name and every permission value back by that ID.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A user role with its rights.
	/// </summary>
	public class UserRole : DataObject
	{
		/// <summary>
		/// Stays -1 only when New fails to return an ID, and Open then throws instead of running
		/// the query.
		/// </summary>
		private int IDOfUserRole = -1;

		public int ID
		{
			get { return IDOfUserRole; }
		}

		public UserRole(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfUserRole = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfUserRole == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfUserRole", nameOfQuery);
			AddParameter("@ID", IDOfUserRole);
			return Open("UserRole_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The output parameter @ID brings the new key back into id. A failed query gives
				// -1, so the constructor's following Open throws.
				return data.Open("UserRole_Add", ref id) ? id : -1;
			}
		}

		public override bool Save(ref StringList errorList)
		{
			// Nothing is written when Validate returns false.
			if (!Validate(ref errorList)) return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfUserRole);
				data.AddParameter("@Name", GetFieldAsString("Name"));
				data.AddParameter("@PermissionValueForAgencies", GetField("PermissionValueForAgencies"));
				data.AddParameter("@PermissionValueForContractors", GetField("PermissionValueForContractors"));
				data.AddParameter("@PermissionValueForTimesheets", GetField("PermissionValueForTimesheets"));
				data.AddParameter("@PermissionValueForAgencyInvoices", GetField("PermissionValueForAgencyInvoices"));
				data.AddParameter("@PermissionValueForAgencyPayments", GetField("PermissionValueForAgencyPayments"));
				data.AddParameter("@PermissionValueForContractorPayments", GetField("PermissionValueForContractorPayments"));
				data.AddParameter("@PermissionValueForIntroducers", GetField("PermissionValueForIntroducers"));
				data.AddParameter("@PermissionValueForSystem", GetField("PermissionValueForSystem"));
				return data.Execute("UserRole_UpdateByID");
			}
		}

		public override bool Remove()
		{
			return Remove(IDOfUserRole);
		}

		/// <summary>
		/// The static form removes any role by its ID without loading the role first.
		/// </summary>
		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("UserRole_RemoveByID");
			}
		}
	}
}
