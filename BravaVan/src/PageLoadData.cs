using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// One performance entry from the browser (navigation, paint, largest-contentful-paint and the
    /// like), or the single timing object of the fallback. Strings start empty and numbers at 0.
    /// </summary>
    public class PageLoadData
    {
        /// <summary>
        /// Keys of an entry with no property here are skipped on reading, and a missing key keeps
        /// its initial value, so an empty string or a 0 can mean either "absent" or a real value.
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; } = string.Empty;

        [JsonPropertyName("entryType")]
        public string EntryType { get; set; } = string.Empty;

        /// <summary>
        /// Timing fields are doubles, so fractions such as 12.5 are kept; a quoted number such as
        /// "12.5" fails to read because no NumberHandling is set.
        /// </summary>
        [JsonPropertyName("startTime")]
        public double StartTime { get; set; } = 0;

        [JsonPropertyName("duration")]
        public double Duration { get; set; } = 0;

        [JsonPropertyName("initiatorType")]
        public string InitiatorType { get; set; } = string.Empty;

        [JsonPropertyName("deliveryType")]
        public string DeliveryType { get; set; } = string.Empty;

        [JsonPropertyName("nextHopProtocol")]
        public string NextHopProtocol { get; set; } = string.Empty;

        [JsonPropertyName("renderBlockingStatus")]
        public string RenderBlockingStatus { get; set; } = string.Empty;

        [JsonPropertyName("workerStart")]
        public double WorkerStart { get; set; } = 0;

        [JsonPropertyName("redirectStart")]
        public double RedirectStart { get; set; } = 0;

        [JsonPropertyName("redirectEnd")]
        public double RedirectEnd { get; set; } = 0;

        [JsonPropertyName("fetchStart")]
        public double FetchStart { get; set; } = 0;

        [JsonPropertyName("domainLookupStart")]
        public double DomainLookupStart { get; set; } = 0;

        [JsonPropertyName("domainLookupEnd")]
        public double DomainLookupEnd { get; set; } = 0;

        [JsonPropertyName("connectStart")]
        public double ConnectStart { get; set; } = 0;

        [JsonPropertyName("secureConnectionStart")]
        public double SecureConnectionStart { get; set; } = 0;

        [JsonPropertyName("connectEnd")]
        public double ConnectEnd { get; set; } = 0;

        [JsonPropertyName("requestStart")]
        public double RequestStart { get; set; } = 0;

        [JsonPropertyName("responseStart")]
        public double ResponseStart { get; set; } = 0;

        [JsonPropertyName("firstInterimResponseStart")]
        public double FirstInterimResponseStart { get; set; } = 0;

        [JsonPropertyName("responseEnd")]
        public double ResponseEnd { get; set; } = 0;

        /// <summary>
        /// The three size fields are int and must arrive as whole JSON numbers: 1500 reads, while
        /// 1500.5 or "1500" fails.
        /// </summary>
        [JsonPropertyName("transferSize")]
        public int TransferSize { get; set; } = 0;

        [JsonPropertyName("encodedBodySize")]
        public int EncodedBodySize { get; set; } = 0;

        [JsonPropertyName("decodedBodySize")]
        public int DecodedBodySize { get; set; } = 0;

        /// <summary>
        /// This is an int status number and is 0 when the key is absent.
        /// </summary>
        [JsonPropertyName("responseStatus")]
        public int ResponseStatus { get; set; } = 0;

        [JsonPropertyName("unloadEventStart")]
        public double UnloadEventStart { get; set; } = 0;

        [JsonPropertyName("unloadEventEnd")]
        public double UnloadEventEnd { get; set; } = 0;

        [JsonPropertyName("domInteractive")]
        public double DomInteractive { get; set; } = 0;

        [JsonPropertyName("domContentLoadedEventStart")]
        public double DomContentLoadedEventStart { get; set; } = 0;

        [JsonPropertyName("domContentLoadedEventEnd")]
        public double DomContentLoadedEventEnd { get; set; } = 0;

        [JsonPropertyName("domComplete")]
        public double DomComplete { get; set; } = 0;

        [JsonPropertyName("loadEventStart")]
        public double LoadEventStart { get; set; } = 0;

        [JsonPropertyName("loadEventEnd")]
        public double LoadEventEnd { get; set; } = 0;

        /// <summary>
        /// This is the text "type" of the entry; it is unrelated to the top-level MessageType.
        /// </summary>
        [JsonPropertyName("type")]
        public string Type { get; set; } = string.Empty;

        /// <summary>
        /// RedirectCount takes whole numbers only: 2 reads and 2.5 fails.
        /// </summary>
        [JsonPropertyName("redirectCount")]
        public int RedirectCount { get; set; } = 0;

        [JsonPropertyName("activationStart")]
        public double ActivationStart { get; set; } = 0;

        /// <summary>
        /// The key keeps "CH" in capitals, so a key spelled "criticalChRestart" would not match and
        /// the value would stay 0.
        /// </summary>
        [JsonPropertyName("criticalCHRestart")]
        public double CriticalCHRestart { get; set; } = 0;

        [JsonPropertyName("renderTime")]
        public double RenderTime { get; set; } = 0;

        [JsonPropertyName("loadTime")]
        public double LoadTime { get; set; } = 0;

        [JsonPropertyName("firstAnimatedFrameTime")]
        public double FirstAnimatedFrameTime { get; set; } = 0;

        /// <summary>
        /// Id is text, so a numeric JSON id fails to deserialize instead of being converted.
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; } = string.Empty;
    }
}
