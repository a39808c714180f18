using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A pay rate scheme of the pay rate scheme list.
	/// </summary>
	public class PayRateScheme : DataObject
	{
		private int IDOfPayRateScheme = -1;

		public int ID
		{
			get { return IDOfPayRateScheme; }
		}

		public PayRateScheme(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfPayRateScheme = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfPayRateScheme == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfPayRateScheme", nameOfQuery);
			AddParameter("@ID", IDOfPayRateScheme);
			return Open("PayRateScheme_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				return data.Open("PayRateScheme_Add", ref id) ? id : -1;
			}
		}

		public override bool Remove()
		{
			return Remove(IDOfPayRateScheme);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("PayRateScheme_RemoveByID");
			}
		}
	}
}
