using Cello;

namespace Cello
{
    /// <summary>
    /// Provides access to AgencyBatchList list.
    /// Performs multiple functions related to the whole list of AgencyBatchList recrods under Cello database.
    /// </summary>
    public class AgencyBatchList : DataObject
    {
        private int _AgencyID = -1;

        public int ID
        {
            get
            {
                return _AgencyID;
            }
        }

        public AgencyBatchList(int AgencyId)
        {
            _AgencyID = AgencyId;
            Open();
        }

        public override bool Open()
        {
            AddParameter("@AgencyId", _AgencyID);
            // The rows are keyed on the "ID" column.
            return base.Open("Batch_ListByAgency", "ID");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }


    }
}
