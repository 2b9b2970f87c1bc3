// Stand-in for the shared Common library (Common.Sockets): a WebSocket server and client on the
// framework's own WebSocket classes.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;

namespace Common.Sockets
{
    /// <summary>
    /// What a server asks of the code behind it: one call per text message, and one when a
    /// connection opens and closes.
    /// </summary>
    public interface ISocketDataHandler : IDisposable
    {
        int GetReadBufferLength();

        string GetStopStringValue();

        string ProcessData(string connectionId, string message);

        void StartProcessing(string connectionId);

        void StopProcessing(string connectionId);
    }

    public interface IServerSocket
    {
        bool StartServer(int timeoutMs);

        bool StopServer();
    }

    /// <summary>
    /// A WebSocket server on one address and port. Each text message goes to the handler and a
    /// non-empty reply goes back on the same connection.
    /// </summary>
    public class ServerWebSocket : IServerSocket
    {
        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private readonly IPAddress _address;
        private readonly int _port;
        private readonly ISocketDataHandler _handler;
        private readonly ConcurrentDictionary<string, TcpClient> _connections = new();
        private TcpListener? _listener;
        private CancellationTokenSource _stop = new();

        public ServerWebSocket(IPAddress address, int port, ISocketDataHandler handler)
        {
            _address = address;
            _port = port;
            _handler = handler;
        }

        /// <summary>
        /// True once the server listens; false when the port can't be had.
        /// </summary>
        public bool StartServer(int timeoutMs)
        {
            try
            {
                _stop = new CancellationTokenSource();
                _listener = new TcpListener(_address, _port);
                _listener.Start();
            }
            catch (SocketException)
            {
                _listener = null;
                return false;
            }

            _ = AcceptLoop(_listener, _stop.Token);
            return true;
        }

        /// <summary>
        /// Closes every connection and frees the port.
        /// </summary>
        public bool StopServer()
        {
            _stop.Cancel();
            _listener?.Stop();
            _listener = null;
            foreach (TcpClient client in _connections.Values)
            {
                client.Close();
            }

            _handler.Dispose();
            return true;
        }

        private async Task AcceptLoop(TcpListener listener, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(token);
                }
                catch (Exception)
                {
                    return;
                }

                _ = Serve(client, token);
            }
        }

        private async Task Serve(TcpClient client, CancellationToken token)
        {
            string connectionId = Guid.NewGuid().ToString();
            using (client)
            {
                NetworkStream stream = client.GetStream();
                if (!await Handshake(stream, token))
                {
                    return;
                }

                _connections[connectionId] = client;
                _handler.StartProcessing(connectionId);
                try
                {
                    using WebSocket socket = WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true });
                    await ReceiveLoop(socket, connectionId, token);
                }
                catch (Exception)
                {
                    // the peer went away or the server stopped
                }
                finally
                {
                    _connections.TryRemove(connectionId, out _);
                    _handler.StopProcessing(connectionId);
                }
            }
        }

        private async Task ReceiveLoop(WebSocket socket, string connectionId, CancellationToken token)
        {
            byte[] buffer = new byte[Math.Max(_handler.GetReadBufferLength(), 1)];
            using MemoryStream message = new MemoryStream();
            while (socket.State == WebSocketState.Open)
            {
                WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, token);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, token);
                    return;
                }

                message.Write(buffer, 0, result.Count);
                if (!result.EndOfMessage)
                {
                    continue;
                }

                string text = Encoding.UTF8.GetString(message.ToArray());
                message.SetLength(0);
                if (result.MessageType != WebSocketMessageType.Text)
                {
                    continue;
                }

                if (text == _handler.GetStopStringValue())
                {
                    await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, token);
                    return;
                }

                string reply = _handler.ProcessData(connectionId, text);
                if (!string.IsNullOrEmpty(reply))
                {
                    await socket.SendAsync(Encoding.UTF8.GetBytes(reply), WebSocketMessageType.Text, true, token);
                }
            }
        }

        /// <summary>
        /// Answers the HTTP upgrade request (RFC 6455); false, after a 400, for anything else.
        /// </summary>
        private static async Task<bool> Handshake(NetworkStream stream, CancellationToken token)
        {
            StringBuilder request = new StringBuilder();
            byte[] one = new byte[1];
            while (!request.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                if (request.Length > 16384 || await stream.ReadAsync(one, token) == 0)
                {
                    return false;
                }

                request.Append((char)one[0]);
            }

            string? key = request.ToString().Split("\r\n")
                .Select(line => line.Split(':', 2))
                .Where(parts => parts.Length == 2 && parts[0].Trim().Equals("Sec-WebSocket-Key", StringComparison.OrdinalIgnoreCase))
                .Select(parts => parts[1].Trim())
                .FirstOrDefault();
            string response = key == null
                ? "HTTP/1.1 400 Bad Request\r\nConnection: close\r\nContent-Length: 0\r\n\r\n"
                : "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: "
                  + Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + AcceptGuid))) + "\r\n\r\n";
            await stream.WriteAsync(Encoding.ASCII.GetBytes(response), token);
            return key != null;
        }
    }

    /// <summary>
    /// A one-shot WebSocket client: connects, sends one text and answers the reply.
    /// </summary>
    public class ClientWebSocket
    {
        private readonly IPAddress _address;
        private readonly int _port;
        private readonly int _bufferSize;

        public ClientWebSocket(IPAddress address, int port, int bufferSize)
        {
            _address = address;
            _port = port;
            _bufferSize = bufferSize;
        }

        /// <summary>
        /// The reply text, or an empty string when nothing answers within a few seconds.
        /// </summary>
        public string ClientSocketSendData(string data)
        {
            try
            {
                using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                using System.Net.WebSockets.ClientWebSocket socket = new System.Net.WebSockets.ClientWebSocket();
                socket.ConnectAsync(new Uri($"ws://{_address}:{_port}/"), timeout.Token).GetAwaiter().GetResult();
                socket.SendAsync(Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text, true, timeout.Token).GetAwaiter().GetResult();

                byte[] buffer = new byte[Math.Max(_bufferSize, 1)];
                using MemoryStream reply = new MemoryStream();
                WebSocketReceiveResult result;
                do
                {
                    result = socket.ReceiveAsync(buffer, timeout.Token).GetAwaiter().GetResult();
                    reply.Write(buffer, 0, result.Count);
                }
                while (!result.EndOfMessage && result.MessageType != WebSocketMessageType.Close);

                socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, timeout.Token).GetAwaiter().GetResult();
                return result.MessageType == WebSocketMessageType.Text ? Encoding.UTF8.GetString(reply.ToArray()) : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
