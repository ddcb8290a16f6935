// Stand-in for the maker's native step information engine behind the StepInfo proxy (part 130):
// per POU, the instruction steps each program element (body, block, element id) takes and its
// source position, in program order, with transactions and numbered save points. The records are
// kept in memory as the converter writes them; every query answers from them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.Converter.Native.StepInfo
{
    /// <summary>One program element and the steps it takes.</summary>
    public sealed class StepRecord
    {
        public ulong BodyId;
        public Guid BlockId;
        public int MilId;
        public int StepSize;
        public double Pos;
        public ulong FBMacroId;
        public string SourcePos;

        public StepRecord Copy()
        {
            return (StepRecord)MemberwiseClone();
        }
    }

    public static class StepInfoEngine
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, List<StepRecord>> s_pous = new Dictionary<ulong, List<StepRecord>>();
        /// <summary>Per POU in a transaction: the records at its start (key -1) and at each save point.</summary>
        private static readonly Dictionary<ulong, Dictionary<int, List<StepRecord>>> s_transactions = new Dictionary<ulong, Dictionary<int, List<StepRecord>>>();
        private static readonly HashSet<uint> s_services = new HashSet<uint>();
        private static uint s_next = 1;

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

        /// <summary>Adds an element's record, or replaces the one with the same body, block and element id.</summary>
        public static void Record(ulong pouId, StepRecord record)
        {
            lock (s_lock)
            {
                List<StepRecord> records = Pou(pouId, true);
                records.RemoveAll(r => r.BodyId == record.BodyId && r.BlockId == record.BlockId && r.MilId == record.MilId);
                records.Add(record);
            }
        }

        /// <summary>The POU's records in program order (position, then element id), each with the step it starts at.</summary>
        public static List<KeyValuePair<int, StepRecord>> Ordered(ulong pouId)
        {
            lock (s_lock)
            {
                var result = new List<KeyValuePair<int, StepRecord>>();
                int step = 0;
                foreach (StepRecord record in (Pou(pouId, false) ?? new List<StepRecord>()).OrderBy(r => r.Pos).ThenBy(r => r.MilId))
                {
                    result.Add(new KeyValuePair<int, StepRecord>(step, record));
                    step += record.StepSize;
                }
                return result;
            }
        }

        /// <summary>Applies <paramref name="change"/> to the POU's records (made when missing).</summary>
        public static void Change(ulong pouId, Action<List<StepRecord>> change)
        {
            lock (s_lock)
            {
                change(Pou(pouId, true));
            }
        }

        public static bool DeletePou(ulong pouId)
        {
            lock (s_lock)
            {
                return s_pous.Remove(pouId);
            }
        }

        public static bool BeginTransaction(ulong pouId)
        {
            lock (s_lock)
            {
                if (s_transactions.ContainsKey(pouId))
                {
                    return false;
                }
                s_transactions[pouId] = new Dictionary<int, List<StepRecord>> { { -1, Snapshot(pouId) } };
                return true;
            }
        }

        public static bool InTransaction(ulong pouId)
        {
            lock (s_lock)
            {
                return s_transactions.ContainsKey(pouId);
            }
        }

        /// <summary>Ends the transaction keeping the records as they are.</summary>
        public static bool Commit(ulong pouId)
        {
            lock (s_lock)
            {
                return s_transactions.Remove(pouId);
            }
        }

        public static bool SetSavePoint(ulong pouId, int savePoint)
        {
            lock (s_lock)
            {
                Dictionary<int, List<StepRecord>> points;
                if (savePoint < 0 || !s_transactions.TryGetValue(pouId, out points))
                {
                    return false;
                }
                points[savePoint] = Snapshot(pouId);
                return true;
            }
        }

        /// <summary>Puts back the records of the save point (the transaction's start for -1, which also ends it).</summary>
        public static bool RollBack(ulong pouId, int savePoint)
        {
            lock (s_lock)
            {
                Dictionary<int, List<StepRecord>> points;
                List<StepRecord> records;
                if (!s_transactions.TryGetValue(pouId, out points) || !points.TryGetValue(savePoint, out records))
                {
                    return false;
                }
                s_pous[pouId] = records.Select(r => r.Copy()).ToList();
                if (savePoint < 0)
                {
                    s_transactions.Remove(pouId);
                }
                return true;
            }
        }

        private static List<StepRecord> Snapshot(ulong pouId)
        {
            return (Pou(pouId, false) ?? new List<StepRecord>()).Select(r => r.Copy()).ToList();
        }

        private static List<StepRecord> Pou(ulong pouId, bool create)
        {
            List<StepRecord> records;
            if (!s_pous.TryGetValue(pouId, out records) && create)
            {
                records = new List<StepRecord>();
                s_pous.Add(pouId, records);
            }
            return records;
        }
    }
}
