using System;
using NativeList = Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultList;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    // IResultList members: count and records of the native list this proxy points at.
    public unsafe partial class ResultListProxy
    {
        public ulong Count()
        {
            return NativeList.Count(this._native);
        }

        public IResultRecord At(ulong i)
        {
            return new ResultRecordProxy((IntPtr)NativeList.At(this._native, i));
        }
    }
}
