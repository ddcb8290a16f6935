using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed
{
    /// <summary>
    /// The memory capacity calculation service, with the members 243's tab pages call
    /// (MemoryCapacityController implements it).
    /// </summary>
    public interface IMemoryCapacityController : IService
    {
        /// <summary>Device points of every range in the range list for the request mode.</summary>
        void CalcDevDotAll(uint rangeListNid, uint reqMode, out int devDotSize);

        /// <summary>The device data file's size pattern and the count of units it holds.</summary>
        void GetDeviceDataFileSize(out int pattern, out int reqUnitCount);

        /// <summary>The file register's drive, whether it exists, its size and its file name.</summary>
        void GetFileRegisterSize(out int driveNo, out bool exist, out int size, out string name);

        void CalcLocalDevCapacity(out int capacity, bool safety);

        void CalcSafetyLocalDevCapacity(out int capacity);
    }
}
