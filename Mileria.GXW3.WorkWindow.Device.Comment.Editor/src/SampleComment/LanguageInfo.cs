namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor.SampleComment
{
    /// <summary>
    /// 言語毎の情報
    /// </summary>
    internal class LanguageInfo
    {
        #region 内部プロパティ定義

        /// <summary>
        /// 言語
        /// </summary>
        internal string Language { get; set; }

        /// <summary>
        /// コメント欄タイトル
        /// </summary>
        internal string Title { get; set; }
        
        /// <summary>
        /// 多コメント番号(0始まり)
        /// </summary>
        internal int CmtNo { get; set; }
        
        #endregion 

    }
}
