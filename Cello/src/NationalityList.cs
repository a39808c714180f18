/*
 * Loads the Nationality_List query, passing "Name" as its second argument, as soon as it is built,
 * and deletes one record by loading it as a Nationality and calling its Remove.
 */
using System.Data.SqlClient;

namespace Cello
{
    public class NationalityList : DataObject
    {
        public NationalityList()
        {
            Open();
        }

        public override bool Open()
        {
            return base.Open("Nationality_List", "Name");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            using (Nationality nj = new Nationality(ID))
                return nj.Remove();
        }


    }
}
