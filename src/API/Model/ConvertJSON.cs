/*
 * Holds the single settings object that every model's FromJson and ToJson pass to Json.NET.
 */
using System.Globalization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EvdaRen.ElsaRenSDK.CameraArea.API.Model
{
    internal static class ConvertJSON
    {
        /// <summary>
        /// Keys such as $type or $ref are read as ordinary properties, date-like strings stay
        /// strings while reading, and DateTime values use ISO format, taken as UTC when they carry
        /// no offset.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
