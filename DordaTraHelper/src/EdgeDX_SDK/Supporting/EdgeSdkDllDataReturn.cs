/*
 * Wraps one string under the JSON key "data" and declares a source-generated System.Text.Json
 * context for that type.
 */
using System.Text.Json.Serialization;

namespace DordaTraHelper.EdgeDX_SDK.Supporting
{
    public class EdgeSdkDllDataReturn
    {
        /// <summary>
        /// If the "data" key is missing, this stays empty rather than null.
        /// </summary>
        [JsonPropertyName("data")]
        public string Data { get; set; } = string.Empty;
    }

    [JsonSerializable(typeof(EdgeSdkDllDataReturn))]
    internal partial class EdgeSdkDllDataReturnGenerationContext : JsonSerializerContext
    {

    }
}
