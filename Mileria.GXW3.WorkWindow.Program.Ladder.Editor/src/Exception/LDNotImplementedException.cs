/*
 * Signals a ladder-editor operation that has no implementation yet, carrying a code from the
 * nested ErrorCode enum.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception
{
    /// <summary>
    /// 未実装例外
    /// </summary>
    [Serializable]
    sealed partial class LDNotImplementedException
        : Mileria.GXW3.Exception.Managed.Gxw3NotImplementedException
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        internal LDNotImplementedException(LDNotImplementedException.ErrorCode errorCode)
        {
            // The enum is cast to int to fit the base class's Code, so readers of Code get the
            // number rather than the enum member.
            base.Code = (int)errorCode;
        }
        #endregion
    }
}
