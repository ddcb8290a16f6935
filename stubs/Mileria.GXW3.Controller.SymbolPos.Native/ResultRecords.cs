// Stand-in for the native search result objects of the symbol position engine (IResultRecord,
// IResultList, IResultLocalList). Each native object is a block holding a handle to its data in
// this process; the proxies in Mileria.GXW3.Controller.SymbolPos.Managed.Search read and write it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.SymbolPos.Native.Search
{
    /// <summary>Allocates native blocks that hold a handle to their in-process data.</summary>
    public static unsafe class NativeBlock
    {
        public static IntPtr New(object data)
        {
            IntPtr block = Marshal.AllocHGlobal(IntPtr.Size);
            *(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(data));
            return block;
        }

        public static T Data<T>(void* block) where T : class
        {
            return (T)GCHandle.FromIntPtr(*(IntPtr*)block).Target;
        }
    }

    /// <summary>One search/replace result record.</summary>
    public unsafe struct IResultRecord
    {
        private IntPtr _handle;

        public sealed class Fields
        {
            public string SearchFor = string.Empty, ReplaceWith = string.Empty, SymbolPosition = string.Empty;
            public string Target = string.Empty, ErrorDescription = string.Empty;
            public string RawSearchFor = string.Empty, RawReplaceWith = string.Empty;
            public ulong SearchForElementId;
            public int RecordType;
            public List<string> HitArgs = new List<string>();
        }

        public static IResultRecord* Create() { return (IResultRecord*)NativeBlock.New(new Fields()); }

        public static Fields Of(IResultRecord* self) { return NativeBlock.Data<Fields>(self); }
    }

    /// <summary>Read-only list of result records.</summary>
    public unsafe struct IResultList
    {
        private IntPtr _handle;

        public static IResultList* Create(List<IntPtr> records) { return (IResultList*)NativeBlock.New(records); }

        public static ulong Count(IResultList* self) { return (ulong)NativeBlock.Data<List<IntPtr>>(self).Count; }

        public static IResultRecord* At(IResultList* self, ulong i)
        {
            return (IResultRecord*)NativeBlock.Data<List<IntPtr>>(self)[checked((int)i)];
        }
    }

    /// <summary>The engine's working result list of one search or replace run.</summary>
    public unsafe struct IResultLocalList
    {
        private IntPtr _handle;

        public sealed class Fields
        {
            public List<IntPtr> Records = new List<IntPtr>();
            public string SearchFor = string.Empty, ReplaceWith = string.Empty, ErrorDescription = string.Empty;
            public string RawSearchFor = string.Empty, RawReplaceWith = string.Empty;
            public ulong SearchForElementId;
            public int RecordType;
            public bool Done, Interrupted;
        }

        public static IResultLocalList* Create() { return (IResultLocalList*)NativeBlock.New(new Fields()); }

        public static Fields Of(IResultLocalList* self) { return NativeBlock.Data<Fields>(self); }

        public static void AddRecord(IResultLocalList* self, ulong searchForElemId, string symPos, int type, string target, string description)
        {
            Fields list = Of(self);
            IResultRecord* record = IResultRecord.Create();
            IResultRecord.Fields f = IResultRecord.Of(record);
            f.SearchFor = list.SearchFor;
            f.ReplaceWith = list.ReplaceWith;
            f.RawSearchFor = list.RawSearchFor;
            f.RawReplaceWith = list.RawReplaceWith;
            f.SearchForElementId = searchForElemId;
            f.SymbolPosition = symPos;
            f.RecordType = type;
            f.Target = target;
            f.ErrorDescription = description;
            list.Records.Add((IntPtr)record);
        }

        public static void PopBack(IResultLocalList* self)
        {
            List<IntPtr> records = Of(self).Records;
            if (records.Count > 0)
                records.RemoveAt(records.Count - 1);
        }

        /// <summary>
        /// Cuts out the run of records whose symbol position starts with pattern, beginning at the
        /// first such record at or after pos; returns it with that record's offset from pos.
        /// </summary>
        public static IResultLocalList* CreatePartialList(IResultLocalList* self, string pattern, uint pos, out uint offset)
        {
            Fields source = Of(self);
            IResultLocalList* part = Create();
            Fields target = Of(part);
            target.SearchFor = source.SearchFor;
            target.ReplaceWith = source.ReplaceWith;
            target.SearchForElementId = source.SearchForElementId;
            target.RecordType = source.RecordType;
            target.RawSearchFor = source.RawSearchFor;
            target.RawReplaceWith = source.RawReplaceWith;
            int i = (int)pos;
            while (i < source.Records.Count && !Matches(source.Records[i], pattern))
                ++i;
            offset = (uint)Math.Min(i, source.Records.Count) - Math.Min(pos, (uint)source.Records.Count);
            for (; i < source.Records.Count && Matches(source.Records[i], pattern); ++i)
                target.Records.Add(source.Records[i]);
            return part;
        }

        private static bool Matches(IntPtr record, string pattern)
        {
            return IResultRecord.Of((IResultRecord*)record).SymbolPosition.StartsWith(pattern, StringComparison.Ordinal);
        }
    }
}
