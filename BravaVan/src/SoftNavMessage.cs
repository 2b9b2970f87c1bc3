/*
 * Defines the shapes System.Text.Json uses for a soft-navigation report. An envelope holds
 * metadata, a type string and one SoftNavMessageData payload, and that payload holds a list of
 * SoftNavResource timing entries. Every property starts with a value, so any key missing from the
 * JSON keeps its default: an empty string, zero, a new object or an empty list. The classes hold
 * no logic, so any checks on the data happen wherever they are consumed.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// Envelope of an in-page (soft) navigation report.
    /// </summary>
    public class SoftNavMessage
    {
        /// <summary>
        /// These envelope properties have no JsonPropertyName attributes, so their JSON names
        /// depend on the naming policy and case-sensitivity settings of the serializer options in
        /// use. WebErrorMessage repeats the same envelope fields.
        /// </summary>
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public SoftNavMessageData Message { get; set; } = new SoftNavMessageData();
    }

    /// <summary>
    /// Each property is pinned to a camelCase JSON name by its attribute, so it maps the same way
    /// whatever naming policy the serializer uses.
    /// </summary>
    public class SoftNavMessageData
    {
        [JsonPropertyName("clickStartText")]
        public string ClickStartText { get; set; } = string.Empty;

        [JsonPropertyName("documentId")]
        public string DocumentId { get; set; } = string.Empty;

        [JsonPropertyName("historyLength")]
        public int HistoryLength { get; set; } = 0;

        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;

        [JsonPropertyName("navigationIndex")]
        public int NavigationIndex { get; set; } = 0;

        [JsonPropertyName("tabCount")]
        public int TabCount { get; set; } = 0;

        [JsonPropertyName("tabCountDiscarded")]
        public int TabCountDiscarded { get; set; } = 0;

        /// <summary>
        /// This defaults to -1 instead of 0, so a report that omits tabCountFrozen can be told
        /// apart from one that sends 0.
        /// </summary>
        [JsonPropertyName("tabCountFrozen")]
        public int TabCountFrozen { get; set; } = -1;

        [JsonPropertyName("tabId")]
        public int TabId { get; set; } = 0;

        [JsonPropertyName("tabTitle")]
        public string TabTitle { get; set; } = string.Empty;

        /// <summary>
        /// Timestamps are doubles so that fractional values, such as those from browser
        /// high-resolution clocks, are kept whole.
        /// </summary>
        [JsonPropertyName("timestampClickStart")]
        public double TimestampClickStart { get; set; } = 0;

        [JsonPropertyName("timestampHardNavigationTimeOrigin")]
        public double TimestampHardNavigationTimeOrigin { get; set; } = 0;

        [JsonPropertyName("timestampLoadCompleted")]
        public double TimestampLoadCompleted { get; set; } = 0;

        [JsonPropertyName("timestampNavigationDetected")]
        public double TimestampNavigationDetected { get; set; } = 0;

        [JsonPropertyName("type")]
        public string Type { get; set; } = string.Empty;

        [JsonPropertyName("url")]
        public string Url { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty list, so a report with no resources enumerates nothing instead of
        /// failing on null.
        /// </summary>
        [JsonPropertyName("resources")]
        public List<SoftNavResource> Resources { get; set; } = new List<SoftNavResource>();
    }

    /// <summary>
    /// One timing entry per resource. The property names match the fields of the browser Resource
    /// Timing API's PerformanceResourceTiming entries, and values are taken as sent without unit
    /// conversion.
    /// </summary>
    public class SoftNavResource
    {
        [JsonPropertyName("connectEnd")]
        public double ConnectEnd { get; set; } = 0;
        
        [JsonPropertyName("connectStart")]
        public double ConnectStart { get; set; } = 0;
        
        /// <summary>
        /// The size fields are int, so System.Text.Json throws a JsonException for a value above
        /// int.MaxValue or for a fractional number.
        /// </summary>
        [JsonPropertyName("decodedBodySize")]
        public int DecodedBodySize { get; set; } = 0;
        
        [JsonPropertyName("deliveryType")]
        public string DeliveryType { get; set; } = string.Empty;
        
        [JsonPropertyName("domainLookupEnd")]
        public double DomainLookupEnd { get; set; } = 0;
        
        [JsonPropertyName("domainLookupStart")]
        public double DomainLookupStart { get; set; } = 0;
        
        [JsonPropertyName("duration")]
        public double Duration { get; set; } = 0;
        
        [JsonPropertyName("encodedBodySize")]
        public int EncodedBodySize { get; set; } = 0;
        
        [JsonPropertyName("entryType")]
        public string EntryType { get; set; } = string.Empty;
        
        [JsonPropertyName("fetchStart")]
        public double FetchStart { get; set; } = 0;
        
        [JsonPropertyName("firstInterimResponseStart")]
        public double FirstInterimResponseStart { get; set; } = 0;
        
        [JsonPropertyName("initiatorType")]
        public string InitiatorType { get; set; } = string.Empty;
        
        [JsonPropertyName("name")]
        public string Name { get; set; } = string.Empty;
        
        [JsonPropertyName("nextHopProtocol")]
        public string NextHopProtocol { get; set; } = string.Empty;
        
        [JsonPropertyName("redirectEnd")]
        public double RedirectEnd { get; set; } = 0;
        
        [JsonPropertyName("redirectStart")]
        public double RedirectStart { get; set; } = 0;
        
        [JsonPropertyName("renderBlockingStatus")]
        public string RenderBlockingStatus { get; set; } = string.Empty;
        
        [JsonPropertyName("requestStart")]
        public double RequestStart { get; set; } = 0;
        
        [JsonPropertyName("responseEnd")]
        public double ResponseEnd { get; set; } = 0;
        
        [JsonPropertyName("responseStart")]
        public double ResponseStart { get; set; } = 0;
        
        /// <summary>
        /// This stays 0 when an entry omits responseStatus.
        /// </summary>
        [JsonPropertyName("responseStatus")]
        public int ResponseStatus { get; set; } = 0;
        
        [JsonPropertyName("secureConnectionStart")]
        public double SecureConnectionStart { get; set; } = 0;
        
        [JsonPropertyName("startTime")]
        public double StartTime { get; set; } = 0;
        
        [JsonPropertyName("transferSize")]
        public int TransferSize { get; set; } = 0;
        
        [JsonPropertyName("workerStart")]
        public double WorkerStart { get; set; } = 0;
    }
}
