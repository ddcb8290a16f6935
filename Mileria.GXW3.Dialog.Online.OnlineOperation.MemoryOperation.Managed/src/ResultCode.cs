using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// HRESULT定義
    /// </summary>
    /// <remarks>
    /// YUZU_HRESULT.hから
    /// </remarks>
    public struct ResultCode
    {
        /// <summary> 成功 </summary>
        public const Int32 S_OK = 0;
        /// <summary> キャンセル </summary>
        public const Int32 CANCEL = 0x2;
    }
}
