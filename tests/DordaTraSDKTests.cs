using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using DordaTra_SDK;
using DordaTra_SDK.WebSocket;
using Xunit;

namespace AgentTests
{
    /// <summary>
    /// The SDK as the helper starts it, with a real WebSocket client playing the extension. The
    /// server is one per process, so these tests run one after another in this class.
    /// </summary>
    public class DordaTraSDKTests : IDisposable
    {
        /// <summary>
        /// The policy file name and each passed-on message's UserSessionId both carry this number.
        /// </summary>
        private const int SessionId = 7;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own policy folder, SDK
        /// and port.
        /// </summary>
        private readonly string _policyFolder = Directory.CreateTempSubdirectory().FullName;
        private readonly AppDXSDK _sdk = new AppDXSDK();
        private readonly List<string> _received = new List<string>();
        private readonly int _port = ExtensionClient.FreePort();

        public DordaTraSDKTests()
        {
            // Policy reads the file from this folder, so the variable is set before Start and
            // UserLogon.
            Environment.SetEnvironmentVariable("DORDATRA_POLICY_FOLDER", _policyFolder);
            // The lock is there because the callback may run off the test thread while the test
            // reads the list.
            Assert.Equal(DordaTra_SDKReturns.DordaTra_OK, _sdk.Start(Configuration(_port), json => { lock (_received) { _received.Add(json); } }));
            // The logon writes the policy file that Policy and Message read the UserId and key
            // from.
            Assert.Equal(DordaTra_SDKReturns.DordaTra_OK, _sdk.UserLogon(SessionId, "S-1-5-21-7"));
        }

        public void Dispose()
        {
            _sdk.Stop();
            Directory.Delete(_policyFolder, true);
        }

        private static string Configuration(int port) => JsonSerializer.Serialize(new DordaTra_Configuration
        {
            PortNumber = (uint)port,
            URLFilterList = ["example.com"],
            PageLoadDataCollectionEnabled = true,
            ShowExtensionUI = true,
        }, DordaTraConfigurationGenerationContext.Default.DordaTra_Configuration);

        /// <summary>
        /// The file must hold exactly one extension entry, or Single throws. It exists only between
        /// logon and logoff.
        /// </summary>
        private JsonElement Policy => JsonDocument.Parse(File.ReadAllText(Path.Combine(_policyFolder, $"dordatra_extension_session_{SessionId}.json")))
            .RootElement.GetProperty("3rdparty").GetProperty("extensions").EnumerateObject().Single().Value;

        /// <summary>
        /// With no userId given, the message carries the logged-on user's id from the policy.
        /// Passing another id tests refusal.
        /// </summary>
        private string Message(string type, string body, string userId = null) =>
            ExtensionClient.Message(userId ?? Policy.GetProperty("UserId").GetString()!, type, body);

        [Theory]
        [InlineData("HARD_NAVIGATION", """{"pageLoadType":"navigation","documentId":"d1","url":"https://www.example.com/a","data":[{"entryType":"navigation","duration":5}]}""", """{"pageLoadType":"navigation","url":"https://other.org/a","data":[]}""")]
        [InlineData("SOFT_NAVIGATION_DOM", """{"url":"https://example.com/b","documentId":"d2"}""", """{"url":"https://other.org/b"}""")]
        [InlineData("WEBNAV", """{"documentId":"d3","data":{"url":"https://example.com/c","error":"net::ERR_FAILED"}}""", """{"data":{"url":"https://other.org/c"}}""")]
        [InlineData("WEBREQ", """{"documentId":"d4","data":{"url":"https://cdn.other.org/x","initiator":"https://example.com"}}""", """{"data":{"url":"https://cdn.other.org/x","initiator":"https://other.org"}}""")]
        [InlineData("HTTPSTATUS", """{"documentId":"d5","data":{"url":"https://example.com/d","statusCode":500}}""", """{"data":{"url":"https://other.org/d","statusCode":500}}""")]
        public async Task Messages_InTheFilterReachTheCallback_OthersOnlySucceed(string type, string inFilter, string outOfFilter)
        {
            using var socket = await ExtensionClient.Connect(_port);
            Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, Message("TAB", "{}"))).ErrorNumber);
            // Both messages answer SUCCESS, so only the callback list shows the filter at work.
            Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, Message(type, outOfFilter))).ErrorNumber);
            Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, Message(type, inFilter))).ErrorNumber);

            // Empty strings given to the callback are not counted. Of the rest, exactly one is
            // expected: the in-filter message.
            string passedOn = Assert.Single(_received, json => json.Length > 0);
            JsonElement message = JsonDocument.Parse(passedOn).RootElement;
            Assert.Equal(type, message.GetProperty("MessageType").GetString());
            Assert.Equal(SessionId, message.GetProperty("MessageMetadata").GetProperty("UserSessionId").GetInt32());
            if (type == "HARD_NAVIGATION")
            {
                // The first data entry's duration of 5 comes back as parsedData.duration.
                Assert.Equal(5, message.GetProperty("Message").GetProperty("parsedData").GetProperty("duration").GetDouble());
            }
        }

        [Fact]
        public async Task Config_RepliesWithASignatureThatThePolicysKeyVerifies()
        {
            using var socket = await ExtensionClient.Connect(_port);
            WebSocketReply reply = await ExtensionClient.Send(socket, Message("CONFIG", "{}"));

            using RSA key = RSA.Create();
            key.ImportSubjectPublicKeyInfo(Convert.FromBase64String(Policy.GetProperty("PublicKey").GetString()!), out _);
            // The reply is an RSA PKCS#1 SHA-256 signature over "nonce-1", the Signature field in
            // the metadata, checked with the policy's public key.
            Assert.True(key.VerifyData(Encoding.UTF8.GetBytes("nonce-1"), Convert.FromBase64String(reply.ReplyDataString), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            Assert.Equal(_port, Policy.GetProperty("PortNumber").GetInt32());
            // ShowExtensionUI = true is written to the policy as 1.
            Assert.Equal(1, Policy.GetProperty("ShowExtensionUI").GetInt32());
        }

        [Fact]
        public async Task Logging_NeedsEveryField_AndBadMessagesGetTheirErrors()
        {
            using var socket = await ExtensionClient.Connect(_port);
            Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, Message("LOGGING", """{"logLevel":"info","logData":"started"}"""))).ErrorNumber);
            Assert.Equal(WebSocketDataEnum.MESSAGE_INVALID, (await ExtensionClient.Send(socket, Message("LOGGING", """{"logLevel":"info"}"""))).ErrorNumber);
            Assert.Equal(WebSocketDataEnum.MESSAGE_ACTION_INVALID, (await ExtensionClient.Send(socket, Message("UNKNOWN", "{}"))).ErrorNumber);
            // Text that is not JSON still gets a parsable reply carrying MESSAGE_INVALID.
            Assert.Equal(WebSocketDataEnum.MESSAGE_INVALID, (await ExtensionClient.Send(socket, "not json")).ErrorNumber);

            using var stranger = await ExtensionClient.Connect(_port);
            // A second connection with a user id from no policy is refused.
            Assert.Equal(WebSocketDataEnum.CONNECTION_INVALID, (await ExtensionClient.Send(stranger, Message("TAB", "{}", "no-such-user"))).ErrorNumber);
        }

        [Fact]
        public async Task LogoffAndUpdate_RemoveThePolicyAndMoveTheServer()
        {
            Assert.Equal(DordaTra_SDKReturns.DordaTra_OK, _sdk.CheckSDKIsLive(Configuration(_port)));
            // Read before logoff, because the policy file is gone afterwards.
            string userId = Policy.GetProperty("UserId").GetString()!;

            int newPort = ExtensionClient.FreePort();
            Assert.Equal(DordaTra_SDKReturns.DordaTra_OK, _sdk.UpdateConfiguration(Configuration(newPort)));
            // After the update, only the new port counts as live.
            Assert.Equal(DordaTra_SDKReturns.DordaTra_NOT_LIVE, _sdk.CheckSDKIsLive(Configuration(_port)));
            using (var socket = await ExtensionClient.Connect(newPort))
            {
                Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, Message("TAB", "{}", userId))).ErrorNumber);
            }

            Assert.Equal(DordaTra_SDKReturns.DordaTra_OK, _sdk.UserLogoff(SessionId));
            Assert.Empty(Directory.GetFiles(_policyFolder));
            using (var socket = await ExtensionClient.Connect(newPort))
            {
                Assert.Equal(WebSocketDataEnum.CONNECTION_INVALID, (await ExtensionClient.Send(socket, Message("TAB", "{}", userId))).ErrorNumber);
            }

            // Dispose calls Stop again after this.
            _sdk.Stop();
            Assert.Equal(DordaTra_SDKReturns.DordaTra_NOT_LIVE, _sdk.CheckSDKIsLive(Configuration(newPort)));
        }
    }
}
