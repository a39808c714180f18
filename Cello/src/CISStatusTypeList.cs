/*
 * Opens the CISStatusType table as soon as it is constructed, through the DataObject base class.
 */
#region Imports


#endregion

namespace Cello
{
    public class CISStatusTypeList : DataObject
    {
        public CISStatusTypeList()
        {
            this.Open();
        }

        public override bool Open()
        {
            return OpenTable("CISStatusType");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }
    }
}
