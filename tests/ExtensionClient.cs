using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using DordaTra_SDK.WebSocket;

namespace AgentTests
{
    /// <summary>
    /// Plays the browser extension: a real WebSocket client on the SDK's loopback port.
    /// </summary>
    internal static class ExtensionClient
    {
        public static string Message(string userId, string type, string body) =>
            $$"""{"MessageMetadata":{"browserName":"chrome","userId":"{{userId}}","Signature":"nonce-1"},"MessageType":"{{type}}","Message":{{body}}}""";

        public static async Task<ClientWebSocket> Connect(int port)
        {
            var socket = new ClientWebSocket();
            await socket.ConnectAsync(new Uri($"ws://127.0.0.1:{port}/"), CancellationToken.None);
            return socket;
        }

        public static async Task<WebSocketReply> Send(ClientWebSocket socket, string text)
        {
            await socket.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None);
            byte[] buffer = new byte[8192];
            WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, new CancellationTokenSource(5000).Token);
            return JsonSerializer.Deserialize<WebSocketReply>(Encoding.UTF8.GetString(buffer, 0, result.Count))!;
        }

        /// <summary>
        /// A loopback port that nothing listens on now.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Polls until the condition holds or the time is up; answers the last result.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until)
                {
                    return false;
                }

                Thread.Sleep(100);
            }

            return true;
        }
    }
}
