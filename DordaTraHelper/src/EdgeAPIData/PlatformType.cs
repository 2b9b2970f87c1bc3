namespace DordaTra.Machine.Types
{
    /// <summary>
    /// The platform a report comes from, sent as its number.
    /// </summary>
    public enum PlatformType
    {
        Windows = 0,
        Linux = 1,
        Osx = 2
    }
}
