using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ElsaRenSdkStub;
using EvdaRen.ElsaRenSDK.CameraArea.API;
using EvdaRen.ElsaRenSDK.CameraArea.API.Model;
using Xunit;

namespace EvdaRen.ElsaRenSDK.CameraArea.Tests
{
    /// <summary>
    /// The client against the stand-in service, started anew for each test on a free port.
    /// </summary>
    public class ApiTests : IDisposable
    {
        private readonly CameraService service;
        private readonly ElsaRenSdkHttp client;

        public ApiTests()
        {
            int port = TestUtil.FreePort();
            service = new CameraService(port);
            service.Start();
            client = new ElsaRenSdkHttp($"http://127.0.0.1:{port}");
        }

        public void Dispose() => service.Stop();

        [Fact]
        public void ListGivesTheCamerasAndTheOpenOne()
        {
            var reply = client.GetCameraList();
            Assert.Equal(ElsaRenSdkHttp.SUCCESS, reply.Code);
            Assert.Equal(new[] { "1.USB Camera", "2.HD Webcam" }, reply.CameraInfoList.Select(c => $"{c.Id}.{c.Name}"));
            Assert.Equal(service.Cameras[0].LocationInfo, reply.SelectedCamera.LocationInfo);
        }

        [Fact]
        public void OpenSwitchesToAKnownCameraAndRefusesAnUnknownOne()
        {
            Assert.Equal(1, client.OpenCamera(2).Code);
            Assert.Same(service.Cameras[1], service.Opened);

            var reply = client.OpenCamera(9);
            Assert.NotEqual(1, reply.Code);
            Assert.Contains("9", reply.Msg);
            Assert.Same(service.Cameras[1], service.Opened);
        }

        [Fact]
        public void AreaIsReadAndASavedAreaIsReadBack()
        {
            var reply = client.GetCameraArea();
            Assert.Equal(1, reply.Code);
            Assert.Equal((1280, 720), (reply.TotalWidth, reply.TotalHeight));
            Assert.Equal("USB Camera 1280x720", reply.Cameradescription);
            Assert.Equal((128, 72, 1152, 648), (reply.CameraAreaInfo.LeftTopX, reply.CameraAreaInfo.LeftTopY,
                reply.CameraAreaInfo.RightBottomX, reply.CameraAreaInfo.RightBottomY));

            var area = new CameraAreaInfoModel { LeftTopX = 1, LeftTopY = 2, RightTopX = 3, RightTopY = 4, RightBottomX = 5, RightBottomY = 6, LeftBottomX = 7, LeftBottomY = 8 };
            Assert.Equal(1, client.SetCameraArea(area).Code);
            Assert.Equal(area.ToJson(), client.GetCameraArea().CameraAreaInfo.ToJson());
        }

        [Fact]
        public void ImageDecodesToTheCamerasSize()
        {
            var reply = client.GetCameraImage();
            Assert.Equal(1, reply.Code);
            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String(reply.ImgData))))
            {
                Assert.Equal(new Size(1280, 720), image.Size);
            }
        }

        [Fact]
        public void FailuresComeFromStatusOrAsCode500()
        {
            service.Opened = null;
            var reply = client.GetCameraArea();
            Assert.Equal(2, reply.Code);
            Assert.Equal("没有打开的相机", reply.Msg);

            var nowhere = new ElsaRenSdkHttp("127.0.0.1", TestUtil.FreePort().ToString()).GetCameraList();
            Assert.Equal(500, nowhere.Code);
            Assert.Contains("WebException", nowhere.Msg);
        }
    }
}
