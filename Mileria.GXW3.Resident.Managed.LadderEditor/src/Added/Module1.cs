using System.Threading;

/// <summary>
/// The native helpers this assembly calls through "using static Module1".
/// </summary>
internal static class Module1
{
    /// <summary>
    /// The calling thread's id, in the form the ladder body's data connection records as the
    /// thread that opened it (SafeConnection passes it to IsOwnThreadOpenedConnection).
    /// </summary>
    internal static uint GetCurrentThreadId()
    {
        return (uint)Thread.CurrentThread.ManagedThreadId;
    }
}
