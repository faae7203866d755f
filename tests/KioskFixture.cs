using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using KioskStub;
using TaskTrayApplication;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrareZo.Tests
{
    /// <summary>
    /// Starts the kiosk stand-in in-process on free loopback ports and registers KioskInterface
    /// with it, as TaskTray does at start.
    /// </summary>
    public class KioskFixture : IDisposable
    {
        public KioskServer Server;
        /// <summary>
        /// KioskInterface fills this list with lookup results, and the counters count its two
        /// callbacks. Interlocked keeps the counts right if the callbacks run on other threads.
        /// </summary>
        public ArrayList PatientList = new ArrayList();
        public int CallerDataShown = 0;
        public int CallListShown = 0;

        public KioskFixture()
        {
            Server = new KioskServer(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kiosk-data.txt"));
            Server.Start(FreePort(), FreePort());
            TaskTrayApplication.Properties.Settings.Default.WebServiceURL = "http://127.0.0.1:" + Server.WebPort;
            KioskInterface.InitKioskInterface("127.0.0.1", Server.Port.ToString(), PatientList,
                delegate { Interlocked.Increment(ref CallListShown); },
                delegate { Interlocked.Increment(ref CallerDataShown); });
            KioskInterface.RegisterKiosk();
            // Registration is asynchronous, so the fixture is ready only once kioskRegistered
            // turns true within Wait's 5 seconds.
            Wait(() => KioskInterface.kioskRegistered);
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system pick a free port, which is read back and released for
            // the caller to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Sends a request through KioskInterface and waits for its callback.
        /// </summary>
        public static void Call(Action<EventHandler> request)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            // Each request takes the callback to run when its reply arrives; no reply within 5
            // seconds fails the test.
            request(delegate { done.Set(); });
            Assert.True(done.WaitOne(5000), "no reply from the kiosk stand-in");
        }

        public static void Wait(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            // Polls every 20 ms for up to 5 seconds without pumping messages, so it suits
            // conditions set off the UI thread.
            while (!condition() && DateTime.Now < until)
            {
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out");
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>
    /// Names the "kiosk" collection: its classes share one KioskFixture and run one after another.
    /// </summary>
    [CollectionDefinition("kiosk")]
    public class KioskCollection : ICollectionFixture<KioskFixture>
    {
    }
}
