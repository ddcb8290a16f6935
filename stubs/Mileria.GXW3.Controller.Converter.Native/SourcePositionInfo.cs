// Stand-in for the maker's native source position engine (the converter's position file per POU
// that maps program elements to their MIL offsets and editor positions) behind the
// SourcePositionInfo proxy (part 128), and the Windows GUID struct it hands out. The position data
// is kept in memory per POU as the converter records it; every query answers from those records,
// and a POU's backup is a copy that a rollback puts back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>The Windows GUID: Data1, Data2, Data3 and the 8 bytes of Data4, as System.Guid lays them out.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _GUID
{
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public ulong Data4;
}

namespace Mileria.GXW3.Controller.Converter.Native.SourcePositionInfo
{
    /// <summary>One program element: where it stands (body, block, element id, editor position) and
    /// its MIL offset and byte size.</summary>
    public sealed class PositionRecord
    {
        public ulong BodyId;
        public Guid BlockId;
        public uint MilId;
        public uint MilOffset;
        public uint ByteSize;
        public string EditorPos;
        public double BlockPos;
    }

    public static class SourcePositionEngine
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, List<PositionRecord>> s_pous = new Dictionary<ulong, List<PositionRecord>>();
        private static readonly Dictionary<ulong, List<PositionRecord>> s_backups = new Dictionary<ulong, List<PositionRecord>>();
        private static readonly HashSet<uint> s_services = new HashSet<uint>();
        private static uint s_next = 1;

        public static unsafe Guid ToGuid(_GUID g)
        {
            return *(Guid*)&g;
        }

        public static unsafe _GUID ToNative(Guid g)
        {
            return *(_GUID*)&g;
        }

        /// <summary>Opens the service object at <paramref name="service"/> as a numbered handle; 0 for a null address.</summary>
        public static uint Open(IntPtr service)
        {
            lock (s_lock)
            {
                if (service == IntPtr.Zero)
                {
                    return 0u;
                }
                uint handle = s_next++;
                s_services.Add(handle);
                return handle;
            }
        }

        public static void Release(uint handle)
        {
            lock (s_lock)
            {
                s_services.Remove(handle);
            }
        }

        public static bool IsOpen(uint handle)
        {
            lock (s_lock)
            {
                return s_services.Contains(handle);
            }
        }

        /// <summary>What the converter records for an element of a POU.</summary>
        public static void Record(ulong pouId, PositionRecord record)
        {
            lock (s_lock)
            {
                Pou(pouId, true).Add(record);
            }
        }

        private static List<PositionRecord> Pou(ulong pouId, bool create)
        {
            List<PositionRecord> records;
            if (!s_pous.TryGetValue(pouId, out records) && create)
            {
                records = new List<PositionRecord>();
                s_pous.Add(pouId, records);
            }
            return records;
        }

        /// <summary>The POU's records that match; empty when the POU has none.</summary>
        public static PositionRecord[] Find(ulong pouId, Func<PositionRecord, bool> match)
        {
            lock (s_lock)
            {
                List<PositionRecord> records = Pou(pouId, false);
                return records == null ? new PositionRecord[0] : records.Where(match).ToArray();
            }
        }

        public static bool HasPou(ulong pouId)
        {
            lock (s_lock)
            {
                return s_pous.ContainsKey(pouId);
            }
        }

        public static bool DeletePou(ulong pouId)
        {
            lock (s_lock)
            {
                return s_pous.Remove(pouId);
            }
        }

        /// <summary>Sets the position of each listed block; false when a block is not in the POU.</summary>
        public static bool UpdateBlockPos(ulong pouId, IEnumerable<KeyValuePair<Guid, double>> positions)
        {
            lock (s_lock)
            {
                List<PositionRecord> records = Pou(pouId, false);
                bool all = true;
                foreach (KeyValuePair<Guid, double> position in positions)
                {
                    bool found = false;
                    foreach (PositionRecord record in records ?? new List<PositionRecord>())
                    {
                        if (record.BlockId == position.Key)
                        {
                            record.BlockPos = position.Value;
                            found = true;
                        }
                    }
                    all &= found;
                }
                return all;
            }
        }

        public static bool BackUp(ulong pouId)
        {
            lock (s_lock)
            {
                List<PositionRecord> records = Pou(pouId, false);
                if (records == null)
                {
                    return false;
                }
                s_backups[pouId] = records.Select(r => (PositionRecord)r.MemberwiseCloneRecord()).ToList();
                return true;
            }
        }

        public static bool RollBack(ulong pouId)
        {
            lock (s_lock)
            {
                List<PositionRecord> backup;
                if (!s_backups.TryGetValue(pouId, out backup))
                {
                    return false;
                }
                s_pous[pouId] = backup;
                s_backups.Remove(pouId);
                return true;
            }
        }

        public static bool DeleteBackUp(ulong pouId)
        {
            lock (s_lock)
            {
                return s_backups.Remove(pouId);
            }
        }

        private static PositionRecord MemberwiseCloneRecord(this PositionRecord r)
        {
            return new PositionRecord { BodyId = r.BodyId, BlockId = r.BlockId, MilId = r.MilId, MilOffset = r.MilOffset, ByteSize = r.ByteSize, EditorPos = r.EditorPos, BlockPos = r.BlockPos };
        }
    }
}
