// Stand-in for the shared Common library (Common.Logging): the members that DordaTra_SDK and DordaTraHelper call.
using Common.OperatingSystems;

namespace Common.Logging
{
    /// <summary>
    /// Log levels by every name the callers use. Names of the same weight share a value, so
    /// "at or above the minimum" compares weights; the extension's upper-cased names parse too.
    /// </summary>
    public enum LoggingLevel
    {
        Trace = 0,
        Verbose = 1,
        VERBOSE = 1,
        Debug = 2,
        DEBUG = 2,
        Information = 3,
        Info = 3,
        INFO = 3,
        Warning = 4,
        WARNING = 4,
        Error = 5,
        ERROR = 5,
        Critical = 6,
        FATAL = 6,
    }

    /// <summary>
    /// Appends timestamped lines to one log file between StartLogging and StopLogging; writes
    /// nothing outside that window. Safe to call from several threads.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();
        private static StreamWriter? _writer;
        private static LoggingLevel _minimum;

        public static void StartLogging(OSData osData, bool logToFile, bool appendToFile, LoggingLevel minimum, string folder, string name)
        {
            lock (_lock)
            {
                _writer?.Dispose();
                Directory.CreateDirectory(folder);
                _writer = new StreamWriter(Path.Combine(folder, name + ".log"), appendToFile) { AutoFlush = true };
                _minimum = minimum;
            }

            Log(minimum, $"Logging started on {osData.Name}.");
        }

        public static void StopLogging()
        {
            lock (_lock)
            {
                _writer?.Dispose();
                _writer = null;
            }
        }

        public static void Log(LoggingLevel level, string message)
        {
            Log(level, null, message);
        }

        public static void Log(LoggingLevel level, Exception? exception, string message)
        {
            lock (_lock)
            {
                if (_writer == null || level < _minimum)
                {
                    return;
                }

                string exceptionText = exception == null ? string.Empty : $" {exception}";
                _writer.WriteLine($"{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss.fffZ} [{level.ToString().ToUpperInvariant()}] {message}{exceptionText}");
            }
        }
    }
}
