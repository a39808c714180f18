/*
 * Loads the item rows of one batch by its id through a stored procedure keyed on the ID column;
 * the constructor opens the rows at once, and Open throws if the batch id is still -1.
 */
using System;
using Cello;

namespace Cello
{
    public class BatchItems : DataObject
    {
        private int _BatchId = -1;

        public int BatchId
        {
            get
            {
                return _BatchId;
            }
        }

        public BatchItems(int BatchId)
        {
            NewlyCreated = false;

            this._BatchId = BatchId;
            Open();
        }

        public override bool Open()
        {
            if (_BatchId == -1)
                throw Log.InvalidOperationException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "BatchId", nameOfQuery);

            AddParameter("@BatchID", _BatchId);

            return Open("BatchItems_GetByID", "ID");
        }
    }
}
