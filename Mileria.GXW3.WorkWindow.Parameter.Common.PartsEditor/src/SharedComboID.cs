using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// コンボボックスの値
    /// </summary>
    internal static class SharedComboID
    {
        /// <summary>選択なし</summary>
        public const uint NoneSelect = UInt32.MaxValue;

        /// <summary>新規グループ</summary>
        public const uint NewGroup = (UInt32.MaxValue - 1);
    }
}
