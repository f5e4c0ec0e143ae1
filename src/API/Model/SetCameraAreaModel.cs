/*
 * Request body for setting the projection area: it wraps the corner coordinates under a
 * cameraAreaInfo key, and ElsaRenSdkHttp posts it as UTF-8 JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 设置摄像头区域请求
    /// </summary>
    public class SetCameraAreaModel
    {
        /// <summary>
        /// 摄像头区域信息
        /// </summary>
        [JsonProperty("cameraAreaInfo")]
        public CameraAreaInfoModel CameraAreaInfo { get; set; }

        public static SetCameraAreaModel FromJson(string json) => JsonConvert.DeserializeObject<SetCameraAreaModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
