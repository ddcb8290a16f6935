/*
 * Gives managed access to one native search result record. Each property reads or writes the
 * matching native field through Fields, which is looked up from _native on every access, so the
 * properties keep no values of their own.
 */
using System.Collections.Generic;
using NativeRecord = Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    // IResultRecord members: each reads or writes the native record this proxy points at.
    public unsafe partial class ResultRecordProxy
    {
        private NativeRecord.Fields Fields { get { return NativeRecord.Of(this._native); } }

        public string SearchFor { get { return Fields.SearchFor; } set { Fields.SearchFor = value; } }
        public string ReplaceWith { get { return Fields.ReplaceWith; } set { Fields.ReplaceWith = value; } }
        public ulong SearchForElementId { get { return Fields.SearchForElementId; } set { Fields.SearchForElementId = value; } }
        public string SymbolPosition { get { return Fields.SymbolPosition; } set { Fields.SymbolPosition = value; } }
        public string Target { get { return Fields.Target; } set { Fields.Target = value; } }
        public int RecordType { get { return Fields.RecordType; } set { Fields.RecordType = value; } }
        public string ErrorDescription { get { return Fields.ErrorDescription; } set { Fields.ErrorDescription = value; } }
        /// <summary>
        /// HitArgs alone has no setter, so the argument list cannot be replaced through this proxy.
        /// </summary>
        public List<string> HitArgs { get { return Fields.HitArgs; } }
        public string RawSearchFor { get { return Fields.RawSearchFor; } set { Fields.RawSearchFor = value; } }
        public string RawReplaceWith { get { return Fields.RawReplaceWith; } set { Fields.RawReplaceWith = value; } }
    }
}
