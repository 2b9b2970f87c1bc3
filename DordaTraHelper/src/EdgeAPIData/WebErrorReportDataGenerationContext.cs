using BravaVan;
using System.Text.Json.Serialization;

namespace DordaTraHelper.EdgeAPIData
{
    [JsonSerializable(typeof(WebErrorReportData))]
    internal partial class WebErrorReportDataGenerationContext : JsonSerializerContext
    {
    }
}
