/*
 * Loads the payroll pay-rate list from the "PayrollPayRate_List" procedure as soon as an instance
 * is constructed. It also removes entries by delegating to a PayrollPayRate object, and it looks
 * up an ID by name through a separate procedure that uses an output parameter.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    public class PayrollPayRateList : DataObject
    {
        public PayrollPayRateList()
        {
            // Because the list is opened here, callers get loaded data without having to call Open
            // themselves.
            Open();
        }

        public override bool Open()
        {
            return base.Open("PayrollPayRate_List", "Name");
        }
        public override bool Refresh()
        {
            return base.Refresh();
        }

        public bool Remove(int ID, ref StringList errorlist)
        {
            // The using block disposes the loaded PayrollPayRate after its Remove result is
            // returned, and any errors are added to errorlist.
            using (PayrollPayRate obj = new PayrollPayRate(ID))
            {
                return obj.Remove(ref errorlist);
            }
        }

        public static int GetByName(string name)
        {
            DataObject dO = new DataObject();
            int ID = -1;

            try
            {
                dO.AddParameter("@Name", name, ParameterDirection.Input);
                dO.AddParameter("@ID", -1, ParameterDirection.Output);
                dO.Open("PayrollPayRate_GetByNane", ref ID);

                // Any non-positive ID, including the -1 seed if no row matches, is returned as -1,
                // so -1 is the only not-found value.
                if (ID > 0)
                    return ID;
                else
                    return -1;
            }
            finally
            {
                if (dO != null)
                    dO.Dispose();
            }
        }
    }
}
