using System;
using System.Reflection;
using Common.BrowserHelpers;
using Common.DataManipulation;
using Common.Logging;
using DordaTraHelper.EdgeAPIData;
using DordaTraHelper.EdgeDX_SDK;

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

        /// <summary>
        /// Parse the URL to add in the relevant values
        /// </summary>
        protected static void SetUrlParts(PageLoadReportData processedMessage, string url)
        {
            var browserURI = BrowserURIHelper.Parse(url) ?? new BrowserURIHelper();
            processedMessage.Uri = string.IsNullOrEmpty(browserURI.Uri) ? url : browserURI.Uri;
            processedMessage.Url = browserURI.Url;
            processedMessage.Protocol = browserURI.Protocol;
            processedMessage.Domain = browserURI.DomainName;
            processedMessage.Parameters = browserURI.Parameters;
            processedMessage.Path = browserURI.Path;
        }

        /// <summary>
        /// Process the employee Data: the page-load and TTFB samples of a report
        /// </summary>
        /// <param name="edgeDxMessageHandle">Where the samples are uploaded.</param>
        /// <param name="msg"></param>
        protected static void SendPageLoadSamples(IEdgeSDKMessageProcessing edgeDxMessageHandle, PageLoadReportData msg)
        {
            var input = new List<DEXMetricMessage>();
            if (msg.TTFB != 0)
            {
                // The TTFB is converted from microseconds to rounded milliseconds. For example,
                // 1500 becomes 1 or 2 depending on how RoundUlongDivision rounds. A value of 0
                // means no TTFB was measured, so no sample is sent.
                input.Add(new DEXMetricMessage(msg.Domain, DordaTraHelperResources.DEX_TTFB_SAMPLE, DataManipulation.RoundUlongDivision(msg.TTFB,1000)));
            }

            if (msg.Duration != 0)
            {
                input.Add(new DEXMetricMessage(msg.Domain, DordaTraHelperResources.DEX_PAGELOAD_SAMPLE, DataManipulation.RoundUlongDivision(msg.Duration, 1000)));
            }

            if(input.Any())
            {
                edgeDxMessageHandle.AddEmployeeData(input);
            }
        }

        #endregion

    }
}
