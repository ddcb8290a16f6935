// Stand-in for the native CC-Link IE Field Basic configuration dialog's parameter records
// (Mileria.GXW3.Dialog.UnitConfig.Native), laid out as the managed proxy (211) addresses them.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.UnitConfig.Native
{
    /// <summary>
    /// The editor parameter: the basic network settings vector at byte 0, the link scan settings
    /// vector at 12, the configuration data byte array at 24, then its version.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM
    {
        [FieldOffset(44)] public uint dwConfigDataVersion;
    }

    /// <summary>The MSF parameter of the unit: the device name string at byte 28.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 84)]
    public struct ST_CCIEF_BASIC_MSF_PARAM
    {
        [FieldOffset(0)] public int iCodePage;
        [FieldOffset(4)] public uint dwOccupationSlotCount;
        [FieldOffset(8)] public uint dwOccupationPoint;
        [FieldOffset(12)] public uint dwBaseNo;
        [FieldOffset(16)] public uint dwSlotPosition;
        [FieldOffset(20)] public uint dwXYNo;
        [FieldOffset(24)] public uint dwCpuSelfNo;
        [FieldOffset(52)] public uint dwStationType;
        [FieldOffset(56)] public uint dwNetworkNo;
        [FieldOffset(60)] public uint dwStationNo;
        [FieldOffset(64)] public int iPCSerise;
        [FieldOffset(68)] public uint dwIPAddress;
        [FieldOffset(72)] public uint dwSubnetMask;
        [FieldOffset(76)] public uint dwConfigMode;
        [FieldOffset(80)] public int iPCType;
    }
}
