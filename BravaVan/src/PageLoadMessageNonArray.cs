namespace BravaVan
{
    /// <summary>
    /// Envelope of a page-load message whose data is a single object.
    /// </summary>
    public class PageLoadMessageNonArray
    {
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public PageLoadMessageDataNonArray Message { get; set; } = new PageLoadMessageDataNonArray();
    }
}
