namespace Cello
{
    using System.Collections.Generic;

    /// <summary>
    /// A collection of Analysis Codes.
    /// </summary>
    public class BatchCodeList : DataObject
    {
        private BatchCode.BatchTypes _BatchCodeType;
        /// <summary>
        /// Defaults to true, so the first constructor also lists system codes.
        /// </summary>
        private bool _ShowSystem = true;

        /// <summary>
        /// Constructs a new Analysis Code list.
        /// </summary>
        public BatchCodeList() : base()
        {
            Open();
        }

        /// <summary>
        /// Constructs a new Analysis Code list.
        /// </summary>
        public BatchCodeList(bool ShowSystem) : base()
        {
            _ShowSystem = ShowSystem;

            Open();
        }

        public BatchCodeList(BatchCode.BatchTypes BatchCodeType, bool ShowSystem) : base()
        {
            _ShowSystem = ShowSystem;
            _BatchCodeType = BatchCodeType;

            Open();
        }

        /// <summary>
        /// Populate the list from the database.
        /// </summary>
        /// <returns>Whether the list was successfully opened.</returns>
        public override bool Open()
        {
            // Both filters are always sent, whichever constructor built the list.
            AddParameter("@ShowSystem", _ShowSystem);
            AddParameter("@BatchType", (int)_BatchCodeType);
            return Open("BatchCode_List", "ID");
        }

        /// <summary>
        /// Repopulates the current list from the database.
        /// </summary>
        /// <returns>Whether the list was successfully refreshed.</returns>
        public override bool Refresh()
        {
            return base.Refresh();
        }

        /// <summary>
        /// Deletes an Analysis Code.
        /// </summary>
        /// <param name="ID">The Analysis Code ID.</param>
        /// <returns>Whether the Analysis Code was successfully deleted.</returns>
        public bool Remove(int ID)
        {
            // The code object is disposed when the block exits, whether Remove returns true,
            // returns false or throws.
            using (BatchCode BatchCode = new BatchCode(ID))
            {
                return BatchCode.Remove();
            }
        }
    }
}
