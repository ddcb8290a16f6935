using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 入力タイプ
    /// </summary>
    internal static class SafetyCommunicationInputType
    {
        /// <summary>ヘッダー(入力不可)</summary>
        public const ushort Header = 0;

        /// <summary>コンボ</summary>
        public const ushort Combo = 1;

        /// <summary>数</summary>
        public const ushort Number = 2;

        /// <summary>文字列</summary>
        public const ushort String = 3;

        /// <summary>チェックボックス</summary>
        public const ushort CheckBox = 4;

        /// <summary>IPアドレス</summary>
        public const ushort IPAddress = 5;
    }
}
