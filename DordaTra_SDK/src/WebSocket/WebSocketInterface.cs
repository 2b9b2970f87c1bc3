/*
 * Starts, stops and probes one loopback WebSocket server whose handler and server objects are kept
 * in static fields. Start_WebSocket builds the data handler from the callback and services, binds
 * a server to the configured port, and asks the handler to start it. Stop_WebSocket uses the
 * stored pair, so it depends on an earlier Start. Check_WebSocket_Live connects a separate client
 * to the same port and reads one particular error reply as proof that the server answers.
 */
using Common.BrowserHelpers;
using Common.Logging;
using Common.ProcessSystem;
using Common.Sockets;
using Common.SignatureHelper;
using System.Net;
using System.Text.Json;

namespace DordaTra_SDK.WebSocket
{
    public class WebSocketInterface
    {
        /// <summary>
        /// These fields are shared by every caller, and a later Start replaces both without
        /// stopping the earlier pair.
        /// </summary>
        private static WebSocketDataHandler _socketDataHandler = null;
        private static ServerWebSocket _serverWebSocket = null;

        public static bool Start_WebSocket(DordaTra_Configuration config, WebSocketDataHandler.WebSocketDataHandlerDelegate dataCallback, IConnectionHandler connectionHandler, IProcessSystem processSystem, ISignatureHandler signatureHandler, IBrowserSystem browserSystem)
        {
            try
            {
                // Create settings for data transfer
                _socketDataHandler = new WebSocketDataHandler(dataCallback, config, connectionHandler, processSystem, signatureHandler, browserSystem);
                // The server listens on loopback only, so only processes on this machine can
                // connect.
                _serverWebSocket = new ServerWebSocket(IPAddress.Loopback, (int)config.PortNumber, _socketDataHandler);

                // Start the websocket
                if (!_socketDataHandler.Start(_serverWebSocket))
                {
                    Logger.Log(LoggingLevel.ERROR, "Failed to start the websocket.");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(LoggingLevel.FATAL, e, "Exception thrown while attempting to start the webserver and websocket.");
            }
            // This is reached only after an exception, which is logged and reported as false
            // rather than rethrown.
            return false;
        }

        public static bool Stop_WebSocket()
        {
            if (!_socketDataHandler.Stop(_serverWebSocket))
            {
                Logger.Log(LoggingLevel.ERROR, "Failed to stop the websocket handler.");
                return false;
            }

            return true;
        }

        public static bool Check_WebSocket_Live(DordaTra_Configuration config)
        {
            // Connect to the websocket
            ClientWebSocket testclient = new(IPAddress.Loopback, (int)config.PortNumber, 2048);

            string replyData = testclient.ClientSocketSendData("ResponseString");
            try
            {
                WebSocketReply reply = JsonSerializer.Deserialize<WebSocketReply>(replyData, WebSocketReplyGenerationContext.Default.WebSocketReply);
                if (reply != null)
                {
                    // A MESSAGE_INVALID reply to the probe string still shows that the server
                    // received and answered it, which is all this check needs. SUCCESS, any other
                    // value, a null reply or a parse failure gives false.
                    if (reply.ErrorNumber == WebSocketDataEnum.MESSAGE_INVALID)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
