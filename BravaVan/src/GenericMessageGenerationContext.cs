using System.Text.Json.Serialization;

namespace BravaVan
{
    [JsonSerializable(typeof(GenericMessage))]
    public partial class GenericMessageGenerationContext : JsonSerializerContext
    {
    }
}
