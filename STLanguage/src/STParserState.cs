/*
 * Carries the bookkeeping the Structured Text parser fills in while it parses: a symbol index
 * keyed by text position, relation maps between symbols, and a temporary dataflow cache. Before
 * registering symbols, callers steer where each dataflow entry goes by setting SyntaxKind,
 * arrayElementsCounter and the dataflowArgumentCache stack. The indexer methods write an index
 * entry and then pass its access type to AddDataflowCache, which decides whether the key is
 * dropped, stored as a call argument or kept as a right-hand value. The three dictionaries are
 * created lazily and exposed as non-generic IDictionary. ReportError filters diagnostics so that
 * only a fixed set of error descriptions reaches the base parser state.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Parsing.LLParser;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;
using Mileria.TextEditCtrl.SymbolPos;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.TextEditCtrl.STLanguage.Parser {
    /// <summary>
    /// Represents a parsing state for the Structured Text Language.
    /// </summary>
    internal class STParserState : ParserState {
        /// <summary>
        /// Tells AddDataflowCache how to treat a symbol met now. ControlStatementConditions
        /// suppresses caching, and AssignmentRhs collects keys in assignmentRhsOffsets.
        /// </summary>
        public enum SyntaxKinds {
            UnKnown = 0,
            AssignmentRhs = 1,
            ControlStatementConditions = 2,
        }

        /// <summary>
        /// Callers set this before registering symbols, because AddDataflowCache reads it on each
        /// call.
        /// </summary>
        internal STParserState.SyntaxKinds SyntaxKind { get; set; }

        /// <summary>
        /// An DocumentEx associated with the language.
        /// </summary>
        public DocumentEx Document;

        /// <summary>
        /// An STDynamicSyntaxLanguage associated with the language.
        /// </summary>
        public STDynamicSyntaxLanguage Language;

        /// <summary>
        /// Maps a position key to (name, variable type, used type, access type, length); AddIndexer
        /// shows how the key is built.
        /// </summary>
        private Dictionary<UInt64, Tuple<string, int, int, int, int>> indexData;
        /// <summary>
        /// Both relation maps go from an index key, to a relation kind, to a list of related keys.
        /// AddRelationData and AddDataflowRelationData fill them.
        /// </summary>
        private Dictionary<UInt64, Dictionary<string, List<UInt64>>> relationData;
        private Dictionary<UInt64, Dictionary<string, List<UInt64>>> dataflowRelationData;
        /// <summary>
        /// True while at least one argument context is pushed on dataflowArgumentCache; it switches
        /// AddDataflowCache into argument collection.
        /// </summary>
        internal bool IsAnalyzingParamAssignment { get { return 0 == this.dataflowArgumentCache.Count ? false : true; } }
        internal Stack<DataflowArgumentInfo> dataflowArgumentCache = new Stack<DataflowArgumentInfo>();

        /// <summary>
        /// Only AddDataflowCache fills this, while SyntaxKind is AssignmentRhs. The keys stay until
        /// ClearAssignmentRhsOffsets empties the list.
        /// </summary>
        internal List<UInt64> assignmentRhsOffsets = new List<UInt64>();
        internal UInt64 assignmentLhsOffset;
        /// <summary>
        /// Any non-zero value makes AddDataflowCache skip registration, as for symbols inside array
        /// subscripts.
        /// </summary>
        internal UInt64 arrayElementsCounter;

        /// <summary>
        /// Used as a stack: RemoveTokenObservers and PopTokenObservers both work on the last
        /// element.
        /// </summary>
        internal List<VariableData> TokenObservers = new List<VariableData>();

        internal Stack<FbFunInfo> fbfuncInfoStack = new Stack<FbFunInfo>();
        internal Stack<int> usedTypesStack = new Stack<int>();

        internal IToken stringIiteralStartToken;
        internal string numericTypedLiteralTokenText = "";
        internal TextRange numericTypedLiteralTokenRange = new TextRange();

        /// <summary>
        /// Initializes a new instance of the STParserState class.
        /// </summary>
        /// <param name="parser">The ILLParser that owns the parser state.</param>
        /// <param name="tokenReader">The ITokenReader that will be used to read tokens.</param>
        /// <param name="astNodeBuilder">The IAstNodeBuilder to which parse events will be forwarded.</param>
        /// <param name="snapshot">The snapshot that will be parsed.</param>
        internal STParserState(ILLParser parser, ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot) :
            base(parser as ILLParser, tokenReader, astNodeBuilder, snapshot) {
            // Because the kind starts as UnKnown, symbols are neither suppressed nor collected as
            // right-hand values until a caller sets another kind.
            this.SyntaxKind = SyntaxKinds.UnKnown;
        }


        /// <summary>
        /// Created on first use, so a parse that indexes nothing never allocates it. Its Add throws
        /// when a key is already present.
        /// </summary>
        internal IDictionary IndexData {
            get {
                if (indexData == null) {
                    indexData = new Dictionary<UInt64, Tuple<string, int, int, int, int>>();
                }
                return indexData;
            }
        }

        internal IDictionary RelationData {
            get {
                if (relationData == null) {
                    relationData = new Dictionary<UInt64, Dictionary<string, List<UInt64>>>();
                }
                return relationData;
            }
        }

        internal IDictionary DataflowRelationData {
            get {
                if (this.dataflowRelationData == null) {
                    this.dataflowRelationData = new Dictionary<ulong, Dictionary<string, List<ulong>>>();
                }
                return this.dataflowRelationData;
            }
        }

        /// <summary>
        /// When the stack is empty, the first read pushes a placeholder FbFunInfo with null parts
        /// and key 0 but returns null. Every later read returns that placeholder.
        /// </summary>
        internal FbFunInfo AnalyzingFuncInfo {
            get {
                if (this.fbfuncInfoStack.Count == 0) {
                    fbfuncInfoStack.Push(new FbFunInfo(null, null, 0UL));
                    return null;
                }
                return this.fbfuncInfoStack.Peek();
            }
        }

        /// <summary>
        /// Peek throws on an empty stack, so read this only while IsAnalyzingParamAssignment is
        /// true.
        /// </summary>
        internal DataflowArgumentInfo AnalyzingDataflowArgumentInfo { get { return this.dataflowArgumentCache.Peek(); } }

        /// <summary>エラー情報を記録します。
        ///
        /// 以下のエラー情報のみ記録し、それ以外は記録しない。
        /// ・Expression
        /// ・ControlSyntax
        /// ・Statement
        /// ・Syntax
        /// ・Unregistered
        /// ・UnkonwnSubprogram
        /// </summary>
        /// <param name="parseError">ParseError</param>
        public override void ReportError(IParseError parseError) {
            // Only these six exact descriptions are passed on. Any other description, including
            // one set through ReportSyntaxError, is dropped without notice.
            if (parseError.Description != "Expression"
                && parseError.Description != "ControlSyntax"
                && parseError.Description != "Statement"
                && parseError.Description != "Syntax"
                && parseError.Description != "Unregistered"
                && parseError.Description != "UnkonwnSubprogram") {
                return;
            }

            base.ReportError(parseError);
        }

        /// <summary>Symbol情報を記録する</summary>
        private void AddIndexer(VariableData varData) {
            // The position comes from the current snapshot of the language's document.
            var textPosition = Language.Document.CurrentSnapshot.OffsetToPosition(varData.TextRange.StartOffset);

            var uiData = new Tuple<string, int, int, int, int>
                                    (varData.VariableName,
                                    varData.VariableType,
                                    varData.UsedType,
                                    varData.AccessType,
                                    varData.TextRange.EndOffset - varData.TextRange.StartOffset);

            var offsetKey = (ulong)textPosition.Line << 32 | (ulong)textPosition.Character;
            this.IndexData.Add(offsetKey, uiData);

            //データフロー用の一時キャッシュ
            this.AddDataflowCache(varData.IndexKey, uiData.Item4);
        }

        /// <summary>識別子のシンボル情報を登録する。
        ///
        /// Note:
        /// Declaration情報は、解析途中で求められないため、別ロジックにする。
        /// </summary>
        internal void AddIdentifierInfo(VariableData varData, List<Tuple<UInt64, int>> relations, bool safety) {
            if (relations != null && 0 < relations.Count) {
                // The first item of the last relation becomes the reference id; a null or empty
                // list leaves ReferenceId unchanged.
                varData.ReferenceId = relations[relations.Count() - 1].Item1;
            }
            // Kept with the symbol: a callee's safety flag is read again for its arguments.
            varData.IsSafety = safety;

            //APS token のclassificationダウン
            if (SymbolTypes.Device == varData.VariableType) {
                // スタイル固定しちゃダメ
                varData.SetHighlightingStyle(new ClassificationType("Device"));
                // Device, global label and local label symbols get a highlighting style and an
                // index entry. Functions get only an index entry, and any other variable type is
                // neither styled nor indexed.
                this.AddIndexer(varData);
            }
            //Global Label
            else if (SymbolTypes.GlobalLabel == varData.VariableType) {
                // A global label's style depends on the safety flag: StandardSafety when it is
                // set, GlobalLabel otherwise.
                varData.SetHighlightingStyle(new ClassificationType(safety ? "StandardSafety" : "GlobalLabel"));
                this.AddIndexer(varData);
                // Only labels feed the label span indicator, which pairs each name part with its
                // relation.
                this.AddLabelSpanIndicator(varData, relations);
            }
            //local label 
            else if (SymbolTypes.LocalLabel == varData.VariableType) {
                varData.SetHighlightingStyle(new ClassificationType("LocalLabel"));
                this.AddIndexer(varData);
                this.AddLabelSpanIndicator(varData, relations);
            }
            //Function ScanReference 
            else if (SymbolTypes.Function == varData.VariableType) {
                this.AddIndexer(varData);
            }

        }


        private void AddLabelSpanIndicator(VariableData varData, List<Tuple<UInt64, int>> relations) {
            DocumentEx doc = varData.Document;
            // Nothing is recorded unless the document syncs with labels and relation data exists.
            if (!doc.AutoSyncWithLabel || relations == null) {
                return;
            }
            SortedList<TextRange, Tuple<string, UInt64, int>> swLnos = doc.LabelSpanIndicator;
            List<Tuple<string, TextRange>> names = varData.NonArrayNameRanges;

            // relations and NonArrayNameRanges are walked in parallel, so the name list must have
            // at least as many entries as relations. Null relations are skipped.
            for (int i = 0; i < relations.Count; i++) {
                if (relations[i] != null) {

                    var name = names[i].Item1;
                    var range = names[i].Item2;

                    // A name that starts with K or k followed by a digit from 1 to 8 loses those
                    // two characters, and its range start moves by 2 to match. For example, K4M100
                    // at 10 to 16 becomes M100 at 12 to 16.
                    if (Regex.IsMatch(name, "^[kK][1-8]")) {
                        name = name.Substring(2);
                        range = new TextRange(range.StartOffset + 2, range.EndOffset);
                    }
                    // The first entry for a range wins, and later ones for the same range are not
                    // added.
                    if (!swLnos.ContainsKey(range)) {
                        swLnos.Add(range, new Tuple<string, UInt64, int>(name, relations[i].Item1, relations[i].Item2));
                    }
                }
            }
        }

        /// <summary>代入演算記号の右辺のオフセットを削除する
        /// </summary>
        internal void ClearAssignmentRhsOffsets() {
            this.assignmentRhsOffsets.Clear();
        }

        /// <summary>引数にあたるデータフローマップを登録する
        /// </summary>
        /// <param name="fbNameIndexKey">FB名の開始位置</param>
        internal void AddFbDataflowRelationData(UInt64 fbNameIndexKey) {
            // An Unkwoun access type on the current argument context records nothing.
            var accessType = this.AnalyzingDataflowArgumentInfo.m_accessType;
            if (AccessTypes.Unkwoun == accessType) {
                return;
            }
            // Each argument is linked from the function block name with CalledWith. An argument
            // whose own access type differed from the context's (flag false) also gets the
            // context's access type recorded, cast to UInt64.
            foreach (KeyValuePair<UInt64, bool> pair in this.AnalyzingDataflowArgumentInfo.ArgumentList) {
                this.AddDataflowRelationData(fbNameIndexKey, "CalledWith", pair.Key);
                if (!pair.Value) {
                    this.AddDataflowRelationData(pair.Key, "AccessType", (UInt64)accessType);
                }
            }
        }

        /// <summary>数値定数にあたるシンボルを登録する
        /// </summary>
        internal void AddNumericConstantIndexer(string tokenText,
                                                TextRange range) {

            // Numeric constants are indexed as read-only contact uses, keyed as in AddIndexer, and
            // cached under that same position key.
            var textPosition = Language.Document.CurrentSnapshot.OffsetToPosition(range.StartOffset);
            var uiData = new Tuple<string, int, int, int, int>(
                tokenText,
                SymbolTypes.NumericConstant,
                UsedTypes.Contact,
                AccessTypes.Read,
                range.Length);

            var offsetKey = (ulong)textPosition.Line << 32 | (ulong)textPosition.Character;
            this.IndexData.Add(offsetKey, uiData);

            //データフロー用の一時キャッシュ
            this.AddDataflowCache(offsetKey, uiData.Item4);
        }

        /// <summary>文字列定数にあたるシンボルを登録する
        /// </summary>
        internal void AddStringConstantIndexer(IToken startToken,
                                               IToken endToken) {

            // ""のみの定数はスキップする        
            if (string.IsNullOrWhiteSpace(Document.CurrentSnapshot.GetSubstring(endToken.TextRange.StartOffset, endToken.TextRange.Length))) {
                // The literal is skipped when the end token's text is empty or only whitespace.
                return;
            }

            // The indexed text and its length span from the start token through the end token.
            var textRange = TextRange.Union(startToken.TextRange, endToken.TextRange);

            string stringConstant = Document.CurrentSnapshot.GetSubstring(textRange.StartOffset, textRange.Length);

            var textPosition = Language.Document.CurrentSnapshot.OffsetToPosition(textRange.StartOffset);
            var uiData = new Tuple<string, int, int, int, int>(
                stringConstant,
                SymbolTypes.StringConstant,
                UsedTypes.Contact,
                AccessTypes.Read,
                textRange.Length);

            var offsetKey = (ulong)textPosition.Line << 32 | (ulong)textPosition.Character;
            this.IndexData.Add(offsetKey, uiData);

            //データフロー用の一時キャッシュ
            this.AddDataflowCache(offsetKey, uiData.Item4);
        }


        /// <summary>
        /// Reports a syntax error.
        /// </summary>
        internal void ReportSyntaxError(TextRange textRange, string message) {
            // This error survives ReportError only if message is one of the six descriptions that
            // method accepts.
            ParseError parseError = new ParseError();
            parseError.Description = message;
            parseError.PositionRange = Document.CurrentSnapshot.TextRangeToPositionRange(textRange);
            this.ReportError(parseError);
        }

        internal void RemoveTokenObservers() {
            // Drops the last observer. On an empty list the index is -1 and the call throws.
            this.TokenObservers.RemoveAt(this.TokenObservers.Count - 1);
        }

        internal VariableData PopTokenObservers() {
            // Returns the last observer and removes it, with the same non-empty precondition as
            // RemoveTokenObservers.
            VariableData tokenObserver = this.TokenObservers[this.TokenObservers.Count - 1];
            this.TokenObservers.Remove(tokenObserver);
            return tokenObserver;
        }

        /// <summary>
        /// 解析用構造情報
        /// </summary>
        public void AddRelationData(UInt64 indexKey, string relationKind, UInt64 relationKey) {
            var relations = this.RelationData;
            Dictionary<string, List<UInt64>> innnerMap = null;
            List<UInt64> relationsList = null;

            // The inner map and the list are each created on the first use of a key or kind. The
            // list keeps every key added, duplicates included.
            if (relations.Contains(indexKey)) {
                innnerMap = relations[indexKey] as Dictionary<string, List<UInt64>>;
            } else {
                innnerMap = new Dictionary<string, List<UInt64>>();
                relations.Add(indexKey, innnerMap);
            }

            if (innnerMap.ContainsKey(relationKind)) {
                relationsList = innnerMap[relationKind];
            } else {
                relationsList = new List<UInt64>();
                innnerMap.Add(relationKind, relationsList);
            }

            relationsList.Add(relationKey);
        }

        /// <summary>データフロー用の構造情報
        /// </summary>
        public void AddDataflowRelationData(UInt64 indexKey, string relationKind, UInt64 relationKey) {
            // Same get-or-create layout as AddRelationData, applied to the dataflow map.
            var relations = this.DataflowRelationData;
            Dictionary<string, List<UInt64>> innnerMap = null;
            List<UInt64> relationsList = null;

            if (relations.Contains(indexKey)) {
                innnerMap = relations[indexKey] as Dictionary<string, List<UInt64>>;
            } else {
                innnerMap = new Dictionary<string, List<UInt64>>();
                relations.Add(indexKey, innnerMap);
            }

            if (innnerMap.ContainsKey(relationKind)) {
                relationsList = innnerMap[relationKind];
            } else {
                relationsList = new List<UInt64>();
                innnerMap.Add(relationKind, relationsList);
            }

            relationsList.Add(relationKey);
        }

        /// <summary>データフローチェック用の一時キャッシュ
        /// <para>
        /// 準備系命令の引数についてもこの中で登録をする
        /// </para>
        /// </summary>
        /// <param name="accessType">AccessTypes Enum</param>
        public void AddDataflowCache(UInt64 indexKey, int accessType) {
            // 制御構文の条件文中に現れる変数は読込処理として登録しない
            if (STParserState.SyntaxKinds.ControlStatementConditions == this.SyntaxKind) {
                // The checks run in order: condition context, then array subscripts, then argument
                // collection, then right-hand side. The first match decides, so a symbol inside a
                // subscript within an argument is not collected as an argument.
                return;
            }
            //配列の添え字においても読込の変数参照は登録しない
            if (0UL != this.arrayElementsCounter) {
                return;
            }

            if (this.IsAnalyzingParamAssignment) {
                // Each argument stores whether its access type equals the context's.
                // AddFbDataflowRelationData later uses a false flag to record the context's access
                // type.
                var isEqualAccessType = this.AnalyzingDataflowArgumentInfo.m_accessType == accessType;
                this.AnalyzingDataflowArgumentInfo.ArgumentList.Add(indexKey, isEqualAccessType);
                return;
            }

            // もし右辺値だったら保存しておく。
            if (STParserState.SyntaxKinds.AssignmentRhs == this.SyntaxKind) {
                // Outside the cases above, a key is cached only when SyntaxKind is AssignmentRhs.
                this.assignmentRhsOffsets.Add(indexKey);
            }
        }
    }

}
