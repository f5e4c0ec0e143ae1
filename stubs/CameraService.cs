// Stand-in for the ElsaRenSDK camera service and its cameras, which can't be had here. It is not
// the real service: an HttpListener on 127.0.0.1 that answers the five calls of
// src/API/ElsaRenSdkHttp.cs for two made-up cameras, each frame drawn anew with the camera's name
// and a running frame number.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace ElsaRenSdkStub
{
    /// <summary>
    /// A stand-in camera: what the list shows of it, its resolution and its recognition area.
    /// </summary>
    public class Camera
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SymbolicLink { get; set; }
        public string LocationInfo { get; set; }
        [JsonIgnore] public int Width { get; set; }
        [JsonIgnore] public int Height { get; set; }
        [JsonIgnore] public Dictionary<string, long> Area { get; set; }
    }

    public class CameraService
    {
        private static readonly string[] AreaKeys =
            { "leftTopX", "leftTopY", "rightTopX", "rightTopY", "rightBottomX", "rightBottomY", "leftBottomX", "leftBottomY" };

        public readonly List<Camera> Cameras = new List<Camera> { NewCamera(1, "USB Camera", 1280, 720), NewCamera(2, "HD Webcam", 640, 480) };

        /// <summary>
        /// The open camera; null when none is.
        /// </summary>
        public Camera Opened;

        private static readonly JsonSerializerSettings JsonSettings =
            new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };

        private readonly HttpListener listener = new HttpListener();
        private int frame;

        public CameraService(int port)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            Opened = Cameras[0];
        }

        /// <summary>
        /// A camera whose area lies a tenth of the way in from each corner of its frame.
        /// </summary>
        private static Camera NewCamera(long id, string name, int width, int height)
        {
            long[] area = { width / 10, height / 10, width * 9 / 10, height / 10, width * 9 / 10, height * 9 / 10, width / 10, height * 9 / 10 };
            return new Camera
            {
                Id = id, Name = name, Width = width, Height = height,
                SymbolicLink = $"stub://camera/{id}", LocationInfo = $"stub-usb-port-{id}",
                Area = AreaKeys.Zip(area, (key, value) => new { key, value }).ToDictionary(p => p.key, p => p.value),
            };
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    // A client that goes away before its reply is written ends only its request.
                    try { Handle(context); }
                    catch (Exception ex) { Console.WriteLine(ex.Message); }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var route = request.HttpMethod + " " + request.Url.AbsolutePath;
            int status = 200;
            object reply;
            try
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                switch (route)
                {
                    case "GET /grpc/camera/list":
                        reply = new { code = 1, msg = "获取相机列表成功", cameraList = Cameras, selectedCamera = Opened };
                        break;
                    case "POST /grpc/camera/open":
                        var id = (long?)JObject.Parse(body)["selectedCamera"]?["id"];
                        var camera = Cameras.FirstOrDefault(c => c.Id == id);
                        if (camera == null)
                        {
                            reply = new { code = 2, msg = $"没有ID为{id}的相机" };
                            break;
                        }
                        Opened = camera;
                        reply = new { code = 1, msg = $"已打开相机{camera.Name}" };
                        break;
                    case "GET /grpc/camera/area":
                        reply = Opened == null ? NoCamera() : new
                        {
                            code = 1, msg = "获取识别区域成功", cameraAreaInfo = Opened.Area,
                            totalWidth = Opened.Width, totalHeight = Opened.Height,
                            cameradescription = $"{Opened.Name} {Opened.Width}x{Opened.Height}",
                        };
                        break;
                    case "POST /grpc/camera/area":
                        var area = JObject.Parse(body)["cameraAreaInfo"] as JObject;
                        if (area == null)
                        {
                            reply = new { code = 2, msg = "请求中没有cameraAreaInfo" };
                            break;
                        }
                        Opened.Area = AreaKeys.ToDictionary(key => key, key => (long)area[key]);
                        reply = new { code = 1, msg = "识别区域已保存" };
                        break;
                    case "GET /grpc/camera/image":
                        reply = Opened == null ? NoCamera() : new { code = 1, msg = "获取图像成功", imgData = DrawFrame(Opened) };
                        break;
                    default:
                        status = 404;
                        reply = new { code = 404, msg = "没有这个接口" };
                        break;
                }
            }
            catch (Exception ex)
            {
                status = 400;
                reply = new { code = 0, msg = ex.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply, JsonSettings));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine("{0:HH:mm:ss.fff} {1} -> {2}", DateTime.Now, route, status);
        }

        /// <summary>
        /// A failed GET, reported inside "status".
        /// </summary>
        private static object NoCamera() => new { code = 0, status = new { code = 2, msg = "没有打开的相机" } };

        /// <summary>
        /// The camera's current frame as base64 PNG.
        /// </summary>
        private string DrawFrame(Camera camera)
        {
            int number = Interlocked.Increment(ref frame);
            using (var bitmap = new Bitmap(camera.Width, camera.Height))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, camera.Height / 12f))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.FromArgb(40, 60, 80));
                graphics.DrawString($"{camera.Name}  #{number}", font, Brushes.White, camera.Width / 20f, camera.Height / 20f);
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
