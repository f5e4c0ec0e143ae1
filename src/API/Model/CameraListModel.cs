/*
 * Reply of the list query: it holds Code and Msg with the nested Status fallback, the currently
 * selected camera and the full device list.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    /// <summary>
    /// 摄像头列表信息
    /// </summary>
    public class CameraListModel : BaseModel
    {
        /// <summary>
        /// 操作状态信息
        /// </summary>
        [JsonProperty("status")]
        public BaseModel Status { get; set; }

        /// <summary>
        /// 当前选择的摄像头
        /// </summary>
        [JsonProperty("selectedCamera")]
        public CameraInfoModel SelectedCamera { get; set; }

        /// <summary>
        /// 相机设备列表
        /// </summary>
        [JsonProperty("cameraList")]
        public List<CameraInfoModel> CameraInfoList { get; set; }

        /// <summary>
        /// The JSON key is cameraList while the property is CameraInfoList, so parsing follows the
        /// attribute, not the name.
        /// </summary>
        public static CameraListModel FromJson(string json) => JsonConvert.DeserializeObject<CameraListModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
