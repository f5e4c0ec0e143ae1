/*
 * Describes one camera device by numeric id, name, device identifier and location text. It appears
 * in the list reply and, with only Id set, as the camera named in the open request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 摄像头信息
    /// </summary>
    public class CameraInfoModel
    {

        /// <summary>
        /// 摄像头ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 摄像头名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 摄像头设备标识信息
        /// </summary>
        [JsonProperty("symbolicLink")]
        public string SymbolicLink { get; set; }

        /// <summary>
        /// 摄像头位置等额外信息
        /// </summary>
        [JsonProperty("locationInfo")]
        public string LocationInfo { get; set; }

        /// <summary>
        /// Fields absent from the JSON stay 0 or null.
        /// </summary>
        public static CameraInfoModel FromJson(string json) => JsonConvert.DeserializeObject<CameraInfoModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
