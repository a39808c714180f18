namespace Cello
{
/// <summary>
/// List filled from a data table, with one T built and mapped for each row.
/// </summary>
abstract public class GenericBaseCollection<T> : System.Collections.Generic.List<T>
	where T : GenericBaseObject, new()
{
	// Fills list of objects from first table in dataset.
	public bool MapObjects(System.Data.DataSet ds)
	{
		// Fills this list from a dataset (the first table only)
		return ds != null && ds.Tables.Count > 0 && MapObjects(ds.Tables[0]);
	}

	// Adds objects from a datatable to a list.
	public bool MapObjects(System.Data.DataTable dt)
	{
		// This can be used also to update lists dynamically
		Clear();
		// Cleared first, so mapping again replaces the contents instead of adding to them; an
		// empty table leaves an empty list.
		for (int r = 0; r < dt.Rows.Count; r++)
		{
			T delegateObject = new T();
			delegateObject.MapData(dt.Rows[r]);
			Add(delegateObject);
		}
		return true;
	}
}
}
