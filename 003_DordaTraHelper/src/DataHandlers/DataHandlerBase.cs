using System;
using System.Reflection;
using Common.Logging;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// The base class for data handlers that will be listening in for sent messages.
    /// Provides additional shared methods.
    /// </summary>
    public class DataHandlerBase
    {
        #region Protected Variables

        /// <summary>
        /// Lazily filled cache of the executing assembly's version, shared by every handler type
        /// because the field is static.
        /// </summary>
        protected static string VersionNumber
        {
            get
            {
                // If the version number isn't set yet then get it only once and save it to
                // the private variable to then serve it up.
                if (string.IsNullOrEmpty(_versionNumber))
                {
                    // The interpolation turns a null Version into an empty string, so the lookup
                    // would then repeat on every read.
                    _versionNumber = $"{Assembly.GetExecutingAssembly().GetName().Version}";
                }

                return _versionNumber;
            }
        }

        // Set the variable storing the version number to an empty string by default.
        private static string _versionNumber = string.Empty;

        /// <summary>
        /// static variables
        /// </summary>
        protected static readonly ulong sixtySecondsAsMicroSeconds = 60000000;

        #endregion


        #region Protected Functions

        /// <summary>
        /// Takes the unix timestamp sent from the SDK and attempts to format into a DateTimeOffset object.
        /// </summary>
        /// <param name="timestamp">
        /// The raw unix timestamp sent by the SDK.
        /// </param>
        /// <param name="dateTimeOffset">
        /// The object that will store the DateTimeOffset object, if it has been successfully formatted.
        /// </param>
        /// <returns>
        /// False if the timestamp is incorrect and can't be converted, or true if the timestamp has
        /// been successfuly parsed.
        /// </returns>
        protected static bool FormatDateTime(double timestamp, out DateTimeOffset dateTimeOffset)
        {
            try
            {
                // AddMilliseconds throws when the result falls outside the DateTimeOffset range,
                // for example NaN or a value far past year 9999, so the catch turns that into a
                // false return.
                dateTimeOffset = DateTimeOffset.UnixEpoch.AddMilliseconds(timestamp);
                return true;
            }
            catch
            {
                // If it fails to convert then spit out false.
                Logger.Log(LoggingLevel.Error, $"Failed to process message. Timestamp: '{timestamp}' failed to be parsed.");
            }

            // The out parameter must be assigned on every path, so the failure path hands back the
            // default value.
            dateTimeOffset = default(DateTimeOffset);
            return false;
        }

        #endregion

    }
}
