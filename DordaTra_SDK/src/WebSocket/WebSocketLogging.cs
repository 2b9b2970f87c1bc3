/*
 * Turns a JSON log message from an extension into an entry in the shared Logger. ProcessLogLine
 * deserializes the text, requires a user id, a browser name and log text, maps the level string
 * through ProcessLogLevel, and writes a prefixed line. It returns true only when that entry is
 * written.
 */
using BravaVan;
using Common.Logging;
using System.Text.Json;

namespace DordaTra_SDK.WebSocket
{
    public class WebSocketLogging
    {
        public bool ProcessLogLine(string logmessage)
        {
            try
            {
                ExtensionLoggingMessage message = JsonSerializer.Deserialize<ExtensionLoggingMessage>(logmessage, ExtensionLoggingMessageGenerationContext.Default.ExtensionLoggingMessage);
                // Empty metadata or empty text falls through to the ERROR entry below. A null
                // MessageMetadata or Message throws instead and ends in the FATAL catch.
                if ((message != null) &&
                    (!string.IsNullOrEmpty(message.MessageMetadata.UserId)) &&
                    (!string.IsNullOrEmpty(message.MessageMetadata.BrowserName)) &&
                    (!string.IsNullOrEmpty(message.Message.LogData)))
                {
                    LoggingLevel? level = ProcessLogLevel(message.Message.LogLevel);
                    if (level != null)
                    {
                        Logger.Log((LoggingLevel)level, $"[Extension] [{message.MessageMetadata.BrowserName}] {message.MessageMetadata.UserId}: {message.Message.LogData}.");
                        return true;
                    }
                }

                Logger.Log(LoggingLevel.ERROR, $"[Extension] Failed to process validation of log data '{logmessage}'.");
            }
            catch (Exception e)
            {
                Logger.Log(LoggingLevel.FATAL, e, $"[Extension] Failed to process log data '{logmessage}'.");
            }

            return false;
        }

        private static LoggingLevel? ProcessLogLevel(string loglevel)
        {
            try
            {
                // The name is upper-cased before parsing, so "error" matches ERROR. An unknown or
                // null name throws and yields null.
                return (LoggingLevel?)Enum.Parse(typeof(LoggingLevel), loglevel.ToUpperInvariant());
            }
            catch (Exception e)
            {
                Logger.Log(LoggingLevel.FATAL, e, $"[Extension] Failed to process parse log level '{loglevel}'.");
                return null;
            }
        }
    }
}
