using DordaTraHelper.EDGE_SDK;

namespace DordaTraHelper.EdgeDX_SDK
{
    /// <summary>
    /// AddToUpload takes one JSON message tagged with its type. AddEmployeeData takes prebuilt
    /// DEXMetricMessage objects for messages outside the standard types.
    /// </summary>
    public interface IEdgeSDKMessageProcessing
    {
        /// <summary>
        /// Adds message data to the upload list.
        /// </summary>
        /// <param name="messageType">The type of data that is contained in this message.</param>
        /// <param name="jsonData">The data contained in this message.</param>
        public void AddToUpload(string messageType, string jsonData);

        /// <summary>
        /// This is a temporary function for sending messages that don't fit the standard messag types.
        /// </summary>
        /// <param name="messages">Temporary message list.</param>
        public void AddEmployeeData(List<DEXMetricMessage> messages);
    }
}
