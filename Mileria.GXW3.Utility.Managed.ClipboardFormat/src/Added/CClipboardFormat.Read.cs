using System;
using System.IO;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    /// Reading a record back, as the ST editor does with what was dropped on it: an empty header,
    /// filled from the bytes Serialize wrote (header, then the items), and each item's bytes.
    /// </summary>
    public unsafe partial class CClipboardFormat
    {
        public CClipboardFormat()
        {
            m_nativeClipboard = (NativeFormat.CClipboardFormat*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardFormat));
            *m_nativeClipboard = new NativeFormat.CClipboardFormat();
        }

        /// <summary>
        /// Takes the header's fields and the items from data. Each item but the last is as long as
        /// the size its first field gives; the last one takes the rest.
        /// </summary>
        public void Deserialize(byte[] data)
        {
            m_items.Clear();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data ?? new byte[0])))
            {
                reader.ReadUInt32();
                m_nativeClipboard->processId = reader.ReadUInt32();
                WindowType = reader.ReadUInt32();
                DataType = reader.ReadUInt32();
                uint count = reader.ReadUInt32();
                for (uint i = 0; i < count; i++)
                {
                    long left = reader.BaseStream.Length - reader.BaseStream.Position;
                    long size = left;
                    if (i + 1 < count && left >= sizeof(uint))
                    {
                        size = BitConverter.ToUInt32(data, (int)reader.BaseStream.Position);
                        if (size == 0 || size > left) size = left;
                    }
                    m_items.Add(reader.ReadBytes((int)size));
                }
            }
            m_nativeClipboard->m_num = (uint)m_items.Count;
        }

        /// <summary>The bytes of item index; null when there is no such item.</summary>
        public byte[] GetBinary(int index)
        {
            return (0 <= index && index < m_items.Count) ? m_items[index] : null;
        }
    }

    public unsafe partial class CClipboardPartsType
    {
        /// <summary>The part type of a serialized record: its size, then its data type.</summary>
        public CClipboardPartsType(byte[] data)
        {
            if (data != null && data.Length >= 2 * sizeof(uint))
            {
                m_dataType = BitConverter.ToUInt32(data, sizeof(uint));
            }
        }
    }
}
