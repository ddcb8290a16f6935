using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 共通グループ定義
    /// </summary>
    internal static class SharedGroupDef
    {
        /// <summary>共有グループ初期値</summary>
        public const uint None = UInt32.MinValue;
    }
}
