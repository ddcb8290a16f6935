using Mileria.GXW3.ServiceBus.Managed;

// The settings controllers' interfaces (the interface side of 256's proxies), with the members
// the parts in the build use: the proxies hold none of their controller members yet.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    /// <summary>CIP safety unit controller service.</summary>
    public interface ICipSafetyUnitController : IService
    {
        /// <summary>Selects the unit (by its ID) the calls below act on.</summary>
        void SetUnitId(ulong unitId);

        /// <summary>Handle of the main window the unit's dialogs belong to (zero without one).</summary>
        System.IntPtr GetWindowHandle();

        /// <summary>Lays the unit's buffers out from the user device; false when it can't be.</summary>
        bool UpdateAutoRefreshBuffers(string userDevice);

        /// <summary>Sets one buffer's device (kind coded as AUTO_REFRESH_BUFFER_KIND and PORT_NUMBER).</summary>
        void OnBufferDeviceChanged(uint bufferItemKind, ref string userDevice);

        /// <summary>Switches between one device for all buffers and a device per buffer.</summary>
        void EnblBuffPerDevCheckedChanged(bool perBuffer);

        /// <summary>False when a buffer's range runs past its device's range.</summary>
        bool HasRangeErrors();

        /// <summary>Checks the whole auto-refresh setting; the result and the device it names.</summary>
        void OnValidateAutoRefr(ref Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.AUTO_REFRESH_CHECK_RESULT result, ref string deviceName);

        /// <summary>Whether the device can take the unit's buffers.</summary>
        bool CheckAutoRefConfigurableDev(string userDevice);

        /// <summary>Whether a CIP safety unit is registered (set up) in the project.</summary>
        bool IsCipSafetyUnitInProject();
    }

    /// <summary>EtherNet/IP configuration unit controller service.</summary>
    public interface IEIPConfigUnitController : IService
    {
        /// <summary>Selects the unit (by its traceability ID) the calls below act on.</summary>
        void SetUnitId(ulong unitId);

        /// <summary>Whether the unit's configuration can be read for an auto-refresh batch; why not in reason.</summary>
        bool CheckExecuteForRefreshConfig(out AUTO_REFRESH_EIP_CHECK_RESULT reason);

        /// <summary>The unit's auto-refresh connections: those to the network unit and those to the CPU.</summary>
        bool GetAutoRefreshConnectionData(out System.Collections.Generic.List<IEIPAutoRefreshConnectionData> toNetwork, out System.Collections.Generic.List<IEIPAutoRefreshConnectionData> toCpu);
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
