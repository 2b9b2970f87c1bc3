/*
 * Runs a background worker that registers with the native EdgeDX library for logon, logoff,
 * configuration-change and stop-request events, then keeps asking it for the next event until told
 * to exit. Each non-empty reply is a JSON envelope whose data field holds a second JSON document.
 * Both layers are parsed, and the event type routes to the SDK handler, to a configuration reload
 * and push, or to the stop path. Start and Stop share the worker thread field and the exit flag. A
 * stop request from the library signals ExitProcessEvent and ends the loop but leaves the thread
 * field set, so Stop must run before Start can succeed again.
 */
namespace DordaTraHelper.EdgeDXSDK
{
    using System.Text.Json;
    using System.Threading;
    using DordaTraHelper.Configuration;
    using Common.Logging;

    public class EdgeSdkEventHandler
    {
        private readonly IDordaTra_SDK_Handler _sdkHandler;
        private readonly global::EdgeDXSDK.Supporting.IEdgeSdkDll _edgeSDKDll;
        private readonly IDordaTraConfigurationHandler _configHandler;

        public EdgeSdkEventHandler(global::EdgeDXSDK.Supporting.IEdgeSdkDll edgeSdkDll, IDordaTra_SDK_Handler sdkHandler, IDordaTraConfigurationHandler configHandler)
        {
            _sdkHandler = sdkHandler;
            _edgeSDKDll = edgeSdkDll;
            _configHandler = configHandler;
        }
        /// <summary>
        /// Manual-reset event that stays signaled once set. Only a library stop request sets it,
        /// not Stop, and Start resets it.
        /// </summary>
        public ManualResetEvent ExitProcessEvent { get; } = new ManualResetEvent(false);

        private Thread? _eventProcessingThread = null;
        /// <summary>
        /// Read by the worker after every wait; written by Start, by Stop and by the worker itself
        /// when a stop request arrives.
        /// </summary>
        private bool _exitEventThread = false;

        public bool Start()
        {
            // The reset happens before the already-running check, so even a rejected Start clears
            // a pending stop signal.
            ExitProcessEvent.Reset();
            Logger.Log(LoggingLevel.Information, "Starting EdgeSDKHandler");

            if (_eventProcessingThread != null)
            {
                Logger.Log(LoggingLevel.Warning, "The event handler is already running");
                return false;
            }

            // Returns false without starting a second worker if one already exists. The exit flag
            // left by an earlier Stop or stop request is cleared, so the new worker keeps looping.
            _exitEventThread = false;
            _eventProcessingThread = new Thread(ProcessUserEventsThread);
            _eventProcessingThread.Start();

            Logger.Log(LoggingLevel.Information, "Started EdgeSDKHandler successfully");

            return true;
        }

        public bool Stop()
        {
            Logger.Log(LoggingLevel.Information, "Stopping EdgeSDKHandler");

            if (_eventProcessingThread == null)
            {
                Logger.Log(LoggingLevel.Warning, "The event handler is not running");
                return false;
            }

            // Join returns only after the worker sees the flag, which happens once its current
            // wait call returns and any event from it has been processed.
            _exitEventThread = true;
            _eventProcessingThread?.Join();
            _eventProcessingThread = null;

            Logger.Log(LoggingLevel.Information, "Stopped EdgeSDKHandler successfully");

            return true;
        }

        private void ProcessUserEventsThread()
        {
            Logger.Log(LoggingLevel.Information, "Processing user events.");

            string response;

            // A registration failure is only logged; the worker still registers the remaining
            // events and enters the wait loop, and each call overwrites response.
            if (!_edgeSDKDll.InvokeRegisterEvent(EdgeDX_SDK.EdgeSdkDll.EVENT_LOGON, out response))
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to register for logon user events: '{response}'");
            }

            Logger.Log(LoggingLevel.Information, $"Register for logon user events:'{response}'");

            if (!_edgeSDKDll.InvokeRegisterEvent(EdgeDX_SDK.EdgeSdkDll.EVENT_LOGOFF, out response))
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to register for logon user events: '{response}'");
            }

            Logger.Log(LoggingLevel.Information, $"Register for logoff user events: '{response}'");

            if (!_edgeSDKDll.InvokeRegisterEvent(EdgeDX_SDK.EdgeSdkDll.EVENT_CONFIG_CHANGE, out response))
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to register for config change events: '{response}'");
            }

            Logger.Log(LoggingLevel.Information, $"Register for config change events: '{response}'");

            if (!_edgeSDKDll.InvokeRegisterEvent(EdgeDX_SDK.EdgeSdkDll.EVENT_REQUEST_STOP, out response))
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to register for request stop event: '{response}'");
            }

            Logger.Log(LoggingLevel.Information, $"Register for request stop event: '{response}'");

            Logger.Log(LoggingLevel.Information, "Waiting for user events");

            // The body runs at least once, and the exit flag is checked only after each wait
            // returns; empty replies are skipped.
            do
            {
                _edgeSDKDll.InvokeWaitForEvent(0, out response);
                
                if (!string.IsNullOrEmpty(response))
                {
                    Logger.Log(LoggingLevel.Information, $"EdgeSDK event received: '{response}'");
                    ProcessUserEventInstance(response);
                }
            }
            while (!_exitEventThread);
        }

        /// <summary>
        /// Returns false for an unreadable or empty envelope, an unreadable inner message or an
        /// unknown event type; the loop ignores the result.
        /// </summary>
        private bool ProcessUserEventInstance(string eventJson)
        {
            Supporting.EdxSdkResult? edxResult = null;
            try
            {
                edxResult = JsonSerializer.Deserialize(eventJson, Supporting.EdxSdkResultGenerationContext.Default.EdxSdkResult);
            }
            catch (JsonException)
            {
                // Unreadable JSON is reported as a failure below.
            }

            // An envelope without a data field keeps the default empty string, so it is rejected
            // here as well.
            if(edxResult == null || string.IsNullOrEmpty(edxResult.Data))
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to interpret the event data: '{eventJson}'");
                return false;
            }

            EdgeDX_SDK.EdgeSdkEventMessage? eventMessage = null;
            try
            {
                // The data field is a JSON string, so the event message is parsed a second time
                // from its contents.
                eventMessage = JsonSerializer.Deserialize(edxResult.Data, EdgeDX_SDK.EdgeSdkEventMessageGenerationContext.Default.EdgeSdkEventMessage);
            }
            catch (JsonException)
            {
                // Unreadable JSON is reported as a failure below.
            }

            if(eventMessage == null)
            {
                Logger.Log(LoggingLevel.Warning, $"Failed to interpret the user result data: '{edxResult.Data}'");
                return false;
            }

            switch(eventMessage.EventType) 
            {
                case global::EdgeDXSDK.Supporting.EdgeSdkEventTypes.SESSION_LOGON:
                    _sdkHandler.UserLogon(eventMessage.SessionId, eventMessage.Sid);
                    break;
                case global::EdgeDXSDK.Supporting.EdgeSdkEventTypes.SESSION_LOGOFF:
                    _sdkHandler.UserLogoff(eventMessage.SessionId);
                    break;
                case global::EdgeDXSDK.Supporting.EdgeSdkEventTypes.CONFIG_CHANGE:
                    Logger.Log(LoggingLevel.Information, "Processing CONFIG_CHANGE");

                    // The new configuration is pushed only when loading succeeds; a failed load
                    // pushes nothing, yet the event still counts as handled.
                    if (_configHandler.LoadConfiguration())
                    {
                        Logger.Log(LoggingLevel.Information, "Processing CONFIG_CHANGE update");
                        _sdkHandler.UpdateConfiguration(_configHandler.GetConfiguration());
                    }

                    break;
                case global::EdgeDXSDK.Supporting.EdgeSdkEventTypes.REQUEST_STOP:

                    // Signals the host first, then sets the flag so the loop ends after this event
                    // returns.
                    ExitProcessEvent.Set();
                    _exitEventThread = true;
                    break;
                default:
                    return false;
            }

            return true;
        }
    }
}
