using System;
using System.Text.Json;
using BravaVan;
using Common.DataManipulation;
using Common.Logging;
using DordaTraHelper.EdgeAPIData;
using DordaTraHelper.EdgeDX_SDK;

namespace DordaTraHelper.DataHandlers
{
    /// <summary>
    /// Stitches the page-load entries of one document (user:browser:document) back together: the
    /// navigation entry, the paints and the largest contentful paint. It reports them once, as soon
    /// as it holds the navigation and the largest-contentful-paint entries, or else when the stale
    /// sweep completes it. Without a navigation entry nothing is reported.
    /// </summary>
    public class PageLoadDataInstanceHandler : DataHandlerBase
    {
        private readonly IEdgeSDKMessageProcessing _edgeDXMessageHandle;
        private readonly string _key;
        /// <summary>
        /// Keeps the whole navigation message, not just its entry, because the report needs its
        /// metadata, url and time origin. A later navigation entry for the same key replaces it.
        /// </summary>
        private PageLoadMessage? _navigationMessage = null;
        private PageLoadData? _firstPaint = null;
        private PageLoadData? _firstContentfulPaint = null;
        private PageLoadData? _largestContentfulPaint = null;
        /// <summary>
        /// Set before the report is built, so each instance reports at most once even when building
        /// fails.
        /// </summary>
        private bool _reported = false;

        public PageLoadDataInstanceHandler(IEdgeSDKMessageProcessing edgeDXMessageHandle, string key)
        {
            // Within this class the key only labels log messages.
            _edgeDXMessageHandle = edgeDXMessageHandle;
            _key = key;
        }

        /// <summary>
        /// The UTC time this instance was created; the stale sweep completes it after a while.
        /// </summary>
        public DateTime CreatedTimeStamp { get; } = DateTime.UtcNow;

        /// <summary>
        /// Keeps the message's entry when it is one this report uses, and reports once the
        /// navigation and the largest contentful paint are both in.
        /// </summary>
        public void AddMessage(PageLoadMessage message)
        {
            PageLoadData? entry = message.Message.ParsedData;
            // A null entry, a paint with any other name, or an unknown type falls to default. That
            // path leaves the state and the completion check untouched.
            switch (entry?.EntryType)
            {
                case "navigation":
                    _navigationMessage = message;
                    break;
                case "paint" when entry.Name == "first-paint":
                    _firstPaint = entry;
                    break;
                case "paint" when entry.Name == "first-contentful-paint":
                    _firstContentfulPaint = entry;
                    break;
                case "largest-contentful-paint":
                    _largestContentfulPaint = entry;
                    break;
                default:
                    Logger.Log(LoggingLevel.Debug, $"Ignoring '{entry?.EntryType}' entry for '{_key}'.");
                    return;
            }

            // First paint and first contentful paint are not waited for. If they arrive after this
            // point they are left out and reported as 0.
            if (_navigationMessage != null && _largestContentfulPaint != null)
            {
                CompleteMessage();
            }
        }

        /// <summary>
        /// Reports what this instance holds, unless it holds no navigation or has reported already.
        /// </summary>
        public void CompleteMessage()
        {
            // Without a navigation, the stale sweep drops the paints unreported. After reporting,
            // further entries for the key change nothing.
            if (_reported || _navigationMessage == null)
            {
                return;
            }

            _reported = true;
            PageLoadReportData? report = CreateReport(_navigationMessage);
            if (report == null)
            {
                Logger.Log(LoggingLevel.Error, $"The page load data of '{_key}' is invalid.");
                return;
            }

            SendPageLoadSamples(_edgeDXMessageHandle, report);
            _edgeDXMessageHandle.AddToUpload(DordaTraHelperResources.INDEX_NAVIGATION, JsonSerializer.Serialize(report, PageLoadReportDataGenerationContext.Default.PageLoadReportData));
        }

        private PageLoadReportData? CreateReport(PageLoadMessage message)
        {
            double timeOrigin = message.Message.TimestampHardNavigationTimeOrigin;
            // An out-of-range origin makes the whole report null, which CompleteMessage logs and
            // drops without a retry.
            if (!FormatDateTime(timeOrigin, out DateTimeOffset navigationTime))
            {
                return null;
            }

            // Not null here, because AddMessage only stores a navigation message after matching
            // its entry type, and that match needs a non-null entry.
            PageLoadData navigation = message.Message.ParsedData!;
            var report = new PageLoadReportData
            {
                DordaTraVersion = VersionNumber,
                ExtensionVersion = message.MessageMetadata.ExtensionVersion,
                BrowserName = message.MessageMetadata.BrowserName,
                BrowserVersion = message.MessageMetadata.BrowserVersion,
                TimeStamp = navigationTime.UtcDateTime,
                DocumentId = message.Message.DocumentId,
                TabCount = message.Message.TabCount,
                TabCountDiscarded = message.Message.TabCountDiscarded,
                TabCountFrozen = message.Message.TabCountFrozen,
                TabTitle = message.Message.TabTitle,
                NavigationId = message.Message.NavigationId,
                NavigationType = DordaTraHelperResources.HARD_NAVIGATION_TYPE,
                NavActivationStart = DataManipulation.MakeDoubleULong(navigation.ActivationStart),
                NavConnectEnd = DataManipulation.MakeDoubleULong(navigation.ConnectEnd),
                NavConnectStart = DataManipulation.MakeDoubleULong(navigation.ConnectStart),
                NavDomainLookupEnd = DataManipulation.MakeDoubleULong(navigation.DomainLookupEnd),
                NavDomainLookupStart = DataManipulation.MakeDoubleULong(navigation.DomainLookupStart),
                NavDomComplete = DataManipulation.MakeDoubleULong(navigation.DomComplete),
                NavDomContentLoadedEventEnd = DataManipulation.MakeDoubleULong(navigation.DomContentLoadedEventEnd),
                NavDomContentLoadedEventStart = DataManipulation.MakeDoubleULong(navigation.DomContentLoadedEventStart),
                NavDomInteractive = DataManipulation.MakeDoubleULong(navigation.DomInteractive),
                NavFetchStart = DataManipulation.MakeDoubleULong(navigation.FetchStart),
                NavFirstInterimResponseStart = DataManipulation.MakeDoubleULong(navigation.FirstInterimResponseStart),
                NavLoadEventEnd = DataManipulation.MakeDoubleULong(navigation.LoadEventEnd),
                NavLoadEventStart = DataManipulation.MakeDoubleULong(navigation.LoadEventStart),
                NavRedirectEnd = DataManipulation.MakeDoubleULong(navigation.RedirectEnd),
                NavRedirectStart = DataManipulation.MakeDoubleULong(navigation.RedirectStart),
                NavRequestStart = DataManipulation.MakeDoubleULong(navigation.RequestStart),
                NavResponseEnd = DataManipulation.MakeDoubleULong(navigation.ResponseEnd),
                NavResponseStart = DataManipulation.MakeDoubleULong(navigation.ResponseStart),
                NavSecureConnectionStart = DataManipulation.MakeDoubleULong(navigation.SecureConnectionStart),
                NavStartTime = DataManipulation.MakeDoubleULong(navigation.StartTime),
                NavUnloadEventEnd = DataManipulation.MakeDoubleULong(navigation.UnloadEventEnd),
                NavUnloadEventStart = DataManipulation.MakeDoubleULong(navigation.UnloadEventStart),
                NavWorkerStart = DataManipulation.MakeDoubleULong(navigation.WorkerStart),
                Duration = DataManipulation.MakeDoubleULong(navigation.Duration),
                TTFB = DataManipulation.MakeDoubleULong(navigation.ResponseStart - navigation.StartTime),
                EncodedBodySize = (ulong)Math.Max(navigation.EncodedBodySize, 0),
                DecodedBodySize = (ulong)Math.Max(navigation.DecodedBodySize, 0),
                TransferSize = (ulong)Math.Max(navigation.TransferSize, 0),
                DeliveryType = navigation.DeliveryType,
                NextHopProtocol = navigation.NextHopProtocol,
                RedirectCount = navigation.RedirectCount,
                ResponseStatus = navigation.ResponseStatus,
                // Local, connect, backend and client phases split at fetch start, request start,
                // response end and load end, back to back from the time origin.
                LocalDuration = DataManipulation.MakeDoubleULong(navigation.FetchStart - navigation.StartTime),
                ConnectDuration = DataManipulation.MakeDoubleULong(navigation.RequestStart - navigation.FetchStart),
                BackendDuration = DataManipulation.MakeDoubleULong(navigation.ResponseEnd - navigation.RequestStart),
                ClientDuration = DataManipulation.MakeDoubleULong(navigation.LoadEventEnd - navigation.ResponseEnd),
                FpStartTime = DataManipulation.MakeDoubleULong(_firstPaint?.StartTime ?? 0),
                FcpStartTime = DataManipulation.MakeDoubleULong(_firstContentfulPaint?.StartTime ?? 0),
                LcpStartTime = DataManipulation.MakeDoubleULong(_largestContentfulPaint?.StartTime ?? 0),
                LcpLoadTime = DataManipulation.MakeDoubleULong(_largestContentfulPaint?.LoadTime ?? 0),
            };

            // Must follow the initializer and come before SendPageLoadSamples, which passes
            // report.Domain into each sample.
            SetUrlParts(report, message.Message.Url);
            // Adding StartTime puts LocalStart on the same scale as the time origin. With an
            // origin of 1000000 and StartTime 0, this is 1000000.
            report.LocalStart = DataManipulation.MakeDoubleULong(timeOrigin + navigation.StartTime);
            // Each start is the previous start plus the previous phase's duration, so the phases
            // sit back to back. With StartTime 0, FetchStart 5, RequestStart 30 and ResponseEnd
            // 200, ConnectStart, BackendStart and ClientStart land 5, 30 and 200 past LocalStart.
            report.ConnectStart = report.LocalStart + report.LocalDuration;
            report.BackendStart = report.ConnectStart + report.ConnectDuration;
            report.ClientStart = report.BackendStart + report.BackendDuration;
            return report;
        }
    }
}
