// Stand-in for the native project database's record layouts (see BaseStructs.cs): the field names
// another version of the entity implementation's converters use for the same bytes.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project
{
    public partial struct _STDEVICECODESET
    {
        public byte ucDevCode { get { return m_bDev; } set { m_bDev = value; } }
        public byte ucExtCode { get { return m_bExt; } set { m_bExt = value; } }
        public uint usExtNo { get { return m_ulExtNo; } set { m_ulExtNo = value; } }
        public bool bLocal { get { return m_bLocal != 0; } set { m_bLocal = (byte)(value ? 1 : 0); } }
    }

    public unsafe partial struct _STDEVICENOSET
    {
        public uint usDevNoHigh { get { return m_Dev[0]; } set { m_Dev[0] = value; } }
        public uint ulDevNoLow { get { return m_Dev[1]; } set { m_Dev[1] = value; } }
        public byte ucBitNo { get { return m_bBitNo; } set { m_bBitNo = value; } }
    }

    public partial struct _STDEVICE
    {
        public int usBitWidth { get { return m_lBitWidth; } set { m_lBitWidth = value; } }
    }

    public partial struct _DeviceMemoryData
    {
        /// <summary>The memory words' vector.</summary>
        [FieldOffset(28)] public std.adl MemData;
    }

    public partial struct _STDATAKEY
    {
        public int iRange_arrayindex_x { get { return iRangeArrayIndexX; } set { iRangeArrayIndexX = value; } }
        public int iCategoryid { get { return iCategoryID; } set { iCategoryID = value; } }
    }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Print
{
    public partial struct _STPRINTDEVICEMEMORY_OPTIONS
    {
        [FieldOffset(16)] public int lOptionDispType;
        [FieldOffset(20)] public int lOptionDataType;
        [FieldOffset(24)] public int lOptionTextType;
        [FieldOffset(28)] public int lOptionHexType;
    }
}
