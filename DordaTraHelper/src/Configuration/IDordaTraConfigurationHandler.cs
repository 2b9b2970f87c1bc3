using System.Linq;

namespace DordaTraHelper.Configuration
{
    /// <summary>
    /// GetConfiguration reports whatever LoadConfiguration last left in place, including the
    /// fallback defaults after a failed load.
    /// </summary>
    public interface IDordaTraConfigurationHandler
    {
        /// <summary>
        /// Loads the configuration for this process.
        /// </summary>
        /// <returns>Returns true when it successfully loaded a configuration from EdgeSDK.
        /// Returns flase when it failed and it loaded a default version.</returns>
        bool LoadConfiguration();

        /// <summary>
        /// Retrieves the current configuration as a JSON string.
        /// </summary>
        /// <returns>Returns a JSON configuration string.</returns>
        string GetConfiguration();
    }
}
