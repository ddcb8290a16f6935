using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    /// <summary>
    /// Fatal例外クラス
    /// </summary>
    [Serializable]
    public class FatalException : Gxw3ApplicationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FatalException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FatalException(string message)
            : base(message)
        {
        }
    }
}
