// Stand-in for the native parameter engine's network records that the unit configuration dialog
// assembly (211) marshals (Mileria.GXW3.Utility.Native.Parameter), laid out as its code addresses
// them: strings and vectors at the byte offsets the callers name, packed like the 32-bit records.
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Native.Parameter
{
    /// <summary>A link refresh setting (40 bytes): the CPU label string at byte 2.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct ST_PARAM_LINKREFLESH_SETTING
    {
        [FieldOffset(0)] public ushort wCpuDevType;
        [FieldOffset(26)] public UnitDevice stUnitDevice;
        [FieldOffset(36)] public uint dwSendPoint;

        /// <summary>The unit's device (packed: 10 bytes).</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UnitDevice
        {
            public byte ucDevCode;
            public byte ucExtCode;
            public uint dwDevNo;
            public uint dwExtNo;
        }
    }

    /// <summary>
    /// The CC-Link IE Field unit's MSF parameter: the name string at byte 24, the composition
    /// vector at 143 and the refresh vector at 155.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 175)]
    public struct ST_CCIEF_MSF_PARAM
    {
        [FieldOffset(0)] public int iCodePage;
        [FieldOffset(4)] public uint dwOccupationSlotCount;
        [FieldOffset(8)] public uint dwOccupationPoint;
        [FieldOffset(12)] public uint dwBaseNo;
        [FieldOffset(16)] public uint dwSlotPosition;
        [FieldOffset(20)] public uint dwXYNo;
        [FieldOffset(48)] public uint dwStationKind;
        [FieldOffset(52)] public uint dwNetworkNo;
        [FieldOffset(56)] public uint dwStationNo;
        [FieldOffset(60)] public uint dwStationNo_Switch;
        [FieldOffset(64)] public uint dwRefleshSettingLink;
        [FieldOffset(68)] public uint dwParameterSelect;
        [FieldOffset(72)] public bool bConnectionSystemSet;
        [FieldOffset(73)] public uint dwCommunicate_mode;
        [FieldOffset(77)] public uint dwUnitActionMode;
        [FieldOffset(81)] public uint dwAddress;
        [FieldOffset(85)] public int iPCSerise;
        [FieldOffset(89)] public uint dwLinkScanMode;
        [FieldOffset(93)] public double dbConstLinkScanTime;
        [FieldOffset(101)] public bool bStaUnitSecure;
        [FieldOffset(102)] public uint dwDoubleSequenceSettings;
        [FieldOffset(106)] public bool bDatalinkErrorSettings;
        [FieldOffset(107)] public uint dwInterruptSetting;
        [FieldOffset(111)] public uint dwLinkTransfer_Method;
        [FieldOffset(115)] public bool bInputPointStart;
        [FieldOffset(167)] public uint dwConfigDataVersion;
        [FieldOffset(171)] public uint ulConfigMode;
    }

    /// <summary>
    /// A network composition record (420 bytes). Its field layout is the engine's; the stand-in
    /// keeps the record's data as an object in process memory, reached through a handle at byte 0.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 420)]
    public struct ST_PARAM_NETCCOMPOSITION
    {
        [FieldOffset(0)] public IntPtr hData;

        public static unsafe void SetData(ST_PARAM_NETCCOMPOSITION* record, object data)
        {
            if (record->hData != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(record->hData).Free();
            }
            record->hData = GCHandle.ToIntPtr(GCHandle.Alloc(data));
        }

        public static unsafe object GetData(ST_PARAM_NETCCOMPOSITION* record)
        {
            return record->hData == IntPtr.Zero ? null : GCHandle.FromIntPtr(record->hData).Target;
        }
    }

    /// <summary>A CC-Link IE Field Basic station (30 bytes): the IP address words vector at byte 18.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 30)]
    public struct ST_PARAM_NET_BASIC_COMPOSITION
    {
        [FieldOffset(0)] public uint dwStNo;
        [FieldOffset(4)] public uint dwReserveStation;
        [FieldOffset(8)] public uint dwOccupationCnt;
        [FieldOffset(12)] public uint dwGroup;
        [FieldOffset(16)] public ushort wIPAddrInputType;
    }

    /// <summary>A CC-Link IE Field Basic link scan setting of one group (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_PARAM_NET_BASIC_LINK_SCAN
    {
        public ushort wGroup;
        public ushort wLinkScanMode;
        public uint dwLinkScanTime;
        public uint dwCyclicAnswerWaitTime;
        public uint dwTimeoutRetry;
    }
}
