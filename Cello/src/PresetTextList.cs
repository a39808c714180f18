namespace Cello
{
	/// <summary>
	/// The preset texts offered for direct billing lines.
	/// </summary>
	public class PresetTextList : DataObject
	{
		public PresetTextList()
		{
			Open();
		}

		public override bool Open()
		{
			return Open("PresetText_List", "Name");
		}
	}
}
