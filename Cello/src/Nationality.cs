/*
 * Loads, adds, saves and removes one nationality row through stored procedures. The constructor
 * either opens an existing row, or first inserts one with New and then opens it. Save writes only
 * the Name field back, after validation.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A nationality of the nationality list.
	/// </summary>
	public class Nationality : DataObject
	{
		private int IDOfNationality = -1;

		public int ID
		{
			get { return IDOfNationality; }
		}

		public Nationality(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfNationality = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// This is reached when New returned -1 because the insert failed, so the constructor
			// throws.
			if (IDOfNationality == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfNationality", nameOfQuery);
			AddParameter("@ID", IDOfNationality);
			return Open("Nationality_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// The added row's ID comes back in the output parameter; -1 means the insert
				// failed.
				return data.Open("Nationality_Add", ref id) ? id : -1;
			}
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList)) return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfNationality);
				data.AddParameter("@Name", GetFieldAsString("Name"));
				return data.Execute("Nationality_UpdateByID");
			}
		}

		public override bool Remove()
		{
			return Remove(IDOfNationality);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("Nationality_RemoveByID");
			}
		}
	}
}
