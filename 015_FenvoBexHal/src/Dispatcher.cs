using System;
using System.Reflection;
using System.Threading;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Runs HalFacade's event calls on the thread that created the facade, through that thread's
    /// SynchronizationContext (a WinForms UI thread has one). It stands where WindowsBase's
    /// System.Windows.Threading.Dispatcher stood: Mono's Invoke/BeginInvoke of that class throw
    /// NotImplementedException, so no event reached its subscribers there. Being in namespace
    /// FenvoBex.Hal, this class is the one HalFacade's "Dispatcher" names.
    /// A creating thread without a context (a console or test thread) gets the calls on the
    /// calling thread. After InvokeShutdown no call runs.
    /// </summary>
    public class Dispatcher
    {
        private readonly SynchronizationContext _context;
        private readonly Thread _thread;
        private volatile bool _shutDown;

        private Dispatcher()
        {
            _context = SynchronizationContext.Current;
            _thread = Thread.CurrentThread;
        }

        /// <summary>
        /// A dispatcher for the calling thread.
        /// </summary>
        public static Dispatcher CurrentDispatcher
        {
            get { return new Dispatcher(); }
        }

        /// <summary>
        /// Calls method with args on the dispatcher's thread and waits for it to return;
        /// an exception thrown by the method is rethrown here.
        /// </summary>
        public object Invoke(Delegate method, params object[] args)
        {
            return Invoke(method, Timeout.InfiniteTimeSpan, args);
        }

        /// <summary>
        /// As Invoke, but waits at most timeout for the call to run; when it has not run by then,
        /// it is dropped and null is returned.
        /// </summary>
        public object Invoke(Delegate method, TimeSpan timeout, params object[] args)
        {
            if (_shutDown)
                return null;

            if (_context == null || Thread.CurrentThread == _thread)
                return Call(method, args);

            object result = null;
            Exception error = null;
            var started = 0;
            using (var done = new ManualResetEvent(false))
            {
                _context.Post(state =>
                {
                    if (Interlocked.Exchange(ref started, 1) != 0)
                        return;
                    try
                    {
                        result = Call(method, args);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);

                if (!done.WaitOne(timeout))
                {
                    // Not started yet: it will not run at all. Started: wait for it to finish.
                    if (Interlocked.Exchange(ref started, 1) == 0)
                        return null;
                    done.WaitOne();
                }
            }

            if (error != null)
                throw error;

            return result;
        }

        /// <summary>
        /// Queues method with args to run on the dispatcher's thread and returns at once.
        /// </summary>
        public void BeginInvoke(Delegate method, params object[] args)
        {
            if (_shutDown)
                return;

            if (_context == null)
            {
                Call(method, args);
                return;
            }

            _context.Post(state => Call(method, args), null);
        }

        /// <summary>
        /// Stops the dispatcher: later calls are not run.
        /// </summary>
        public void InvokeShutdown()
        {
            _shutDown = true;
        }

        private static object Call(Delegate method, object[] args)
        {
            try
            {
                return method.DynamicInvoke(args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
