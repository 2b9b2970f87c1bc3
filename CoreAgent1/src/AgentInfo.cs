using System.Reflection;

namespace CoreAgent1;

public static class AgentInfo
{
    /// <summary>
    /// The agent's assembly version.
    /// </summary>
    public static Version Version => typeof(AgentInfo).Assembly.GetName().Version ?? new Version(0, 0);
}
