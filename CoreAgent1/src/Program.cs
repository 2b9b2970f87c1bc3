/*
 * Checks for root, then handles the one-shot modes (version print, tenant disconnect, data report)
 * in order, each returning before any host is built; otherwise it starts a systemd-aware generic
 * host running SipWorker. Folder paths are set before the disconnect step because that step reads
 * the current paths, while folders are only created afterwards. Any exception not otherwise caught
 * is logged and ends the process with code 1.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using CoreAgent1;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using CoreAgent1.Utils.Linux;
using static CoreAgent1.Utils.Linux.UnixCommands;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Security.Cryptography;
using CoreAgent1.Utils;

namespace CoreAgent1;

public class Program
{
    public static void Main(string[] args)
    {
        // An effective user id of 0 means root; any other id ends the run with the default exit
        // code.
        if (GetEUId() != 0)
        {
            Console.WriteLine("This agent must be run as root.\n");
            return;
        }

        // The version flag is matched case-insensitively and is checked before paths are set, so
        // printing the version touches no folders.
        if (args.Any(arg => String.Compare(arg, "-version", true) == 0 || String.Compare(arg, "--version", true) == 0))
        {
            Console.WriteLine(AgentInfo.Version.ToString());
            return;
        }

        Console.WriteLine("[Starting Linux Agent]");
        // The rewritten arguments replace the originals, so the disconnect and data-report checks
        // below both see the rewritten list.
        args = XPlatformEdxPaths.ApplyEluxCommandLine(args);
        XPlatformEdxPaths.SetFolderPaths(null);

        if (LinuxAgentDisconnect.IsRequested(args))
        {
            Console.WriteLine("[--disconnect] Stop sipagent first so a running process does not rewrite these files.");
            var result = LinuxAgentDisconnect.Clear(LinuxAgentDisconnect.FromCurrentPaths());
            foreach (var path in result.Removed)
            {
                Console.WriteLine("[--disconnect] removed " + path);
            }

            foreach (var failure in result.Failed)
            {
                Console.WriteLine("[--disconnect] failed " + failure);
            }

            if (result.Succeeded)
            {
                Console.WriteLine("[--disconnect] Tenant association removed. Register again with tenant= and devregcode=.");
            }
            else
            {
                Console.WriteLine("[--disconnect] Tenant association was not fully removed.");
                // The process still returns normally, so setting ExitCode is what reports the
                // partial removal to the caller.
                Environment.ExitCode = 1;
            }

            return;
        }

        if (!XPlatformEdxPaths.CreateFolders(out string error))
        {
            Console.WriteLine("CreateFolders Exception " + error);
            // Exit code 99 marks a folder-creation failure, and the host is never built.
            Environment.Exit(99);
        }

        Console.WriteLine("[Set Folder Paths]");

        if (Environment.UserInteractive)
        {
            Console.WriteLine("[LINUX Interactive Mode CTRL+C Handler Added]");
            Console.CancelKeyPress += OnCancelKeyPress;
        }

        foreach (string arg in args)
        {
            if (String.Compare(arg, "-DataReport", true) == 0)
            {
                // The report runs only after folders exist and returns without starting the host.
                EdxDataCollectionReport.CreateEdgeDxDataCollectionReport();
                return;
            }
        }

        Console.WriteLine("[ZalriVio Edge DX Agent " + AgentInfo.Version.ToString() + "]");
        // The handler is registered only at this point, so exceptions thrown earlier are not
        // logged by it.
        AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

        // The arguments returned here, not the originals, are passed to the host builder.
        args = CommandLineProxyArguments.ApplyInstallerStyleProxyArgs(args, out string proxy, out string proxyTestIp);
        if (!string.IsNullOrEmpty(proxy) || !string.IsNullOrEmpty(proxyTestIp))
        {
            Console.WriteLine($"[Mapped installer-style proxy arguments proxy={proxy} proxy_test_ip={proxyTestIp}]");
        }

        CreateHostBuilder(args).Build().Run();
    }

    static void OnCancelKeyPress(object sender, ConsoleCancelEventArgs e)
    {
        Console.WriteLine("\nCTRL+C has been pressed.\nShutting down sipagent.\n");
        // Cancelling the default termination and then calling Exit(0) ends the process with a
        // success code.
        e.Cancel = true;
        Environment.Exit(0);
    }

    public static IHostBuilder CreateHostBuilder(string[] args) =>
        Host.CreateDefaultBuilder(args)
            .ConfigureHostConfiguration(
                configBuilder => ThinProHostConfiguration.Configure(configBuilder))
            .UseSystemd()
            .ConfigureServices((hostContext, services) =>
            {
                services.Configure<HostOptions>(
                    hostOptions =>
                    {
                        // With Ignore, a worker that throws does not stop the host.
                        hostOptions.BackgroundServiceExceptionBehavior =
                            BackgroundServiceExceptionBehavior.Ignore;
                    });
                services.AddHostedService<SipWorker>();
            });

    public static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
    {
        Exception e = (Exception)args.ExceptionObject;
        XPlatformLog.WriteException(
            "UnhandledExceptionHandler",
            $"Runtime IsTerminating:{args.IsTerminating}",
            e);

        // Exits with 1 even when IsTerminating is false.
        Environment.Exit(1);
    }
}
