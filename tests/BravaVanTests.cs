using System.Text.Json;
using BravaVan;
using Xunit;

namespace AgentTests
{
    public class BravaVanTests
    {
        private const string ArrayMessage = """
            {"MessageMetadata":{"browserName":"chrome","userId":"u1"},"MessageType":"HARD_NAVIGATION",
             "Message":{"pageLoadType":"navigation","documentId":"d1","url":"https://example.com/a",
                        "timestampHardNavigationTimeOrigin":1700000000000,
                        "data":[{"name":"https://example.com/a","entryType":"navigation","duration":812.5,"responseStart":120},
                                {"name":"first-paint","entryType":"paint","startTime":300}]}}
            """;

        [Fact]
        public void ProcessMessageType_ArrayData_ParsesFirstEntryAndSurvivesRoundTrip()
        {
            // ProcessMessageType gets the raw text again; the ParsedData checks come after that
            // call.
            PageLoadMessage message = JsonSerializer.Deserialize(ArrayMessage, PageLoadMessageGenerationContext.Default.PageLoadMessage)!;
            message.ProcessMessageType(ArrayMessage);

            // ParsedData comes from the first entry of the data array, the navigation entry, not
            // the paint entry.
            Assert.Equal("navigation", message.Message.ParsedData!.EntryType);
            Assert.Equal(812.5, message.Message.ParsedData.Duration);

            // After a serialize and deserialize round trip, ParsedData and the raw Data must
            // survive, with Data still a JSON array.
            string json = JsonSerializer.Serialize(message, PageLoadMessageGenerationContext.Default.PageLoadMessage);
            PageLoadMessage back = JsonSerializer.Deserialize(json, PageLoadMessageGenerationContext.Default.PageLoadMessage)!;
            Assert.Equal(120, back.Message.ParsedData!.ResponseStart);
            Assert.Equal("d1", back.Message.DocumentId);
            Assert.Equal(JsonValueKind.Array, back.Message.Data!.Value.ValueKind);
        }

        [Fact]
        public void ProcessMessageType_ObjectDataParses_OtherDataLeavesParsedData()
        {
            const string objectMessage = """
                {"MessageType":"HARD_NAVIGATION","Message":{"pageLoadType":"navigation","data":{"entryType":"navigation","loadEventEnd":950}}}
                """;
            PageLoadMessage message = new PageLoadMessage();
            message.ProcessMessageType(objectMessage);
            Assert.Equal(950, message.Message.ParsedData!.LoadEventEnd);

            // Data that is a string must leave the earlier ParsedData in place, so 950 still reads
            // back.
            message.ProcessMessageType("""{"MessageType":"HARD_NAVIGATION","Message":{"data":"text"}}""");
            Assert.Equal(950, message.Message.ParsedData!.LoadEventEnd);
        }

        [Fact]
        public void SoftNavAndWebErrorMessages_ReadFromExtensionJson()
        {
            SoftNavMessage softNav = JsonSerializer.Deserialize("""
                {"MessageMetadata":{"browserName":"edge","userId":"u2","TimeStamp":"t"},"MessageType":"SOFT_NAVIGATION_DOM",
                 "Message":{"url":"https://example.com/b","timestampClickStart":10.5,"tabCountFrozen":2,
                            "resources":[{"name":"https://example.com/api","responseStatus":200,"transferSize":512}]}}
                """, SoftNavMessageGenerationContext.Default.SoftNavMessage)!;
            Assert.Equal("edge", softNav.MessageMetadata.BrowserName);
            // The JSON key is "TimeStamp" but the property is Timestamp; the mapping must tolerate
            // that.
            Assert.Equal("t", softNav.MessageMetadata.Timestamp);
            Assert.Equal(10.5, softNav.Message.TimestampClickStart);
            Assert.Equal(2, softNav.Message.TabCountFrozen);
            Assert.Equal(512, Assert.Single(softNav.Message.Resources).TransferSize);

            WebErrorMessage webError = JsonSerializer.Deserialize("""
                {"MessageMetadata":{"browserName":"chrome","userId":"u3"},"MessageType":"HTTPSTATUS",
                 "Message":{"documentId":"d9","navigationId":"n9","tabCount":4,
                            "data":{"url":"https://example.com/x","initiator":"https://example.com","timeStamp":1700000000123.5,"statusCode":503,"error":"e","screenshot":"s"}}}
                """, WebErrorMessageGenerationContext.Default.WebErrorMessage)!;
            Assert.Equal("HTTPSTATUS", webError.MessageType);
            Assert.Equal("d9", webError.Message.DocumentId);
            // The JSON has only tabCount, and an absent tabCountFrozen must read as -1.
            Assert.Equal(-1, webError.Message.TabCountFrozen);
            Assert.Equal(503, webError.Message.Data.StatusCode);
            // Fractional milliseconds must survive as a double.
            Assert.Equal(1700000000123.5, webError.Message.Data.TimeStamp);
            Assert.Equal("https://example.com", webError.Message.Data.Initiator);
        }
    }
}
