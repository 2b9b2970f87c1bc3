using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// Page-load message body whose "data" is the single timing object of the browser's fallback.
    /// </summary>
    public class PageLoadMessageDataNonArray
    {
        [JsonPropertyName("pageLoadType")]
        public string PageLoadType { get; set; } = string.Empty;

        [JsonPropertyName("documentId")]
        public string DocumentId { get; set; } = string.Empty;

        [JsonPropertyName("url")]
        public string Url { get; set; } = string.Empty;

        /// <summary>
        /// This shape has no tabCountDiscarded or tabCountFrozen, so those keys in the JSON are
        /// skipped when reading it.
        /// </summary>
        [JsonPropertyName("tabCount")]
        public int TabCount { get; set; } = 0;

        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;

        [JsonPropertyName("tabTitle")]
        public string TabTitle { get; set; } = string.Empty;

        [JsonPropertyName("timestampHardNavigationTimeOrigin")]
        public double TimestampHardNavigationTimeOrigin { get; set; } = 0;

        /// <summary>
        /// Starts as an all-zero entry; a "data" object replaces it, while a missing "data" leaves
        /// that default in place.
        /// </summary>
        [JsonPropertyName("data")]
        public PageLoadData Data { get; set; } = new PageLoadData();
    }
}
