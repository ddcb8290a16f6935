namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// タグFB設定に使用する定義クラス
    /// </summary>
    internal static class TagFbDefines
    {
        #region 定数

        /// <summary>
        /// 存在しないelementID
        /// </summary>
        internal const ulong ELEMENT_NOID = 0;

        /// <summary>
        /// ファイルレジスタZRの先頭値
        /// </summary>
        internal const uint FILE_REGISTER_FRONT = 3000;

        /// <summary>
        /// ファイルレジスタZRの行サイズ
        /// </summary>
        internal const uint ROW_FILE_REGISTER_SIZE = 130;

        /// <summary>
        /// ファイルレジスタプレフィックス
        /// </summary>
        internal const string FILE_REGISTER_PREFIX = "ZR";

        /// <summary>
        /// タグFBインスタンスの接尾文字列
        /// </summary>
        internal const string TAG_FB_INSTANCE_SUFFIX = "_FB";

        /// <summary>
        /// フォームの上部マージンの高さ
        /// </summary>
        internal const int FORM_TOP_SPACE_HEIGHT = 30;

        /// <summary>
        /// 改行の文字列
        /// </summary>
        internal const string ENTER_STRING = "\r\n";

        /// <summary>
        /// 水平タブの文字列
        /// </summary>
        internal const string TAB_STRING = "\t";

        /// <summary>
        /// 水平タブの文字
        /// </summary>
        internal const char TAB_CHAR = '\t';

        /// <summary>
        /// 空文字
        /// </summary>
        internal const string STRING_EMPTY = "";
        #endregion

    }
}
