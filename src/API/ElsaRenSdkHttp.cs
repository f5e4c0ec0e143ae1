/*
 * Wraps a camera data service reached over plain HTTP. Each public method appends a fixed path to
 * baseURL, sends the request synchronously, buffers the whole body through ReadStream, decodes it
 * as UTF-8 and parses it with the model's FromJson. The GET methods then copy Code and Msg up from
 * a nested Status when the top-level pair is missing, while the POST methods first serialise a
 * request model into the body. Inside these methods every failure is caught and returned as a
 * model with Code 500 and the exception text in Msg. The only state is the base URL, which a
 * constructor sets once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using Newtonsoft.Json;

using EvdaRen.ElsaRenSDK.CameraArea.API.Model;
using System.IO;

namespace EvdaRen.ElsaRenSDK.CameraArea.API
{
    /// <summary>
    /// Camera HTTP 接口
    /// </summary>
    public class ElsaRenSdkHttp
    {
        /// <summary>
        /// Success value for callers to compare against a returned Code; the failure paths in this
        /// class use 500 instead.
        /// </summary>
        public const long SUCCESS = 1;

        /// <summary>
        /// Holds the scheme, host and port only, because each method appends a path that already
        /// starts with '/'.
        /// </summary>
        private readonly string baseURL = "";

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">数据服务主机名</param>
        /// <param name="port">数据服务端口号</param>
        public ElsaRenSdkHttp(string host, string port)
        {
            baseURL = $"http://{host}:{port}";
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="baseURL">数据服务地址：http://127.0.0.1:9999</param>
        public ElsaRenSdkHttp(string baseURL)
        {
            // Used as given, so it must carry the scheme and should not end in '/', or the request
            // paths get a double slash.
            this.baseURL = baseURL;
        }

        /// <summary>
        /// 读取响应流数据
        /// </summary>
        /// <param name="stream">响应流数据</param>
        /// <returns>文件二进制数据</returns>
        private byte[] ReadStream(Stream stream)
        {
            // The result length is whatever the stream yields until Read returns 0; no
            // Content-Length is consulted.
            List<byte> bytes = new List<byte>();
            //定义一个缓冲区
            byte[] temp = new byte[1024];
            //读取对方发送的数据
            int count = stream.Read(temp, 0, 1000);
            // Read returns 0 only at end of stream; a short read is normal, and the loop simply
            // asks again.
            while (count > 0)
            {
                // Copies only the first count bytes, because the rest of temp can still hold data
                // from an earlier read.
                for (int index = 0; index < count; index++)
                {
                    bytes.Add(temp[index]);
                }
                count = stream.Read(temp, 0, 1000);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 获取摄像投影区信息
        /// </summary>
        /// <returns></returns>
        public CameraAreaModel GetCameraArea()
        {
            // Connection errors, HTTP error statuses (GetResponse throws a WebException for these)
            // and unparsable JSON all end in the catch.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{baseURL}/grpc/camera/area");
                request.Method = "GET";
                request.ContentType = "application/json";

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The body is decoded as UTF-8 whatever charset the response declares.
                byte[] msg = ReadStream(response.GetResponseStream());

                CameraAreaModel res = CameraAreaModel.FromJson(Encoding.UTF8.GetString(msg));
                // The result may sit in a nested status object rather than at the top level; when
                // Msg is empty or Code is 0 or below, it is copied up so callers read only Code
                // and Msg. E.g. a body holding only status code 1 and msg "ok" comes back with
                // Code 1 and Msg "ok".
                if (string.IsNullOrEmpty(res.Msg) || res.Code <= 0)
                {
                    if (res.Status == null)
                    {
                        // Neither level carries a result, so it is reported with the same 500 the
                        // catch uses.
                        res.Code = 500;
                        res.Msg = "响应结果异常";
                    }
                    else
                    {
                        // Status values replace the top-level ones even when Status itself holds
                        // an empty message.
                        res.Code = res.Status.Code;
                        res.Msg = res.Status.Msg;
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                // The other fields stay at their defaults, null or 0.
                return new CameraAreaModel()
                {
                    Code = 500,
                    Msg = ex.ToString(),
                };
            }
        }

        /// <summary>
        /// 设置摄像头投影区
        /// </summary>
        /// <param name="areaInfo">摄像头投影区,为保证图像的准确性，计算为透视变换计算，计算方式为顺时针设置坐标点</param>
        /// <returns></returns>
        public BaseModel SetCameraArea(CameraAreaInfoModel areaInfo)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{baseURL}/grpc/camera/area");
                request.Method = "POST";
                request.ContentType = "application/json";
                // The body has to be written and its stream closed before GetResponse; the using
                // block does both first.
                using (Stream requestStream = request.GetRequestStream())
                {
                    // The posted JSON nests the corners under a cameraAreaInfo key rather than
                    // sending the bare corner object.
                    var postData = new SetCameraAreaModel { CameraAreaInfo = areaInfo };
                    byte[] postBytes = Encoding.UTF8.GetBytes(postData.ToJson());
                    requestStream.Write(postBytes, 0, postBytes.Length);
                }
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                byte[] msg = ReadStream(response.GetResponseStream());
                // Returned exactly as parsed, with no fallback to a nested status.
                return BaseModel.FromJson(Encoding.UTF8.GetString(msg));
            }
            catch (Exception ex)
            {
                return new BaseModel()
                {
                    Code = 500,
                    Msg = ex.ToString(),
                };
            }
        }

        /// <summary>
        /// 获取摄像头图像
        /// </summary>
        /// <returns></returns>
        public CameraImageModel GetCameraImage()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{baseURL}/grpc/camera/image");
                request.Method = "GET";
                request.ContentType = "application/json";

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                byte[] msg = ReadStream(response.GetResponseStream());

                var res = CameraImageModel.FromJson(Encoding.UTF8.GetString(msg));
                // Same status fallback as GetCameraArea; ImgData is left as parsed.
                if (string.IsNullOrEmpty(res.Msg) || res.Code <= 0)
                {
                    if (res.Status == null)
                    {
                        res.Code = 500;
                        res.Msg = "响应结果异常";
                    }
                    else
                    {
                        res.Code = res.Status.Code;
                        res.Msg = res.Status.Msg;
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                return new CameraImageModel()
                {
                    Code = 500,
                    Msg = ex.ToString(),
                };
            }
        }

        /// <summary>
        /// 获取摄像头列表
        /// </summary>
        /// <returns></returns>
        public CameraListModel GetCameraList()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{baseURL}/grpc/camera/list");
                request.Method = "GET";
                request.ContentType = "application/json";

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                byte[] msg = ReadStream(response.GetResponseStream());
                
                CameraListModel res = CameraListModel.FromJson(Encoding.UTF8.GetString(msg));
                // Same nested-status fallback as the other GET methods.
                if (string.IsNullOrEmpty(res.Msg) || res.Code <= 0)
                {
                    if (res.Status == null)
                    {
                        res.Code = 500;
                        res.Msg = "响应结果异常";
                    }
                    else
                    {
                        res.Code = res.Status.Code;
                        res.Msg = res.Status.Msg;
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                return new CameraListModel()
                {
                    Code = 500,
                    Msg = ex.ToString(),
                };
            }
        }

        /// <summary>
        /// 打开摄像头
        /// </summary>
        /// <param name="cameraID"></param>
        /// <returns></returns>
        public BaseModel OpenCamera(long cameraID)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{baseURL}/grpc/camera/open");
                request.Method = "POST";
                request.ContentType = "application/json";
                using (Stream requestStream = request.GetRequestStream())
                {
                    // Only Id is set; the other camera fields are written as null, since the
                    // shared settings keep nulls.
                    var postData = new OpenCameraModel
                    {
                        SelectedCamera = new CameraInfoModel { Id = cameraID }
                    };
                    byte[] postBytes = Encoding.UTF8.GetBytes(postData.ToJson());
                    requestStream.Write(postBytes, 0, postBytes.Length);
                }

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                byte[] msg = ReadStream(response.GetResponseStream());

                // Returned as parsed, without the status fallback.
                return BaseModel.FromJson(Encoding.UTF8.GetString(msg));
            }
            catch (Exception ex)
            {
                return new BaseModel()
                {
                    Code = 500,
                    Msg = ex.ToString(),
                };
            }
        }
    }
}
