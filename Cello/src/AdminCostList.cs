/*
 * Loads the admin cost rows for one agency, optionally narrowed by an agency invoice ID that
 * defaults to -1. It deletes rows through AdminCost so that each deletion gets that class's
 * checks.
 */
using System.Linq;

namespace Cello
{
	public class AdminCostList : DataObject
	{
		public int AgnecyID { get; }
		public int AgnecyInvoiceID { get; }
		public AdminCostList( int ParentAgencyID, int ParentAgnecyInvoiceID = -1 )
		{
			AgnecyID = ParentAgencyID;
			AgnecyInvoiceID = ParentAgnecyInvoiceID;
			Open();
		}

		public override bool Open()
		{
			AddParameter( "@AgencyID", AgnecyID );
			AddParameter( "@AgencyInvoiceID", AgnecyInvoiceID );

			return Open( "AdminCost_List" );
		}

		public bool Remove( int ID, int ParentAgnecyID )
		{
			using( AdminCost obj = new AdminCost( ID, ParentAgnecyID ) )
				return obj.Remove();
		}
		public bool RemoveBatch()
		{
			// Only rows whose Save flag is false are deleted; the loop stops at the first failed
			// delete, and earlier deletions stay in place.
			foreach( var i in Items.Where( i => i.Save == false ) )
			{
				if( !Remove( i.ID, AgnecyID ) ) return false;
			}

			return true;
		}
	}
}
