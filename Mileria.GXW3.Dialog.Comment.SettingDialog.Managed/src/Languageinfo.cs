namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// 言語情報
    /// </summary>
    internal class LanguageInfo
    {
        /// <summary>
        /// 言語名
        /// </summary>
        internal string Language { get; set; }

        /// <summary>
        /// タイトル名
        /// </summary>
        internal string Title { get; set; }

        /// <summary>
        /// コメントNo
        /// </summary>
        internal int CmtNo { get; set; }
    }
}
