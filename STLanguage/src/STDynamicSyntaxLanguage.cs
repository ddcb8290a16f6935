using System.Collections.Generic;
using System.Collections;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Text.RegularExpressions;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using Mileria.TextEditCtrl;
using Mileria.TextEditCtrl.SymbolPos;
using Mileria.TextEditCtrl.SpanHighlight;
using Mileria.TextEditCtrl.IncrementalSearchHighlight;
using Mileria.TextEditCtrl.DocumentLines;
using System.Windows.Forms;
using System;
using System.Text;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
	///<summary>A SyntaxLanguage implementation.</summary>
    public partial class STDynamicSyntaxLanguage : STSyntaxLanguage, IAnalyzer
    {
        Dictionary<int, string> KeywordTemplate;
        Control AnalyzerOwner;
        private QueryDeviceOrLabelEventHandler queryDeviceOrLabelHandler;
        private QueryArgumentListEventHandler queryArgumentListHandler;
        private QueryErrorMessageEventHandler queryErrorMessageHandler;
        private QueryTooltipHintEventHandler queryTooltipHintHandler;
        private QueryTemplateEventHandler queryTemplateHandler;
        private QueryParameterInfoEventHandler queryParameterInfoHandler;

        /// <summarized>
        /// 現在のドキュメントを保持するためのプロパティ
        /// Current Document
        /// </summarized>
        public ICodeDocument Document { get; set; }

        ///<summary>Initializes a new instance of STDynamicSyntaxLanguage.</summary>
        public STDynamicSyntaxLanguage()
        {
            //イベント
            //event
            queryDeviceOrLabelHandler += (s, e) => { };
            queryArgumentListHandler += (s, e) => { };
            queryErrorMessageHandler += (s, e) => { };
            queryTooltipHintHandler += (s, e) => { };
            queryTemplateHandler += (s, e) => { };
            queryParameterInfoHandler += (s, e) =>{ };

            STClassificationTypeProvider buildHighlightingStyleRegistry = new STClassificationTypeProvider();
            buildHighlightingStyleRegistry.RegisterAll();

            // Set up the lexer (provides syntax highlighting services)
            this.UnregisterLexer();
            // The built-in lexer is removed first so this lexer, which uses the registered
            // classification styles, is the only one.
            RegisterService<ILexer>(new STLexer(this, buildHighlightingStyleRegistry));

            // Set up the parser (provides parse data services)
            this.RegisterParser(new STParser(this));

            // Set up the outliner (adds outlining margin and effects)
            RegisterService<IOutliner>(new STOutliner());

            // Set up collapsed region tooltips
            RegisterService(new STCollapsedRegionQuickInfoProvider());

            // Set up smart indenting
            this.RegisterIndentProvider(new STIndentProvider());

            // Set up the line commenter (adds ability to comment/uncomment lines)
			ILineCommenter lineCommenter = new LineBasedLineCommenter();
			lineCommenter.StartDelimiter = "//";
			lineCommenter.CanCommentEmptyLines = true;
			RegisterService(lineCommenter);

            // Set up structure-matching (ability to jump to matching words, such as If/EndIf, etc./ Bracket matching, etc..)
            this.RegisterStructureMatcher(new STStructureMatcher());

            // Set up the code completion providers
            RegisterService(new STQuickInfoProvider());
            RegisterService(new STParameterInfoProvider());

            // Set up taggers
            RegisterService(new TextViewTaggerProvider<DelimiterHighlightTagger>(typeof(DelimiterHighlightTagger)));
            RegisterService(new CodeDocumentTaggerProvider<STParseErrorTagger>(typeof(STParseErrorTagger)));

            // Spans
            RegisterService(new CodeDocumentTaggerProvider<MonitorSpanHighlightTagger>(typeof(MonitorSpanHighlightTagger)));

            // Occurences of a selected identifier
            RegisterService(new TextViewTaggerProvider<SearchResultHighlightTagger>(typeof(SearchResultHighlightTagger)));

            // Special per-view adornment managers
            RegisterService(new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.AdornmentManagerProvider<DocumentLinesAdornmentManager>(typeof(DocumentLinesAdornmentManager)));
            RegisterService(new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.AdornmentManagerProvider<SpanHighlightAdornmentManager>(typeof(SpanHighlightAdornmentManager)));

            // Incremental search highlighting
            RegisterService(new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.AdornmentManagerProvider<IncrementalSearchAdornmentManager>(typeof(IncrementalSearchAdornmentManager)));

            // Document line tagger
            RegisterService(new CodeDocumentTaggerProvider<DocumentLinesTagger>(typeof(DocumentLinesTagger)));
            RegisterService<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewLineNumberProvider>(new Mileria.TextEditCtrl.DocumentLines.TextViewLineNumberProvider());

            // Register custom word criteria for selection using ctrl+right/ctrl+left (for navigation)
            DefaultWordBreakFinder wordBreakFinder = GetService(typeof(ActiproSoftware.Text.IWordBreakFinder)) as DefaultWordBreakFinder;
            CharClass cc = new CharClass();// Additional "words"
            cc.Add('.');
            cc.Add(',');
            cc.Add('(');
            cc.Add(')');
            cc.Add('<');
            cc.Add('>');
            cc.Add('[');
            cc.Add(']');
            cc.Add('/');
            cc.Add('*');
            cc.Add('+');
            cc.Add('-');
            cc.Add('=');
            cc.Add('&');
            cc.Add(':');
            cc.Add(';');
            cc.Add('\'');
            cc.Add('"');
            wordBreakFinder.WordStandaloneCharacters = cc;

            // These characters, and the wide character ranges, are treated as part of words.
            CharInterval[] ci = { new CharInterval('@'), new CharInterval('#'), new CharInterval('?'), new CharInterval('\\'), new CharInterval('%') ,new CharInterval('Ā', '⿿'), new CharInterval('、', '�'), };// Additional "extended chars"
            wordBreakFinder.WordContainsAdditionalCharacters.AddRange(ci);  
        }

        /// <summary>
        /// コメント/文字列のトークンかを返す
        /// Comment/stringならtrueを返す
        /// </summary>
        /// <param name="token">
        /// 判別対象トークン
        /// Target token</param>
        public bool IsCommentOrString(IToken token)
        {
            switch (token.Id)
            {
                // Strings
                case STTokenId.StringStartDelimiter:
                case STTokenId.StringText:
                case STTokenId.StringEscape:
                case STTokenId.StringEndDelimiter:
                case STTokenId.WideStringStartDelimiter:
                case STTokenId.WideStringText:
                case STTokenId.WideStringEscape:
                case STTokenId.WideStringEndDelimiter:
                    return true;
                default:
                    return IsCommentToken(token.Id);
            }
        }

        /// <summary>
        /// Auto Format状態取得
        /// Retruns Auto format state
        /// </summary>
        public bool AutoFormatEnabled { get; set; }

        /// <summary>
        /// Template文生成時のキーワードローカライズ用関数
        /// For keyword localize at create template function
        /// </summary>
        public void LocalizeTemplate(Dictionary<string, string> localizer)
        {
            KeywordTemplate = new Dictionary<int, string>();

            // Each template's ?ST_TEMPL_...? and ?ANY_...? placeholders are replaced through the
            // localizer map. ?ST_TEMPL_TOKEN? is left for CreateTemplate to fill with the
            // upper-cased keyword found at the caret.
            var localizeTemplate = new Dictionary<int, string>(){
            { STTokenId.Not, "NOT ?ANY_BIT? " },
            { STTokenId.Mod, " ?ANY_INT? MOD ?ANY_INT? " },
            { STTokenId.Or, " ?ANY_BIT? OR ?ANY_BIT? " },
            { STTokenId.LogicSymbol, " ?ANY_BIT? ?ST_TEMPL_TOKEN? ?ANY_BIT? " },
            { STTokenId.Xor, " ?ANY_BIT? XOR ?ANY_BIT? " },
            { STTokenId.Power, " ?ANY_REAL? ** ?ANY_NUM? " },
            { STTokenId.Minus, " ?ANY_NUM? - ?ANY_NUM? " },
            { STTokenId.Asterisk, " ?ANY_NUM? * ?ANY_NUM? " },
            { STTokenId.Slash, " ?ANY_NUM? / ?ANY_NUM? " },
            { STTokenId.Plus, " ?ANY_NUM? + ?ANY_NUM? " },
            { STTokenId.CompareSymbol, " ?ANY_SIMPLE? ?ST_TEMPL_TOKEN? ?ANY_SIMPLE? " },
            { STTokenId.Equal, " ?ANY_SIMPLE? = ?ANY_SIMPLE? " },
            { STTokenId.NotEqual, " ?ANY_SIMPLE? <> ?ANY_SIMPLE? " },
            { STTokenId.Return, "RETURN;" },
            { STTokenId.If, "IF  ?ST_TEMPL_CND?  THEN\n ?ST_TEMPL_STM? ;\nELSE\n ?ST_TEMPL_STM? ;\nEND_IF;" },
            { STTokenId.Else, "ELSE\n ?ST_TEMPL_STM? ;" },
            { STTokenId.ElseIf, "ELSIF  ?ST_TEMPL_CND?  THEN\n ?ST_TEMPL_STM? ;" },
            { STTokenId.Case, "CASE  ?ST_TEMPL_VAR?  OF\n" +
                              " ?ST_TEMPL_VAL1? :\n ?ST_TEMPL_STM? ;\n" +
                              " ?ST_TEMPL_VAL2? :\n ?ST_TEMPL_STM? ;\n" +
                              " ?ST_TEMPL_VAL3? :\n ?ST_TEMPL_STM? ;\n" +
                              "ELSE\n ?ST_TEMPL_STM? ;\n" +
                              "END_CASE;" },
            { STTokenId.For, "FOR  ?ST_TEMPL_VAR? := ?ST_TEMPL_STR?  TO  ?ST_TEMPL_END?  BY  ?ST_TEMPL_STP?  DO\n ?ST_TEMPL_STM? ;\nEND_FOR;" },
            { STTokenId.While, "WHILE  ?ST_TEMPL_CND?  DO\n ?ST_TEMPL_STM? ;\nEND_WHILE;" },
            { STTokenId.Repeat, "REPEAT\n ?ST_TEMPL_STM? ;\nUNTIL  ?ST_TEMPL_CND? \nEND_REPEAT;" },
            { STTokenId.Exit, "EXIT;" }
            };
            foreach (KeyValuePair<int, string> pair in localizeTemplate)
            {
                string localizeValue = pair.Value;

                if (localizeValue != null)
                {
                    // Replaces using the localize keyword.
                    foreach (KeyValuePair<string, string> localizeKeyword in localizer)
                    {
                        localizeValue = localizeValue.Replace(localizeKeyword.Key, localizeKeyword.Value);
                    }
                }
                // 辞書に追加する
                // add to dictionary
                KeywordTemplate.Add(pair.Key, localizeValue);
            }
        }

        /// <summary>
        /// テンプレートを作成する
        /// Create Template
        /// </summary>
        /// <param name="error">
        /// エラー文の文字列格納先
        /// error string destination</param>
        /// <param name="token">
        /// キーワードの文字列格納先
        /// keyword string destination</param>
        /// <param name="editor">
        /// 対象のエディタ
        /// Target editor</param>
        /// <returns>
        /// 成功/失敗
        /// Success or Failed</returns>
        public bool CreateTemplate(ref string error, ref string token, SyntaxEditor editor)
        {
            // Templates exist only after LocalizeTemplate has been called.
            if (KeywordTemplate == null)
            {
                return false;
            }

            bool hitTokenFlag = false;
            string templateStr = null;
            string foundToken = "";
            TextRange templateTextRange = new TextRange();
            int offset = 0;

            // 現在地のトークンを取得する
            // Get Now token
            ITextSnapshotReader textStram = editor.Document.CurrentSnapshot.GetReader(editor.ActiveView.Selection.CaretOffset);

            // 2回トークン検索(1度目は現在地、見つからないなら1つ前）
            // Search token two times. 1st round, from now location. 2nd round, go previous location and search.
            for (int i = 0; i < 2; i++)
            {
                hitTokenFlag = KeywordTemplate.TryGetValue(textStram.Token.Id, out templateStr);

                // トークン選択時にテンプレートと被らないかチェック
                // Check does not wrap selected template when token is true.
                if (hitTokenFlag &&
                    !string.IsNullOrEmpty(editor.ActiveView.SelectedText) &&
                    editor.ActiveView.SelectedText != textStram.TokenText)
                {
                    error = "NoTemplateCharacter";
                    token = foundToken;
                    return false;
                }

                // トークンが見つかったら終了
                // If find the token then exit loop
                if (hitTokenFlag)
                {
                    foundToken = textStram.TokenText;
                    templateTextRange = textStram.Token.TextRange;
                    break;
                }

                // オフセットが先頭なら終了
                // End if the offset is top
                if (textStram.Offset == 0)
                {
                    break;
                }

                // 1つ前のトークンへ移動
                // Go to previous token
                --textStram.Offset;
            }

            // トークンが見つからない、かつ選択範囲がある場合他の識別子の対応するテンプレート取得
            // Get the corresponding template of another identifier that doesn't exist and has a selection
            if (!hitTokenFlag)
            {
                if (GetSelectedIdentifierToken(editor, true, ref foundToken, ref offset))
                {
                    var args = new QueryTemplateEventArgs(foundToken);
                    queryTemplateHandler(null, args);
                    hitTokenFlag = args.Found;
                    if (hitTokenFlag && !args.Error)
                    {
                        templateStr = args.Template;
                        templateTextRange = new TextRange(offset, offset + foundToken.Length);
                    }
                }
            }

            // トークンが見つかっているならテンプレートを追加する
            // Add template if token found
            if (hitTokenFlag && templateStr != null)
            {
                var options = new TextChangeOptions { Source = editor.ActiveView };
                // This throws if SetToUpper was never assigned. If the host answered Found with an
                // error, templateStr stays null and this branch is not entered.
                editor.Document.ReplaceText(TextChangeTypes.InsertCodeSnippetTemplate, templateTextRange, templateStr.Replace("?ST_TEMPL_TOKEN?", ToUpper(foundToken)), options);
            }
            else
            {
                // テンプレート文字がなかった
                // Template not found
                error = "NoTemplateCharacter";
                token = foundToken;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets indexing data for the semantic parse data.
        /// </summary>
        /// <remarks>
        /// This method should only be called from the implementation of the <see cref="IIndexer" /> interface.
        /// </remarks>
        public IDictionary GetIndexingData(IParseData semanticParseData)
        {
            var data = semanticParseData as STParseData;
            return data.IndexData;
        }

        /// <summary>
        /// Gets relation data for the semantic parse data.
        /// </summary>
        /// <remarks>
        /// This method should only be called from the implementation of the <see cref="IIndexer" /> interface.
        /// </remarks>
        public IDictionary GetRelationData(IParseData semanticParseData)
        {
            var data = semanticParseData as STParseData;
            return data.RelationData;
        }
        /// <summary>
        /// Get Relation Data
        /// </summary>
        public IDictionary GetDataflowRelationData(IParseData semanticParseData)
        {
            var data = semanticParseData as STParseData;
            return data.DataflowRelationData;
        }

        /// <summary>
        /// エラーのチェック
        /// Check Error
        /// </summary>
        public bool HasErrors(IParseData parseData)
        {
            var data = parseData as STParseData;
            return data.HasErrors;
        }
        /// <summary>
        /// トークンの取得
        /// Get Token
        /// キャレット位置、テンプレートタグの識別、補完時のドット識別に使用する
        /// Use for get now caret position, identify template tag, identify a dot when complement
        /// </summary>
        /// <param name="editor">Syntax Editor</param>
        /// <param name="merge">前方の連結された識別子も含めるか</param>
        /// <param name="token">見付けたToken</param>
        /// <param name="offset">見つけたTokenのTextのオフセット</param>
        /// <param name="forAutoComplete">Auto Completeの動作を行うかを判別する</param>
        /// <param name="ignoreSubscriptList">現在のトークンカーソルが属するグループを、角括弧の添字まで含めてString取得するかを識別</param>
        /// <returns>トークンを見つけられたかの真偽値</returns>
        public bool GetSelectedIdentifierToken(SyntaxEditor editor, bool merge, ref string token, ref int offset,
                                              bool forAutoComplete = false, bool ignoreSubscriptList = true)
        {
            offset = editor.ActiveView.Selection.CaretOffset;
            bool ret = GetIdentifierToken(editor.Document, merge, ref token, ref offset, forAutoComplete,ignoreSubscriptList);
           // With a selection, the token only counts when the selection equals it exactly.
           if (ret && !string.IsNullOrEmpty(editor.ActiveView.SelectedText))
            { 
                ret = (editor.ActiveView.SelectedText == token);
            }
            return ret;
        }
        /// <summary>
        /// 識別子のトークンと属するグループのタプルを取得する
        /// featching tuple of token of the identifier and the group it belongs to
        /// </summary>
        /// <param name="offset">現在のカーソルオフセット current cursor offset</param>
        /// <param name="token">検出したトークン detected token</param>
        /// <param name="context">属するグループ group it belong</param>
        /// <param name="range">検出したトークンの範囲 range of the detected token</param>
        /// <returns>検出に成功したか whether detection succeeded</returns>
        public bool GetIdentifierTokenAndContext(int offset, out string token, out string context,out TextRange range,
                                       bool ignoreSubscriptList = true)
        {
            bool isIdentifier = false;
            token = string.Empty;
            context = string.Empty;
            range = TextRange.Deleted;

            ITextSnapshotReader stream = Document.CurrentSnapshot.GetReader(offset);
            // When the caret is just past an identifier, the character before it is tried once.
            if (STTokenId.Identifier != stream.Token.Id)
            {
                offset -= (0 < offset) ? 1 : 0;
                stream = Document.CurrentSnapshot.GetReader(offset);
                if (STTokenId.Identifier != stream.Token.Id)
                {
                    return isIdentifier;
                }
            }

            SortedList<TextRange, string> identifierText = GetLinkedIdentifierText(stream,offset,ignoreSubscriptList);
            if (0<identifierText.Count)
            {
                isIdentifier = true;
                var lastTokenData = identifierText.Last();
                range = lastTokenData.Key;
                token = lastTokenData.Value;

                // The last entry is the member at the caret, and the earlier members form the
                // dotted context. With no earlier members, the enclosing call is used as the
                // context.
                identifierText.Remove(range);

                context = string.Join(".", identifierText.Values);

                if (0 >= identifierText.Count)
                {
                    int queryOffset = range.StartOffset;

                    context = GetQuickInfoContext(stream, queryOffset);
                }
            }
            return isIdentifier;
        }
        /// <summary>Gets the LexicalStateId in the format of a string keyword. </summary>
        /// <param name="editor">The current editor</param>
        /// <returns>A string representing the position of the cursor</returns>
        public string GetCurrentState(SyntaxEditor editor)
        {
            ITextSnapshotReader stream = editor.Document.CurrentSnapshot.GetReader(editor.ActiveView.Selection.CaretOffset);
            STLexicalStateId lexicalStateId = new STLexicalStateId();
            // The key of the caret token's lexical state is returned with "State" appended.
            return lexicalStateId.GetKey(stream.Token.LexicalStateId) + "State";
        }

        public Control Owner { set { this.AnalyzerOwner = value; } }

        /// <summarized>Device/Label情報の参照要求</summarized>
        public event QueryDeviceOrLabelEventHandler QueryDeviceOrLabel
        {
            // Lock-free add: the combined delegate is stored only if the field still holds the
            // value read. Otherwise the loop retries against the new value.
            add
            {
                QueryDeviceOrLabelEventHandler handler2;
                QueryDeviceOrLabelEventHandler datas = this.queryDeviceOrLabelHandler;
                do
                {
                    handler2 = datas;
                    QueryDeviceOrLabelEventHandler handler3 = (QueryDeviceOrLabelEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryDeviceOrLabelEventHandler>(ref this.queryDeviceOrLabelHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            // Lock-free remove with the same compare-and-retry loop as add.
            remove
            {
                QueryDeviceOrLabelEventHandler handler2;
                QueryDeviceOrLabelEventHandler datas = this.queryDeviceOrLabelHandler;
                do
                {
                    handler2 = datas;
                    QueryDeviceOrLabelEventHandler handler3 = (QueryDeviceOrLabelEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryDeviceOrLabelEventHandler>(ref this.queryDeviceOrLabelHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>引数情報の参照要求</summarized>
        public event QueryArgumentListEventHandler QueryArgumentList
        {
            add
            {
                QueryArgumentListEventHandler handler2;
                QueryArgumentListEventHandler datas = this.queryArgumentListHandler;
                do
                {
                    handler2 = datas;
                    QueryArgumentListEventHandler handler3 = (QueryArgumentListEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryArgumentListEventHandler>(ref this.queryArgumentListHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            remove
            {
                QueryArgumentListEventHandler handler2;
                QueryArgumentListEventHandler datas = this.queryArgumentListHandler;
                do
                {
                    handler2 = datas;
                    QueryArgumentListEventHandler handler3 = (QueryArgumentListEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryArgumentListEventHandler>(ref this.queryArgumentListHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>エラーメッセージの参照要求</summarized>
        public event QueryErrorMessageEventHandler QueryErrorMessage
        {
            add
            {
                QueryErrorMessageEventHandler handler2;
                QueryErrorMessageEventHandler datas = this.queryErrorMessageHandler;
                do
                {
                    handler2 = datas;
                    QueryErrorMessageEventHandler handler3 = (QueryErrorMessageEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryErrorMessageEventHandler>(ref this.queryErrorMessageHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            remove
            {
                QueryErrorMessageEventHandler handler2;
                QueryErrorMessageEventHandler datas = this.queryErrorMessageHandler;
                do
                {
                    handler2 = datas;
                    QueryErrorMessageEventHandler handler3 = (QueryErrorMessageEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryErrorMessageEventHandler>(ref this.queryErrorMessageHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>ツールチップヒント情報の参照要求</summarized>
        public event QueryTooltipHintEventHandler QueryTooltipHint
        {
            add
            {
                QueryTooltipHintEventHandler handler2;
                QueryTooltipHintEventHandler datas = this.queryTooltipHintHandler;
                do
                {
                    handler2 = datas;
                    QueryTooltipHintEventHandler handler3 = (QueryTooltipHintEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryTooltipHintEventHandler>(ref this.queryTooltipHintHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            remove
            {
                QueryTooltipHintEventHandler handler2;
                QueryTooltipHintEventHandler datas = this.queryTooltipHintHandler;
                do
                {
                    handler2 = datas;
                    QueryTooltipHintEventHandler handler3 = (QueryTooltipHintEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryTooltipHintEventHandler>(ref this.queryTooltipHintHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>テンプレート情報の参照要求</summarized>
        public event QueryTemplateEventHandler QueryTemplate
        {
            add
            {
                QueryTemplateEventHandler handler2;
                QueryTemplateEventHandler datas = this.queryTemplateHandler;
                do
                {
                    handler2 = datas;
                    QueryTemplateEventHandler handler3 = (QueryTemplateEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryTemplateEventHandler>(ref this.queryTemplateHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            remove
            {
                QueryTemplateEventHandler handler2;
                QueryTemplateEventHandler datas = this.queryTemplateHandler;
                do
                {
                    handler2 = datas;
                    QueryTemplateEventHandler handler3 = (QueryTemplateEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryTemplateEventHandler>(ref this.queryTemplateHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>パラメータ情報の参照要求</summarized>
        public event QueryParameterInfoEventHandler QueryParameterInfo
        {
            add
            {
                QueryParameterInfoEventHandler handler2;
                QueryParameterInfoEventHandler datas = this.queryParameterInfoHandler;
                do
                {
                    handler2 = datas;
                    QueryParameterInfoEventHandler handler3 = (QueryParameterInfoEventHandler)System.Delegate.Combine(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryParameterInfoEventHandler>(ref this.queryParameterInfoHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
            remove
            {
                QueryParameterInfoEventHandler handler2;
                QueryParameterInfoEventHandler datas = this.queryParameterInfoHandler;
                do
                {
                    handler2 = datas;
                    QueryParameterInfoEventHandler handler3 = (QueryParameterInfoEventHandler)System.Delegate.Remove(handler2, value);
                    datas = System.Threading.Interlocked.CompareExchange<QueryParameterInfoEventHandler>(ref this.queryParameterInfoHandler, handler3, handler2);
                }
                while (datas != handler2);
            }
        }

        /// <summarized>大文字変換要求</summarized>
        public SetToUpperDelegate SetToUpper { get; set; }

        /// <summarized>文字列比較要求</summarized>
        public SetCompareDelegate SetCompare { get; set; }

        /// <summary>Registers style information with lexer provider. </summary>
        /// <param name="style"></param>
        public void RegisterHighlightingStyle(IHighlightingStyleRegistry style)
        {
            STClassificationTypeProvider st = new STClassificationTypeProvider(style);
            st.RegisterAll();
        }

        /// <summary>コメント要素かどうかのチェック
        /// Check comment element or not?</summary>
        /// <param name="TokenID">対象のトークンID Target token id</param>
        /// <returns>結果　真ならコメント要素 True if comment element</returns>
		private bool IsCommentToken(int TokenID)
        {
            switch (TokenID)
            {
                case STTokenId.SingleLineCommentStartDelimiter:
                case STTokenId.SingleLineCommentText:
                case STTokenId.SingleLineCommentWhitespace:
                case STTokenId.MultiLineCommentStartDelimiter:
                case STTokenId.MultiLineCommentWhitespace:
                case STTokenId.MultiLineCommentLineTerminator:
                case STTokenId.MultiLineCommentText:
                case STTokenId.MultiLineCommentEndDelimiter:
                case STTokenId.CStyleCommentStartDelimiter:
                case STTokenId.CStyleCommentText:
                case STTokenId.CStyleCommentWhitespace:
                case STTokenId.CStyleCommentLineTerminator:
                case STTokenId.CStyleCommentEndDelimiter:
                case STTokenId.PragmaStartDelimiter:
                case STTokenId.PragmaText:
                case STTokenId.PragmaEndDelimiter:
                    return true;
                default:
                    return false;
            }
        }
		private bool IsWhitespaceToken(int TokenID)
        {
            switch (TokenID)
            {
                case STTokenId.Whitespace:
                case STTokenId.Newline:
                case STTokenId.SingleLineCommentWhitespace:
                case STTokenId.MultiLineCommentWhitespace:
                case STTokenId.MultiLineCommentLineTerminator:
                case STTokenId.CStyleCommentWhitespace:
                case STTokenId.CStyleCommentLineTerminator:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Get tooltip content to show for a hovered object.
        /// Will return null if no quickinfo should part of tooltip to be displayed
        /// </summary>
        /// <param name="syntaxEditor">Source of call, the current editor</param>
        /// <param name="hitTestResultOffset">Offset of location that should be analyzed</param>
        /// <returns>A string to be displayed as tooltip</returns>
        private string GetQuickInfo(SyntaxEditor syntaxEditor, int hitTestResultOffset,ref int toolTipTargetOffset,ref TextRange range)
        {
            if (AnalyzerOwner == null)
            {
                return null;
            }
            ITextSnapshotReader stream = syntaxEditor.Document.CurrentSnapshot.GetReader(hitTestResultOffset);

            // 検索対象の文字列
            string token = string.Empty;

            // 範囲指定の情報保持用
            SortedList<TextRange,string> identifierText;

            // キャレットが範囲選択の中にあるか
            TextRange selectedRange = syntaxEditor.ActiveView.Selection.TextRange;
            bool inMultipleSelection = false;

            // The hover counts as inside the selection only for a non-empty range where First <=
            // offset < Last. The end offset itself is outside.
            if ((selectedRange.FirstOffset != selectedRange.LastOffset) &&
                (selectedRange.FirstOffset <= hitTestResultOffset && hitTestResultOffset < selectedRange.LastOffset))
            {
                //矩形選択は非対応
                //The rectangular selection is not supported.
                if (SelectionModes.Block == syntaxEditor.ActiveView.Selection.Mode)
                {
                    return null;
                }
                identifierText = GetSelectedIdentifierText(syntaxEditor, selectedRange);

                // 選択していた場合
                if(null == identifierText || 0>=identifierText.Count)
                {
                    return null;
                }
                token = string.Join(".", identifierText.Values.ToArray());

                inMultipleSelection = true;
            } 
            else
            {
                // 単一トークンの場合
                //キャレット位置の単一トークンが属する識別子全体の文字列を
                // 取得する
                //Be the sole token of the caret position
                //the entire string of identifiers the token belongs to
                //do featching
                // ツールチップ用範囲を取る
                if(STTokenId.Identifier != stream.Token.Id)
            {
                    return null;
                }

                token = stream.TokenText;

                identifierText = GetLinkedIdentifierText(stream, hitTestResultOffset);
                if(null == identifierText || 0>=identifierText.Count)
                {
                    return null;
                }
            }
            // Keys[0] is the first member of the dotted name, and the host receives the position
            // of that member.
            int queryOffset = identifierText.Keys[0].StartOffset;
            TextPosition tokenPosition = Document.CurrentSnapshot.OffsetToPosition(queryOffset);

            // The tooltip query always asks for functions and labels. Devices are added only when
            // the identifier is not an argument name inside a call (empty context).
            QueryTooltipHintEventArgs args = new QueryTooltipHintEventArgs()
            {
                TokenText = token,
                TokenList = new List<string>(identifierText.Values),
                Context = GetQuickInfoContext(stream, queryOffset),
                IsSelectedRange = inMultipleSelection,
                QueryTypes = new HashSet<int>() { SymbolTypes.Function, SymbolTypes.GlobalLabel, SymbolTypes.LocalLabel },
                TokenPosition = new Position(tokenPosition.Line, tokenPosition.Character)
            };
            if(string.IsNullOrEmpty(args.Context))
            {
                args.QueryTypes.Add(SymbolTypes.Device);
            }

            // 要求で出したイベントを通して外から取得する（外部でtypeを判定する）
            // Ask from the outside by the event issued on request ( it determines type outside )
            queryTooltipHintHandler(this, args);

            // Range and target offset are only written when the answer is not a device. Otherwise
            // the caller's values are left as they were.
            if (args.AnswerType != SymbolTypes.Device)
            {
                if (!inMultipleSelection)
                {
                    range = identifierText.Keys.Last();
                    toolTipTargetOffset = range.StartOffset;
                }
                else
                {
                    // 選択範囲
                    toolTipTargetOffset = hitTestResultOffset;
                    range = new TextRange(selectedRange.StartOffset, selectedRange.EndOffset);
                }
            }

            return args.HintText;
        }

        /// <summary>
        /// 一連の識別子文字を連結して返す
        /// Concatenates and returns identical character
        /// offset引数は区切られた範囲の終点を見るために使う
        /// offset argument is used to see the end point of delimiter
        /// </summary>
        /// <param name="stream">対象オフセットを取得する際に利用するオブジェクト指定
        /// Object specification used when fetching target offset</param>
        /// <param name="offset">区切られた終点を見つける際に使う現在地</param>
        /// <param name="ignoreArrayNotation">配列の添え字を無視するか</param>
        /// <returns>連結した文字</returns>
        private SortedList<TextRange,string> GetLinkedIdentifierText(ITextSnapshotReader stream, int offset,
                                                                        bool ignoreArrayNotation=false,
                                                                        bool getRealArrayOffset=false,
                                                                        bool bitSpecificationInformation = false)
        {
            // 識別子の一部となる文字も対象になるのか判別するためのリスト
            List<int> IdentifierPartToken = new List<int>() { STTokenId.ArrayDimension };

            // 抜き出した文字（添え字含む）
            SortedList<TextRange,string> ret = new SortedList<TextRange,string>();

            // 現在のカーソル位置範囲(添え字含まない)
            int startOffset = stream.Token.StartOffset;
            int endOffset = stream.Token.EndOffset;

            foreach(string target in stream.TokenText.Split('.'))
            {
                // Each dot-separated part gets its own range. For a token "AA.BB" starting at 100,
                // the parts are AA=[100,102) and BB=[103,105). The +1 skips the dot.
                endOffset = startOffset + target.Length;// 台位置計算

                TextRange offsetRange = new TextRange(startOffset, endOffset);

                ret.Add(offsetRange, target);
                startOffset = endOffset + 1;// スタート位置はメンバ登録時に作った終端＋ドット位置

                // The parts after the caret are dropped, so only the member under or before the
                // caret becomes the last entry.
                if (offset < startOffset)
                {
                    //カーソルを跳び越えたら終わる
                    //End by jumping over the cursor
                    break;
                }
            }

            // 識別子を最後まで取得した場合は、続く配列の添え字も取得する "AAA.BBB[XX]"
            // If the whole identifier was acquired, also acquire the following array subscript "AAA.BBB[XX]"
            if (false == ignoreArrayNotation &&
                stream.TokenText.Split('.').Length == ret.Count)
            {
                while (stream.GoToNextToken())
                {
                    if (!IsWhitespaceToken(stream.Token.Id) && !IsCommentToken(stream.Token.Id))            
                    {
                        if (STTokenId.OpenSquare != stream.Token.Id) 
                        {
                            // 添え字がない場合は終わる
                            // End if there is no subscript
                            break;
                        }

                        // 配列の添え字注目用
                        //Array subscript for attention
                        IToken subscriptToken = stream.Token;

                        // 添え字がある場合は対応する閉じ角括弧まで探す
                        // If there is a subscript, search up to the matching close square bracket
                        if (false==stream.GoToNextMatchingTokenById(STTokenId.OpenSquare,
                                                             STTokenId.CloseSquare))
                        {
                            // 括弧ペアがおかしくなってるのは構文エラーだから探さない
                            // Do not search because unmatched brackets are a syntax error
                            break;
                        }

                        // 実配列情報要求時は、添え字情報もディメンジョン情報に含めるかで取得方法が変わる
                        // With the request of actual sequence information, the acquisition method changes depending on whether the subscript information is included in the dimension information.
                        if (false == getRealArrayOffset)
                        {
                            // Without getRealArrayOffset, the subscript text is appended but the
                            // key keeps the identifier-only range.
                            ret[ret.Keys[ret.Count - 1]] = ret[ret.Keys[ret.Count - 1]] + GetSignificantText(stream, subscriptToken.StartOffset, IdentifierPartToken);
                        }
                        else
                        {
                            // With getRealArrayOffset, the last entry is replaced so its range
                            // runs up to the closing "]". The range key has to be rebuilt because
                            // SortedList keys cannot be changed in place.
                            int removeBase = ret.Keys.Last().StartOffset;

                            int changedStartOffset = removeBase;
                            int changedEndOffset = stream.Token.EndOffset;
                            string toBeAdd = ret[ret.Keys[ret.Count - 1]] + GetSignificantText(stream, subscriptToken.StartOffset, IdentifierPartToken);
                            ret.Remove(ret.Keys.Last());

                            ret.Add(new TextRange(changedStartOffset,changedEndOffset), toBeAdd);
                        }

                        break;  // 添え字が見つかったら終了
                                // End when subscript is found
                    }
                }
                // カーソル位置を戻す
                // Move cursor position back
                stream.Offset = offset;
            }

            // Look upwards until we do not see a dot or bits before the identifier string
            MergePreviosTokenList(stream, ref ret, bitSpecificationInformation);

            return ret;
        }

        /// <summary>
        /// ラベルコメントウィンドウで、選択テキストを返す
        /// Returns selected text in label comment window
        /// </summary>
        /// <param name="syntaxEditor">SyntaxEditor</param>
        /// <param name="token">Symbol name</param>
        public void GetTokenTextForLabelCommentWindow(SyntaxEditor syntaxEditor, out string token)
        {
            // 取得したシンボルを空文字で初期化する
            // Initialize the acquired symbol with an empty string
            token = string.Empty;

            // 現在の選択範囲を取得する
            // Get the current selection
            TextRange selectedTextRange = syntaxEditor.ActiveView.Selection.TextRange;

            // 矩形選択時は取得しない
            // Do not acquire when selecting a rectangle
            if (SelectionModes.Block == syntaxEditor.ActiveView.Selection.Mode)
            {
                return;
            }

            // ストリームを取得する
            // Get Stream
            ITextSnapshotReader stream = syntaxEditor.Document.CurrentSnapshot.GetReader(selectedTextRange.FirstOffset);

            //  選択mode状態を取得する
            // Get selection mode
            if (selectedTextRange.FirstOffset == selectedTextRange.LastOffset)
            {
                // 単一選択（単一トークンにカーソルが置かれている状態）
                // Single selection (Cursor is placed on a single token)

                // 検索結果
                // Search results
                bool removeWordStart = default(bool);
                bool tokenIsArray = default(bool);
                bool yemplateTextBeforeKeyToken = default(bool);

                // カーソルのオフセット
                // Cursor offset
                int firstOffset = selectedTextRange.FirstOffset;

                // 検索にヒットしたトークンのリスト
                // List of tokens that hit the search
                SortedList<TextRange, string> identifierText = new SortedList<TextRange, string>();

                // カーソル位置から、識別子を検索する
                // Search for identifier from cursor position
                if (!FoundFirstIdentifierForLabelCommentWindow(stream, firstOffset, ref removeWordStart, ref yemplateTextBeforeKeyToken, ref tokenIsArray))
                {
                    return;
                }

                // 文字列を取得する
                // Get string
                if (yemplateTextBeforeKeyToken)
                {
                    // Before a "[", the subscript is ignored. Otherwise it is included with its
                    // full range so caret tests can cover it.
                    identifierText = GetLinkedIdentifierText(stream, stream.Offset, true, false, true);
                }
                else
                {
                    identifierText = GetLinkedIdentifierText(stream, stream.Offset, false, true, true);
                }

                // 入力値に"."が含まれる場合
                // if input value included "."
                if (removeWordStart)
                {
                    // 取得している文字列の最後の文字が書く中のoffset内になるようにシーク
                    // Seek the last character of the character string being acquired to be within the offset
                    stream.Offset = identifierText.Keys.Last().LastOffset - 1;

                    List<int> findToken = new List<int>() { STTokenId.CloseAngle };

                    // 指定オフセットまで読む
                    // Read to specified offset
                    if (!GetNextTargetToken(stream, findToken, true))
                    {
                        return;
                    }

                    // 次に見付けたtokenが指定トークンか
                    // Is it Next token that specified token
                    findToken = new List<int>() { STTokenId.Identifier, STTokenId.Comma };
                    if(!GetNextTargetToken(stream, findToken, true))
                    {
                        return;
                    }

                    // 取得した対象に削ったデータをプラス連結する
                    // Append removed data to the target
                    identifierText.Add(new TextRange(stream.Token.StartOffset, stream.Token.EndOffset), stream.TokenText);

                    // カーソルより前で終わる場合は取得しない
                    // Do not acquire if it ends before the cursor
                    if (firstOffset > stream.Token.EndOffset)
                    {
                        return;
                    }

                    // シークポイントを移動させる
                    // Move the seek point
                    firstOffset = stream.Token.StartOffset;
                }

                if (identifierText == null || identifierText.Count() == 0)
                {
                    return;
                }

                // 識別子がカーソルより前で終わる場合は取得しない
                // Do not acquire if the identifier ends before the cursor
                if (!tokenIsArray && !yemplateTextBeforeKeyToken)
                {

                    if (identifierText.Keys.Last().EndOffset < firstOffset)
                    {
                        return;
                    }
                }

                // 文字列を連結する
                // Concatenate strings

                // 今の連結位置、0からスタートして、今選んでいるオフセットに＋して使う
                // Now connection position, starting from 0 and adding to now selected offset to use
                int concantCount = 0;

                foreach (KeyValuePair<TextRange, string> pair in identifierText)
                {
                    TextRange kv = pair.Key;

                    // Members starting after the caret are cut off, so the returned name ends at
                    // the member under the caret.
                    if (kv.FirstOffset > firstOffset)
                    {
                        // 先頭よりカーソルが前へ
                        // Cursor ahead
                        return;
                    }

                    // 今の連結位置＞＞１つ足されてたらドット  
                    //Now linking position >> Dot if one added
                    if (0 < concantCount)
                    {
                        token += '.';
                    }

                    // 添え字の開始がカーソルより後ろなら、添え字を除いて終了する
                    // If the subscript starts after the cursor, finish without the subscript
                    int squarePosition = pair.Value.IndexOf('[');
                    if (-1 != squarePosition)
                    {
                        // A subscript that begins after the caret is dropped, for example "A[i]"
                        // with the caret on "A" gives "A".
                        if (pair.Key.FirstOffset + squarePosition > selectedTextRange.FirstOffset)
                        {
                            token = token + pair.Value.Substring(0, squarePosition);
                            break;
                        }
                    }
                    token = token + pair.Value;

                    concantCount += 1;
                }
            }
            else
            {
                // 選択状態
                // Selected state

                // 選択した識別子情報を取得する
                // Get selected identifier information
                SortedList<TextRange, string> identifierText = new SortedList<TextRange, string>();

                identifierText = GetSelectedIdentifierText(syntaxEditor, selectedTextRange);

                // 取得に成功したら連結する
                // Join if acquisition succeeds
                if (null != identifierText && 0 < identifierText.Count())
                {
                    token = string.Join(".", identifierText.Values.ToArray());
                }
            }

            // 呼び出し先の情報を付けて返す
            // Return with the information of the callee
            {
                if (!string.IsNullOrEmpty(token))
                {
                    stream = syntaxEditor.Document.CurrentSnapshot.GetReader(selectedTextRange.FirstOffset);
                    string context = GetQuickInfoContext(stream, selectedTextRange.FirstOffset);
                    if (!string.IsNullOrEmpty(context))
                    {
                        // When the name is an argument of a call, the callee is prefixed, for
                        // example "FB1.IN1".
                        token = context + '.' + token;
                    }
                }
            }
        }

        /// <summary>
        /// 最初に見つかった識別子の位置へストリームを移動するメソッド
        /// </summary>
        /// <param name="textStream">対象のストリーム</param>
        /// <param name="caretOffset">現在地</param>
        /// <returns>識別子が見つかったか</returns>
        private bool FoundFirstIdentifierForLabelCommentWindow(ITextSnapshotReader textStream, int caretOffset, ref bool caretOffsetOverDot, ref bool caretOffsetBeforeOpenSquareToken, ref bool caretOffsetBeforeKeyToken)
        {
            // カーソルオフセットを保存しておく
            // Save cursor offset
            int currentOffset = textStream.Token.StartOffset;

            List<int> findToken = new List<int>();
            findToken = new List<int>() { STTokenId.CloseAngle, STTokenId.CloseSquare};
            // カーソルオフセットがあるトークンかその次がキートークンか
            // Whether the token at the cursor offset or the next one is a key token

            if (STTokenId.CloseAngle == textStream.Token.Id || STTokenId.CloseSquare == textStream.Token.Id ||
                GetNextTargetToken(textStream, findToken, true))
            {
                caretOffsetBeforeKeyToken = true;
            }

            // カーソルオフセットがあるトークンかその次が[か
            // Whether the token at the cursor offset or the next one is [
            textStream.Offset = currentOffset;

            findToken = new List<int>() { STTokenId.OpenSquare };

            // This flag ends up in the caller's yemplateTextBeforeKeyToken: the caret is on or
            // just before "[".
            if (STTokenId.OpenSquare == textStream.Token.Id ||
                GetNextTargetToken(textStream, findToken, true))
            {
                caretOffsetBeforeOpenSquareToken = true;
            }
            
            textStream.Offset = currentOffset;

            int retVal = 0;

            // カーソルが識別子にある
            // Cursor is on the identifier
            if (STTokenId.Identifier == textStream.Token.Id)
            {
                retVal = textStream.TokenText.LastIndexOf('.');
                if (-1 != retVal)
                {
                    // トークンの末尾に移動する
                    // Move to the end of the token
                    textStream.Offset = textStream.Token.EndOffset - 1;
                }
                return true;
            }

            // 識別子を遡って探すか
            // Whether to search back for the identifier
            bool isDot = true;

            findToken = new List<int>() { STTokenId.OpenSquare };

            if (STTokenId.OpenSquare == textStream.Token.Id ||
                GetNextTargetToken(textStream, findToken, true))
            {
                // [の手前の識別子に移動する
                // Move to the identifier before [
                findToken = new List<int>() { STTokenId.Identifier };
                if (!GetPreviosTargetToken(textStream, findToken, true))
                {
                    return false;
                }
                isDot = false;
            }

            if (isDot)
            {
                // カーソル位置に移動
                // Move to cursor position
                textStream.Offset = currentOffset;

                // [か]にいたら遡らない
                // Do not search back if it is [ or ]
                if (STTokenId.OpenSquare == textStream.Token.Id ||
                    STTokenId.CloseSquare == textStream.Token.Id)
                {
                    isDot = false;
                }

                if(IsWhitespaceToken(textStream.Token.Id) ||
                    IsCommentToken(textStream.Token.Id))
                {
                    // A caret at the very start of a whitespace or comment token is treated as
                    // belonging to the preceding character, so a "[" or "]" there is recognised.
                    if (textStream.Offset == caretOffset)
                    {
                        textStream.Offset -= 1;
                        if (STTokenId.OpenSquare == textStream.Token.Id ||
                            STTokenId.CloseSquare == textStream.Token.Id)
                        {
                            // 空白、改行でカーソルからずれてしまった結果[に到達した
                            // Missed the cursor by blank or newline and reached [
                            isDot = false;
                        }
                        else
                        {
                            textStream.Offset = currentOffset;
                        }
                    }
                }

                // 何かのトークンに当たるまで遡る Trace back until you hit some token
                if (isDot && 
                    !IsInSquareBraceToken(textStream))
                {
                    findToken = new List<int>() { STTokenId.Identifier, STTokenId.OpenSquare, 
                                              STTokenId.CloseSquare, STTokenId.CloseAngle,
                                              STTokenId.Comma };
                    if (!GetPreviosTargetToken(textStream, findToken, true))
                    {
                        return false;
                    }
                }
            }

            // カンマにぶつかった場合一つ手前の「[」に移動する
            // If you hit a comma, move to the previous [
            if (STTokenId.Comma == textStream.Token.Id)
            {
                findToken.Clear();
                findToken = new List<int>() { STTokenId.OpenSquare, STTokenId.CloseAngle };
                if (!GetPreviosTargetToken(textStream, findToken, true))
                {
                    return false;
                }
            }
            // 手前の識別子か「]」に移動する
            // Move back to the previous identifier or "]"
            if (STTokenId.CloseAngle == textStream.Token.Id)
            {
                caretOffsetOverDot = true;

                findToken.Clear();
                findToken = new List<int>() { STTokenId.Identifier, STTokenId.CloseSquare };
                if (!GetPreviosTargetToken(textStream, findToken, true))
                {
                    return false;
                }
            }

            // 配列探し
            // Array search
            if (STTokenId.CloseSquare == textStream.Token.Id)
            {
                // 対応する"["まで戻り、添え字の内容を確認する
                // Go back to the matching "[" and check the content of the subscript
                IToken closeSquareToken = textStream.Token;

                if (!textStream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare,
                                                              STTokenId.OpenSquare))
                {
                    return false;
                }
                IToken openSquareToken = textStream.Token;
                List<int> disallowTokenId = new List<int>() { STTokenId.ArrayDimension };
                string significantText;
                // The subscript must not contain an ARRAY dimension. Otherwise it is a declaration
                // range and nothing is returned.
                significantText = GetSignificantText(textStream, closeSquareToken.EndOffset, disallowTokenId);
                if (string.IsNullOrEmpty(significantText))
                {
                    return false;
                }

                textStream.Offset = openSquareToken.StartOffset;
            }
            // [の手前の識別子へ移動する
            // Move to the identifier before [
            if (STTokenId.OpenSquare == textStream.Token.Id)
            {
                findToken.Clear();
                findToken = new List<int>() { STTokenId.Identifier };
                if (!GetPreviosTargetToken(textStream, findToken, true))
                {
                    return false;
                }
            }

            retVal = textStream.TokenText.LastIndexOf('.');
            if (-1 != retVal)
            {
                // トークンの末尾に移動する
                // Move to the end of the token
                textStream.Offset = textStream.Token.EndOffset - 1;
            }

            return true;
        }

        /// <summary>To suppress the display of tooltips on SymbolName[360]
        /// Checks if you are in square braces by moving to the next "]"</summary>
        /// <param name="textStream">ITextSnapshotReader object</param>
        private bool IsInSquareBraceToken(ITextSnapshotReader textStream)
        {
            List<int> disallowTokenId = new List<int>() { STTokenId.ArrayDimension };
            int offset = textStream.Offset;
            //Move to a  "]" if exists (allow arrays)
            if (!IsCloseSquareBraceExist(textStream,disallowTokenId))
            {
                textStream.Offset = offset;
                return false;
            }

            //Move back to the a matching inital "["
            if (!textStream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare, STTokenId.OpenSquare))
            {
                textStream.Offset = offset;
                return false;
            }
            //Is in range between "[" and "]"? 
            return true;
        }
        /// <summary>To suppress the display of tooltips on SymbolName[=360],
        /// Determines if a closing square brace exists.
        /// If a disallowed token is found first, the stream is restored and false is returned.
        /// </summary>
        private bool IsCloseSquareBraceExist(ITextSnapshotReader textStream,List<int> disallowTokenId)
        {
            int currentOffset = textStream.Offset;
            int level = 0;
            //Go through all tokens if a disallowed token is found return false.
            //If the level is lower than zero return true.
            while (textStream.GoToNextToken())
            { 
                if(IsCommentToken(textStream.Token.Id) || IsWhitespaceToken(textStream.Token.Id))
                {
                    continue;
                }
                if (STTokenId.OpenSquare == textStream.Token.Id)
                {
                    level++;
                }
                else if (STTokenId.CloseSquare == textStream.Token.Id)
                {
                    level--;
                    if (0 > level)
                    {
                        return true;
                    }
                }
                else if (disallowTokenId.Contains(textStream.Token.Id))
                {
                    textStream.Offset = currentOffset;
                    return false;
                }
            }
            textStream.Offset = currentOffset;
            return false;
        }

        /// <summary>
        /// With breakOtherTokenFound set, the search gives up at the first significant token that
        /// is not a target, so it only ever looks at the nearest neighbour.
        /// </summary>
        private bool GetPreviosTargetToken(ITextSnapshotReader textStream, List<int> targetTokenId,
                                  bool breakOtherTokenFound)
        {
            while (textStream.GoToPreviousToken())
            {
                if (IsCommentToken(textStream.Token.Id) ||
                    IsWhitespaceToken(textStream.Token.Id))
                {
                    continue;
                }
                if (targetTokenId.Contains(textStream.Token.Id))
                {
                    return true;
                }
                if (breakOtherTokenFound)
                {
                    return false;
                }
            }
            return false;
        }
        private bool GetNextTargetToken(ITextSnapshotReader textStream, List<int> targetTokenId,
                                  bool breakOtherTokenFound)
        { 
            while (textStream.GoToNextToken())
            {
                if(IsCommentToken(textStream.Token.Id) ||
                   IsWhitespaceToken(textStream.Token.Id))
                {
                    continue;
                }
                if (targetTokenId.Contains(textStream.Token.Id))
                {
                    return true;
                }
                if (breakOtherTokenFound)
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 選択した識別子文字列を返すメソッド
        /// </summary>
        /// <param name="syntaxEditor">SyntaxEditor</param>
        /// <param name="textRange">選択した文字列のTextRnageデータ</param>
        /// <returns>チェックした識別子の位置情報</returns>
        private SortedList<TextRange, string> GetSelectedIdentifierText(SyntaxEditor syntaxEditor, TextRange textRange)
        {
            // スキップ対象トークン
            // skip target token
            List<int> skipTokenId = new List<int>() { STTokenId.ArrayDimension };

            // 返却用データ
            // data for return
            SortedList<TextRange,string> ret = 
                new SortedList<TextRange, string>();

            int fromOffset = textRange.FirstOffset;
            int endOffset = textRange.LastOffset;

            // 選択範囲の1トークン目を取得する
            // Get the first token of the selected range
            ITextSnapshotReader textStream = syntaxEditor.Document.CurrentSnapshot.GetReader(textRange.FirstOffset);
            int nextSearchOffset = 0;
            int identifierOffset = 0;
            int lastTokenEndOffset = 0;

            bool beginningWord = false;
            bool withinRange = false;

            string[] separater;
            string tokenInPeriod = string.Empty;

            // スタートの位置を登録する
            // Register start position
            nextSearchOffset = textStream.Token.StartOffset;

            bool isChangedToken   = false;

            while (true)
            {
                // Leading whitespace or comments move the effective start of the selection
                // forward, but only until the first significant token.
                if (IsWhitespaceToken(textStream.Token.Id) ||
                    IsCommentToken(textStream.Token.Id))
                {
                    if( false==textStream.GoToNextToken())
                    {
                        break;
                    }

                    if (false == isChangedToken)
                    {
                        fromOffset = textStream.Token.StartOffset;
                        nextSearchOffset = fromOffset;
                    }

                    // 選択範囲を超えた？
                    // Beyond the selection?
                    if (endOffset < textStream.Token.EndOffset &&
                        (IsWhitespaceToken(textStream.Token.Id) ||
                         IsCommentToken(textStream.Token.Id)    ||
                         endOffset <= textStream.Token.StartOffset))
                    {
                        break;
                    }

                    continue;
                }
                else if (STTokenId.OpenSquare == textStream.Token.Id)
                {
                    // 添え字の開始トークン
                    // Subscript start token
                    IToken squareOpenToken = textStream.Token;

                    if (!textStream.GoToNextMatchingTokenById(STTokenId.OpenSquare,
                                                              STTokenId.CloseSquare))
                    {
                        // Unbalanced brackets inside the selection make the whole selection
                        // invalid.
                        return null;
                    }
                    identifierOffset = textStream.Token.EndOffset;

                    // 選択範囲を超えた？
                    // Beyond the selection?
                    if (endOffset < identifierOffset)
                    {
                        break;
                    }

                    // 選択範囲の先頭/末尾との一致フラグ
                    // Flags for matching the start/end of the selection
                    beginningWord |= fromOffset == nextSearchOffset;
                    withinRange |= endOffset == identifierOffset;

                    // 添え字も文字列検索に追加する
                    // Add subscripts to string searches
                    tokenInPeriod = tokenInPeriod + GetSignificantText(textStream, squareOpenToken.StartOffset, skipTokenId);

                    // オフセットを添え字の最後に持っていく
                    // Take the offset to the end of the subscript
                    textStream.Offset = identifierOffset - 1;
                    lastTokenEndOffset = identifierOffset;

                    // 捜索対象Tokenが変わったフラグ管理
                    // Flag management with new target token
                    isChangedToken = true;

                    // 次トークン取得
                    // Get next token
                    if (false == textStream.GoToNextToken())
                    {
                        break;
                    }

                    if (endOffset < textStream.Token.EndOffset)
                    {
                        // スペ無しの演算式、コメントが後方にある場合終了
                        // Terminate if there are operational expressions or comments without spaces
                        if (IsWhitespaceToken(textStream.Token.Id) ||
                            IsCommentToken(textStream.Token.Id) ||
                            endOffset <= textStream.Token.StartOffset)
                        {
                            break;
                        }

                        // スペ無しの演算式の場合の取得終了カーソルを移動
                        // Move the acquisition end cursor in the case of operation without spaces
                        lastTokenEndOffset = textStream.Token.EndOffset;
                    }

                    continue;
                }
                else if (STTokenId.Identifier != textStream.Token.Id &&
                         STTokenId.CloseAngle != textStream.Token.Id &&
                         STTokenId.Comma      != textStream.Token.Id)
                {
                    // Any token other than an identifier, dot, comma, subscript, whitespace or
                    // comment means the selection is not a plain name.
                    return null;
                }

                // 選択位置から一連の文字列を探して連結して文字列にして返す
                // Find a series of strings from the selected position, concatenate them, and return them as a string.
                identifierOffset = textStream.Token.StartOffset;
                separater = textStream.TokenText.Split('.');

                // 捜索対象Tokenが変わったフラグ管理
                // Flag management with new target token
                isChangedToken = true;

                for (int count = 0; count < separater.Count(); count++)
                {
                    if (0 < count)
                    {
                        // 切れ目単位で文字列を保存する
                        // Save the string for each break
                        if (!string.IsNullOrEmpty(tokenInPeriod))
                        {
                            // A part is stored when the next dot is reached. Its range is [start
                            // of the part, position of the dot).
                            TextRange range = new TextRange(nextSearchOffset, identifierOffset);
                            ret.Add(range, tokenInPeriod);
                            tokenInPeriod = string.Empty;
                        }

                        // 次の切れ目単位に移動する
                        // Go to next break unit
                        nextSearchOffset = identifierOffset + 1;
                        identifierOffset = nextSearchOffset;
                    }

                    // 区切りの文字列の長さを加算する
                    // Add the length of the delimited string
                    identifierOffset += separater[count].Length;

                    // 選択範囲を超えた？
                    // Beyond the selection?
                    if (endOffset < identifierOffset)
                    {
                        break;
                    }

                    // 切れ目文字列を連携させる
                    // Link the break string
                    tokenInPeriod = tokenInPeriod + separater[count];

                    if (STTokenId.CloseAngle != textStream.Token.Id)
                    {
                        // フラグを使って選択範囲の最後がトークンの末尾か先端・足りない場合の対応
                        // Use flags to handle when the end of the selection is at the end or tip of the token or if there is a shortage
                        beginningWord |= fromOffset == nextSearchOffset;
                        withinRange |= endOffset == identifierOffset;
                    }
                }

                lastTokenEndOffset = textStream.Token.EndOffset;

                if (false == textStream.GoToNextToken())
                {
                    break;
                }

                // スペ無しの演算式の場合の取得終了カーソルを移動
                if (endOffset < textStream.Token.EndOffset)
                {
                    // スペ無しの演算式、コメントが後方にある場合終了
                    // Terminate if there are operational expressions or comments without spaces
                    if (IsWhitespaceToken(textStream.Token.Id) ||
                        IsCommentToken(textStream.Token.Id) ||
                        endOffset <= textStream.Token.StartOffset)
                    {
                        break;
                    }

                    lastTokenEndOffset = textStream.Token.EndOffset;
                }
            }


            TextRange lastRange;
            if (!string.IsNullOrEmpty(tokenInPeriod))
            {
                lastRange = new TextRange(nextSearchOffset, identifierOffset);
                ret.Add(lastRange, tokenInPeriod);
            }

            if (0 >= ret.Count())
            {
                return null;
            }

            // 先頭トークンまで含みたい
            // Wants to include the header token
            if (!beginningWord)
            {
                return null;
            }
            // The selection must end on a member boundary or at the end of the last token.
            if (!withinRange)
            {
                TextRange range = ret.Keys.Last();
                if (range.LastOffset != lastTokenEndOffset)
                {
                    return null;
                }
            }

            bool isArray = false;
            // If the first stored part is a subscript, it is joined to the identifier just before
            // the selection.
            if (0 == ret.Values.First().IndexOf('['))
            {
                isArray = true;
            }

            textStream = syntaxEditor.Document.CurrentSnapshot.GetReader(ret.Keys.First().FirstOffset);
            if (isArray)
            {
                List<int> findToken = new List<int>() { STTokenId.Identifier };
                GetPreviosTargetToken(textStream, findToken, true);

                string token = textStream.TokenText + ret[ret.Keys.First()];
                TextRange range = new TextRange(textStream.Token.StartOffset , ret.Keys.First().EndOffset);
                ret.Remove(ret.Keys.First());
                ret.Add(range, token);
            }

            MergePreviosTokenList(textStream, ref ret,true);

            return ret;
        }
		///<summary>Scans through a stream beginning from a point and returns the intervening tokens.</summary>
		///<returns>一連の文字列を含んだ文字列</returns>
        ///<param name="stream">現在地を指定する</param>
        ///<param name="offset">走査の終点オフセットを指定する</param>
        ///<param name="disallowTokenId">含めてはならないトークンIDのリストを指定する</param>
        private string GetSignificantText(ITextSnapshotReader stream, int offset, List<int> disallowTokenId)
		{
			string sig = stream.TokenText;
			
            // The direction is taken from the stream's position relative to offset. Scanning stops
            // at the first token at or past offset, and whitespace and comments are dropped.
            bool searchForward = stream.Offset < offset;
            Func<bool> MoveStream = null;
            // どちらに移動するか？
            // Which direction to move?
            if(searchForward)
            {
				MoveStream = stream.GoToNextToken;
			}
            else
            {
                MoveStream = stream.GoToPreviousToken;
            }

            while (MoveStream() &&
                   searchForward == (stream.Offset < offset))
            {
                // A single disallowed token, such as an ARRAY dimension "..", makes the whole
                // result empty. Callers use this to reject declaration ranges.
                if (disallowTokenId != null &&
                    disallowTokenId.Contains(stream.Token.Id))
                {
                    // 捜索対象じゃないIDは含めない
                    // Do not include IDs that are not targets to be searched
                    return string.Empty;
                }
                else if (!IsCommentToken(stream.Token.Id) &&
                    !IsWhitespaceToken(stream.Token.Id))
                {
                    // 返却用文字列に連結（移動方向によって足す順番を決める）
                    // Concatenate the string for return (decide the order to add depending on the direction of movement)
					sig = (searchForward) ? 
						  sig + stream.TokenText : 
						  stream.TokenText + sig;
                }
            }

			return sig;
		}
        private string GetQuickInfoContext(ITextSnapshotReader stream, int offset)
        {
            // 関数/FB呼び出しの引数名であれば、呼び出し先の名前をコンテキストとして返す
            // If the identifier is an argument name of a function/FB call, returns the callee name as context

            string ret = string.Empty;

            // The stream is moved to the identifier's start so both neighbour checks work from the
            // same token.
            stream.Offset = offset;

            // 識別子単位にスキップ
            // skip in identifiers units
            stream.GoToCurrentTokenStart();
            if (STTokenId.Identifier != stream.Token.Id)
            {
                return ret;
            }

            // 直前は「(」か区切りのはず（NOT付きも可）
            // The previous token must be "(" or a delimiter (may be preceded by NOT)
            GoToPreviousNonWhitespaceOrCommentToken(stream);
            bool isNegated = (STTokenId.Not == stream.Token.Id);
            if (isNegated)
            {
                GoToPreviousNonWhitespaceOrCommentToken(stream);
            }

            // An argument name must follow "(" or an argument separator, optionally with NOT in
            // front, and it must be followed by "=>" or ":=". A NOT prefix is only allowed with
            // "=>".
            if (STTokenId.ArgumentDelimiter != stream.Token.Id &&
                STTokenId.OpenRound != stream.Token.Id)
            {
                return ret;
            }

            // 直後は出力代入か、NOTなしの代入のはず
            // The next token must be an output assignment, or an assignment without NOT
            stream.Offset = offset;
            stream.GoToCurrentTokenStart();
            GoToNextNonWhitespaceOrCommentToken(stream);
            if (STTokenId.OutputAssignment != stream.Token.Id)
            {
                if (isNegated || STTokenId.Assignment != stream.Token.Id)
                {
                    return ret;
                }
            }

            // 対応する「(」を探す
            // Search for the matching "("
            int startOffset = 0;
            int openRoundOffset = -1;
            bool isOpenRoundFound = false;
            stream.Offset = offset;
            stream.GoToCurrentTokenStart();
            // This walks back over balanced round brackets to the "(" that encloses the argument.
            // If offset 0 is reached without finding one, it returns empty.
            while (stream.Offset > startOffset)
            {
                IToken token = stream.ReadTokenReverse();
                switch (token.Id)
                {
                    case STTokenId.CloseRound:
                        stream.GoToPreviousMatchingTokenById(STTokenId.CloseRound, STTokenId.OpenRound);
                        break;
                    case STTokenId.OpenRound:
                        openRoundOffset = token.EndOffset;
                        isOpenRoundFound = true;
                        break;
                }
                if (isOpenRoundFound) break;
            }

            if (-1 == openRoundOffset) return ret;

            // 「(」の手前が関数/FB名か
            // Whether the token before "(" is a function/FB name
            GoToPreviousNonWhitespaceOrCommentToken(stream);

            // The token before "(" must be a function/FB name. An FB array such as "fb[1]" also
            // counts when IsFBArrayAllowed.
            if (!IsFbFunName(stream))
            {
                return ret;
            }

            ret = stream.TokenText;
            return ret;
        }

        /// <summary>現在の識別子に前方で連結されたトークンを結合した文字列を返す
        /// Returns the text of the current identifier joined with the tokens linked before it</summary>
        /// <param name="stream">チェック対象用のストリーム</param>
        /// <param name="offset">結合した文字列の開始オフセット</param>
        /// <param name="ignoreSubscriptList">添え字を含めないか</param>
        private string GetMergedIdentifierText(ITextSnapshotReader stream,
                                               ref int offset, bool ignoreSubscriptList)
        {
            string mergedText = stream.TokenText;

            offset = stream.Token.StartOffset;

            // This routine removes array information and reassigns param
            bool move = true;
            // The loop walks backwards, gluing on identifiers, dots and subscripts. A gap of
            // whitespace or a comment is only bridged when the token after the gap is "[" or a
            // dot, so "X Y" stops at "X".
            int lastToken = stream.Token.Id;
            // 間に空白、コメントがあったか判別用のフラグ
            // Flag for whether a white space or comment was between
            bool hasSibling = false;
            while (move &&
                   stream.GoToPreviousToken())
            {
                if (IsWhitespaceToken(stream.Token.Id) ||
                    IsCommentToken(stream.Token.Id))
                {
                    // 空白、コメントの場合はフラグをオンする
                    // Turn on the flag in the case of white space or comments
                    hasSibling = true;
                }
                else
                {
                    switch (stream.Token.Id)
                    {
                        // With ignoreSubscriptList, the subscript is skipped. Its text is not
                        // added and offset is not moved, so offset still marks the identifier
                        // after the brackets.
                        case STTokenId.CloseSquare:
                            if (!ignoreSubscriptList)
                            {// Include subscripts in return values
                                {
                                    int startPosition = stream.Offset;

                                    // Move to the beginning of the array information
                                    stream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare, STTokenId.OpenSquare);

                                    // Capture the starting position of the array information
                                    int loopOffset = stream.Offset;

                                    // Get the subscript text
                                    string result = GetSignificantText(stream, startPosition + 1, null);
                                    // startPosition + 1 makes the scan include the "]" token
                                    // itself, so the whole bracketed text, for example "[i]", is
                                    // prepended.
                                    mergedText = result + mergedText;

                                    // Move back to last cursor position
                                    stream.Offset = loopOffset;

                                    // カーソル位置のオフセットを取得する
                                    offset = stream.Offset;
                                    break;
                                }
                            }
                            else
                            {
                                // Move to the beginning of the subscript
                                stream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare, STTokenId.OpenSquare);
                                break;
                            }

                        case STTokenId.CloseAngle:
                            mergedText = stream.TokenText + mergedText;
                            // カーソル位置のオフセットを取得する
                            offset = stream.Offset;
                            break;

                        // When a gap lies between two identifiers, they belong to separate
                        // expressions, and the merge stops.
                        case STTokenId.Identifier:
                            if (hasSibling)
                            {
                                int nextToken = lastToken;
                                // For devices set as array elements, check the array condition again
                                if (nextToken == STTokenId.OpenSquare ||
                                    nextToken == STTokenId.CloseAngle)
                                {
                                    mergedText = stream.TokenText + mergedText;
                                    // カーソル位置のオフセットを取得する
                                    offset = stream.Offset;
                                }
                                else
                                {
                                    // 式の一部と判断できなければ処理を止める
                                    // If it cannot be judged as a part of the expression, stop the process
                                    move = false;
                                }
                            }
                            else
                            {
                                mergedText = stream.TokenText + mergedText;
                                // カーソル位置のオフセットを取得する
                                offset = stream.Offset;
                            }
                            break;

                        default:
                            move = false;
                            break;
                    }

                    lastToken = stream.Token.Id;
                    hasSibling = false;
                }
            }
            return mergedText;
        }

        //Gets full token (XXXXX) on caret position
        //Token can have the format X.Y.Z
        private bool GetIdentifierToken(IEditorDocument document, bool merge, ref string token,
                                        ref int offset, bool forAutoComplete = false, bool ignoreSubscriptList = true)
        {
            bool found = false;
            int restTokenLength = 0;
            ITextSnapshotReader stream = document.CurrentSnapshot.GetReader(offset);

            // 現在地で見つからなければ1つ前から探す（2周）
            // If not found at the current location, search from the previous one (two laps)
            for (int count = 0; count < 2; count++)
            {
                // Finds the starting position of the current token
                if (STTokenId.Identifier == stream.Token.Id)
                {
                    // Only the first pass adjusts for completion. If the caret had to step back
                    // one character, the whole token is taken as typed text.
                    if (forAutoComplete && count == 0)
                    {
                        // A.B
                        // Code completion inserts token for text cursor position
                        // Text position
                        //offset-----+
                        string text = document.CurrentSnapshot.GetSubstring(new TextRange(stream.Offset, stream.Token.EndOffset));
                        int index = text.IndexOf(".");
                        if (-1 != index)
                        {
                            // カーソル以降の入力されていない部分の長さ
                            restTokenLength = stream.Token.EndOffset - stream.Offset - index;
                        }
                    }

                    found = true;
                    break;
                }
                else if (STTokenId.CloseAngle == stream.Token.Id)
                {
                    // While completing, a dot (CloseAngle) directly under the caret is not an
                    // identifier on the first pass. The loop steps back one character to reach the
                    // identifier before it.
                    if (!forAutoComplete || count != 0)
                    {
                        found = true;
                        break;
                    }
                }

                if (stream.Offset == 0)
                {
                    break;
                }

                // 1つ前へ移動する
                // Move to the previous one
                stream.Offset -= 1;
            }

            if (found)
            {
                if (merge)
                {
                    token = GetMergedIdentifierText(stream, ref offset, ignoreSubscriptList);
                    if(0 < restTokenLength && restTokenLength < token.Length)
                    {
                        // remove not existing text
                        token = token.Substring(0, token.Length - restTokenLength);
                    }
                }
                else
                {
                    offset = stream.Token.StartOffset;
                    token = stream.TokenText;
                    if (0 < restTokenLength && restTokenLength < token.Length)
                    {// remove not existing text
                        token = token.Substring(0, token.Length - restTokenLength);
                    }

                    // 最後のドット以降のみを対象とし、オフセットもそれに合わせる
                    // Use only the part after the last dot and adjust the offset accordingly
                    int dotIndex = token.LastIndexOf('.');
                    if (-1 != dotIndex)
                    {
                        token = token.Substring(dotIndex + 1);
                        offset = offset + (dotIndex + 1);
                    }
                }
            }

            return found;
        }

        private string GetFbFunInvocationToken(EditorDocument document, int offset)
        {
            // Declare local variable offset_start
            int offset_start = 0;
            string offset_end = null;
            // Get a text stream reader from a document
            ITextSnapshotReader stream = document.CurrentSnapshot.GetReader(offset);
            // Go to current token start
            stream.GoToCurrentTokenStart();
            // local flag var for break when offset end is valid
            bool isValidOffset = false;
            // Read a token from buffer in reverse, then loop while offset greater than offset start
            while (stream.Offset > offset_start)
            {
                var token = stream.ReadTokenReverse();
                // Switch on token id
                switch (token.Id)
                {
                    // For close round case, Move to the position of previous matching tokens
                    // Break
                    case STTokenId.CloseRound:
                        stream.GoToPreviousMatchingTokenById(STTokenId.CloseRound, STTokenId.OpenRound);
                        break;
                    // For open round case, if the identifier before it is valid turn on flag for break
                    case STTokenId.OpenRound:
                        offset = token.StartOffset;
                        // offset_end receives the merged callee name. The first "(" that has an
                        // identifier before it ends the search.
                        if (GetIdentifierToken(document, true, ref offset_end, ref offset))
                        {
                            isValidOffset = true;
                        }
                        break;
                }
                // Break from while loop
                if (isValidOffset) { break; }
            }
            return offset_end;
        }

        /// <summary>実際にカーソルが置かれているFbもしくはFunの位置情報を返す</summary>
        /// <param name="syntaxEditor">カーソルの位置情報及びToken情報を取得するためのエディタを指定する</param>
        /// <param name="funcOffset">対象のfbもしくはfun位置情報を参照渡し</param>
        /// <param name="funcName">対象のfbもしくはfun名を参照渡し</param>
        /// <param name="index">対象のfbもしくはfun内でのparameterの位置情報を参照渡し</param>
        /// <param name="labelOffset">対象のfbもしくはfun参照中のオフセット位置情報を参照渡し</param>
        /// <returns>処理の成否</returns>
        public bool GetSelectLabelFuncInfo(SyntaxEditor syntaxEditor, ref int funcOffset, ref string funcName, ref int index, ref ulong labelOffset)
        {
            int OpenRoundCount = -1;
            int StartOffset = 0;
            ITextSnapshotReader reader = syntaxEditor.Document.CurrentSnapshot.GetReader(syntaxEditor.ActiveView.Selection.CaretOffset);

            reader.GoToCurrentTokenStart();
            GoToPreviousNonWhitespaceOrCommentToken(reader);
            // This uses the Document property rather than syntaxEditor.Document, so the caret
            // position is converted against whatever document the host last assigned.
            TextPosition caretTextPosition = Document.CurrentSnapshot.OffsetToPosition(reader.Token.StartOffset);
            // Packs the position into one 64-bit value: the line in the upper 32 bits and the
            // character in the lower 32. For example, line 3, character 5 gives (3 << 32) + 5 =
            // 12884901893.
            ulong caretLabelOffset = ((ulong)caretTextPosition.Line << 32) + (ulong)caretTextPosition.Character;

            reader.GoToCurrentTokenStart();

            bool isOpenRoundOffsetFound = false;
                // This finds the nearest unmatched "(" left of the caret. Nested calls that are
                // already closed are skipped as whole groups.
                while (reader.Offset > StartOffset)
                {
                IToken token = reader.ReadTokenReverse();
                    switch (token.Id)
                    {
                    case STTokenId.CloseRound:
                            reader.GoToPreviousMatchingTokenById(STTokenId.CloseRound, STTokenId.OpenRound);
                            break;
                    case STTokenId.OpenRound:
                        // This holds the offset just after "(", not a count.
                        OpenRoundCount = token.EndOffset;
                        isOpenRoundOffsetFound = true;
                            break;
                    }
                if (isOpenRoundOffsetFound)
                {
                    break;
                }
            }

            if (-1 == OpenRoundCount)
            {
                return false;
            }
            reader = syntaxEditor.Document.CurrentSnapshot.GetReader(OpenRoundCount);
            if (false == reader.IsAtTokenStart) { reader.GoToCurrentTokenStart(); }

            GoToPreviousNonWhitespaceOrCommentToken(reader);

            if (STTokenId.OpenRound != reader.Token.Id)
            {
                return false;
            }

            GoToPreviousNonWhitespaceOrCommentToken(reader);

            if (!IsFbFunName(reader))
            {
                return false;
            }

            funcName = reader.TokenText;
            funcOffset = reader.Token.StartOffset;
            labelOffset = caretLabelOffset;

            // If no ")" closes the call, the parameter range runs to the end of the "(" line, plus
            // one.
            TextRange parameterInfoRange = new TextRange(OpenRoundCount);
            reader.Offset = OpenRoundCount - 1;
            if (reader.GoToNextMatchingTokenById(STTokenId.OpenRound, STTokenId.CloseRound))
            {
                parameterInfoRange = new TextRange(OpenRoundCount, reader.Offset + 1);
            }
            else
            {
                int line_start = syntaxEditor.Document.CurrentSnapshot.Lines.IndexOf(OpenRoundCount) ;
                parameterInfoRange = new TextRange(OpenRoundCount, Math.Max(OpenRoundCount, syntaxEditor.Document.CurrentSnapshot.Lines[line_start].EndOffset) + 1);
            }
            STParameterInfoProvider provider = GetService(typeof(STParameterInfoProvider)) as STParameterInfoProvider;
            // This throws if the STParameterInfoProvider service is absent, because the cast
            // result is used without a check.
            index = provider.CalcParameterIndex(syntaxEditor, parameterInfoRange);

            return true;
        }

        /// <summary>対象の文字列のトークンが、関数ブロックの指定に使われるかを判別する</summary>
        /// <param name="stream">判別対象の文字列を含んだストリーム</param>
        internal bool IsFbFunName(ITextSnapshotReader stream)
        {   // 今あるオフセットに識別子があるやつ
            if (STTokenId.Identifier == stream.Token.Id)
            {
                return true;
            }

            // FB配列が許可されていない場合は対象外
            if (!TextEditParserService.IsFBArrayAllowed)
            {
                return false;
            }

            if (STTokenId.CloseSquare != stream.Token.Id)
            {
                return false;
            }
            if (false == stream.GoToPreviousMatchingTokenById(STTokenId.CloseSquare, STTokenId.OpenSquare))
            {
                return false;
            }

            GoToPreviousNonWhitespaceOrCommentToken(stream);

            return (STTokenId.Identifier == stream.Token.Id);
        }

        #region 外部向け機能定義　External function definition

        /// <summary>装置名かを返す
        /// Device name</summary>
        /// <param name="szName">判別対象の文字</param>
        /// <returns>真なら装置名が見付かった</returns>
        public bool IsDeveiceString(string szName)
        {
            // A name counts as a device only if the host answers with the Device type.
            QueryDeviceOrLabelEventArgs args = new QueryDeviceOrLabelEventArgs(szName, new HashSet<int>() { SymbolTypes.Device }, (string)null);
            queryDeviceOrLabelHandler(this, args);
            return SymbolTypes.Device == args.AnswerType;
        }

        /// <summary>装置/ラベルの種別を返す
        /// Device or label type</summary>
        /// <param name="szName">判別対象の文字</param>
        /// <returns>見付かった種別</returns>
        public int GetDeviceOrLabelType(string szName, HashSet<int> queryTypes, out List<Tuple<ulong, int>> relations, out bool safety, EditorDocument document = null, int offset = 0)
        {
            // The callee name is only looked up when a document is supplied. Otherwise the query
            // carries null context.
            QueryDeviceOrLabelEventArgs args = new QueryDeviceOrLabelEventArgs(szName, queryTypes, (document == null) ? null : GetFbFunInvocationToken(document, offset));
            queryDeviceOrLabelHandler(this, args);
            relations = args.Relations;
            safety = args.StandardSafety;

            return args.AnswerType;
        }

        /// <summary>プロパティウィンドウなどで説明するメッセージの取得
        /// Get a message to explain in the property window etc</summary>
        /// <returns>探し出して文字に変換後、送出した説明する文章
        /// After finding and converting to a character, sent explanation sentence</returns>
        public string GetErrorMessage(string Key)
        {
            // Without an owner control, no message is requested and the result is null.
            if (this.AnalyzerOwner == null)
            {
                return null;
            }

            QueryErrorMessageEventArgs args = new QueryErrorMessageEventArgs(Key);
            queryErrorMessageHandler(this, args);
            return args.Message;
        }

        /// <summary>Msgリストの作成に使う
        /// using MsgList Create
        /// 引数リストを元にMsgリストのパラメータ送出と、どのオフセットに送り先はMsgListなのかを返す</summary>
        /// <param name="name">Labelコメントダイアログで入力された文字情報</param>
        /// <param name="type">Labelコメントダイアログで特定したLabelのタイプ</param>
        /// <param name="referenceId">ラベルの参照先ID Label's reference ID</param>
        /// <param name="argumentLabelId">出力用先</param>
        /// <returns>引数リストの送り先</returns>
        public List<Tuple<string, string, string, string, int>> GetArgumentList(string name, int type, ulong referenceId, out ulong argumentLabelId)
        {
            QueryArgumentListEventArgs args = new QueryArgumentListEventArgs(name, type, referenceId);
            queryArgumentListHandler(this, args);
            argumentLabelId = args.ArgumentLabelId;
            return args.ArgumentList;
        }

        /// <summary>文字列を大文字に変換して返す</summary>
        /// <param name="target">大文字に変換する対象文字列</param>
        public string ToUpper(string target)
        {
            return this.SetToUpper(target);
        }

        public int Compare(string fsttext, string sndtext, bool ignore)
        {
            return SetCompare(fsttext, sndtext, ignore);
        }

        /// <summary>オフセット位置のトークンと文字列を返す</summary>
        /// <param name="editor">対象のエディタ</param>
        /// <param name="offset">現在オフセットの位置</param>
        /// <param name="token">検索結果文字列</param>
        /// <param name="startOffset">検索トークンの起点オフセット</param>
        /// <returns>検索結果</returns>
        public bool GetToken(SyntaxEditor editor, int offset, out string token, out int startOffset)
        {
            ITextSnapshotReader stream = editor.Document.CurrentSnapshot.GetReader(offset);
            token = stream.TokenText;
            startOffset = stream.Token.StartOffset;

            return true;
        }

        /// <summary>マウスが停止した位置が、エラー部分なら
        /// エラー内容を返し、そうでなければクイックインフォを返す</summary>
        /// <param name="syntaxEditor">マウス操作しているエディタ</param>
        /// <param name="offset">カーソル位置</param>
        /// <param name="targetOffset">検索対象位置</param>
        /// <param name="range">現在オフセットの位置</param>
        public string GetMouseHoverQuickInfo(SyntaxEditor syntaxEditor, int offset, ref int targetOffset, ref TextRange range)
        {
            string ret = null;
            STParseErrorTagger Errortagger = null;
            CodeDocumentTaggerProvider<STParseErrorTagger> ErrortaggerPrivider
                      = GetService(typeof(CodeDocumentTaggerProvider<STParseErrorTagger>))
                        as CodeDocumentTaggerProvider<STParseErrorTagger>;

            // エラー情報取得
            if (null != ErrortaggerPrivider)
            {
                Errortagger = ErrortaggerPrivider.GetTagger<ISquiggleTag>(Document)
                              as STParseErrorTagger;
            }

            // エラーがある場合
            // In case of error
            if (null != Errortagger)
            {
                // Get tags for range
                NormalizedTextSnapshotRangeCollection textSnapshotRange =
                    new NormalizedTextSnapshotRangeCollection(
                        new TextSnapshotRange[] { new TextSnapshotRange(Document.CurrentSnapshot, range) });

                IEnumerable<TagSnapshotRange<ISquiggleTag>> tags = Errortagger.GetTagsForQuickInfo(textSnapshotRange, null);

                string label = null;
                ISquiggleTag content = default(ISquiggleTag);
                Label squiggleLabel = default(Label);
                StringBuilder sb = default(StringBuilder);

                foreach (var tag in tags)
                {
                    label = null;
                    content = tag.Tag;

                    if (null != content)
                    {
                        squiggleLabel = content.ContentProvider.GetContent() as Label;
                        if (null != squiggleLabel)
                        {
                            label = squiggleLabel.Text;
                        }
                    }

                    // When exactly one squiggle covers the range, its message is used directly.
                    if (1 == tags.Count())
                    {
                        ret = TextEditCtrl.EscapeMarkupText(GetErrorMessage(label));
                    }
                    else if (1 < tags.Count())
                    {
                        // The builder is recreated for every tag, so with several tags ret ends up
                        // holding only the last tag's message.
                        sb = new StringBuilder();

                        if (0 != sb.Length && (object)tags is ParseError)
                        {
                            sb.Append("<br/>");
                        }

                        sb.Append(TextEditCtrl.EscapeMarkupText(GetErrorMessage(label)));

                        if (0 != sb.Length)
                        {
                            ret = sb.ToString();
                        }
                    }
                }
            }

            IToken token = syntaxEditor.Document.CurrentSnapshot.GetReader(range.StartOffset).Token;

            // An error message takes priority, and quick info is only looked up when no error text
            // was found.
            if (null == token || null != ret)
            {
                return ret;
            }

            // "tran"への代入の場合はクイックインフォを表示しない
            // Do not show quick info for an assignment to "tran"
            if (STTokenId.Identifier == token.Id &&
                0 == Compare("tran", (token as IdentifierToken).TokenText, true))
            {
                // The scan skips whitespace and comments, and stops at the first other token. A
                // following ":=" suppresses the tooltip.
                ITextSnapshotReader reader = Document.CurrentSnapshot.GetReader(token.StartOffset);
                while (GoToNextNonWhitespaceOrCommentToken(reader))
                {
                    if (STTokenId.Assignment == reader.Token.Id)
                    {
                        return null;
                    }
                    if (!IsCommentToken(reader.Token.Id))
                    {
                        break;
                    }
                }
            }

            return GetQuickInfo(syntaxEditor, offset,ref targetOffset,ref range);
        }

		//////////////////////////////////////////
		// ITextSnapshotReaderのラッパー(一応)
		// ITextSnapshotReaderDocument wrapper (temporarily)
		//////////////////////////////////////////

		///<summary>Read next token skipping white </summary>
		///<returns>parameter setting is completed</returns>
		public bool GoToNextNonWhitespaceOrCommentToken(ITextSnapshotReader reader)
		{
			while (reader.GoToNextToken())
			{
				if(!IsWhitespaceToken(reader.Token.Id) &&
				   !IsCommentToken(reader.Token.Id) )
				{
					return true;
				}
			}

			return false;
		}
		///<summary>Read next token skipping space </summary>
		///<returns>parameter setting is completed</returns>
		public bool GoToNextNonWhitespaceToken(ITextSnapshotReader stream)
		{
			while (stream.GoToNextToken())
			{
				if(!IsWhitespaceToken(stream.Token.Id))
				{
					return true;
				}
			}

			return false;
		}

		///<summary>Read the next token skipping space.
		///Returns false if a line break is encountered </summary>
		///<returns>option setting is completed</returns>
		public bool GoToNextNonWhitespaceTokenInLine(ITextSnapshotReader stream)
		{
			while (stream.GoToNextToken())
			{
				if (STTokenId.Newline == stream.Token.Id)
				{
					return false;
				}

				if (!IsWhitespace(stream.Token))
				{
					return true;
				}
			}

			return false;
		}

		///<summary>Read previous token skipping white space  </summary>
		///<returns>parameter setting is completed</returns>
		public bool GoToPreviousNonWhitespaceOrCommentToken(ITextSnapshotReader stream)
		{
			while (stream.GoToPreviousToken())
			{
				if(!IsWhitespaceToken(stream.Token.Id) &&
				   !IsCommentToken(stream.Token.Id) )
				{
					return true;
				}
			}

			return false;
		}

		///<summary>Read previous token skipping the blank </summary>
		///<returns>option setting is completed</returns>
		public bool GoToPreviousNonWhitespaceToken(ITextSnapshotReader stream)
		{
			while (stream.GoToPreviousToken())
			{
				if(!IsWhitespaceToken(stream.Token.Id))
				{
					return true;
				}
			}
			return false;
		}

		//////////////////////////////////////////
		// ITextSnapshotReader の Tokenのラッパー(一応)
		// ITextSnapshotReader の Token wrapper (temporarily)
		//////////////////////////////////////////

		///<summary>Determine whether the token is a comment </summary>
		///<returns>is comment token</returns>
		public bool IsComment(IToken token)
		{
			return IsCommentToken(token.Id);
		}

		///<summary>Determine whether the token is a blank </summary>
		///<returns>it is blank token</returns>
		public bool IsWhitespace(IToken token)
		{
			return IsWhitespaceToken(token.Id);
		}

        /// <summary>Return identifier of local label occurred in the current block in label comment window</summary>
        /// <param name="sender">event sender</param>
        /// <param name="args">identifier/block id</param>
        public void OnQueryParameterInfo(object sender, QueryParameterInfoEventArgs args)
        {
            queryParameterInfoHandler(sender, args);
        }

        /// <summary>エラー表示のオンオフを制御する
        /// Control on / off of error display</summary>
        public bool ErrorDisplayEnabled
        {
            get
            {
                CodeDocumentTaggerProvider<STParseErrorTagger> Errortagger
                           = GetService(typeof(CodeDocumentTaggerProvider<STParseErrorTagger>))
                             as CodeDocumentTaggerProvider<STParseErrorTagger>;

                // エラー表示が動いている場合
                // When error display is moving
                if (null != Errortagger)
                {
                    return true;
                }

                return false;
            }
            set
            {
                // オフを受け取った場合
                // When the off signal is received
                if (false == value)
                {
                    STParseErrorTagger Errortagger = null;

                    // サービスを切っておく
                    // Turn off service
                    CodeDocumentTaggerProvider<STParseErrorTagger> ErrortaggerPrivider
                              = GetService(typeof(CodeDocumentTaggerProvider<STParseErrorTagger>))
                                as CodeDocumentTaggerProvider<STParseErrorTagger>;

                    // エラー表示の切り替え
                    // Switch of error display
                    if (null != ErrortaggerPrivider)
                    {
                        Errortagger = ErrortaggerPrivider.GetTagger<ISquiggleTag>(Document) as STParseErrorTagger;
                        if (null != Errortagger)
                        {
                            Errortagger.Close();
                        }
                    }

                    // Unregister the service
                    UnregisterService<CodeDocumentTaggerProvider<STParseErrorTagger>>();
                    return;
                }

                // Register Error creator
                RegisterService(new CodeDocumentTaggerProvider<STParseErrorTagger>(typeof(STParseErrorTagger)));
            }
        }

        /// <summary>再解析を促します</summary>
        /// <param name="document">対象の解析を促す場合は対象のドキュメントを指定する</param>
        public void PrepareParse(IEditorDocument document)
        {
            STTokenTagger enableTagger = null;
            STTokenTaggerProvider tokenProvider = GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
            // Nothing happens unless a token tagger provider is registered for the document.
            if (null != tokenProvider)
            {
                enableTagger = tokenProvider.GetTagger<ITokenTag>(document) as STTokenTagger;
                if (null != enableTagger)
                {
                    enableTagger.PrepareParse(document.CurrentSnapshot);
                }
            }
        }

        /// <summary>シンタックスハイライトを変更します</summary>
        /// <param name="document">対象のドキュメントを指定する</param>
        public void ClearSemanticHighlight(IEditorDocument document)
        {
            STTokenTagger enableTagger = null;
            STTokenTaggerProvider tokenProvider = GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
            if (null != tokenProvider)
            {
                enableTagger = tokenProvider.GetTagger<ITokenTag>(document) as STTokenTagger;
                if (null != enableTagger)
                {
                    enableTagger.ClearSemanticHighlight();
                }
            }
        }


        #endregion

    }
}
