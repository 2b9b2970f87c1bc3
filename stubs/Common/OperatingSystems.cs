// Stand-in for the shared Common library (Common.OperatingSystems): what Logger uses of it.
namespace Common.OperatingSystems
{
    /// <summary>
    /// The operating system a component runs on, as the logger names it.
    /// </summary>
    public abstract class OSData
    {
        public abstract string Name { get; }
    }

    public class OSDataLinux : OSData
    {
        public override string Name => "Linux";
    }

    public class OSDataWindows : OSData
    {
        public override string Name => "Windows";
    }
}
