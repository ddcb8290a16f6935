// Stand-in for the maker's native symbol objects (the project database's symbol records that the
// program indexers create for each device, label, constant, instruction and function they find and
// hand to the database in a SymbolRequest): each record is kept in process memory behind a handle
// until it is deleted.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Mileria.GXW3.Entity.Native
{
    /// <summary>What a symbol names.</summary>
    public enum SymbolKind
    {
        Device,
        GlobalLabel,
        LocalLabel,
        StringConstant,
        NumericConstant,
        Instruction,
        Function,
    }

    /// <summary>One symbol and where it stands in the program.</summary>
    public sealed class SymbolRecord
    {
        public SymbolKind Kind;
        public string Name;
        public ulong ElementId;
        public string Position;
        public string FaceName;
        public int UsedType;
        public int Range = 1;
        public int BitIndex = -1;
        public int AccessType;
    }

    public static class SymbolObjects
    {
        private static readonly Dictionary<long, SymbolRecord> s_records = new Dictionary<long, SymbolRecord>();
        private static long s_next;

        /// <summary>Keeps <paramref name="record"/> and returns its handle (never zero).</summary>
        public static IntPtr Create(SymbolRecord record)
        {
            long handle = Interlocked.Increment(ref s_next);
            lock (s_records)
            {
                s_records[handle] = record;
            }
            return new IntPtr(handle);
        }

        /// <summary>The record behind <paramref name="handle"/>; null when it was deleted or never made.</summary>
        public static SymbolRecord Get(IntPtr handle)
        {
            lock (s_records)
            {
                SymbolRecord record;
                return s_records.TryGetValue(handle.ToInt64(), out record) ? record : null;
            }
        }

        public static bool Delete(IntPtr handle)
        {
            lock (s_records)
            {
                return s_records.Remove(handle.ToInt64());
            }
        }
    }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Symbols
{
    /// <summary>
    /// A native device record as the device server proxy reads it (byte offsets packed to 1): a
    /// flag byte, the name string at 1, the symbol string at 25, the number at 49, the IEEE value
    /// at 57.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 65)]
    public struct Device
    {
        public byte Flags;
    }
}
