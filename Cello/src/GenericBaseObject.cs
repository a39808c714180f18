using System;

namespace Cello
{
/// <summary>
/// Base for row-mapped objects. A database null turns into a sentinel value, so a stored value
/// equal to a sentinel reads back the same as null.
/// </summary>
public abstract class GenericBaseObject
{
	#region CLASS VARIABLES
	/// <summary>
	/// Sentinels are public static fields rather than constants, so any code can change them, which
	/// changes what later reads count as null.
	/// </summary>
	public static DateTime NullDateTime = DateTime.MinValue; 
	public static decimal NullDecimal = decimal.MinValue;
	public static double NullDouble = -1.7976931348623157E+308;
	public static Guid NullGuid = Guid.Empty;
	public static int NullInt = Int32.MinValue;
	public static long NullLong = Int64.MinValue;
	public static float NullFloat = float.MinValue;
	public static string NullString = string.Empty;
	/// <summary>
	/// Bounds for dates the database can store; dates outside this range must be kept away from it.
	/// </summary>
	public static DateTime SqlMaxDate = new DateTime(9999,1,3,23,59,59);
	public static DateTime SqlMinDate = new DateTime(1753,1,1,0,0,0);
	#endregion

	#region METHODS
	public virtual bool MapData(System.Data.DataSet ds)
	{
		// Sets the properties of this object from designated row
		return ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && MapData(ds.Tables[0].Rows[0]);
	}

	public virtual bool MapData(System.Data.DataTable dt)
	{
		// Sets the properties of this object from designated row
	    return dt != null && dt.Rows.Count > 0 && MapData(dt.Rows[0]);
	}
	
	/// <summary>
	/// Derived classes override this to read their columns; the base version sets nothing and
	/// returns true.
	/// </summary>
	public virtual bool MapData(System.Data.DataRow row)
	{
		return true;
	}
	
	protected static int GetInt(System.Data.DataRow row, string columnName)
	{
		// Gets an Integer value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullInt;
		return Convert.ToInt32(row[columnName]);
	}

	protected static DateTime GetDateTime(System.Data.DataRow row, string columnName)
	{
		// Gets an DateTime value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullDateTime;
		return Convert.ToDateTime(row[columnName]);
	}

	protected static decimal GetDecimal(System.Data.DataRow row, string columnName)
	{
		// Gets an decimal value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullDecimal;
		return Convert.ToDecimal(row[columnName]);
	}

	/// <summary>
	/// Null reads as false, so a null column and a stored false cannot be told apart.
	/// </summary>
	protected static bool GetBool(System.Data.DataRow row, string columnName)
	{
		// Gets an boolean value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return false;
		return Convert.ToBoolean(row[columnName]);
	}
	
    protected static string GetString(System.Data.DataRow row, string columnName)
	{
		// Gets an string value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullString;
		return Convert.ToString(row[columnName]);
	}

	protected static double GetDouble(System.Data.DataRow row, string columnName)
	{
		// Gets an double value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullDouble;
		return Convert.ToDouble(row[columnName]);
	}

	protected static float GetFloat(System.Data.DataRow row, string columnName)
	{
		// Gets an float value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullFloat;
		return Convert.ToSingle(row[columnName]);
	}

	protected static Guid GetGuid(System.Data.DataRow row, string columnName)
	{
		// Gets a Guid value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullGuid;
		// Plain casts here and in GetLong need the column to hold exactly Guid or Int64; any other
		// type throws InvalidCastException.
		return (Guid)row[columnName];
	}

	protected static long GetLong(System.Data.DataRow row, string columnName)
	{
		// Gets a Int64 value from an unspecified data table column
		if (row[columnName] == System.DBNull.Value)
			return NullLong;
		return (Int64)row[columnName];
	}
	#endregion
}
}
