using System.Threading;
using System.ComponentModel;

namespace PDFConverter
{
    /// <summary>
    /// Process-wide busy state shared by every caller; the fields are static and have no locking.
    /// </summary>
    public static class ThreadBusy
    {
        public static Thread MainThread;//主线程
        private static bool _isBusy;

        /// <summary>
        /// A positive value set from MainThread records the count and, on the first transition to
        /// busy, blocks in Start until Completed clears the flag. Zero or a negative value resets
        /// the count and ends the busy state.
        /// </summary>
        public static int ThreadNum
        {
            get { return _threadNum; }
            set {
                if (value > 0)
                {
                    // Positive values from any thread other than MainThread are ignored entirely,
                    // so the count does not change. If MainThread was never assigned, the
                    // comparison is against null and never matches, so every positive value is
                    // dropped.
                    if (Thread.CurrentThread!= MainThread)
                    {
                        return;//当前线程不是主线程者退出
                    }
                    _threadNum = value;
                    if (!_isBusy)
                    {
                        // _waiting and the flag are set before Start is called because Start does
                        // not return until _waiting is cleared; a Completed from another thread
                        // once the flag is set is then never undone.
                        _waiting = true;
                        _isBusy = true;
                        Start();
                    }
                }
                else
                {
                    _threadNum = 0;
                    if ( _isBusy)
                    {
                        Completed( );
                        _isBusy = false;
                    }
                }
            }
        }

        static void Completed()
        {
	        _waiting =false;
        }

        static void Start()
        {
            // Polls every 100 ms until another thread calls Completed by setting ThreadNum to zero
            // or less.
            while  (_waiting )
	        {
                Thread.Sleep(100);
	        }
        }
        private static int _threadNum;

        /// <summary>
        /// Runs startFunc on a BackgroundWorker and then calls completedFunc when it finishes. Both
        /// delegates must be non-null, because Invoke is bound to them before the worker starts.
        /// </summary>
        public static void StartWork(DoWorkEventHandler startFunc, RunWorkerCompletedEventHandler completedFunc)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += startFunc.Invoke;
            worker.RunWorkerCompleted += completedFunc.Invoke;
            worker.RunWorkerAsync();
        }
        static bool _waiting;

    }
}
