/*
 * Holds string keys for the line indicator kinds, which serve as tag classification keys and
 * tagger keys, for example in ErrorLineIndicatorTag and CrossReferenceLineIndicatorTagger.
 */
namespace Mileria.TextEditCtrl.LineIndicator
{
    public class LineIndicatorNames
    {
        #region Constant
        public const string Bookmark = "BookmarkLineIndicator";             //ブックマーク
        public const string Breakpoint = "BreakpointLineIndicator";         //ブレークポイント
        public const string CrossReference = "CrossReferenceLineIndicator"; //相互参照
        public const string Error = "ErrorLineIndicator";                   //エラー表示
        public const string Executing = "ExecutingLineIndicator";           //デバッグ実行
        #endregion
    }
}
