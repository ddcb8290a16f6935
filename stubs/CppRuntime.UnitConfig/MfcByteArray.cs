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

    /// <summary>CByteArray::Append: adds the bytes of <paramref name="src"/>; returns the index of the first.</summary>
    public int Append(CByteArray* src)
    {
        int first = m_nSize;
        int count = src->m_nSize;
        SetSize(first + count, -1);
        for (int i = 0; i < count; i++)
        {
            m_pData[first + i] = src->m_pData[i];
        }
        return first;
    }

    /// <summary>CByteArray::FreeExtra: shrinks the block to the bytes in use.</summary>
    public void FreeExtra()
    {
        if (m_nSize == m_nMaxSize)
        {
            return;
        }
        byte* data = m_nSize == 0 ? null : (byte*)MfcHeap.Alloc((uint)m_nSize);
        for (int i = 0; i < m_nSize; i++)
        {
            data[i] = m_pData[i];
        }
        MfcHeap.Free(m_pData);
        _pData = (int)data;
        m_nMaxSize = m_nSize;
    }

    /// <summary>CByteArray::RemoveAll (and the destructor): frees the block.</summary>
    public void RemoveAll()
    {
        fixed (CByteArray* self = &this)
        {
            MfcArray.RemoveAll(self);
        }
    }
}
