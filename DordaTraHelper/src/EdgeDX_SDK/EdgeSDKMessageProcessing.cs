using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using EdgeDXSDK.Supporting;
using static Common.Logging.Logger;

namespace DordaTraHelper.EdgeDX_SDK;

/// <summary>
///     Provides functionality to process and upload messages to the Edge SDK asynchronously.
/// </summary>
/// <remarks>This class manages a queue of messages and processes them in a background thread,  ensuring efficient
/// and non-blocking message handling. It integrates with the  Edge SDK's DLL interface to send data to the Edge
/// service.</remarks>
public interface IEdgeSDKMessageProcessing
{
    bool Start(IEdgeSdkDll edgeDLL);
    bool Stop();

    /// <summary>
    ///     Function that will be called by the DordaTra Agent to upload named message data
    ///     to the Edge SDK.
    /// </summary>
    /// <param name="indexName">Index Name for uploaded data.</param>
    /// <param name="indexData">Raw JSON format string for the message data.</param>
    void AddToUpload(string indexName, string indexData);

    void AddEmployeeData(List<DEXMetricMessage> list);
}

public class EdgeSDKMessageProcessing : IEdgeSDKMessageProcessing
{
    private readonly ConcurrentQueue<EdgeSDKMessageData> _messageQueue = new();
    private readonly ManualResetEvent _messageQueueEvent = new(false);
    private readonly ManualResetEvent _messageQueueDrainedEvent = new(false);
    private IEdgeSdkDll? _edgeSDKDll;
    private bool _stopping;

    /// <summary>
    ///     Starts the Edge SDK processing. This function will start the background thread that processes the
    ///     upload queue.
    /// </summary>
    /// <param name="edgeDLL">The Edge SDK DLL interface used to send the queued data.</param>
    /// <returns>True if the Edge SDK was started successfully, false otherwise.</returns>
    public bool Start(IEdgeSdkDll edgeDLL)
    {
        if (_edgeSDKDll is not null)
        {
            Log(Common.Logging.LoggingLevel.Warning, "The Edge SDK is already running.");
            return false;
        }

        // A failed version call leaves the processor unstarted, so Start can be called again with
        // another instance.
        if (!edgeDLL.InvokeSdkVersion(out var version))
        {
            Log(Common.Logging.LoggingLevel.Warning, "Failed to get Edge SDK Version. Exiting.");
            return false;
        }

        _edgeSDKDll = edgeDLL;
        _stopping = false;
        // Reset so that a later Stop waits for this run's worker rather than returning on the
        // signal left by an earlier run.
        _messageQueueDrainedEvent.Reset();

        Log(Common.Logging.LoggingLevel.Info, $"Edge SDK Version: '{version}'.");

        // The thread is foreground by default, so the process does not exit until Stop lets the
        // loop end.
        var uploadThread = new Thread(UploadProcessingQueueThread);
        uploadThread.Start();

        return true;
    }

    public bool Stop()
    {
        if (_edgeSDKDll is null)
        {
            Log(Common.Logging.LoggingLevel.Warning, "The Edge SDK is not running.");
            return false;
        }

        // The worker checks this flag only after a drain, so anything already queued is still sent
        // before the thread exits.
        _stopping = true;

        // Signal the processing thread to wake up and finish/exit
        _messageQueueEvent.Set();

        // Wait for the processing thread to finish
        _messageQueueDrainedEvent.WaitOne();
        // Cleared only after the worker has finished, because the worker reads this field on every
        // send.
        _edgeSDKDll = null;

        return true;
    }


    /// <inheritdoc />
    public void AddToUpload(string indexName, string indexData)
    {
        // In order for the DORDATRA SDK engine to consume the JSON string values
        // we need to convert any strings back to the original value.
        foreach (var expansionVar in EdgeAPIData.EdgeDX_ExpansionVariables.EdgeDXNoneStringVariables
            .Where(x => indexData.Contains($"\"{x}\"", StringComparison.CurrentCultureIgnoreCase)))
        {
            // Replaced with the same comparison as the match above, so a differently cased
            // occurrence is unquoted too.
            indexData = indexData.Replace($"\"{expansionVar}\"", $"{expansionVar}", StringComparison.CurrentCultureIgnoreCase);
        }

        // Queue order is upload order, because a single worker thread dequeues and sends one
        // message at a time.
        _messageQueue.Enqueue(new EdgeSDKMessageData { IndexName = indexName, IndexData = indexData });

        _messageQueueEvent.Set();
    }

    /// <summary>
    ///     Thread procedure for processing Edge messages in the upload queue.
    /// </summary>
    private void UploadProcessingQueueThread()
    {
        Log(Common.Logging.LoggingLevel.Trace, "Edge SDK Upload processing thread started");
        do
        {
            // The event is set by AddToUpload and by Stop, and stays set until reset, so a message
            // that arrives before this wait is not lost.
            _messageQueueEvent.WaitOne();

            // Reset the event to let the next message wake the processing thread
            //  this way we will always be processing the queue until it is empty
            _messageQueueEvent.Reset();

            // Drains until empty, so messages enqueued while a batch is being sent are picked up
            // without waiting for another signal.
            while (_messageQueue.Any())
            {
                if (!_messageQueue.TryDequeue(out var message))
                {
                    Log(Common.Logging.LoggingLevel.Warning, "Failed to process message from message queue");
                    continue;
                }

                if (_edgeSDKDll is not null && !_edgeSDKDll.InvokeSendInfo(message.IndexName, message.IndexData, out var error))
                {
                    Log(Common.Logging.LoggingLevel.Warning, $"Failed to invoke SendInfo function for Edge SDK. '{error}'");
                }
            }
        } while (!_stopping && _edgeSDKDll is not null);

        // Stop blocks on this event, so it must be set only after the loop exits and the queue has
        // been drained once more.
        _messageQueueDrainedEvent.Set();

        Log(Common.Logging.LoggingLevel.Trace, "Edge SDK Upload processing thread ended");
    }

    public void AddEmployeeData(List<DEXMetricMessage> list)
    {
        // bit excessive, where the list already should just be sc data, but
        // it'll catch unpredictables we may have forgotten
        var localList = new List<DEXMetricMessage>();
        // Entries with an empty URL or Name are dropped. For example, 3 entries where one has no
        // URL upload as a list of 2.
        foreach (var dexMetric in list
                     .Where(x => !string.IsNullOrEmpty(x.URL) && !string.IsNullOrEmpty(x.Name)))
        {
            localList.Add(new DEXMetricMessage(dexMetric));
        }

        // An empty filtered list is never queued, so no empty score record is sent.
        if (localList.Count == 0)
        {
            return;
        }

        AddToUpload(DEXMetricMessage.DORDATRA_SCORE_DATA_NAME,
            JsonSerializer.Serialize(localList, DEXMetricMessageListGenerationContext.Default.ListDEXMetricMessage));
    }
}

public class EdgeSDKMessageData
{
    public string IndexName { get; set; } = string.Empty;
    public string IndexData { get; set; } = string.Empty;
}

/// <summary>
///     Source generated JSON serialization context for the Edge SDK event message.
/// </summary>
[JsonSerializable(typeof(EdgeSdkEventMessage))]
internal partial class EdgeSdkEventMessageGenerationContext : JsonSerializerContext;
