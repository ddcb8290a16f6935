namespace Mileria.GXW3.Utility.Managed.Message
{
    /// <summary>
    /// Cast directly to the native MessageType, so values must match it.
    /// </summary>
    public enum MessageType
    {
        CommunicationError = 1,
        /// <summary>The communication kind under the name the PVD communication controller uses.</summary>
        Communication = CommunicationError,
        Unknown = 0
    }
}
