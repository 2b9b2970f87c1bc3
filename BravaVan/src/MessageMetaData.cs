using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// Metadata that the extension sends with every message. The SDK fills UserSessionId and the
    /// browser version before it hands a message on.
    /// </summary>
    public class MessageMetaData
    {
        [JsonPropertyName("browserName")]
        public string BrowserName { get; set; } = string.Empty;

        [JsonPropertyName("browserVersion")]
        public string BrowserVersion { get; set; } = string.Empty;

        [JsonPropertyName("extensionVersion")]
        public string ExtensionVersion { get; set; } = string.Empty;

        [JsonPropertyName("Signature")]
        public string Signature { get; set; } = string.Empty;

        [JsonPropertyName("TimeStamp")]
        public string Timestamp { get; set; } = string.Empty;

        [JsonPropertyName("userId")]
        public string UserId { get; set; } = string.Empty;

        [JsonPropertyName("UserSessionId")]
        public int UserSessionId { get; set; } = 0;
    }
}
