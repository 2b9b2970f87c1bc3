using System.Text.Json.Serialization;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// The class used to read the message type of a message sent by the SDK.
    /// </summary>
    public class DordaTra_MessageType
    {
        /// <summary>
        /// The message type of the message being sent.
        /// </summary>
        public string MessageType { get; set; } = string.Empty;
    }
}

// Requires using System.Text.Json.Serialization to use the serialization context.
namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// The serialization context for <see cref="DordaTra_MessageType"/>.
    /// </summary>
    [JsonSerializable(typeof(DordaTra_MessageType))]
    public partial class DordaTra_MessageTypeGenerationContext : JsonSerializerContext
    {
    }
}
