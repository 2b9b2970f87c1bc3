using System.Diagnostics;
using DordaTra_SDK;
using Xunit;

namespace AgentTests
{
    /// <summary>
    /// The built sipagent, run as a process with its root in a test folder. Its service starts the
    /// helper, so these share the helper's one-at-a-time collection.
    /// </summary>
    [Collection("Helper processes")]
    public class CoreAgentTests : IDisposable
    {
        /// <summary>
        /// Paths of the built programs. Each test gets its own free port, so a helper left over
        /// from another test does not answer on this one.
        /// </summary>
        private static readonly string Agent = HelperRun.ProgramPath("CoreAgent1", "sipagent");
        private static readonly string Helper = HelperRun.ProgramPath("DordaTraHelper", "DordaTraHelper");
        private readonly HelperRun _run = new HelperRun(ExtensionClient.FreePort());

        public void Dispose() => _run.Dispose();

        private string TenantFile => Path.Combine(_run.AgentFolder, "config", "tenant.json");

        /// <summary>
        /// The helper counts as live when the SDK's live check on this run's port gives
        /// DordaTra_OK.
        /// </summary>
        private bool HelperIsLive() =>
            new AppDXSDK().CheckSDKIsLive($$"""{"PortNumber":{{_run.Port}}}""") == DordaTra_SDKReturns.DordaTra_OK;

        private Process Run(params string[] arguments)
        {
            Process agent = _run.Start(Agent, arguments);
            // The untimed wait after the timed one also waits for output read asynchronously to
            // end, so the output checked next is complete.
            Assert.True(agent.WaitForExit(30000));
            agent.WaitForExit();
            return agent;
        }

        /// <summary>
        /// Whether the helper's log, which the helper still holds open for writing, says it found its parent.
        /// </summary>
        private bool HelperWatchesTheAgent()
        {
            string log = Path.Combine(_run.AgentFolder, "logs", "DordaTra_Logging.log");
            if (!File.Exists(log))
            {
                return false;
            }

            // The helper keeps writing the log, so the reader must share ReadWrite; opening it for
            // reading alone would clash with that writer.
            using var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            return reader.ReadToEnd().Contains("Found parent process", StringComparison.Ordinal);
        }

        /// <summary>
        /// Ctrl+C ends the agent with code 0, and the helper, its child, follows. The helper looks for
        /// its parent only after its WebSocket is up, so Ctrl+C waits until it has found it.
        /// </summary>
        private void Interrupt(Process agent)
        {
            Assert.True(ExtensionClient.WaitFor(HelperWatchesTheAgent));
            // kill -INT sends SIGINT, the signal Ctrl+C raises.
            Process.Start("kill", $"-INT {agent.Id}")!.WaitForExit();
            Assert.True(agent.WaitForExit(15000));
            Assert.Equal(0, agent.ExitCode);
            Assert.True(ExtensionClient.WaitFor(() => !HelperIsLive()));
        }

        [Fact]
        public void Version_IsPrinted_AndOthersThanRootGetTheNote()
        {
            Assert.Equal(0, Run("--version").ExitCode);
            Assert.Equal(0, Run("-VERSION").ExitCode);
            // Output gathers both runs: "--version" and "-VERSION" must each print the version
            // line once, two lines in all.
            Assert.Equal(2, _run.Output.Split('\n').Count(line => line.Trim() == "1.0.0.0"));

            // setpriv runs the agent as uid and gid 65534 with no groups, so not as root. It still
            // exits 0 and prints the note.
            Process nobody = _run.Start("setpriv", "--reuid=65534", "--regid=65534", "--clear-groups", Agent, "--version");
            Assert.True(nobody.WaitForExit(30000));
            nobody.WaitForExit();
            Assert.Equal(0, nobody.ExitCode);
            Assert.Contains("This agent must be run as root.", _run.Output);
        }

        [Fact]
        public void Disconnect_RemovesTheAssociation_AndFailsOnWhatItCannotRemove()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TenantFile)!);
            File.WriteAllText(TenantFile, "{}");
            Assert.Equal(0, Run("--Disconnect").ExitCode);
            Assert.False(File.Exists(TenantFile));
            Assert.Contains("[--disconnect] removed " + TenantFile, _run.Output);

            // A directory at the tenant file's path cannot be removed as a file, so disconnect
            // must fail with exit code 1.
            Directory.CreateDirectory(TenantFile);
            Assert.Equal(1, Run("--disconnect").ExitCode);
            Assert.Contains("[--disconnect] failed " + TenantFile, _run.Output);
        }

        [Fact]
        public void DataReport_IsWritten_AndTheServiceDoesNotStart()
        {
            // The report lands in logs and names the config folder. The tenant file is not
            // written, which shows the service did not start.
            Assert.Equal(0, Run("-datareport", "tenant=t", "devregcode=d", "HelperPath=" + Helper).ExitCode);
            string report = Assert.Single(Directory.GetFiles(Path.Combine(_run.AgentFolder, "logs"), "DataCollectionReport-*"));
            Assert.Contains("Folder " + Path.Combine(_run.AgentFolder, "config"), File.ReadAllText(report));
            Assert.False(File.Exists(TenantFile));
        }

        [Fact]
        public void Start_SplitsTheElux_MapsTheProxy_StoresTheTenant_AndRunsTheHelper()
        {
            // The installer-style settings come as one argument holding spaces. tenant.json must
            // keep only tenant and devregcode, and the proxy pair is only reported as mapped.
            Process agent = _run.Start(Agent, "tenant=t1 devregcode=d1 proxy=http://127.0.0.1:3128 proxy_test_ip=127.0.0.1", "HelperPath=" + Helper);
            Assert.True(ExtensionClient.WaitFor(HelperIsLive, 30000));
            Assert.Equal("""{"tenant":"t1","devregcode":"d1"}""", File.ReadAllText(TenantFile));
            Assert.Contains("[Mapped installer-style proxy arguments proxy=http://127.0.0.1:3128 proxy_test_ip=127.0.0.1]", _run.Output);
            Interrupt(agent);
        }

        [Fact]
        public void Start_TakesTheThinProSettingsFile()
        {
            Directory.CreateDirectory(Path.Combine(_run.AgentFolder, "config"));
            // With no arguments, config/sipagent.json supplies tenant, devregcode and HelperPath.
            File.WriteAllText(Path.Combine(_run.AgentFolder, "config", "sipagent.json"), $$"""{"tenant":"t2","devregcode":"d2","HelperPath":"{{Helper}}"}""");
            Process agent = _run.Start(Agent);
            Assert.True(ExtensionClient.WaitFor(HelperIsLive, 30000));
            Assert.Equal("""{"tenant":"t2","devregcode":"d2"}""", File.ReadAllText(TenantFile));
            Interrupt(agent);
        }
    }
}
