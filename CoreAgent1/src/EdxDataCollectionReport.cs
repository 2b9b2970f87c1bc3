using System.Text;
using CoreAgent1.Utils;

namespace CoreAgent1;

/// <summary>
/// -DataReport: what the agent keeps on this device.
/// </summary>
public static class EdxDataCollectionReport
{
    /// <summary>
    /// Writes the agent's version, its folders and each file in them with its size and time into
    /// the logs folder, and prints where.
    /// </summary>
    public static string CreateEdgeDxDataCollectionReport()
    {
        var report = new StringBuilder();
        report.AppendLine($"sipagent {AgentInfo.Version} data collection report, {DateTime.UtcNow:yyyy-MM-ddTHH:mm:ssZ}");
        foreach (string folder in new[] { XPlatformEdxPaths.ConfigFolder, XPlatformEdxPaths.LogsFolder, XPlatformEdxPaths.DataFolder })
        {
            report.AppendLine($"Folder {folder}");
            foreach (FileInfo file in new DirectoryInfo(folder).EnumerateFiles("*", SearchOption.AllDirectories))
            {
                report.AppendLine($"  {file.FullName}\t{file.Length} bytes\t{file.LastWriteTimeUtc:yyyy-MM-ddTHH:mm:ssZ}");
            }
        }

        string path = Path.Combine(XPlatformEdxPaths.LogsFolder, $"DataCollectionReport-{DateTime.UtcNow:yyyyMMddHHmmss}.txt");
        File.WriteAllText(path, report.ToString());
        Console.WriteLine($"[Data collection report written to {path}]");
        return path;
    }
}
