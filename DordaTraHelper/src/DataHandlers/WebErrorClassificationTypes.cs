/*
 * Groups three string lists serialized under a classification's Hard entry, each starting empty.
 */
namespace DordaTraHelper.DataHandlers
{
    public class WebErrorClassificationTypes
    {
        public List<string> WEBNAV { get; set; } = new();
        public List<string>  WEBREQ { get; set; } = new();
        public  List<string> HTTPSTATUS { get; set; } = new();
    }
}
