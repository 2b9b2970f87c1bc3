using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// Payload of a web error (WEBNAV, WEBREQ or HTTPSTATUS). Counters default like the siblings'.
    /// </summary>
    public class WebErrorMessageData
    {
        [JsonPropertyName("documentId")]
        public string DocumentId { get; set; } = string.Empty;

        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;

        [JsonPropertyName("tabCount")]
        public int TabCount { get; set; } = 0;

        [JsonPropertyName("tabCountDiscarded")]
        public int TabCountDiscarded { get; set; } = 0;

        [JsonPropertyName("tabCountFrozen")]
        public int TabCountFrozen { get; set; } = -1;

        [JsonPropertyName("data")]
        public WebErrorData Data { get; set; } = new WebErrorData();
    }
}
