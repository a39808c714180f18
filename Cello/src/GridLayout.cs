/*
 * Stores and retrieves a user's saved layout for a named grid as binary data. GetLayout returns
 * null when no row exists for that user and grid, and SetLayout writes through GridLayout_Update.
 */
using System.Data;
using System.IO;

namespace Cello
{
	public class GridLayout : DataObject
	{
		public static MemoryStream GetLayout( int UserID, string GridName )
		{
			MemoryStream stream = null;
			using( DataObject data = new DataObject() )
			{
				data.AddParameter( "@UserID", UserID );
				data.AddParameter( "GridName", GridName );
				data.OpenTable( "GridLayout" );
				// When no row matches, stream stays null, so callers must handle a missing layout.
				if( data.Count > 0 ) stream = data.GetFieldAsMemoryStream( "Layout" );
			}
			return stream;
		}
		public static void SetLayout( int UserID, string GridName, MemoryStream NewLayout )
		{
			using( DataObject data = new DataObject() )
			{
				data.AddParameter( "@UserID", UserID );
				data.AddParameter( "@GridName", GridName );
				data.AddParameter( "@Layout", Security.User.ToArrayIfNotNull( NewLayout ), ParameterDirection.Input, DbType.Binary );
				data.Execute( "GridLayout_Update" );
			}
		}
	}
}
