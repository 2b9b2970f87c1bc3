using System.Text.Json.Serialization;

namespace DordaTraHelper.EdgeDX_SDK
{
    [JsonSerializable(typeof(List<DEXMetricMessage>))]
    internal partial class DEXMetricMessageListGenerationContext : JsonSerializerContext
    {
    }
}
