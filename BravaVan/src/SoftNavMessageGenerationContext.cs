#nullable disable annotations

namespace BravaVan
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::BravaVan.SoftNavMessage))]
    public partial class SoftNavMessageGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
