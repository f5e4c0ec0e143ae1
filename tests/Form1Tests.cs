using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElsaRenSdkStub;
using EvdaRen.ElsaRenSDK.CameraArea.Component;
using EvdaRen.ElsaRenSDK.CameraArea.Util;
using Xunit;
using static EvdaRen.ElsaRenSDK.CameraArea.Tests.TestUtil;

namespace EvdaRen.ElsaRenSDK.CameraArea.Tests
{
    /// <summary>
    /// The window as Program starts it, against the stand-in service.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly CameraService service;
        private readonly int port = FreePort();
        private Form1 form;

        public Form1Tests()
        {
            service = new CameraService(port);
            service.Start();
        }

        public void Dispose()
        {
            form?.Close();
            form?.Dispose();
            service.Stop();
        }

        /// <summary>
        /// Starts the window with "-h 127.0.0.1 -p PORT" and waits for its first picture.
        /// </summary>
        private void Start()
        {
            form = new Form1(CommandLine.Parse(new[] { "-h", "127.0.0.1", "-p", port.ToString() }));
            form.Show();
            WaitFor(() => ImageBox.Image != null && ImageBox.MovePoints.Length == 4);
        }

        private CameraImageBox ImageBox => Field<CameraImageBox>(form, "CameraImageBox");
        private DownSelectBox SelectBox => Field<DownSelectBox>(form, "CameraSelectBox");
        private MsgBox Message => Field<MsgBox>(form, "MessageBox");
        private string InfoText => Field<Label>(form, "CameraInfoLabel").Text;

        private static Point[] Corners(Camera camera) => new[] { "leftTop", "rightTop", "rightBottom", "leftBottom" }
            .Select(c => new Point((int)camera.Area[c + "X"], (int)camera.Area[c + "Y"])).ToArray();

        [Fact]
        public void LoadShowsTheCamerasAndChoosingAnotherOpensIt()
        {
            Start();
            Assert.Equal(new object[] { "1.USB Camera", "2.HD Webcam" }, SelectBox.Items.Cast<object>());
            Assert.Equal("1.USB Camera", SelectBox.SelectedItem);
            Assert.Equal("相机信息：USB Camera 1280x720", InfoText);
            Assert.Equal(Corners(service.Cameras[0]), ImageBox.MovePoints);
            Assert.Equal(("获取相机列表成功", Color.FromArgb(50, 205, 50)), (Message.Text, Message.ForeColor));
            WaitFor(() => Message.Text == "");

            SelectBox.SelectedItem = "2.HD Webcam";
            Assert.Same(service.Cameras[1], service.Opened);
            Assert.Equal("相机信息：HD Webcam 640x480", InfoText);
            Assert.Equal(new Size(640, 480), ImageBox.ImageSize);
            Assert.Equal(Corners(service.Cameras[1]), ImageBox.MovePoints);
        }

        [Fact]
        public void SaveStoresThePointsAndSettingsPointTheClientElsewhere()
        {
            Start();
            var points = new[] { new Point(10, 20), new Point(1200, 30), new Point(1100, 700), new Point(40, 650) };
            ImageBox.MovePoints = points;
            Raise(Field<Button>(form, "SaveBtn"), "OnClick", EventArgs.Empty);
            Assert.Equal(points, Corners(service.Cameras[0]));
            Assert.Equal("识别区域已保存", Message.Text);

            int otherPort = FreePort();
            var other = new CameraService(otherPort);
            other.Opened = other.Cameras[1];
            other.Start();
            try
            {
                var settings = Field<Panel>(form, "SettingView");
                var hostPort = Field<HostPort>(form, "HostPortBox");
                var gear = Field<Component.Icon>(form, "SettingIconBox");
                Raise(gear, "OnClick", EventArgs.Empty);
                Assert.True(settings.Visible);
                Assert.Equal(("127.0.0.1", port.ToString()), (hostPort.Host, hostPort.Port));
                Raise(hostPort.Controls["CancelBtn"], "OnClick", EventArgs.Empty);
                Assert.False(settings.Visible);

                Raise(gear, "OnClick", EventArgs.Empty);
                hostPort.Port = otherPort.ToString();
                Raise(hostPort.Controls["ConfirmBtn"], "OnClick", EventArgs.Empty);
                Assert.False(settings.Visible);
                Assert.Equal("2.HD Webcam", SelectBox.SelectedItem);
                Assert.Equal("相机信息：HD Webcam 640x480", InfoText);
            }
            finally
            {
                other.Stop();
            }
        }

        [Fact]
        public void StartFindsTheServiceByItsProcessElseUses8787AndAMissingPortIsReported()
        {
            // The stand-in, bundled under Mono so that its process is named elsarensdk, on the first candidate port.
            string bundle = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/Debug/net48/elsarensdk");
            var stand = Process.Start(new ProcessStartInfo(bundle, "3001") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                stand.StandardOutput.ReadLine();
                using (var found = new Form1())
                {
                    var hostPort = Field<HostPort>(found, "HostPortBox");
                    Assert.Equal(("127.0.0.1", "3001"), (hostPort.Host, hostPort.Port));
                }
            }
            finally
            {
                stand.Kill();
                stand.WaitForExit();
            }
            using (var none = new Form1())
            {
                Assert.Equal("8787", Field<HostPort>(none, "HostPortBox").Port);
            }

            form = new Form1(CommandLine.Parse(new[] { "-h", "127.0.0.1" }));
            form.Show();
            WaitFor(() => Message.Text != "");
            Assert.Equal(Color.FromArgb(255, 99, 71), Message.ForeColor);
            Assert.Equal("", Field<HostPort>(form, "HostPortBox").Port);
        }
    }
}
