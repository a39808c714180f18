namespace Cello
{
	/// <summary>
	/// The benefit scheme templates.
	/// </summary>
	public class SchemeTemplateList : DataObject
	{
		public SchemeTemplateList()
		{
			Open();
		}

		public override bool Open()
		{
			return Open("SchemeTemplate_List", "Name");
		}
	}
}
