using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using System;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// 回路ブロックストレージ例外の基底クラス
    /// </summary>
    public abstract class BlockStorageException : CommonException
    {

        /// <summary>
        /// 例外のコンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public BlockStorageException(UInt32 errorCode)
            : base(errorCode)
        {  }

    }

    /// <summary>
    /// やり直し操作バッファのスペースが足りない例外
    /// </summary>
    public class BlockStorageRedoBufferColappsedException : BlockStorageException
    {

        /// <summary>
        /// 例外のコンストラクタ
        /// </summary>
        public BlockStorageRedoBufferColappsedException()
            : base(BlockStorageErrorCode.RedoBufferCollapsed)
        {  }

    }


}
