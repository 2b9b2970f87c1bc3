using AppCommonCoreHelpers;

namespace BravaVan
{

    /// <summary>
    /// Properties start as new instances or an empty string, so a new message needs no null checks.
    /// </summary>
    public class ExtensionLoggingMessage
    {
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public MessageLogData Message { get; set; } = new MessageLogData();


    }
}
