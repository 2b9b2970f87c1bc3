using System.Text.Json;
using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// The body of a page-load message: the fields both data shapes share, the raw "data" and the
    /// entry parsed from it.
    /// </summary>
    public class PageLoadMessageData
    {
        [JsonPropertyName("pageLoadType")]
        public string PageLoadType { get; set; } = string.Empty;

        [JsonPropertyName("documentId")]
        public string DocumentId { get; set; } = string.Empty;

        [JsonPropertyName("url")]
        public string Url { get; set; } = string.Empty;

        [JsonPropertyName("tabCount")]
        public int TabCount { get; set; } = 0;

        [JsonPropertyName("tabCountDiscarded")]
        public int TabCountDiscarded { get; set; } = 0;

        [JsonPropertyName("tabCountFrozen")]
        public int TabCountFrozen { get; set; } = -1;

        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;

        [JsonPropertyName("tabTitle")]
        public string TabTitle { get; set; } = string.Empty;

        [JsonPropertyName("timestampHardNavigationTimeOrigin")]
        public double TimestampHardNavigationTimeOrigin { get; set; } = 0;

        /// <summary>
        /// The "data" as sent: an array of performance entries or a single timing object; null
        /// when the message has none.
        /// </summary>
        [JsonPropertyName("data")]
        public JsonElement? Data { get; set; }

        /// <summary>
        /// The entry read from Data by ProcessMessageType; null until then.
        /// </summary>
        [JsonPropertyName("parsedData")]
        public PageLoadData? ParsedData { get; set; }
    }
}
