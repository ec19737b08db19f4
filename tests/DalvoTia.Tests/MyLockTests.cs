/*
 * Holds a MyLock on one object from a second thread and checks that a blocked constructor either
 * reports IsTimeout when using the static default timeout or throws TimeoutException with an
 * explicit one, then that the lock is taken once the holder releases it.
 */
using System;
using System.Threading;
using TorvoTra.Lib;
using Xunit;

namespace DalvoTia.Tests
{
    public class MyLockTests
    {
        [Fact]
        public void LockHeldByAnotherThread_TimesOut_ThenIsTakenOnceReleased()
        {
            object guarded = new object();
            ManualResetEvent taken = new ManualResetEvent(false);
            ManualResetEvent release = new ManualResetEvent(false);
            Thread holder = new Thread(() =>
            {
                using (new MyLock(guarded))
                {
                    taken.Set();
                    release.WaitOne();
                }
            });
            holder.Start();
            // Waiting here makes sure the holder owns the lock before the timed attempts start.
            taken.WaitOne();

            int defaultTimeout = MyLock.DefaultMillisecondsTimeout;
            // The default is static and shared, so it is restored in finally even if the assertion
            // fails.
            MyLock.DefaultMillisecondsTimeout = 100;
            try
            {
                using (MyLock myLock = new MyLock(guarded))
                {
                    Assert.True(myLock.IsTimeout);
                }
            }
            finally
            {
                MyLock.DefaultMillisecondsTimeout = defaultTimeout;
            }
            Assert.Throws<TimeoutException>(() => new MyLock(guarded, 100));

            release.Set();
            // Join makes sure the holder has left its using block, so the last attempt cannot time
            // out.
            holder.Join();
            using (MyLock myLock = new MyLock(guarded))
            {
                Assert.False(myLock.IsTimeout);
            }
        }
    }
}
