using Mileria.GXW3.ServiceBus.Managed;

// The settings controllers' interfaces (the interface side of 256's proxies), with the members
// the parts in the build use: the proxies hold none of their controller members yet.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    /// <summary>CIP safety unit controller service.</summary>
    public interface ICipSafetyUnitController : IService
    {
    }

    /// <summary>EtherNet/IP configuration unit controller service.</summary>
    public interface IEIPConfigUnitController : IService
    {
    }

    /// <summary>Label value backup controller service.</summary>
    public interface ILabelValueBackupController : IService
    {
    }

    /// <summary>One auto-refresh connection of an EtherNet/IP unit.</summary>
    public interface IEIPAutoRefreshConnectionData
    {
        ushort ConnectionNo { get; set; }

        ushort DataSize { get; set; }
    }
}
