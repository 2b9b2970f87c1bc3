namespace BravaVan
{
    /// <summary>
    /// The part every message shares, read before its type is known.
    /// </summary>
    public class GenericMessage
    {
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
    }
}
