/*
 * Result code and message inherited by the response models; ElsaRenSdkHttp returns it directly for
 * POST replies and sets 500 on client-side failures.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    public class BaseModel
    {
        [JsonProperty("code")]
        public long Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        public static BaseModel FromJson(string json) => JsonConvert.DeserializeObject<BaseModel>(json, ConvertJSON.Settings);
        public string ToJson() => JsonConvert.SerializeObject(this, ConvertJSON.Settings);
    }
}
