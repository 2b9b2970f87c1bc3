namespace EdgeDXSDK.Supporting
{
    /// <summary>
    /// The event types the EdgeDX SDK sends, as EdgeSdkEventMessage.EventType.
    /// </summary>
    public static class EdgeSdkEventTypes
    {
        public const string SESSION_LOGON = "SESSION_LOGON";
        public const string SESSION_LOGOFF = "SESSION_LOGOFF";
        public const string CONFIG_CHANGE = "CONFIG_CHANGE";
        public const string REQUEST_STOP = "REQUEST_STOP";
    }
}
