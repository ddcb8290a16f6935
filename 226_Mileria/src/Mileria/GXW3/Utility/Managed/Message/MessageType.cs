namespace Mileria.GXW3.Utility.Managed.Message
{
    /// <summary>
    /// Cast directly to the native MessageType, so values must match it.
    /// </summary>
    public enum MessageType
    {
        CommunicationError = 1,
        Unknown = 0
    }
}
