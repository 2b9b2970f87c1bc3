// Stand-in for the shared Common library (Common.FileSystem): the file checks AgentMain makes.
using System.Diagnostics;

namespace Common.FileSystem
{
    /// <summary>
    /// The real file system.
    /// </summary>
    public class SystemIOWrapper
    {
        public bool FileExists(string path) => File.Exists(path);

        public FileVersionInfo GetVersionInfo(string path) => FileVersionInfo.GetVersionInfo(path);
    }

    /// <summary>
    /// File questions asked through a SystemIOWrapper.
    /// </summary>
    public class FileSystemWrapper
    {
        private readonly SystemIOWrapper _io;

        public FileSystemWrapper(SystemIOWrapper io)
        {
            _io = io;
        }

        public bool FileExists(string path) => _io.FileExists(path);

        public string GetFileVersion(string path) => _io.GetVersionInfo(path).FileVersion ?? string.Empty;

        public string GetFileProductVersion(string path) => _io.GetVersionInfo(path).ProductVersion ?? string.Empty;
    }
}
