using DordaTra_SDK;
using System.Text.Json.Serialization;

namespace DordaTraHelper.Configuration
{
    /// <summary>
    /// These classes are placed here so that the Native AOT compiler knows 
    /// how to serialize the appropriate PairedData classes that we pass back.
    /// </summary>
    [JsonSerializable(typeof(Dictionary<string, string>))]
    public partial class DordaTraDataPairConfigurationGenerationContext : JsonSerializerContext { }
}
