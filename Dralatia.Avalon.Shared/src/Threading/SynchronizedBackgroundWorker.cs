/*
 * Runs one job on its own background thread and passes the result back to the thread that built
 * the worker. Start stores the parameter that the thread body reads; the body calls Run, then
 * queues Completed on the captured dispatcher.
 */
#region Using Directives

using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Threading;

#endregion

namespace Dralatia.Avalon.Shared.Threading
{
    public class SynchronizedBackgroundWorker<T, U>
    {
        #region Public Delegates
        public delegate void BackgroundWorkerCompletedEventHandler(U oParameter);
        
        public delegate U BackgroundWorkerRunEventHandler(T oParameter);
        #endregion

        #region Public Events
        public event BackgroundWorkerRunEventHandler Run;
        
        public event BackgroundWorkerCompletedEventHandler Completed;
        #endregion

        #region Public Constructors
        public SynchronizedBackgroundWorker()
        {
            // Captures the creating thread's dispatcher, so the worker must be built on the UI
            // thread for Completed to run there.
            m_mainThreadDispatcher = Dispatcher.CurrentDispatcher;
            m_thread = new Thread(new ThreadStart(ThreadWork));
        }
        #endregion

        #region Public Methods
        public void Start(T parameter)
        {
            m_oParameter = parameter;
            // The thread is made once in the constructor, so a second Start on the same instance
            // throws ThreadStateException.
            m_thread.Start();
        }
        #endregion
        #region Public Properties
        public bool IsWorking
        {
            get { return m_thread.IsAlive; }
        }
        #endregion
        #region Public Methods
        public void Abort()
        {
            try
            {
                m_thread.Abort();
            }
            catch (Exception)
            { }
        }
        #endregion

        #region Private Methods
        void ThreadWork()
        {
            var result = default(U);
            if (Run != null)
            {
                // With several Run handlers, only the last one's return value is kept; with none,
                // or if a handler throws, Completed receives default(U).
                try
                {
                    result = Run(m_oParameter);
                }
                catch (Exception ex)
                {
                    // The error is thrown again on the dispatcher's thread, where the application's
                    // handler for unhandled errors reports it.
                    m_mainThreadDispatcher.BeginInvoke(new Action(() => ExceptionDispatchInfo.Throw(ex)));
                }
            }
            var completed = Completed;
            if (completed != null)
            {
                // BeginInvoke only queues Completed, so the worker thread ends without waiting for
                // it.
                m_mainThreadDispatcher.BeginInvoke(completed, result);
            }
        }
        #endregion
        #region Private Fields
        Thread m_thread;
        Dispatcher m_mainThreadDispatcher;
        T m_oParameter;
        #endregion
    }
}
