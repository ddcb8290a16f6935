namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 行の見た目
    /// </summary>
    internal static class SharedStyleType
    {
        /// <summary>設定中</summary>
        public const string Editting = "Editting";

        /// <summary>未設定</summary>
        public const string NoneSet = "NoneSet";

        /// <summary>登録</summary>
        public const string Regist = "Regist";

        /// <summary>無効</summary>
        public const string Invalid = "Invalid";
    }
}
