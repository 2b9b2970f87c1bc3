using System.Text.Json.Serialization;

namespace BravaVan
{
    [JsonSerializable(typeof(ExtensionLoggingMessage))]
    public partial class ExtensionLoggingMessageGenerationContext : JsonSerializerContext
    {
    }
}
