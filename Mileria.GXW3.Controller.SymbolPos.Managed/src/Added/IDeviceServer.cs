using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer
{
    /// <summary>
    /// The device server the program indexers and the ladder editor take from the service
    /// provider (its proxy is DeviceServerProxy): analyses a device name into its parts.
    /// </summary>
    public interface IDeviceServer : IService, IVersionable
    {
        /// <summary>The device <paramref name="target"/> names, split into its parts; null when it names none.</summary>
        DeviceData GetDeviceData(string target);
    }
}
