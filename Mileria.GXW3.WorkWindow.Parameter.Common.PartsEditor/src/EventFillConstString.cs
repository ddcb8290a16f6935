namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// CHECK_BOXの更新定義
    /// </summary>
    public class CheckBoxType
    {
        /// <summary>
        /// CHECK_BOXの更新定義
        /// </summary>
        public const int True = 0;

        /// <summary>
        /// CHECK_BOXの更新定義
        /// </summary>
        public const int False = 1;

        /// <summary>
        /// CHECK_BOXの更新定義
        /// </summary>
        public const int Max = 2;
    }

    /// <summary>
    /// イベントフィルタ_使用固定文字列
    /// EventFillConstString
    /// </summary>
    public class EventFillConstString
    {
        /// <summary>
        /// 間接モジュールイベントコード　セパレータ文字列
        /// </summary>
        public const string ExcludeEventCode_Separator = ";";

        /// <summary>
        /// 間接モジュールイベントコード　"--"文字列
        /// </summary>
        public const string EmptyEventCode = "";

    }
}    
