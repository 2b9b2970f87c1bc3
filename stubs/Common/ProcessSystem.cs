// Stand-in for the shared Common library (Common.ProcessSystem): an executable's version.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Common.ProcessSystem
{
    public interface IProcessSystem
    {
        string GetProcessVersion(string executablePath, string userSid);
    }

    /// <summary>
    /// The version the executable file carries, else the version number its --version output
    /// prints; empty when neither can be had.
    /// </summary>
    public class ProcessSystem : IProcessSystem
    {
        /// <summary>
        /// The SDK asks for the browser's version with every message; an answer stands until the
        /// executable file changes, so the version output is read once per browser install.
        /// </summary>
        private readonly ConcurrentDictionary<(string Path, DateTime Written), string> _versions = new();

        public string GetProcessVersion(string executablePath, string userSid)
        {
            if (string.IsNullOrEmpty(executablePath) || !File.Exists(executablePath))
            {
                return string.Empty;
            }

            return _versions.GetOrAdd((executablePath, File.GetLastWriteTimeUtc(executablePath)), key => ReadVersion(key.Path));
        }

        private static string ReadVersion(string executablePath)
        {
            try
            {
                string? fileVersion = FileVersionInfo.GetVersionInfo(executablePath).FileVersion;
                if (!string.IsNullOrEmpty(fileVersion))
                {
                    return fileVersion;
                }

                using Process process = Process.Start(new ProcessStartInfo(executablePath, "--version") { RedirectStandardOutput = true, RedirectStandardError = true })!;
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(5000))
                {
                    process.Kill(true);
                    return string.Empty;
                }

                Match version = Regex.Match(output.Result, @"\d+(\.\d+)+");
                return version.Success ? version.Value : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
