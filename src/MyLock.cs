/*
 * Wraps Monitor.TryEnter in IDisposable so a using block releases the monitor. The object is
 * stored only when the wait succeeds, Dispose exits only in that case, and IsTimeout reports a
 * failed wait. The one-argument constructor does not throw on timeout; the two-argument one does.
 */
using System;
using System.Threading;

namespace TorvoTra.Lib
{
    public class MyLock : IDisposable
    {
        /// <summary>
        /// Copied once from PublicConst when the type is initialized; later changes there do not
        /// reach it.
        /// </summary>
        public static int DefaultMillisecondsTimeout = PublicConst.DefaultMutexTimeout;
        private Object _obj;

        public MyLock(Object obj)
        {
            TryGet(obj, DefaultMillisecondsTimeout, false);
        }

        public MyLock(Object obj, int millisecondsTimeout)
        {
            TryGet(obj, millisecondsTimeout, true);
        }

        public MyLock(Object obj, int millisecondsTimeout, bool throwTimeoutException)
        {
            TryGet(obj, millisecondsTimeout, throwTimeoutException);
        }

        private void TryGet(Object obj, int millisecondsTimeout, bool throwTimeoutException)
        {
            if (Monitor.TryEnter(obj, millisecondsTimeout))
            {
                _obj = obj;
            }
            else
            {
                if (throwTimeoutException == true)
                {
                    throw new TimeoutException();
                }
            }
        }

        public void Dispose()
        {
            if (_obj != null)
            {
                Monitor.Exit(_obj);
            }
        }

        public bool IsTimeout { get { return _obj == null; } }
    }
}
