using System.Linq;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// Per-type worker behind a message handler. ProcessData returns readiness for upload, and
    /// RemoveStaleData takes an age in seconds.
    /// </summary>
    public interface IMessageDataProcessor
    {
        /// <summary>
        /// Processes the data and returns when it is ready to sent up or not.
        /// </summary>
        /// <param name="data">The raw data from the EdgeDX SDK.</param>
        /// <returns>True when ready for upload, False when it is not.</returns>
        bool ProcessData(string data);

        /// <summary>
        /// Removes the store messages.
        /// </summary>
        /// <param name="seconds">The age of messaages to remove.</param>
        /// <returns></returns>
        bool RemoveStaleData(int seconds);
    }
}
