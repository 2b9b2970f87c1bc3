using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using BravaVan;
using DordaTraHelper.EdgeDX_SDK;
using Common.Logging;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// Handles page load messages sent from browser extension to the companion app.
    /// </summary>
    public class PageLoadDataHandler : IMessageDataHandler
    {
        /// <summary>
        /// The class processing the EDGE data to be sent to the back end.
        /// </summary>
        private readonly IEdgeSDKMessageProcessing _edgeDXMessageHandle = null!;

        /// <summary>
        /// This dictionary holds the instances of the PageLoadDataInstanceHandler that stitches back together the data from the
        /// payload instances that could have been pulled apart when sent.
        /// </summary>
        private readonly Dictionary<string, PageLoadDataInstanceHandler> _messageData = new Dictionary<string, PageLoadDataInstanceHandler>();

        /// <summary>
        /// Creates a new instance of the message data handler for PageLoad messages.
        /// </summary>
        /// <param name="edgeDXMessageHandle">
        /// The class responsible for sending the EDGE Performance data, taken from the messages.
        /// </param>
        public PageLoadDataHandler(IEdgeSDKMessageProcessing edgeDXMessageHandle)
        {
            _edgeDXMessageHandle = edgeDXMessageHandle;
        }

        /// <summary>
        /// The types of messages this message handler will process.
        /// </summary>
        /// <returns>
        /// List of strings of message types.
        /// </returns>
        public List<string> GetMessageTypes()
        {
            List<string> messageTypeList = new List<string>();
            messageTypeList.Add("HARD_NAVIGATION");
            messageTypeList.Add("SOFT_NAVIGATION_TAB");
            return messageTypeList;
        }

        /// <summary>
        /// Processing the message given by the SDK.
        /// </summary>
        /// <param name="sdkMessage">
        /// The message that has come from the SDK.
        /// </param>
        /// <returns>
        /// True if the data has been successfully processed.
        /// </returns>
        public bool ProcessMessageInstance(string sdkMessage)
        {
            try
            {
                // Attempt to format the string to a page load message.
                PageLoadMessage? sdkMessageFormatted = JsonSerializer.Deserialize(sdkMessage, PageLoadMessageGenerationContext.Default.PageLoadMessage);

                // If the read message is empty then return out of the method as we can't work
                // without having the relevant data.
                if (sdkMessageFormatted == null)
                {
                    Logger.Log(LoggingLevel.Error, $"There is missing Pageload data.");
                    return false;
                }

                // Soft navigations shouldn't be recorded. Return true.
                if (sdkMessageFormatted.MessageType.Equals("SOFT_NAVIGATION_TAB"))
                {
                    Logger.Log(LoggingLevel.Debug, $"Not processing SOFT_NAVIGATION_TAB message.");
                    return true;
                }

                // If the required data isn't formatted correctly then also return out.
                if (sdkMessageFormatted.Message == null || sdkMessageFormatted.MessageMetadata == null)
                {
                    Logger.Log(LoggingLevel.Error, $"There is missing Pageload data.");
                    return false;
                }

                // Check to see if the message type is correct and if not also don't process it.
                bool messageTypeSupported = GetMessageTypes().Contains(sdkMessageFormatted.MessageType, StringComparer.OrdinalIgnoreCase);
                if (!messageTypeSupported)
                {
                    Logger.Log(LoggingLevel.Error, $"PageLoad Message Type is not recognised. MessageType is set to: '{sdkMessageFormatted.MessageType}'.");
                    return false;
                }

                // Only do this for the navigation and soft navigation page load types.
                List<string> pageLoadTypes = new List<string> { "navigation", "softnav" };
                if (pageLoadTypes.Contains(sdkMessageFormatted.Message.PageLoadType))
                {
                    sdkMessageFormatted.ProcessMessageType(sdkMessage);
                }

                // Check to see if the data has been set. Sometimes this can be missing from the
                // fallback implementation.
                if (sdkMessageFormatted.Message.ParsedData == null)
                {
                    Logger.Log(LoggingLevel.Error, $"There is missing Pageload data.");
                    return false;
                }

                // If the message is a navigation message and the navigation time origin is 0, then we need to reject this message
                if (sdkMessageFormatted.Message.PageLoadType.Equals("navigation") && sdkMessageFormatted.Message.TimestampHardNavigationTimeOrigin.Equals(0))
                {
                    Logger.Log(LoggingLevel.Error, $"There was no hard navigation time origin sent for the Navigation message, this should be a Unix timestamp. Not processing message.");
                    return false;
                }

                // Double-check that the data required for processing the information isn't missing.
                // Confirm that the user id and browser name are filled in.
                if (string.IsNullOrEmpty(sdkMessageFormatted.MessageMetadata.UserId) || string.IsNullOrEmpty(sdkMessageFormatted.MessageMetadata.BrowserName)
                    || string.IsNullOrEmpty(sdkMessageFormatted.Message.DocumentId))
                {
                    Logger.Log(LoggingLevel.Error, $"There is missing Pageload data fields.");
                    return false;
                }

                // Get the string to be the detail instance that the payload instances should all be added to.
                string detailInstanceKey = $"{sdkMessageFormatted.MessageMetadata.UserId}:{sdkMessageFormatted.MessageMetadata.BrowserName}:{sdkMessageFormatted.Message.DocumentId}";

                // Ignore any message where our page load duration is 0 and we are
                // erring on the side that some metrics are missing, but we aren't
                // creating spurious ones.
                if (sdkMessageFormatted.Message.PageLoadType.Equals("navigation") && sdkMessageFormatted.Message.ParsedData.Duration == 0)
                {
                    Logger.Log(LoggingLevel.Debug, $"Navigation for '{detailInstanceKey}' has 0 duration, ignoring.");
                    return false;
                }

                // If the instance doesn't already exist then we need to create it.
                lock (_messageData)
                {
                    if (!_messageData.ContainsKey(detailInstanceKey))
                    {
                        Logger.Log(LoggingLevel.Debug, $"Creating reporting instance for '{detailInstanceKey}'.");
                        _messageData.Add(detailInstanceKey,
                            new PageLoadDataInstanceHandler(_edgeDXMessageHandle, detailInstanceKey));
                    }

                    // Add the payload to the list. Try to reconstruct the data if all messages have been recieved.
                    _messageData[detailInstanceKey].AddMessage(sdkMessageFormatted);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(LoggingLevel.Critical, ex, "Failed to process page load message.");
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
        /// True if the data instance has been successfully removed, if required.
        /// </returns>
        public bool RemoveStaleData(int staleInSeconds)
        {
            // Get the time now, with the stale offset taken off.
            DateTime staleTimeNow = DateTime.UtcNow;
            // Instances created before this cutoff are stale. Example: at 12:00:30 with
            // staleInSeconds 30, anything created before 12:00:00 is stale. A negative value moves
            // the cutoff into the future.
            staleTimeNow = staleTimeNow.AddSeconds(-staleInSeconds);

            // Create a storage place to note down the stale instances
            // and any that couldn't be confirmed as removed.
            List<string> staleInstances = new List<string>();
            bool instancesRemoved = true;

            // This is the same lock used for adding messages, so no message can arrive for an
            // instance while it is being completed and removed.
            lock (_messageData)
            {
                // Go through each instance and check to see if it was created before the time where it's considered stale.
                foreach (string currentDetailedInstance in _messageData.Keys)
                {
                    // If is stale then successfully remove it, if not then ignore it.
                    if (_messageData[currentDetailedInstance].CreatedTimeStamp < staleTimeNow)
                    {
                        staleInstances.Add(currentDetailedInstance);
                    }
                }

                // Having moved through all items now remove each instance that was marked as stale.
                foreach (string currentStaleInstance in staleInstances)
                {
                    // Finalise the detailed instance before removing it.
                    _messageData[currentStaleInstance].CompleteMessage();

                    // If it successfully removed then nothing happens. Otherwise log out a message.
                    if (!_messageData.Remove(currentStaleInstance))
                    {
                        Logger.Log(LoggingLevel.Error, $"Failed to removed stale item {currentStaleInstance}.");
                        instancesRemoved = false;
                    }
                }
            }

            return instancesRemoved;
        }
    }
}
