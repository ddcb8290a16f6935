// Native types of the MSFData mixed-mode assembly as its decompiled code names them. The one-
// and two-letter names are the decompiler's for MFC collection instantiations; layouts are the
// 32-bit ones (see CppRuntime MfcCollections): arrays are 20 bytes, maps 16, CString 4.
using System.Runtime.InteropServices;

/// <summary>CString.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct v
{
    public int m_pszData;
}

/// <summary>STOBJECTID as the object-ID helpers take it.</summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct stObjID
{
    public fixed byte Data[48];
}

/// <summary>CArray<int>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ek
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CDWordArray (object IDs).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct bu
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CByteArray.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct de
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<ECONNECTPOINTTYPE>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct dd
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CStringArray.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct bv
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterHost>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cc
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterCH>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cd
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSCParameterIF>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ce
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<STOBJECTID>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cf
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSharedUnitListAllInfo>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ci
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<CPNVSharedUnitInfo>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cj
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cl
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray<_ST_PNV_LOGICALCHECKRESULT>.</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct en
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CMap<DWORD, int> (Z order).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ck
{
    /// <summary>One key/value pair of the map.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CPair
    {
        public int key;
        public int value;
        public int next;
    }

    public int vtable;
    public int m_pFirst;
    public int m_nHashTableSize;
    public int m_nCount;
}

/// <summary>CMap<DWORD, DWORD> (copy/paste IDs, external power).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct eq
{
    /// <summary>One key/value pair of the map.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CPair
    {
        public int key;
        public int value;
        public int next;
    }

    public int vtable;
    public int m_pFirst;
    public int m_nHashTableSize;
    public int m_nCount;
}

/// <summary>One item of an ECAD label entry list (the list holds pointers to them).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ItemEntry
{
    public int Value;
}

/// <summary>CArray of ItemEntry pointers.</summary>
internal unsafe struct ItemPointerArray
{
    public ItemEntry** m_pData;
    public int m_nSize;
    public int m_nMaxSize;
}

/// <summary>CArray of CPNVSharedUnitName.</summary>
internal unsafe struct SharedUnitNameArray
{
    public CPNVSharedUnitName* m_pData;
    public int m_nSize;
    public int m_nMaxSize;
}

/// <summary>CArray of CPNVSharedUnitListAllInfo.</summary>
internal unsafe struct SharedUnitListAllInfoArray
{
    public CPNVSharedUnitListAllInfo* m_pData;
    public int m_nSize;
    public int m_nMaxSize;
}

/// <summary>ECAD label information of one unit: its value and its item list.</summary>
internal struct _ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP
{
    public int Value;
    public SharedUnitListAllInfoArray Items;
}

/// <summary>CArray of property block pointers (CPNVSCPropertyInfo*).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ca
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

/// <summary>CArray of parameter object pointers (CPNVSCParameterInfo*).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct cb
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}
