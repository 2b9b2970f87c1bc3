/*
 * Groups message metadata, a message type string and a page-load payload into one object.
 */
namespace BravaVan
{

    public class PageLoadMessageArray {
        /// <summary>
        /// Initializers make every property non-null after construction, unless a caller assigns
        /// null.
        /// </summary>
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public PageLoadMessageDataArray Message { get; set; } = new PageLoadMessageDataArray();
    }
}
