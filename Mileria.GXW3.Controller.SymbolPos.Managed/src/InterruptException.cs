using System;
using System.Collections.Generic;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 割込み要求により処理を中断する際に使用する例外です。
    /// </summary>
    [Serializable]
    public class InterruptException : Gxw3ApplicationException
    {
        /// <summary>
        /// 割込み要求
        /// </summary>
        public Tuple<uint, ulong, Dictionary<string, string>> Request { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterruptException()
            : base("Interrupt SymbolPos Request.")
        {
        }
    }
}
