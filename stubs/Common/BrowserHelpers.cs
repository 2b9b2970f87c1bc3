// Stand-in for the shared Common library (Common.BrowserHelpers): URL parts and browser lookup.
namespace Common.BrowserHelpers
{
    /// <summary>
    /// The parts of an absolute URL; a new instance has every part empty.
    /// </summary>
    public class BrowserURIHelper
    {
        /// <summary>The URL without its query.</summary>
        public string Uri { get; set; } = string.Empty;

        /// <summary>The full URL.</summary>
        public string Url { get; set; } = string.Empty;

        public string Protocol { get; set; } = string.Empty;

        public string DomainName { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;

        /// <summary>The query, without its '?'.</summary>
        public string Parameters { get; set; } = string.Empty;

        /// <summary>
        /// Splits an absolute URL into its parts; null for text that is not one.
        /// </summary>
        public static BrowserURIHelper? Parse(string url)
        {
            if (!System.Uri.TryCreate(url, UriKind.Absolute, out System.Uri? uri) || string.IsNullOrEmpty(uri.Host))
            {
                return null;
            }

            return new BrowserURIHelper
            {
                Uri = uri.GetLeftPart(UriPartial.Path),
                Url = uri.AbsoluteUri,
                Protocol = uri.Scheme,
                DomainName = uri.Host,
                Path = uri.AbsolutePath,
                Parameters = uri.Query.TrimStart('?'),
            };
        }
    }

    public interface IBrowserSystem
    {
        string GetBrowserExecutable(string browserName);
    }

    /// <summary>
    /// Finds a browser's executable on this machine's PATH by the names its packages install.
    /// </summary>
    public class BrowserSystem : IBrowserSystem
    {
        private static readonly Dictionary<string, string[]> _executables = new(StringComparer.OrdinalIgnoreCase)
        {
            ["chrome"] = ["google-chrome", "google-chrome-stable", "chrome"],
            ["chromium"] = ["chromium", "chromium-browser"],
            ["edge"] = ["microsoft-edge", "microsoft-edge-stable", "msedge"],
            ["firefox"] = ["firefox", "firefox-esr"],
        };

        public string GetBrowserExecutable(string browserName)
        {
            if (!_executables.TryGetValue(browserName, out string[]? names))
            {
                return string.Empty;
            }

            string[] folders = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(System.IO.Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries);
            return folders.SelectMany(folder => names.Select(name => System.IO.Path.Combine(folder, name)))
                          .FirstOrDefault(File.Exists) ?? string.Empty;
        }
    }
}
