using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// エラーコード
    /// </summary>
    public struct EasysocketErr
    {
        // ラベルメモリCRC不一致エラー
        public const Int32 ESCOMM_LABEL_MEMORY_CRC_MISMATCH_ERR = 0x18020BD;
    }
}
