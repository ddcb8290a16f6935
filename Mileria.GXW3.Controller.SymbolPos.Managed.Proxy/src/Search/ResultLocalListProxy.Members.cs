/*
 * Presents a native search result list as a managed list. Every property reads or writes the
 * native fields through Fields, so the managed side holds no values of its own apart from the
 * cached record proxies. Records rebuilds that cache whenever the native record count differs from
 * it. CreatePartialList wraps a native sublist in a new proxy and returns it together with the
 * offset the native call reports.
 */
using System;
using System.Collections.Generic;
using NativeLocalList = Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    // IResultLocalList members: each works on the native result list this proxy points at;
    // Records keeps one record proxy per native record.
    public unsafe partial class ResultLocalListProxy
    {
        /// <summary>
        /// Looked up from _native on every access, so each property goes straight to the native
        /// list.
        /// </summary>
        private NativeLocalList.Fields Fields { get { return NativeLocalList.Of(this._native); } }

        public List<IResultRecord> Records
        {
            get
            {
                List<IntPtr> natives = Fields.Records;
                // The cache is rebuilt only when the counts differ; an equal count returns the
                // existing proxies.
                if (this._records.Count != natives.Count)
                {
                    // Rebuilding replaces every proxy, so proxies obtained from an earlier read
                    // are no longer in the list.
                    this._records.Clear();
                    foreach (IntPtr record in natives)
                        this._records.Add(new ResultRecordProxy(record));
                }
                return this._records;
            }
        }

        public string SearchFor { get { return Fields.SearchFor; } set { Fields.SearchFor = value; } }
        public string ReplaceWith { get { return Fields.ReplaceWith; } set { Fields.ReplaceWith = value; } }
        public ulong SearchForElementId { get { return Fields.SearchForElementId; } set { Fields.SearchForElementId = value; } }
        public int RecordType { get { return Fields.RecordType; } set { Fields.RecordType = value; } }
        public string ErrorDescription { get { return Fields.ErrorDescription; } set { Fields.ErrorDescription = value; } }
        public string RawSearchFor { get { return Fields.RawSearchFor; } set { Fields.RawSearchFor = value; } }
        public string RawReplaceWith { get { return Fields.RawReplaceWith; } set { Fields.RawReplaceWith = value; } }

        public bool IsDoneRunning() { return Fields.Done; }
        /// <summary>
        /// These members only ever set the flags to true; nothing here clears them.
        /// </summary>
        public void DoneRunning() { Fields.Done = true; }
        public void InterruptRunning() { Fields.Interrupted = true; }
        public bool IsInterruptRunning() { return Fields.Interrupted; }

        public void AddRecord(ulong searchForElemId, string symPos, int type, string target, string description)
        {
            // Adds through the native list only. The cached proxies catch up on the next Records
            // read, because the counts then differ.
            NativeLocalList.AddRecord(this._native, searchForElemId, symPos, type, target, description);
        }

        public void PopBack()
        {
            // Records sees the lower count on its next read and rebuilds all proxies.
            NativeLocalList.PopBack(this._native);
        }

        public Tuple<IResultLocalList, uint> CreatePartialList(string pattern, uint pos)
        {
            uint offset;
            NativeLocalList* part = NativeLocalList.CreatePartialList(this._native, pattern, pos, out offset);
            // The returned proxy is independent of this one's Records cache.
            return Tuple.Create<IResultLocalList, uint>(new ResultLocalListProxy((IntPtr)part), offset);
        }
    }
}
