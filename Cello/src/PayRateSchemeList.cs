/*
 * Lists pay rate schemes through the PayRateScheme_List query on construction, and removes one by
 * loading it by ID.
 */
using System.Data.SqlClient;

namespace Cello
{
    public class PayRateSchemeList : DataObject
    {
        public PayRateSchemeList()
        {
            Open();
        }

        public override bool Open()
        {
            return Open("PayRateScheme_List", "Name");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        //-----------------------------------------------------------------------
        public bool Remove(int ID)
        {
            // The scheme is disposed by the using block once its Remove result is returned.
            using (PayRateScheme theScheme = new PayRateScheme(ID))
            {
                return theScheme.Remove();
            }
        }
    }
}
