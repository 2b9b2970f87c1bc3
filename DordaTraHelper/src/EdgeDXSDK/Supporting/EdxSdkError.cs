/*
 * Error part of an SDK result envelope, read from the JSON fields code and text, defaulting to 0
 * and empty.
 */
namespace DordaTraHelper.EdgeDXSDK.Supporting
{
    using System.Text.Json.Serialization;

    public class EdxSdkError
    {
        [JsonPropertyName("code")]
        public int Code { get; set; } = 0;
        
        [JsonPropertyName("text")]
        public string Text { get; set; } = string.Empty;
    }
}
