using System.Reflection;

namespace Cello
{
	/// <summary>
	/// The MLC (Maritime Labour Convention) record of an agency and the template it uses.
	/// </summary>
	public class AgencyMLC : DataObject
	{
		private int IDOfAgency;
		private MLCTemplate template;

		public AgencyMLC(int agencyID)
		{
			IDOfAgency = agencyID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfAgency == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAgency", nameOfQuery);
			AddParameter("@AgencyID", IDOfAgency);
			return Open("AgencyMLC_GetByAgencyID");
		}

		/// <summary>
		/// Selecting a template stores it against the agency and loads it.
		/// </summary>
		public int MLCTemplateID
		{
			set
			{
				SetFieldValue("MLCTemplateID", value);
				using (DataObject data = new DataObject())
				{
					data.AddParameter("@AgencyID", IDOfAgency);
					data.AddParameter("@MLCTemplateID", value);
					data.Execute("AgencyMLC_SetTemplate");
				}
				template = value > 0 ? new MLCTemplate(value) : null;
			}
		}

		public MLCTemplate Template
		{
			get { return template; }
		}

		public MLCTemplateItemList ItemList()
		{
			return new MLCTemplateItemList(GetFieldAsInt("MLCTemplateID"));
		}

		public MLCTemplatePageList PageList()
		{
			return new MLCTemplatePageList(GetFieldAsInt("MLCTemplateID"));
		}
	}
}
