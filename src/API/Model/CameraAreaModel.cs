/*
 * Reply of the area query: it holds the inherited Code and Msg, a nested Status that
 * ElsaRenSdkHttp copies up when they are empty, the corner coordinates, and the real width and
 * height in millimetres with a description.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 摄像头区域响应结果
    /// </summary>
    public class CameraAreaModel : BaseModel
    {
        /// <summary>
        /// 操作状态信息
        /// </summary>
        [JsonProperty("status")]
        public BaseModel Status { get; set; }

        /// <summary>
        /// 摄像头区域信息
        /// </summary>
        [JsonProperty("cameraAreaInfo")]
        public CameraAreaInfoModel CameraAreaInfo { get; set; }

        /// <summary>
        /// 摄像头投影区的实际宽度 单位：毫米
        /// </summary>
        [JsonProperty("totalWidth")]
        public long TotalWidth { get; set; }

        /// <summary>
        /// 摄像头投影区的实际高度 单位：毫米
        /// </summary>
        [JsonProperty("totalHeight")]
        public long TotalHeight { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        [JsonProperty("cameradescription")]
        public string Cameradescription { get; set; }

        /// <summary>
        /// A JSON body of null returns null here; the caller's next field access then throws and
        /// becomes a Code 500 result.
        /// </summary>
        public static CameraAreaModel FromJson(string json) => JsonConvert.DeserializeObject<CameraAreaModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
