// Stand-in for the native project database's record layouts that the entity implementation (258)
// converts to and from its managed data: laid out at the offsets its converters use (32-bit
// runtime, one-byte packing for the device records).
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project
{
    /// <summary>Device code: device and extension codes, extension number, local flag (7 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public partial struct _STDEVICECODESET
    {
        public byte m_bDev;
        public byte m_bExt;
        public uint m_ulExtNo;
        public byte m_bLocal;
    }

    /// <summary>Device number: high and low words, then the bit number (9 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe partial struct _STDEVICENOSET
    {
        public fixed uint m_Dev[2];
        public byte m_bBitNo;
    }

    /// <summary>A device: its code at 0, its number at 7 and its bit width at 16.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public partial struct _STDEVICE
    {
        [FieldOffset(0)] public _STDEVICECODESET m_stCode;
        [FieldOffset(7)] public _STDEVICENOSET m_stNo;
        [FieldOffset(16)] public int m_lBitWidth;
    }

    /// <summary>A device range: the first device and the number of points (32 bytes an entry).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct _DeviceRange
    {
        [FieldOffset(0)] public _STDEVICE m_stDevice;
        [FieldOffset(20)] public ulong m_ulSize;
    }

    /// <summary>How a device's value is shown: six 16-bit settings.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _DisplayTypeData
    {
        public ushort DispType;
        public ushort DataType;
        public ushort TextType;
        public ushort HexType;
        public ushort BitOrderType;
        public ushort Points;
    }

    /// <summary>A device's memory: device at 0, sizes at 20 and 24, the bytes' vector at 28.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public partial struct _DeviceMemoryData
    {
        [FieldOffset(0)] public _STDEVICE Device;
        [FieldOffset(20)] public uint MemSize;
        [FieldOffset(24)] public uint BitSize;
    }

    /// <summary>An intelligent unit's setting key: two strings, then the category and indexes at 48.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public partial struct _STDATAKEY
    {
        [FieldOffset(48)] public int iCategoryID;
        [FieldOffset(52)] public int nDataArrayIndexX;
        [FieldOffset(56)] public int nDataArrayIndexY;
        [FieldOffset(60)] public int iRangeArrayIndexX;
    }

    /// <summary>An intelligent unit's setting: strings at 0, 0x18, 0x74, the key at 0x30, sizes at 140.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 152)]
    public struct _STDATA
    {
        [FieldOffset(0x30)] public _STDATAKEY stDataKey;
        [FieldOffset(140)] public int nDataSize;
        [FieldOffset(144)] public int nParamGroup;
        [FieldOffset(148)] public int nUnsignedFlg;
    }

    /// <summary>An intelligent unit's setting range: minimum, maximum, then the key at 16.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct _STRANGEDATA
    {
        [FieldOffset(0)] public long ullMin;
        [FieldOffset(8)] public long ullMax;
        [FieldOffset(16)] public _STDATAKEY stDataKey;
    }

    /// <summary>A native retain scope: the handle of the objects it keeps alive.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IRefCountObjectRetainScope
    {
        public int Handle;
    }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The device comment setting: its ranges' vector and the comment length.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceCommentSetting
    {
        public std.DeviceRangeVector m_stDeviceRangeList;
        public ushort m_usCommentLen;
    }
}

namespace Mileria.GXW3.Entity.Native.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>The device comment setting: its ranges' vector and the comment length.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceCommentSetting
    {
        public std.DeviceRangeVector m_stDeviceRangeList;
        public ushort m_usCommentLen;
    }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.TagFbSetting
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TagFbGridRowPropertyInfo
    {
        public int Row;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TagFbGridColPropertyInfo
    {
        public int Col;
    }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Print
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _STOPTIONRANGESETTING
    {
        public int lSetting;
    }

    /// <summary>Device memory print options; the range list's begin and end addresses at 32 and 36.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public partial struct _STPRINTDEVICEMEMORY_OPTIONS
    {
        [FieldOffset(0)] public int bOptionCondEmpty;
        [FieldOffset(4)] public int bOptionCondTitle;
        [FieldOffset(8)] public int lOptionRangeSelect;
        [FieldOffset(12)] public _STOPTIONRANGESETTING stOptionRangeSetting;
    }

    /// <summary>Device initial value print options: the device memory options, then their own.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public struct _STPRINTDEVICEINITIALVALUE_OPTIONS
    {
        [FieldOffset(48)] public int bOptionItemRange;
        [FieldOffset(52)] public int bOptionItemData;
        [FieldOffset(56)] public int lOptionDispType;
        [FieldOffset(60)] public int lOptionDataType;
        [FieldOffset(64)] public int lOptionTextType;
        [FieldOffset(68)] public int lOptionHexType;
    }
}
