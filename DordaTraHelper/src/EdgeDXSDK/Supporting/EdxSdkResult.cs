/*
 * Envelope returned by the native library: an error object plus a data string that itself holds
 * JSON. The generated context lets deserialization run without reflection.
 */
namespace DordaTraHelper.EdgeDXSDK.Supporting
{
    using System.Text.Json.Serialization;

    public class EdxSdkResult
    {
        [JsonPropertyName("error")]
        public EdxSdkError Error { get; set; } = new EdxSdkError();
        
        [JsonPropertyName("data")]
        public string Data { get; set; } = string.Empty;
    }

    [JsonSerializable(typeof(EdxSdkResult))]
    internal partial class EdxSdkResultGenerationContext : JsonSerializerContext
    {
    }
}
