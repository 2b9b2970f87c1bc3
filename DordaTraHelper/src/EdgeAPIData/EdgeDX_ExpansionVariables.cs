/*
 * Keeps four percent-delimited placeholder tokens, naming network and device readings, in one
 * shared static list that other code can look up.
 */
using System.Collections.Generic;

namespace DordaTraHelper.EdgeAPIData
{
    public static class EdgeDX_ExpansionVariables
    {
        public static readonly List<string> EdgeDXNoneStringVariables = new List<string>()
        {
            "%EDGEDX.NETWORK.WIFI.STRENGTH%",
            "%EDGEDX.DEVICE.CPU.LOAD%",
            "%EDGEDX.DEVICE.MEM.TOTAL%",
            "%EDGEDX.DEVICE.MEM.USED%",
        };
    }
}
