// Stand-in for MFC's CByteArray as 32-bit native code lays it out (see MfcCollections.cs:
// +0 vtable, +4 m_pData, +8 m_nSize, +12 m_nMaxSize, +16 m_nGrowBy), as the unit configuration
// dialog assembly (211) fills and reads it (211 alone uses it, so it sits beside 211's std types).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 20)]
public unsafe struct CByteArray
{
    public int vtable;
    public int _pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;

    public byte* m_pData => (byte*)_pData;

    /// <summary>CByteArray::SetSize; the grow-by step is not kept (the block always fits exactly).</summary>
    public void SetSize(int nNewSize, int nGrowBy)
    {
        fixed (CByteArray* self = &this)
        {
            MfcArray.SetSize(self, nNewSize, 1);
        }
    }

    /// <summary>CByteArray::SetAtGrow: sets the byte, growing the array to reach the index.</summary>
    public void SetAtGrow(int nIndex, byte newElement)
    {
        if (nIndex >= m_nSize)
        {
            SetSize(nIndex + 1, -1);
        }
        m_pData[nIndex] = newElement;
    }
}
