namespace CoreAgent1;

/// <summary>
/// The installer's proxy=VALUE and proxy_test_ip=VALUE, in the configuration's own keys.
/// </summary>
public static class CommandLineProxyArguments
{
    private static readonly Dictionary<string, string> _keys = new(StringComparer.OrdinalIgnoreCase)
    {
        ["proxy"] = "Proxy",
        ["proxy_test_ip"] = "ProxyTestIp",
    };

    public static string[] ApplyInstallerStyleProxyArgs(string[] args, out string proxy, out string proxyTestIp)
    {
        proxy = string.Empty;
        proxyTestIp = string.Empty;
        var mapped = new string[args.Length];
        for (int i = 0; i < args.Length; i++)
        {
            // Splitting only at the first '=' keeps any later ones in the value, so proxy=a=b maps
            // to --Proxy=a=b.
            string[] pair = args[i].Split('=', 2);
            mapped[i] = args[i];
            // Keys match ignoring case, other arguments pass through unchanged, and a repeated key
            // leaves the last value in the out parameter.
            if (pair.Length == 2 && _keys.TryGetValue(pair[0], out string? key))
            {
                mapped[i] = $"--{key}={pair[1]}";
                if (key == "Proxy")
                {
                    proxy = pair[1];
                }
                else
                {
                    proxyTestIp = pair[1];
                }
            }
        }

        return mapped;
    }
}
