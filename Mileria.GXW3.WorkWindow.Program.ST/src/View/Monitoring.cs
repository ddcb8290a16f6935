using Mileria.GXW3.Entity;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// [Summary]
    ///   Monitoring descriptions.
    /// </summary>
    public enum Monitoring
    {
        /// <summary>
        /// [Summary]
        ///   Monitoring stop status.
        /// </summary>
        Stop = 0,

        /// <summary>
        /// [Summary]
        ///   Monitoring start status.
        /// </summary>
        Running = 1,

        /// <summary>
        /// [Summary]
        ///   Offline monitor start status.
        /// </summary>
        OfflineRunning = 2        
    }
}
