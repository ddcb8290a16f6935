// The members the ladder editor's copy and paste calls and the first commit does not hold: an
// instruction and a text record made and written to bytes, and the element id, instruction, unit FB,
// library and motion-control parts records read back from bytes. Each record is its native fields in
// order, then its names as UTF-16 characters each ending in a 0 character, as CClipboardElementId
// writes them.
using System;
using System.IO;
using System.Text;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>Reading the records' names back.</summary>
    internal static class ClipboardRecordReader
    {
        /// <summary>The UTF-16 characters up to the next 0 character (or the end).</summary>
        internal static string ReadString(BinaryReader reader)
        {
            var sb = new StringBuilder();
            while (reader.BaseStream.Position + 1 < reader.BaseStream.Length)
            {
                char c = (char)reader.ReadUInt16();
                if (c == '\0') break;
                sb.Append(c);
            }
            return sb.ToString();
        }

        internal static BinaryReader Open(byte[] data) => new BinaryReader(new MemoryStream(data ?? new byte[0]), Encoding.Unicode);
    }

    public unsafe partial class CClipboardElementId
    {
        /// <summary>Takes the size, data type, element id and the name from bytes Serialize wrote.</summary>
        public void Deserialize(byte[] data)
        {
            using (BinaryReader reader = ClipboardRecordReader.Open(data))
            {
                reader.ReadUInt32();
                DataType = reader.ReadUInt32();
                ElementId = reader.ReadUInt64();
                reader.ReadUInt32();
                ElementString = ClipboardRecordReader.ReadString(reader);
            }
        }
    }

    public unsafe partial class CClipboardInstructionId
    {
        private string m_instructString = string.Empty;

        public CClipboardInstructionId()
        {
            m_nativeClipboardInstructionId = (NativeFormat.CClipboardInstructionId*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardInstructionId));
            *m_nativeClipboardInstructionId = new NativeFormat.CClipboardInstructionId();
        }

        /// <summary>The instruction's name; its characters are the record's parts.</summary>
        public virtual string InstructString
        {
            get { return m_instructString; }
            set
            {
                m_instructString = value ?? string.Empty;
                m_nativeClipboardInstructionId->partsNum = (uint)m_instructString.Length;
            }
        }

        /// <summary>Size, data type, instruction id, part count, then the name and a terminator.</summary>
        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode))
            {
                writer.Write(DataSize);
                writer.Write(DataType);
                writer.Write(InstructId);
                writer.Write(m_nativeClipboardInstructionId->partsNum);
                writer.Write(Encoding.Unicode.GetBytes(m_instructString + "\0"));
                writer.Flush();
                return stream.ToArray();
            }
        }

        public void Deserialize(byte[] data)
        {
            using (BinaryReader reader = ClipboardRecordReader.Open(data))
            {
                reader.ReadUInt32();
                DataType = reader.ReadUInt32();
                InstructId = reader.ReadUInt32();
                reader.ReadUInt32();
                InstructString = ClipboardRecordReader.ReadString(reader);
            }
        }
    }

    public unsafe partial class CClipboardText
    {
        private string m_textString = string.Empty;

        public CClipboardText()
        {
            m_nativeClipboardText = (NativeFormat.CClipboardText*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardText));
            *m_nativeClipboardText = new NativeFormat.CClipboardText();
        }

        /// <summary>The text; its characters are the record's parts.</summary>
        public virtual string TextString
        {
            get { return m_textString; }
            set
            {
                m_textString = value ?? string.Empty;
                m_nativeClipboardText->partsNum = (uint)m_textString.Length;
            }
        }

        /// <summary>Size, data type, part count, then the text and a terminator.</summary>
        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode))
            {
                writer.Write(DataSize);
                writer.Write(DataType);
                writer.Write(m_nativeClipboardText->partsNum);
                writer.Write(Encoding.Unicode.GetBytes(m_textString + "\0"));
                writer.Flush();
                return stream.ToArray();
            }
        }
    }

    public unsafe partial class CClipboardUnitFB
    {
        public CClipboardUnitFB()
        {
            m_nativeClipboardUnitFB = (NativeFormat.CClipboardUnitFB*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardUnitFB));
            *m_nativeClipboardUnitFB = new NativeFormat.CClipboardUnitFB();
        }

        /// <summary>The unit FB's name.</summary>
        public string PartsName { get; set; } = string.Empty;

        /// <summary>Size, data type, then the unit FB's name.</summary>
        public void Deserialize(byte[] data)
        {
            using (BinaryReader reader = ClipboardRecordReader.Open(data))
            {
                reader.ReadUInt32();
                m_nativeClipboardUnitFB->dataType = reader.ReadUInt32();
                PartsName = ClipboardRecordReader.ReadString(reader);
            }
        }
    }

    public unsafe partial class CClipboardLibrary
    {
        public CClipboardLibrary()
        {
            m_nativeClipboardLibrary = (NativeFormat.CClipboardLibrary*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardLibrary));
            *m_nativeClipboardLibrary = new NativeFormat.CClipboardLibrary();
        }

        /// <summary>The library part's (FB or function) name.</summary>
        public string PartsName { get; set; } = string.Empty;

        /// <summary>The library file the part comes from.</summary>
        public string LibraryFile { get; set; } = string.Empty;

        /// <summary>Size, data type, drag-copy group, language, extension info, then the part's name and the library file.</summary>
        public void Deserialize(byte[] data)
        {
            using (BinaryReader reader = ClipboardRecordReader.Open(data))
            {
                reader.ReadUInt32();
                m_nativeClipboardLibrary->dataType = reader.ReadUInt32();
                m_nativeClipboardLibrary->dragCopyGroupId = reader.ReadInt32();
                m_nativeClipboardLibrary->langType = reader.ReadInt32();
                m_nativeClipboardLibrary->libExtensionInfo = reader.ReadUInt32();
                PartsName = ClipboardRecordReader.ReadString(reader);
                LibraryFile = ClipboardRecordReader.ReadString(reader);
            }
        }
    }

    public unsafe partial class CClipboardMCPartsLib
    {
        public CClipboardMCPartsLib()
        {
            m_lpNativeInstance = (NativeFormat.CClipboardMCPartsLib*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardMCPartsLib));
            *m_lpNativeInstance = new NativeFormat.CClipboardMCPartsLib();
        }

        /// <summary>
        /// Parts type, element type, language, then the part's name (the record's size counts
        /// these); false when the bytes are shorter than the fixed fields.
        /// </summary>
        public bool Deserialize(byte[] data)
        {
            if (data == null || data.Length < 3 * sizeof(uint)) return false;
            using (BinaryReader reader = ClipboardRecordReader.Open(data))
            {
                m_lpNativeInstance->nPartsType = reader.ReadUInt32();
                m_lpNativeInstance->elementType = reader.ReadUInt32();
                m_lpNativeInstance->langType = reader.ReadInt32();
                string name = ClipboardRecordReader.ReadString(reader);
                CppRuntime.CppHeap.Free(m_lpNativeInstance->strPartsName.text);
                char* text = (char*)CppRuntime.CppHeap.New((uint)((name.Length + 1) * sizeof(char)));
                for (int i = 0; i < name.Length; i++) text[i] = name[i];
                text[name.Length] = '\0';
                m_lpNativeInstance->strPartsName.text = text;
                m_lpNativeInstance->strPartsName.length = (uint)name.Length;
            }
            GC.KeepAlive(this);
            return true;
        }
    }
}
