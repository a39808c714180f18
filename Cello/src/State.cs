namespace Cello
{
	/// <summary>
	/// US states, by the IDs stored against contractors.
	/// </summary>
	public static class State
	{
		/// <summary>
		/// The state's two-letter code, or an empty string when the ID is unknown.
		/// </summary>
		public static string GetCode(int stateID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", stateID);
				return data.Open("State_GetByID") && data.Count > 0 ? data.GetFieldAsString("Code") : string.Empty;
			}
		}
	}
}
