/*
 * Holds the four corners of the camera projection area as integer X and Y pairs, named clockwise
 * from top-left to bottom-left. It is used in both directions: it arrives nested in the area query
 * reply, and SetCameraAreaModel wraps it for the POST that sets the area. JSON conversion uses the
 * shared ConvertJSON settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 摄像头区域信息
    /// </summary>
    public class CameraAreaInfoModel
    {
        /// <summary>
        /// 左上角的坐标X
        /// </summary>
        [JsonProperty("leftTopX")]
        public long LeftTopX { get; set; }

        /// <summary>
        /// 左上角的坐标Y
        /// </summary>
        [JsonProperty("leftTopY")]
        public long LeftTopY { get; set; }

        /// <summary>
        /// 右上角的坐标X
        /// </summary>
        [JsonProperty("rightTopX")]
        public long RightTopX { get; set; }

        /// <summary>
        /// 右上角的坐标Y
        /// </summary>
        [JsonProperty("rightTopY")]
        public long RightTopY { get; set; }

        /// <summary>
        /// 右下角的坐标X
        /// </summary>
        [JsonProperty("rightBottomX")]
        public long RightBottomX { get; set; }

        /// <summary>
        /// 右下角的坐标Y
        /// </summary>
        [JsonProperty("rightBottomY")]
        public long RightBottomY { get; set; }

        /// <summary>
        /// 左下角的坐标X
        /// </summary>
        [JsonProperty("leftBottomX")]
        public long LeftBottomX { get; set; }

        /// <summary>
        /// 左下角的坐标Y
        /// </summary>
        [JsonProperty("leftBottomY")]
        public long LeftBottomY { get; set; }

        /// <summary>
        /// Corner keys missing from the JSON deserialise as 0, so a partial object places those
        /// corners at the origin.
        /// </summary>
        public static CameraAreaInfoModel FromJson(string json) => JsonConvert.DeserializeObject<CameraAreaInfoModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
