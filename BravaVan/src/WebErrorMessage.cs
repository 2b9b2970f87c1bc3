/*
 * Envelope for a web error report, shaped like SoftNavMessage but holding a WebErrorMessageData
 * payload.
 */
namespace BravaVan
{
    public class WebErrorMessage
    {
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public WebErrorMessageData Message { get; set; } = new WebErrorMessageData();
    }
}
