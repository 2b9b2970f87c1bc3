using System.Diagnostics;
using System.Text.Json;

namespace AgentTests
{
    /// <summary>
    /// One folder laid out for the EdgeDX SDK stand-in (configuration, events, sent.log), the
    /// extension policy folder and the logs, and the built programs started on it as processes.
    /// </summary>
    internal sealed class HelperRun : IDisposable
    {
        /// <summary>
        /// Walks up from the build output to the folder holding BrowserExperienceAgent.slnx. With
        /// none found, Parent becomes null and the loop throws.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The folder above the base directory, e.g. "Debug" for bin/Debug/net10.0/. It makes
        /// ProgramPath pick programs from the same build configuration.
        /// </summary>
        private static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;
        private readonly List<Process> _processes = new List<Process>();
        private readonly System.Text.StringBuilder _output = new System.Text.StringBuilder();

        public HelperRun(int port)
        {
            Port = port;
            // Everything is laid out before any program starts. The events file starts empty and
            // SendEvent appends to it.
            Directory.CreateDirectory(System.IO.Path.Combine(Folder, "config"));
            File.WriteAllText(System.IO.Path.Combine(Folder, "events"), string.Empty);
            WriteConfiguration(port, "example.com");
        }

        /// <summary>
        /// The initializer runs before the constructor body, so the constructor can use Folder.
        /// </summary>
        public string Folder { get; } = Directory.CreateTempSubdirectory().FullName;

        public int Port { get; }

        /// <summary>
        /// What the started programs printed, all together.
        /// </summary>
        public string Output
        {
            get
            {
                lock (_output)
                {
                    return _output.ToString();
                }
            }
        }

        public string AgentFolder => System.IO.Path.Combine(Folder, "agent");

        public string PolicyFolder => System.IO.Path.Combine(Folder, "policies");

        public static string ProgramPath(string part, string name) => System.IO.Path.Combine(Root, part, "bin", Configuration, "net10.0", name);

        public void WriteConfiguration(int port, string url)
        {
            File.WriteAllText(System.IO.Path.Combine(Folder, "config", "EMPLOYEE_URL_LIST.json"), JsonSerializer.Serialize(new[] { url }));
            // PortNumber and LoggingEnabled are written as JSON strings, not numbers.
            File.WriteAllText(System.IO.Path.Combine(Folder, "config", "DORDATRA_CONFIGURATION.json"), $$"""{"PortNumber":"{{port}}","LoggingEnabled":"1"}""");
        }

        /// <summary>
        /// Starts a built program with the settings the README gives.
        /// </summary>
        public Process Start(string path, params string[] arguments)
        {
            var start = new ProcessStartInfo(path) { RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Folder };
            foreach (string argument in arguments)
            {
                start.ArgumentList.Add(argument);
            }

            start.Environment["ZALRIVIO_EDGE_SDK_DLL_PATH"] = System.IO.Path.Combine(Root, "stubs", "edgedx-sdk", "libedgedx-web-sdk.so");
            start.Environment["EDGEDX_SDK_DIR"] = Folder;
            start.Environment["EdgeDXLoggingEnabled"] = "true";
            start.Environment["ZALRIVIO_EDGE_MODULE_LOG_PATH"] = System.IO.Path.Combine(Folder, "logs");
            start.Environment["DORDATRA_POLICY_FOLDER"] = PolicyFolder;
            start.Environment["SIPAGENT_ROOT"] = AgentFolder;
            Process process = Process.Start(start)!;
            // Standard error is drained too, so no process stalls on a full pipe, but only
            // standard output goes into Output. At end of stream Data is null, which adds an empty
            // line.
            process.OutputDataReceived += (sender, line) => { lock (_output) { _output.AppendLine(line.Data); } };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            _processes.Add(process);
            return process;
        }

        public Process StartHelper(params string[] arguments) => Start(ProgramPath("DordaTraHelper", "DordaTraHelper"), arguments);

        public void SendEvent(string json) => File.AppendAllText(System.IO.Path.Combine(Folder, "events"), json + "\n");

        public string[] Sent()
        {
            string path = System.IO.Path.Combine(Folder, "sent.log");
            // No sent.log yet means nothing was sent, which answers an empty array.
            return File.Exists(path) ? File.ReadAllLines(path) : [];
        }

        public string UserId(int sessionId) => JsonDocument.Parse(File.ReadAllText(System.IO.Path.Combine(PolicyFolder, $"dordatra_extension_session_{sessionId}.json")))
            .RootElement.GetProperty("3rdparty").GetProperty("extensions").EnumerateObject().Single().Value.GetProperty("UserId").GetString()!;

        /// <summary>
        /// Asks a live helper to stop, then makes sure nothing started here is left running.
        /// </summary>
        public void Dispose()
        {
            // Helpers that read the events file take this as a stop request. Each process then
            // gets 15 s to exit before it and its children are killed.
            SendEvent("""{"EventType":"REQUEST_STOP"}""");
            foreach (Process process in _processes)
            {
                if (!process.WaitForExit(15000))
                {
                    process.Kill(true);
                }
            }

            // The folder is deleted only after every started process has exited or been killed.
            Directory.Delete(Folder, true);
        }

        private static string FindRoot()
        {
            var folder = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(System.IO.Path.Combine(folder.FullName, "BrowserExperienceAgent.slnx")))
            {
                folder = folder.Parent!;
            }

            return folder.FullName;
        }
    }
}
