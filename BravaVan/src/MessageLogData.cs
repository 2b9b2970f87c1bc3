using System.Text.Json.Serialization;

namespace AppCommonCoreHelpers
{
    /// <summary>
    /// One log line from the extension: its level name (info, error, ...) and its text.
    /// </summary>
    public class MessageLogData
    {
        [JsonPropertyName("logLevel")]
        public string LogLevel { get; set; } = string.Empty;

        [JsonPropertyName("logData")]
        public string LogData { get; set; } = string.Empty;
    }
}
