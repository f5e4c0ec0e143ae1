using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvdaRen.ElsaRenSDK.CameraArea.Component;
using Xunit;

namespace EvdaRen.ElsaRenSDK.CameraArea.Tests
{
    public class ComponentTests
    {
        private static readonly Point[] Area = { new Point(192, 108), new Point(1728, 108), new Point(1728, 972), new Point(192, 972) };

        /// <summary>
        /// A box as Form1's designer sets it up, smaller than the camera's picture.
        /// </summary>
        private static CameraImageBox NewImageBox() => new CameraImageBox
        {
            Size = new Size(784, 480),
            ImageSize = new Size(1920, 1080),
            MovePointSize = 50,
            MovePoints = Area,
        };

        [Fact]
        public void MovePointsAreShownScaledAndReadBackInImagePixels()
        {
            var box = NewImageBox();
            box.MovePoints = Area; // set a second time: the earlier MovePoints are replaced

            var shown = box.Controls.OfType<MovePoint>().ToArray();
            Assert.Equal(4, shown.Length);
            Assert.Equal(new Point(78, 48), shown[0].CenterLocation);
            Assert.Equal(new Size(50, 50), shown[0].Size);
            Assert.Equal(Area, box.MovePoints);
        }

        [Fact]
        public void DraggingAPointMovesItsImagePixelsAndKeepsItInTheBox()
        {
            var box = NewImageBox();
            var point = box.Controls.OfType<MovePoint>().ElementAt(1);

            TestUtil.Raise(point, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 25, 25, 0));
            TestUtil.Raise(point, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 45, 0));
            Assert.Equal(new Point(1680, 153), box.MovePoints[1]);
            Assert.Equal(Area[0], box.MovePoints[0]);

            TestUtil.Raise(point, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 2000, -2000, 0));
            Assert.Equal(new Point(1920, 0), box.MovePoints[1]);
        }

        [Fact]
        public void HostPortButtonsRaiseTheirEventsWithTheTypedHostAndPort()
        {
            var hostPort = new HostPort { Host = "127.0.0.1", Port = "" };
            hostPort.Controls["PortTextBox"].Text = "5003";
            string confirmed = null;
            bool cancelled = false;
            hostPort.ConfirmBtnClick += (s, e) => confirmed = hostPort.Host + ":" + hostPort.Port;
            hostPort.CancelBtnClick += (s, e) => cancelled = true;

            TestUtil.Raise(hostPort.Controls["CancelBtn"], "OnClick", EventArgs.Empty);
            Assert.True(cancelled);
            Assert.Null(confirmed);

            TestUtil.Raise(hostPort.Controls["ConfirmBtn"], "OnClick", EventArgs.Empty);
            Assert.Equal("127.0.0.1:5003", confirmed);
        }
    }
}
