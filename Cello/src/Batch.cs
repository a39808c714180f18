/*
 * Wraps one batch record and maps approve and reject onto DataObject's Save and Remove. The
 * constructor loads the batch by id, so Reject and Approve first open the record. They then either
 * remove it or hand it to BatchBLL for approval, which reports counts in a dialog.
 */
using System;
using System.Collections.Generic;
using Cello;

namespace Cello
{
    internal class Batch : DataObject
    {
        private int _id = -1;

        public int Id {
            get
            {
                return _id;
            }
        }

        public Batch(int Id)
        {
            NewlyCreated = false;

            this._id = Id;
            Open();
        }
        
        public override bool Open()
        {
            if (_id == -1)
                throw Log.InvalidOperationException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "Id", nameOfQuery);

            this.AddParameter("@Id", _id);
            return base.Open("Batch_GetByID");
        }

        public override bool Remove()
        {
            DataObject o = new DataObject();
            try
            {
                o.AddParameter("@BatchID", _id, System.Data.ParameterDirection.Input);
                return o.Execute("Batch_RemoveByID");
            }
            finally
            {
                o.Dispose();
            }
        }

        public override bool Save()
        {
            bool p = true;
            BatchBLL approve = null;

            try
            {
                StringList s = new StringList();
                // Approval runs in BatchBLL; the three out values are counts it reports, shown to
                // the user in one message using the configured singular and plural names.
                approve = new BatchBLL(_id);
                Int32 timesheet = 0;
                Int32 items = 0;
                Int32 contractors = 0;
                approve.ApproveBatch(out timesheet, out items, out contractors);
                s.Add(string.Format(Setting.Global.TimesheetNamePlural + " Imported: {0}", timesheet.ToString()));
                s.Add(string.Format(Setting.Global.TimesheetNameSingular + " Items Imported: {0}", items.ToString()));
                s.Add(string.Format(Setting.Global.ContractorNameSingular + " Updated: {0}", contractors.ToString()));
                UI.ShowMessageDialog(s.Text);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                p = false;
            }
            finally
            {
                // approve stays null if the BatchBLL constructor throws, so it is disposed only
                // once it has been created.
                if (approve != null)
                    approve.Dispose();
            }

            return p;
        }

        public static void Reject(int Id)
        {
            // Constructing the Batch opens the record first and throws for id -1 before Remove
            // runs.
            using (Batch p = new Batch(Id))
            {
                p.Remove();
            }
        }

        public static void Approve(int Id)
        {
            using (Batch p = new Batch(Id))
            {
                p.Save();
            }
        }
    }
}
