using System.Text.Json.Serialization;

namespace BravaVan
{
    /// <summary>
    /// The failed request or navigation itself. TimeStamp is in Unix milliseconds.
    /// </summary>
    public class WebErrorData
    {
        [JsonPropertyName("url")]
        public string Url { get; set; } = string.Empty;

        [JsonPropertyName("initiator")]
        public string Initiator { get; set; } = string.Empty;

        /// <summary>
        /// A double keeps fractional milliseconds; 0 means the time was not sent.
        /// </summary>
        [JsonPropertyName("timeStamp")]
        public double TimeStamp { get; set; } = 0;

        [JsonPropertyName("screenshot")]
        public string Screenshot { get; set; } = string.Empty;

        /// <summary>
        /// StatusCode stays 0 when absent, which is not an HTTP status.
        /// </summary>
        [JsonPropertyName("statusCode")]
        public int StatusCode { get; set; } = 0;

        [JsonPropertyName("error")]
        public string Error { get; set; } = string.Empty;
    }
}
