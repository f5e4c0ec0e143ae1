/*
 * Reply of the image query: it holds Code and Msg, the nested Status used as their fallback, and
 * the picture as a base64 string that callers decode themselves.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 摄像头图像请求结果
    /// </summary>
    public class CameraImageModel : BaseModel
    {
        /// <summary>
        /// 操作状态信息
        /// </summary>
        [JsonProperty("status")]
        public BaseModel Status { get; set; }

        /// <summary>
        /// base64格式的图片数据
        /// </summary>
        [JsonProperty("imgData")]
        public string ImgData { get; set; }

        public static CameraImageModel FromJson(string json) => JsonConvert.DeserializeObject<CameraImageModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
