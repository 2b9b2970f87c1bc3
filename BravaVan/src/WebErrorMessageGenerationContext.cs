using System.Text.Json.Serialization;

namespace BravaVan
{
    [JsonSerializable(typeof(WebErrorMessage))]
    public partial class WebErrorMessageGenerationContext : JsonSerializerContext
    {
    }
}
