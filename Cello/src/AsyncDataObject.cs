/*
 * Runs one row's fetch on a new background thread. DoAsyncFetch checks the request and starts the
 * thread, the overridden Fetch does the work, and FetchComplete raises the event.
 */
using System.Threading;

namespace Cello
{
    public class AsyncDataObject : DataObject
    {
        private Thread thread;
        /// <summary>
        /// The value -1 means idle. Any other value is the row being fetched, and DoAsyncFetch
        /// refuses to start a second thread while it is held.
        /// </summary>
        protected int fetchingForRowIndex = -1;
        protected bool IsBusyFetching { get { return fetchingForRowIndex != -1; } }
        public delegate void OnAsyncFetchCompleteDelegate();

        public event OnAsyncFetchCompleteDelegate OnAsyncFetchCompleteEvent;
        protected bool DoAsyncFetch(int rowIndex)
        {
            if (fetchingForRowIndex != -1)
                return false;
            if (rowIndex < 0 || rowIndex >= Count)
                return false;
            fetchingForRowIndex = rowIndex;
            thread = new Thread(new ThreadStart(Fetch));
            thread.Start();
            return true;
        }

        public virtual void Fetch() {}

        public void FetchComplete()
        {
            // Handlers run on whichever thread calls FetchComplete.
            if (OnAsyncFetchCompleteEvent != null)
                OnAsyncFetchCompleteEvent();
        }
    }
}
