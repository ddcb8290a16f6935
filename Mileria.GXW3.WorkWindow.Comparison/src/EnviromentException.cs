using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    /// <summary>
    /// 環境例外クラス
    /// </summary>
    [Serializable]
    public class EnviromentException : Gxw3ApplicationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnviromentException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnviromentException(string message)
            : base(message)
        {
        }
    }
}
