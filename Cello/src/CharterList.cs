/*
 * Loads the charter list when constructed and reloads it through the base Refresh. Remove loads
 * the one charter by ID, deletes it through that object and disposes it when the using block ends.
 */
namespace Cello
{
    /// <summary>
    /// Summary description for CharterList.
    /// </summary>
    public class CharterList : DataObject
    {
        public CharterList()
        {
            this.Open();
        }
        public override bool Open()
        {
            return base.Open("Charter_List","Charterer");
        }
        public override bool Refresh()
        {
            return base.Refresh();
        }
        public bool Remove(int ID, ref StringList errorList)
        {
            using (Charter charter = new Charter(ID))
            {
                return charter.Remove(ref errorList);
            }
        }
    }
}
