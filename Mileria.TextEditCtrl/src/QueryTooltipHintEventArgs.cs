/*
 * Settable property bag for a tooltip hint query. It holds the token text, token list, context and
 * position, a set of integer query types, a selection flag, and HintText and AnswerType. Nothing
 * is initialised here.
 */
namespace Mileria.TextEditCtrl {
    using System.Collections.Generic;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

    public delegate void QueryTooltipHintEventHandler(object sender, QueryTooltipHintEventArgs e);

    public class QueryTooltipHintEventArgs {
        public string TokenText { get; set; }
        public List<string> TokenList { get; set; }
        public string Context { get; set; }
        public Position TokenPosition { get; set; }
        public HashSet<int> QueryTypes { get; set; }
        public bool IsSelectedRange { get; set; }    // 範囲選択されてるか？
        public string HintText { get; set; }
        public int AnswerType { get; set; }
    }
}
