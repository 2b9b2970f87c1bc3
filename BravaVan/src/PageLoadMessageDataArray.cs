using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// Page-load message body whose "data" is an array of performance entries.
    /// </summary>
    public class PageLoadMessageDataArray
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

        /// <summary>
        /// The default -1 matches PageLoadMessageData, so a missing key reads the same on both
        /// types.
        /// </summary>
        [JsonPropertyName("tabCountFrozen")]
        public int TabCountFrozen { get; set; } = -1;

        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;

        [JsonPropertyName("tabTitle")]
        public string TabTitle { get; set; } = string.Empty;

        [JsonPropertyName("timestampHardNavigationTimeOrigin")]
        public double TimestampHardNavigationTimeOrigin { get; set; } = 0;

        /// <summary>
        /// The list starts empty, so FirstOrDefault gives null when the array had no entries.
        /// Entries that fail to read as PageLoadData make the whole message fail.
        /// </summary>
        [JsonPropertyName("data")]
        public List<PageLoadData> Data { get; set; } = new List<PageLoadData>();
    }
}
