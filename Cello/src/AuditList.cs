/*
 * Queries an audit log through the inherited DataObject. Two properties each build a new
 * DataObject opened on a lookup source. Search fills this instance's own data by sending eight
 * optional filters as parameters to a list source.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    public class AuditList : DataObject
    {
        public DataObject ItemList
        {
            get
            {
                // A new object is created on every read, so each access opens the source again and
                // no state is shared between callers.
                DataObject newDataObject = new DataObject();
                try
                {
                    newDataObject.Open("AuditLog_ItemList", "");
                }
                catch (Exception ex)
                {
                    // Failures are logged rather than thrown, and the caller still gets the
                    // object, which may then hold no data.
                    Log.AddException(ex);
                }
                return newDataObject;
            }
        }


        public DataObject UserList
        {
            get
            {
                DataObject newDataObject = new DataObject();
                try
                {
                    newDataObject.Open("AuditLog_UserList", "");
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
                return newDataObject;
            }
        }

        public bool Search(string ClassName, int? ItemID, int? UserID, string FieldName, string From, string To, DateTime? DateFrom, DateTime? DateTo)
        {
            // Drops any earlier result set before the new query.
            dataSet = new DataSet();
            // Each null argument becomes DBNull, so it is sent as a database null.
            object xClassName = ClassName == null ? System.Convert.DBNull : (object)ClassName; object xItemID = ItemID == null ? System.Convert.DBNull : (object)ItemID; object xUserID = UserID == null ? System.Convert.DBNull : (object)UserID; object xFieldname = FieldName == null ? System.Convert.DBNull : (object)FieldName; object xTo = To == null ? System.Convert.DBNull : (object)To; object xFrom = From == null ? System.Convert.DBNull : (object)From; object xDateFrom = DateFrom == null ? System.Convert.DBNull : (object)DateFrom; object xDateTo = DateTo == null ? System.Convert.DBNull : (object)DateTo;
            // Clearing first stops parameters from an earlier call being sent again.
            ClearParameters();
            AddParameter("@Class", xClassName); AddParameter("@UserID", xUserID); AddParameter("@ItemID", xItemID); AddParameter("@FieldName", xFieldname); AddParameter("@From", xFrom); AddParameter("@To", xTo); AddParameter("@DateFrom", xDateFrom); AddParameter("@DateTo", xDateTo);
            // Returns whatever Open reports for the list source.
            return Open("AuditLog_List");
        }
    }
}
