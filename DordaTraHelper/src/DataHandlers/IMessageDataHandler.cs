using System.Collections.Generic;
using System.Linq;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// A handler names the message types it accepts through GetMessageTypes. A true from
    /// ProcessMessageInstance means the collected data is ready for upload, not merely that the
    /// message parsed.
    /// </summary>
    public interface IMessageDataHandler
    {
        /// <summary>
        /// Calls the processor interface for the message type to add the included data to the uploadable data.
        /// </summary>
        /// <param name="data">The data received from the Edge SDK.</param>
        /// <returns>True when ready for upload, False when not.</returns>
        bool ProcessMessageInstance(string data);

        /// <summary>
        /// Removes any stale messages.
        /// </summary>
        /// <param name="seconds">The age off messages to remove.</param>
        /// <returns>True when messages were removed, false if the message type does not remove stale data.</returns>
        bool RemoveStaleData(int seconds);

        /// <summary>
        /// Returns the types of messages that interface will handle.
        /// </summary>
        /// <returns>List of string values.</returns>
        List<string> GetMessageTypes();
    }
}
