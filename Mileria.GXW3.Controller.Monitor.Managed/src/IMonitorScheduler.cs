using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Monitor.Managed
{
    /// <summary>
    /// IMonitorScheduler Interface
    /// </summary>
    public interface IMonitorScheduler : IService, IVersionable
    {
        /// <summary>
        /// to update the Monitor value if the system is on-line.
        /// </summary>
        /// <returns>whether to success in updating monitor value.</returns>
        bool UpdateMonitorValue();

        /// <summary>
        /// to set already forced on off checked.
        /// </summary>
        void SetAlreadyForcedOnOffChecked();
    }
}
