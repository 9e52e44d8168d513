using System;
using System.Threading;
using System.Windows.Threading;
using FTD2XX_NET;
using VelraLia.TorreZo;
using Xunit;

namespace VelraLia.Tests
{
    /// <summary>
    /// Opens the (stand-in) adapter once for all bus tests, as the program does from its UI thread:
    /// EBus's DispatcherTimers need a running dispatcher on the thread that first touches EBus.
    /// </summary>
    public class BusFixture : IDisposable
    {
        private readonly Thread _dispatcherThread;

        public Dispatcher Dispatcher { get; private set; }

        public BusFixture()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            _dispatcherThread = new Thread(() =>
            {
                Dispatcher = Dispatcher.CurrentDispatcher;
                ready.Set();
                Dispatcher.Run();
            });
            _dispatcherThread.IsBackground = true;
            _dispatcherThread.Start();
            ready.WaitOne();

            RunOnDispatcher(() =>
            {
                Assert.Equal(EBus.EBUS_RETURN_STATUS.OK, EBus.EBusCandidateDeviceList());
                Assert.Equal(EBus.EBUS_RETURN_STATUS.OK, EBus.OpenDevice(0));
                Assert.Equal(EBus.EBUS_RETURN_STATUS.OK, EBus.SetupeBusReadingThread());
                Assert.Equal(EBus.EBUS_RETURN_STATUS.OK, EBus.StartReadingThread());
            });
        }

        /// <summary>
        /// Runs argAction on the dispatcher thread and waits for it (Mono's Dispatcher.Invoke doesn't return).
        /// </summary>
        public void RunOnDispatcher(Action argAction)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    argAction();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                done.Set();
            }));
            Assert.True(done.WaitOne(10000), "dispatcher did not run the action");
            if (failure != null)
            {
                throw failure;
            }
        }

        public void Dispose()
        {
            FTDI.SlaveAnswer = null;
            RunOnDispatcher(() => EBus.StopReadingThread());
            Thread.Sleep(200);
            EBus.CloseDevice();
            Dispatcher.InvokeShutdown();
        }
    }

    [CollectionDefinition("Bus")]
    public class BusCollection : ICollectionFixture<BusFixture>
    {
    }
}
