using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Common.Logging;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// Handles taking all incoming messages and sending them to the registered data handlers, where
    /// required.
    /// </summary>
    public class MessageDataProcessor : IMessageDataProcessor
    {
        /// <summary>
        /// The list storing all of the data handlers that the message will be  passed to.
        /// </summary>
        private readonly List<IMessageDataHandler> _messageDataHandlers = null!;

        /// <summary>
        /// Creates a new instance of the message data processor object.
        /// </summary>
        /// <param name="messageDataHandlers">
        /// The list of data handlers that the messages will be processed by.
        /// </param>
        public MessageDataProcessor(List<IMessageDataHandler> messageDataHandlers)
        {
            _messageDataHandlers = messageDataHandlers;
        }

        /// <summary>
        /// Processes the SDK message that has been received and passes it to the required data handler.
        /// </summary>
        /// <param name="sdkMessageString">
        /// The string of the message that has been sent.
        /// </param>
        /// <returns>
        /// True once the message has been handled successfully.
        /// </returns>
        public bool ProcessData(string sdkMessageString)
        {
            try
            {
                // Deserialise the message to get the message type.
                DordaTra_MessageType? messageType = JsonSerializer.Deserialize(sdkMessageString, DordaTra_MessageTypeGenerationContext.Default.DordaTra_MessageType);

                // If the type is null then the data given was probably incorrectly formatted.
                if (messageType == null)
                {
                    // The literal JSON "null" deserializes to null rather than throwing, so it is
                    // handled here instead of in the catch.
                    Logger.Log(LoggingLevel.Critical, "Failed to deserialize SDK message.");
                    return false;
                }

                // Match up the message type with one of the message data handlers, or if not can't process the request.
                IMessageDataHandler? foundHandler = _messageDataHandlers.FirstOrDefault(
                    x => x.GetMessageTypes().Contains(messageType.MessageType, StringComparer.OrdinalIgnoreCase)
                );

                // Check to see if a message handler was found.
                if (foundHandler == null)
                {
                    // A message with no MessageType property keeps the empty-string default and
                    // ends up here.
                    Logger.Log(LoggingLevel.Error, $"Failed to find handler for message type '{messageType.MessageType.ToLower()}'.");
                    return false;
                }

                // After returning true from finding the relevant handler then send the message for the instance to be processed.
                return foundHandler.ProcessMessageInstance(sdkMessageString);
            }
            catch (Exception ex)
            {
                // Malformed JSON and any exception thrown by a handler land here and become a
                // false return, so one bad message never reaches the caller as an exception.
                Logger.Log(LoggingLevel.Critical, ex, "Failed to process SDK message.");
            }

            return false;
        }

        /// <summary>
        /// Go through each instance that could store an incomplete message and check that the instance
        /// isn't stale. If it is then attempt to finalise/complete it and remove it from the instances
        /// collection.
        /// </summary>
        /// <param name="staleInSeconds">
        /// After a given time then the instance is considered stale. This is the given time in seconds.
        /// </param>
        /// <returns>
        /// True if the data instance has been removed successfully.
        /// </returns>
        public bool RemoveStaleData(int staleInSeconds)
        {
            // Default the return value to be success and then flip it to false.
            bool removeSuccess = true;
            // Every handler is visited even after one fails, so a single failure does not leave
            // stale data in the others.
            foreach (IMessageDataHandler dataHandler in _messageDataHandlers)
            {
                if (!dataHandler.RemoveStaleData(staleInSeconds))
                {
                    removeSuccess = false;
                }
            }
            return removeSuccess;
        }
    }
}
