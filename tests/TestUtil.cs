using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The window tests share one display and the stand-in services share the machine's ports.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvdaRen.ElsaRenSDK.CameraArea.Tests
{
    static class TestUtil
    {
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Pumps the window messages until done holds, for ten seconds at the most.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A private field of the form, such as one of its controls.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Raises an event of a control as its own input does, e.g. Raise(button, "OnClick", EventArgs.Empty).
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e) =>
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }
}
