using System;
using System.Collections.Generic;
using System.IO;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    /// The members the device comment editor calls and the first commit does not hold: a header made
    /// for a window type, data type and process, the items added to it as bytes, and the whole
    /// record (header, then each item) as the bytes put on the clipboard.
    /// </summary>
    public unsafe partial class CClipboardFormat
    {
        private readonly List<byte[]> m_items = new List<byte[]>();

        public CClipboardFormat(uint windowType, uint dataType, uint processId)
        {
            m_nativeClipboard = (NativeFormat.CClipboardFormat*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardFormat));
            *m_nativeClipboard = new NativeFormat.CClipboardFormat();
            WindowType = windowType;
            DataType = dataType;
            ProcessId = processId;
        }

        ~CClipboardFormat()
        {
            Dispose(false);
        }

        /// <summary>Adds one item (an element id, a text ...) as its serialized bytes.</summary>
        public void AddBinary(byte[] data)
        {
            m_items.Add(data ?? new byte[0]);
            m_nativeClipboard->m_num = (uint)m_items.Count;
        }

        /// <summary>The header's five fields, then the items in the order added.</summary>
        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(DataSize);
                writer.Write(ProcessId);
                writer.Write(WindowType);
                writer.Write(DataType);
                writer.Write(DataNum);
                foreach (byte[] item in m_items)
                {
                    writer.Write(item);
                }
                writer.Flush();
                return stream.ToArray();
            }
        }
    }

    /// <summary>The element id record's text (a device name) and its bytes, as the comment editor uses them.</summary>
    public unsafe partial class CClipboardElementId
    {
        private string m_elementString = string.Empty;

        public CClipboardElementId()
        {
            m_nativeClipboardElementId = (NativeFormat.CClipboardElementId*)CppRuntime.CppHeap.New((uint)sizeof(NativeFormat.CClipboardElementId));
            *m_nativeClipboardElementId = new NativeFormat.CClipboardElementId();
        }

        ~CClipboardElementId()
        {
            Dispose(false);
        }

        /// <summary>The element's name; its characters are the record's parts.</summary>
        public virtual string ElementString
        {
            get { return m_elementString; }
            set
            {
                m_elementString = value ?? string.Empty;
                m_nativeClipboardElementId->partsNum = (uint)m_elementString.Length;
            }
        }

        /// <summary>Size, data type, element id, part count, then the name's UTF-16 characters and a terminator.</summary>
        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.Unicode))
            {
                writer.Write(DataSize);
                writer.Write(DataType);
                writer.Write(ElementId);
                writer.Write(m_nativeClipboardElementId->partsNum);
                writer.Write(System.Text.Encoding.Unicode.GetBytes(m_elementString + "\0"));
                writer.Flush();
                return stream.ToArray();
            }
        }
    }

    /// <summary>What a clipboard record holds (the header's data type).</summary>
    public static class DataType
    {
        /// <summary>Parts picked out of a window (devices, labels ...), one element id each.</summary>
        public const uint ToPartsSelection = 1;

        /// <summary>Cells dragged out of the ladder editor to be kept as a favourite.</summary>
        public const uint ToFavorite = 2;
    }

    /// <summary>The kind of part an element id record names.</summary>
    public static class PartsType
    {
        public const uint Device = 1;

        // The parts the ST editor takes when they are dropped on it (from the parts selection and
        // label windows), numbered on from Device.
        public const uint MLib = 2;
        public const uint SLib = 3;
        public const uint Operator = 4;
        public const uint Label = 5;
        public const uint Structure = 6;
        public const uint Fb = 7;
        public const uint Fun = 8;
        public const uint Unit_Fb = 9;
        public const uint Unit_Label = 10;
        public const uint Library_Fb = 11;
        public const uint Library_Fun = 12;
        public const uint Library_MotionControl_Fb = 13;
        public const uint Library_MotionControl_Fun = 14;

        // The parts the ladder editor takes and puts on the clipboard besides those: an instruction
        // (by its id and name) and a process's FB and function, numbered on from the last.
        public const uint Instruction = 15;
        public const uint Process_Fb = 16;
        public const uint Process_Fun = 17;
    }

    /// <summary>The clipboard format names the records are put under.</summary>
    public static class DataTypeName
    {
        /// <summary>The common record every window can read.</summary>
        public const string Base = "Mileria.GXW3.ClipboardFormat.Base";

        /// <summary>The ST editor's text records: of an ST body, an SFC action, an SFC transition.</summary>
        public const string St = "Mileria.GXW3.ClipboardFormat.St";
        public const string St_Action = "Mileria.GXW3.ClipboardFormat.St_Action";
        public const string St_Transision = "Mileria.GXW3.ClipboardFormat.St_Transision";

        /// <summary>The ladder editor's records: of a ladder body, an SFC action, an SFC transition.</summary>
        public const string Ld = "Mileria.GXW3.ClipboardFormat.Ld";
        public const string Ld_Action = "Mileria.GXW3.ClipboardFormat.Ld_Action";
        public const string Ld_Transision = "Mileria.GXW3.ClipboardFormat.Ld_Transision";

        /// <summary>The record of cells dragged out to be kept as a favourite.</summary>
        public const string Favorite = "Mileria.GXW3.ClipboardFormat.Favorite";
    }
}
