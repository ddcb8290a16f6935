using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// The hardware catalogue service: the controller models, their devices and limits, and the
    /// functions each supports. The models are those of the project's controller unless a method
    /// takes a model ID; the int results are 0 on success.
    /// </summary>
    public interface IHWInfoProvider : IService
    {
        /// <summary>The support value of a function (docId/funcId) for the project's model; 0 when not supported.</summary>
        int GetSupportInfo(ulong docId, ulong funcId);

        /// <summary>The ID of the project's model.</summary>
        int GetCpuID(out List<DbIdTable> table);

        /// <summary>The ID of the model named cpuType.</summary>
        int GetCpuID(string cpuType, int seriesId, int typeId, string cultureName, out List<DbIdTable> table);

        /// <summary>The record (capacities) of the model with the given ID.</summary>
        int GetCpuRecord(int cpuId, out List<DbCpuRecord> records);

        /// <summary>The devices of the project's model.</summary>
        List<DeviceRecord> GetDeviceRecord();

        /// <summary>The devices of the model with the given ID.</summary>
        List<DeviceRecord> GetDeviceRecord(int cpuId);

        /// <summary>The bit width of a device; 0 when the model has no such device.</summary>
        byte GetBitCount(byte devCode, byte extCode, uint extNo);

        bool IsBitMode(byte devCode, byte extCode);

        bool CanSetDeviceComment(byte devCode, byte extCode, uint extNo);

        uint GetFirstDeviceNo(byte devCode, byte extCode);

        int GetLabelMaxLength(out uint length);
    }
}
