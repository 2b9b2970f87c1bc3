using System.Diagnostics;
using DordaTra_SDK;
using DordaTra_SDK.WebSocket;
using Xunit;

namespace AgentTests
{
    /// <summary>
    /// The built helper, started as the agent starts it, on the EdgeDX SDK stand-in. A live helper
    /// makes the next one exit, so these run one at a time.
    /// </summary>
    [Collection("Helper processes")]
    public class DordaTraHelperTests : IDisposable
    {
        /// <summary>
        /// A logon for session 5. The helper answers it by writing one policy file for that user.
        /// </summary>
        private const string Logon = """{"EventType":"SESSION_LOGON","SessionId":5,"Sid":"S-1-5-21-5"}""";
        private readonly HelperRun _run = new HelperRun(ExtensionClient.FreePort());

        public void Dispose() => _run.Dispose();

        private static bool IsLive(int port) =>
            new AppDXSDK().CheckSDKIsLive($$"""{"PortNumber":{{port}}}""") == DordaTra_SDKReturns.DordaTra_OK;

        /// <summary>
        /// Starts the helper, logs a user on and answers that user's id from its policy.
        /// </summary>
        private string StartWithUser()
        {
            _run.StartHelper();
            Assert.True(ExtensionClient.WaitFor(() => IsLive(_run.Port)));
            _run.SendEvent(Logon);
            // Exactly one policy file shows the logon was handled before UserId(5) reads it.
            Assert.True(ExtensionClient.WaitFor(() => Directory.Exists(_run.PolicyFolder) && Directory.GetFiles(_run.PolicyFolder).Length == 1));
            return _run.UserId(5);
        }

        private async Task Send(string userId, string type, string body)
        {
            using var socket = await ExtensionClient.Connect(_run.Port);
            // Each message goes over a fresh connection and must be answered with SUCCESS.
            Assert.Equal(WebSocketDataEnum.SUCCESS, (await ExtensionClient.Send(socket, ExtensionClient.Message(userId, type, body))).ErrorNumber);
        }

        [Fact]
        public void Start_ServesTheConfiguredPort_AndBadStartsExit()
        {
            // An argument without '=' must make the helper exit without ever serving the port.
            Process bad = _run.StartHelper("no-equals-sign");
            Assert.True(bad.WaitForExit(15000));
            Assert.False(IsLive(_run.Port));

            // Without its configuration file the helper must exit and log the failure.
            File.Delete(Path.Combine(_run.Folder, "config", "DORDATRA_CONFIGURATION.json"));
            Assert.True(_run.StartHelper().WaitForExit(15000));
            Assert.Contains("Failed to load configuration", File.ReadAllText(Path.Combine(_run.Folder, "logs", "DordaTra_Logging.log")));

            // A second helper on a port already served must exit while the first keeps running.
            _run.WriteConfiguration(_run.Port, "example.com");
            Process first = _run.StartHelper();
            Assert.True(ExtensionClient.WaitFor(() => IsLive(_run.Port)));
            Assert.True(_run.StartHelper().WaitForExit(15000));
            Assert.False(first.HasExited);
        }

        [Fact]
        public void LogonAndLogoff_WriteAndRemoveThePolicy_PastAnUnreadableEvent()
        {
            StartWithUser();
            // An unreadable event must not stop event handling: the logoff after it must still
            // remove the policy.
            _run.SendEvent("not json");
            _run.SendEvent("""{"EventType":"SESSION_LOGOFF","SessionId":5}""");
            Assert.True(ExtensionClient.WaitFor(() => Directory.GetFiles(_run.PolicyFolder).Length == 0));
        }

        [Fact]
        public async Task PageLoad_ReportsOnceWithLcp_AndTheStaleSweepReportsWithout()
        {
            string userId = StartWithUser();
            const string navigation = """{"entryType":"navigation","name":"https://example.com/p","duration":900,"fetchStart":10,"requestStart":50,"responseStart":120,"responseEnd":200,"loadEventEnd":900}""";
            // Navigation, paint and LCP for doc1 make up one page load, which gives exactly two
            // lines. One is a sample with Value 900, the navigation duration. The other is the
            // navigation record.
            await Send(userId, "HARD_NAVIGATION", $$"""{"pageLoadType":"navigation","documentId":"doc1","url":"https://example.com/p","timestampHardNavigationTimeOrigin":1765000000000,"data":[{{navigation}}]}""");
            await Send(userId, "HARD_NAVIGATION", """{"pageLoadType":"paint","documentId":"doc1","url":"https://example.com/p","data":[{"entryType":"paint","name":"first-contentful-paint","startTime":300}]}""");
            await Send(userId, "HARD_NAVIGATION", """{"pageLoadType":"largest-contentful-paint","documentId":"doc1","url":"https://example.com/p","data":[{"entryType":"largest-contentful-paint","startTime":400,"loadTime":380}]}""");
            Assert.True(ExtensionClient.WaitFor(() => _run.Sent().Length == 2));
            Assert.Contains("\"dordatra_pageload_sample\",\"Value\":900", _run.Sent()[0]);
            Assert.StartsWith("dordatra_navigation\t", _run.Sent()[1]);
            // Milliseconds become whole microseconds: 120 ms gives 120000, and FCP 300 ms and LCP
            // loadTime 380 ms give 300000 and 380000.
            Assert.Contains("\"ttfb\":120000", _run.Sent()[1]);
            Assert.Contains("\"fcpstarttime\":300000", _run.Sent()[1]);
            Assert.Contains("\"lcploadtime\":380000", _run.Sent()[1]);

            // doc2 never gets an LCP, so nothing is sent at once. Only the stale sweep, within 30
            // s, reports it, with lcpstarttime 0.
            await Send(userId, "HARD_NAVIGATION", $$"""{"pageLoadType":"navigation","documentId":"doc2","url":"https://example.com/q","timestampHardNavigationTimeOrigin":1765000000000,"data":[{{navigation}}]}""");
            Thread.Sleep(2000);
            Assert.Equal(2, _run.Sent().Length);
            Assert.True(ExtensionClient.WaitFor(() => _run.Sent().Length == 4, 30000));
            Assert.Contains("\"documentid\":\"doc2\"", _run.Sent()[3]);
            Assert.Contains("\"lcpstarttime\":0", _run.Sent()[3]);
        }

        [Fact]
        public async Task SoftNavigation_ReportsItsResources_AndNothingWithoutThem()
        {
            string userId = StartWithUser();
            // Load completed at 1765000001500 and click start at 1765000001000 are 500 ms apart,
            // which matches the pageload sample of 500.
            const string window = "\"documentId\":\"d\",\"url\":\"https://example.com/s\",\"timestampHardNavigationTimeOrigin\":1765000000000,\"timestampClickStart\":1765000001000,\"timestampLoadCompleted\":1765000001500";
            // With no resources nothing is sent, so both lines come from the second message.
            await Send(userId, "SOFT_NAVIGATION_DOM", "{" + window + ",\"resources\":[]}");
            await Send(userId, "SOFT_NAVIGATION_DOM", "{" + window + ",\"resources\":[{\"name\":\"https://example.com/api\",\"initiatorType\":\"fetch\",\"startTime\":1010,\"fetchStart\":1020,\"requestStart\":1050,\"responseStart\":1100,\"responseEnd\":1200,\"responseStatus\":200}]}");
            Assert.True(ExtensionClient.WaitFor(() => _run.Sent().Length == 2));
            Assert.Contains("\"dordatra_ttfb_sample\",\"Value\":100", _run.Sent()[0]);
            Assert.Contains("\"navigationtype\":\"SOFT_NAVIGATION\"", _run.Sent()[1]);
            Assert.Contains("\"dordatra_pageload_sample\",\"Value\":500", _run.Sent()[0]);
        }

        [Fact]
        public async Task WebErrors_AreReported_AndHardOnesScored()
        {
            string userId = StartWithUser();
            await Send(userId, "WEBREQ", """{"data":{"url":"https://example.com/z","timeStamp":1765000000000,"error":"net::ERR_NAME_NOT_RESOLVED"}}""");
            await Send(userId, "WEBNAV", """{"documentId":"d","data":{"url":"https://example.com/x","timeStamp":1765000000000,"error":"net::ERR_NAME_NOT_RESOLVED"}}""");
            await Send(userId, "WEBREQ", """{"documentId":"d","data":{"url":"https://example.com/y","timeStamp":1765000000000,"error":"net::ERR_ABORTED"}}""");
            await Send(userId, "HTTPSTATUS", """{"documentId":"d","data":{"url":"https://example.com/w","timeStamp":1765000000000,"statusCode":503}}""");
            // Four messages give five lines. Three are dordatra_web_errors lines, two carry
            // dordatra_error_instance, and the last one, sent[4], holds the HTTP status text.
            Assert.True(ExtensionClient.WaitFor(() => _run.Sent().Length == 5));
            string[] sent = _run.Sent();
            Assert.Equal(3, sent.Count(line => line.StartsWith("dordatra_web_errors\t")));
            Assert.Equal(2, sent.Count(line => line.Contains("dordatra_error_instance")));
            Assert.Contains("\"error\":\"HTTP Status: 503\"", sent[4]);
        }

        [Fact]
        public async Task ConfigChange_MovesTheServerToTheNewPortAndFilter()
        {
            string userId = StartWithUser();
            int newPort = ExtensionClient.FreePort();
            // The new port and domain filter take effect only after CONFIG_CHANGE. From then on
            // the old port must stop answering.
            _run.WriteConfiguration(newPort, "example.org");
            _run.SendEvent("""{"EventType":"CONFIG_CHANGE"}""");
            Assert.True(ExtensionClient.WaitFor(() => IsLive(newPort)));
            Assert.False(IsLive(_run.Port));

            using var socket = await ExtensionClient.Connect(newPort);
            // The example.com navigation falls outside the new filter and must be dropped, leaving
            // only the example.org line.
            await ExtensionClient.Send(socket, ExtensionClient.Message(userId, "WEBNAV", """{"data":{"url":"https://example.com/x","timeStamp":1765000000000}}"""));
            await ExtensionClient.Send(socket, ExtensionClient.Message(userId, "WEBNAV", """{"data":{"url":"https://example.org/x","timeStamp":1765000000000}}"""));
            Assert.True(ExtensionClient.WaitFor(() => _run.Sent().Length == 1));
            Assert.Contains("example.org", _run.Sent()[0]);
        }

        [Fact]
        public void RequestStop_EndsTheHelperCleanly()
        {
            Process helper = _run.StartHelper();
            Assert.True(ExtensionClient.WaitFor(() => IsLive(_run.Port)));
            // REQUEST_STOP must end the helper with exit code 0, and the log must show "Stopped
            // SDK."
            _run.SendEvent("""{"EventType":"REQUEST_STOP"}""");
            Assert.True(helper.WaitForExit(15000));
            Assert.Equal(0, helper.ExitCode);
            Assert.Contains("Stopped SDK.", File.ReadAllText(Path.Combine(_run.Folder, "logs", "DordaTra_Logging.log")));
        }
    }
}
