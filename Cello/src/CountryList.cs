/*
 * Loads the Country_List result into this DataObject on construction, with no parameters sent.
 */
#region


#endregion

namespace Cello
{
    public class CountryList : DataObject
    {
        public CountryList()
        {
            Open();
        }

        public override bool Open()
        {
            ClearParameters();
            return Open("Country_List");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }
    }
}
