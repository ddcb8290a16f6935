// Native types of the QnX MSF data mixed-mode assembly; the MFC collection instantiations are named
// by what they hold. Layouts are the 32-bit ones (see CppRuntime MfcCollections): arrays are 20
// bytes, maps 16, CString 4.
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>CString.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideString
    {
        /// <summary>
        /// The CString is one 32-bit int holding the address of its character data, which is why
        /// the struct is exactly 4 bytes.
        /// </summary>
        public int m_pszData;
    }
}

/// <summary>STOBJECTID as the object-ID helpers take it.</summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct stObjID
{
    /// <summary>
    /// The 48 bytes are kept opaque and are copied with the struct, and CArray&lt;STOBJECTID&gt;
    /// elements use this same 48-byte stride.
    /// </summary>
    public fixed byte Data[48];
}

/// <summary>CArray<int>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct Int32Array
{
    /// <summary>
    /// The offsets are vtable 0, m_pData 4, m_nSize 8, m_nMaxSize 12 and m_nGrowBy 16, giving the
    /// 20 bytes of Size; reordering or widening any field breaks the match with the native object.
    /// </summary>
    public int vtable;
    /// <summary>
    /// Element i of this CArray&lt;int&gt; sits at m_pData + 4 * i, so element 3 is at m_pData +
    /// 12; an int can hold these addresses only under the 32-bit layout.
    /// </summary>
    public int m_pData;
    /// <summary>
    /// m_nSize counts the elements in use and stays at or below m_nMaxSize, the number of allocated
    /// slots, as MFC's CArray keeps them.
    /// </summary>
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CDWordArray (object IDs).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct DWordArray
{
    public int vtable;
    /// <summary>
    /// Each DWORD element takes 4 bytes, so m_nSize elements span 4 * m_nSize bytes starting at
    /// m_pData.
    /// </summary>
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<ECONNECTPOINTTYPE>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ConnectPointTypeArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CByteArray.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ByteArray
{
    public int vtable;
    /// <summary>
    /// With 1-byte elements, m_nSize is also the byte length of the data at m_pData.
    /// </summary>
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CStringArray.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct StringArray
{
    public int vtable;
    /// <summary>
    /// Each element is a 4-byte CString, so element i's string address is read from m_pData + 4 *
    /// i.
    /// </summary>
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray of property block pointers.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SCPropertyInfoPointerArray
{
    public int vtable;
    /// <summary>
    /// The elements are 32-bit pointers, so reaching a property block takes two reads: first the
    /// slot at m_pData + 4 * i, then the block that slot names.
    /// </summary>
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray of parameter object pointers.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SCParameterInfoPointerArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterHost>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SCParameterHostArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterCH>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SCParameterCHArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterIF>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SCParameterIFArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<STOBJECTID>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ObjectIDArray
{
    public int vtable;
    /// <summary>
    /// The elements are 48-byte stObjID values stored inline, so element 2 starts at m_pData + 96.
    /// </summary>
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSharedUnitListAllInfo>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SharedUnitListAllInfoCArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSharedUnitInfo>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SharedUnitInfoArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ParameterValueArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<_ST_PNV_LOGICALCHECKRESULT>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct LogicalCheckResultArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CMap<DWORD, int> (Z order).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DWordToIntMap
{
    /// <summary>One key/value pair of the map.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CPair
    {
        /// <summary>
        /// key, value and next are 32-bit ints at offsets 0, 4 and 8, which fill the pair's 12
        /// bytes.
        /// </summary>
        public int key;
        public int value;
        /// <summary>
        /// next holds another pair's address as an int, the same 32-bit width as every pointer in
        /// these layouts.
        /// </summary>
        public int next;
    }

    /// <summary>
    /// The offsets vtable 0, m_pFirst 4, m_nHashTableSize 8 and m_nCount 12 make up the 16 bytes of
    /// Size.
    /// </summary>
    public int vtable;
    public int m_pFirst;
    public int m_nHashTableSize;
    public int m_nCount;
}

/// <summary>CMap<DWORD, DWORD> (copy/paste IDs).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct DWordToDWordMap
{
    /// <summary>One key/value pair of the map.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CPair
    {
        public int key;
        public int value;
        public int next;
    }

    /// <summary>
    /// This map has the same 16-byte layout as DWordToIntMap; only the value's meaning differs,
    /// since int and DWORD are both 4 bytes.
    /// </summary>
    public int vtable;
    public int m_pFirst;
    public int m_nHashTableSize;
    public int m_nCount;
}
