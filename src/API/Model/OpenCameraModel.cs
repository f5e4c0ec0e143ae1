/*
 * Request body for opening a camera: the chosen camera goes under selectedCamera, and
 * ElsaRenSdkHttp fills only its Id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 打开摄像头请求
    /// </summary>
    public class OpenCameraModel
    {
        /// <summary>
        /// 当前选择的摄像头
        /// </summary>
        [JsonProperty("selectedCamera")]
        public CameraInfoModel SelectedCamera { get; set; }

        public static OpenCameraModel FromJson(string json) => JsonConvert.DeserializeObject<OpenCameraModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
