using System.Text.Json.Serialization;

namespace BravaVan
{
    // Define any JsonSerializerContext-derived type with the JsonSerializableAttribute for type PageLoadMessage
    [JsonSerializable(typeof(PageLoadMessage))]
    public partial class PageLoadMessageGenerationContext : JsonSerializerContext
    {
    }
}
