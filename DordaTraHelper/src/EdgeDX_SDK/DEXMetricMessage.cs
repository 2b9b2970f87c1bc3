/*
 * Immutable metric record holding a URL, a name and an unsigned value. The attributed constructor
 * lets JSON deserialization fill the get-only properties, and the second constructor copies
 * another message's values.
 */
namespace DordaTraHelper.EdgeDX_SDK
{
    using System.Text.Json.Serialization;

    public class DEXMetricMessage
    {
        public static readonly string DORDATRA_SCORE_DATA_NAME = "dordatra_score_data";

        [JsonConstructor()]
        public DEXMetricMessage(string url, string name, ulong value)
        {
            URL = url;
            Name = name;
            Value = value;
        }

        public DEXMetricMessage(DEXMetricMessage message)
        {
            URL = message.URL;
            Name = message.Name;
            Value = message.Value;
        }

        public string URL { get; }
        
        public string Name { get; }
        
        public ulong Value { get; }
    }
}
