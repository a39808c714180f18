/*
 * Records field-level differences between two snapshots of one record and writes them to an audit
 * log through a stored procedure. Callers set OpenState and SaveState, each a list expected to
 * hold one row, before calling Compare. Compare diffs the rows as strings, leaves out SkipFields,
 * and passes the result to SaveChanges unless DontSave is true. Covered decides whether an object
 * qualifies for auditing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Cello
{
    public class Audit
    {
        public dynamic OpenState { get; set; }
        public dynamic SaveState { get; set; }
        readonly string ParentTypeName;
        public List<string> SkipFields { get; set; }
        public int ItemID
        {
            get
            {
                // Gives 0 unless OpenState holds exactly one row, then reads the ID from
                // SaveState's first row if that row has an ID property.
                if (OpenState.Count != 1)
                    return 0;

                return (Helper.HasProperty(SaveState[0], "ID")) ? SaveState[0].ID : 0;
            }
        }
        public Audit(object Parent)
        {
            this.ParentTypeName = Parent.GetType().Name;
            this.SkipFields = new List<string>();
        }
        public List<AuditResults> Compare(bool DontSave = false)
        {
            if (OpenState == null)
                throw new Exception("No open state to compare");
            if (SaveState == null)
                throw new Exception("No save state to compare");

            // When either list has other than one row, an empty list comes back and nothing is
            // logged.
            if (OpenState.Count != 1)
                return new List<AuditResults>();
            if (SaveState.Count != 1)
                return new List<AuditResults>();


            // Fields are looked up by OpenState's keys, so the saved row must contain every field
            // of the open row or the lookup throws.
            IDictionary<string, object> SaveStateDict = (IDictionary<string, object>)SaveState[0];
            List<AuditResults> Changes = new List<AuditResults>();

            foreach (KeyValuePair<string, object> i in OpenState[0])
            {
                // Null becomes an empty string, so null and "" count as equal, and values compare
                // by ToString, so 1 and "1" match.
                var OpenValue = (i.Value != null) ? i.Value.ToString() : "";
                var SaveValue = (SaveStateDict[i.Key] != null) ? SaveStateDict[i.Key].ToString() : "";

                if (OpenValue != SaveValue && !SkipFields.Contains(i.Key))
                {
                    Changes.Add(new AuditResults()
                    {
                        FieldName = i.Key,
                        From = OpenValue,
                        To = SaveValue
                    });
                }
            }

            if (!DontSave)
                SaveChanges(Changes);

            return Changes;
        }
        private void SaveChanges(List<AuditResults> ChangesList)
        {
            string strChanges = "";
            foreach (AuditResults i in ChangesList)
            {
                // Joins each ChangeString with commas, e.g. "A" and "B" give "A,B".
                if (!string.IsNullOrWhiteSpace(strChanges))
                    strChanges += ",";
                strChanges += i.ChangeString;
            }

            // The entry links the current user, the parent's runtime type name and ItemID to the
            // joined change text.
            List<SqlParameter> Parms = new List<SqlParameter>
            {
                new SqlParameter("@UserID", Security.User.ID),
                new SqlParameter("@Class", this.ParentTypeName),
                new SqlParameter("@ItemID", this.ItemID),
                new SqlParameter("@ChangeList", strChanges)
            };

            DataObject.Execute("AuditLog_Add", Parms);
        }
        public static bool Covered(object data)
        {
            try
            {
                // Returns false for these bare types, for objects whose Items count is not 1, and
                // for any that throw (such as a failed cast), which are logged.
                if (data.GetType().Name == "DataObject" ||
                    data.GetType().Name == "Audit" ||
                    data.GetType().Name == "AuditList")
                    return false;
                if (((DataObject)data).Items.Count != 1)
                    return false;

                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return false;
            }
        }
    }
}
