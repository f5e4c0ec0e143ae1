using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElsaRenSdkStub;
using EvdaRen.ElsaRenSDK.CameraArea.API;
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
        public void PreviewDisposesEachReplacedFrameAndGoesOnAfterABadOne()
        {
            Start();
            var first = ImageBox.Image;
            WaitFor(() => ImageBox.Image != first);
            Assert.Throws<ArgumentException>(() => first.Width);

            // One reply of bad image data from another service, then the stand-in's frames again.
            int badPort = FreePort();
            var bad = new HttpListener();
            bad.Prefixes.Add($"http://127.0.0.1:{badPort}/");
            bad.Start();
            var sdkApi = typeof(Form1).GetField("sdkApi", BindingFlags.NonPublic | BindingFlags.Instance);
            var client = sdkApi.GetValue(form);
            sdkApi.SetValue(form, new ElsaRenSdkHttp("127.0.0.1", badPort.ToString()));
            var request = bad.GetContextAsync();
            WaitFor(() => request.IsCompleted);
            sdkApi.SetValue(form, client);
            var last = ImageBox.Image;
            var context = request.Result;
            byte[] reply = Encoding.UTF8.GetBytes("{\"code\":1,\"msg\":\"ok\",\"imgData\":\"not an image\"}");
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
            bad.Close();
            WaitFor(() => ImageBox.Image != last);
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
            // With no area loaded, 保存 reports it instead of failing.
            Raise(Field<Button>(form, "SaveBtn"), "OnClick", EventArgs.Empty);
            Assert.Equal("未获取到识别区域", Message.Text);
        }
    }
}
