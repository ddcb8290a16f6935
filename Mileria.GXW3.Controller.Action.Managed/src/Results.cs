/*
 * Integer result codes for functions: 0 means success, and 1 to 7 each name a kind of failure.
 */
using System;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// （ファンクション実行結果を表す値がここに定義されています）
    /// </summary>
    /// <remarks>
    /// GXW3内でのファンクション実行結果を返す際に使用されます。
    /// GXW3ServiceBusを通した内部ファンクション間でのみ有効であり、相互運用機能では使用しません。
    /// </remarks>
    public class Results {
        /// <summary>
        /// Only Success is zero, so any nonzero result is one of the seven failure kinds.
        /// </summary>
        public const int Success = 0;
        public const int Failed = 1;
        public const int BadAlloc = 2;
        public const int StructuredException = 3;
        public const int EntityException = 4;
        public const int StdException = 5;
        public const int ArgumentError = 6;
        public const int UnknownException = 7;
    }
}
