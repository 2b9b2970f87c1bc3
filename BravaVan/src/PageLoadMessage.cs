using System.Linq;
using System.Text.Json;

namespace BravaVan
{
    /// <summary>
    /// A page-load message as the extension sends it, whatever shape its "data" has. The SDK parses
    /// the data into Message.ParsedData, which is written with the message when it is serialized.
    /// </summary>
    public class PageLoadMessage
    {
        public MessageMetaData MessageMetadata { get; set; } = new MessageMetaData();
        public string MessageType { get; set; } = string.Empty;
        public PageLoadMessageData Message { get; set; } = new PageLoadMessageData();

        /// <summary>
        /// Reads the message's "data" from its JSON: the first entry when it is an array, the
        /// object itself when it is an object. Any other "data" leaves ParsedData as it was.
        /// </summary>
        /// <param name="messageJson">The JSON of this message.</param>
        public void ProcessMessageType(string messageJson)
        {
            using JsonDocument document = JsonDocument.Parse(messageJson);
            if (!document.RootElement.TryGetProperty("Message", out JsonElement message) || !message.TryGetProperty("data", out JsonElement data))
            {
                return;
            }

            if (data.ValueKind == JsonValueKind.Array)
            {
                PageLoadMessageArray? arrayMessage = JsonSerializer.Deserialize(messageJson, PageLoadMessageArrayGenerationContext.Default.PageLoadMessageArray);
                Message.ParsedData = arrayMessage?.Message.Data.FirstOrDefault();
            }
            else if (data.ValueKind == JsonValueKind.Object)
            {
                PageLoadMessageNonArray? objectMessage = JsonSerializer.Deserialize(messageJson, PageLoadMessageNonArrayGenerationContext.Default.PageLoadMessageNonArray);
                Message.ParsedData = objectMessage?.Message.Data;
            }
        }
    }
}
