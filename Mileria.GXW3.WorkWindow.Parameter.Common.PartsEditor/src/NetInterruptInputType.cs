using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///　ネットワークの割込み設定の入力タイプ
    /// </summary>
    internal static class NetInterruptInputType
    {
        /// <summary>ヘッダー(入力不可)</summary>
        public const ushort Header = 0;

        /// <summary>コンボ</summary>
        public const ushort Combo = 1;

        /// <summary>数</summary>
        public const ushort Number = 2;

        /// <summary>文字列</summary>
        public const ushort String = 3;

    }
}
