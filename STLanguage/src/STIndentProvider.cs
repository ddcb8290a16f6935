/*
 * Computes indentation for the block keywords If, While, Case, For and Repeat and their End forms,
 * in two ways. When a new line is indented, GetIndentAmount reads the first token of the line. A
 * start keyword adds one tab width; an end keyword is matched back to its start keyword, and both
 * lines are aligned with it. After a paste or snippet insertion, OnDocumentTextChanged builds a
 * table of each line's indent and leading token, and CalcIndentAmount computes target indents for
 * the inserted rows. The inserted text is then rebuilt with tabs and spaces and put back as one
 * AutoFormat replacement.
 */
using System;
using System.Text;

using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using Mileria.TextEditCtrl.STLanguage;
using System.Diagnostics;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    public class STIndentProvider : IIndentProvider, IEditorDocumentTextChangeEventSink, ISTIndentProvider
    {
        public IndentMode Mode
        {
            get
            {
                return this.IndentMode;
            }
        }
        public IndentMode IndentMode { get; set; }

        public STIndentProvider()
        {
            IndentMode = IndentMode.None;
        }

        /// <summary>
        /// Text change notifications from the editor go to the private handlers; only the changed
        /// handler does any work.
        /// </summary>
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            this.OnDocumentTextChanged(editor, e);
        }
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
            this.OnDocumentTextChanging(editor, e);
        }

        /// <summary>
        /// インデント数計算
        /// </summary>
        /// <param name="snapshotOffset">現在の行のスナップショットオフセット</param>
        /// <param name="defaultAmount">デフォルトのインデント数</param>
        /// <returns>インデント数</returns>
        #region *** 日本語 ***
/// ***************************************************************************
/// <summary>
/// インデント数計算
/// </summary>
/// <param name="snapshotOffset">現在の行のスナップショットオフセット</param>
/// <param name="defaultAmount">デフォルトのインデント数</param>
/// <returns>インデント数</returns>
/// ***************************************************************************
        #endregion
        public int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount)
        {

            // Read-only documents keep the editor's proposed indent untouched.
            if (snapshotOffset.Snapshot.Document.IsReadOnly)
                return defaultAmount;

            bool IsAutoIndentflag = false;

            // The reader starts at the beginning of the line that holds the offset, and leading
            // whitespace tokens are skipped so that the first real token decides the indent. A
            // line with no token after that keeps defaultAmount.
            ITextSnapshotReader stream = snapshotOffset.Snapshot.GetReader(snapshotOffset.Line.StartOffset);

            while (stream.Token != null && stream.Token.Id == STReservedWordsTokenTypes.WhiteSpace)
                if (!stream.GoToNextToken())
                    break;
            if (stream.Token == null)
                return defaultAmount;

            // Adjustment applies only when that first token is a block keyword and the offset lies
            // at or after its end. Pressing Enter before or inside the keyword therefore leaves
            // the default alone.
            if (this.IsAutoIndentToken(stream.Token.Id) && snapshotOffset.Offset >= stream.Token.EndOffset)
                IsAutoIndentflag = true;

            // The keyword's row is captured now because FindStartTag moves the reader backwards.
            int iRow = stream.Token.StartPosition.Line;

            if (IsAutoIndentflag)
            {
                bool bStartTag = false;
                switch (stream.Token.Id)
                {
                    case STReservedWordsTokenTypes.EndIfReservedWord:
                        bStartTag = this.FindStartTag(stream, "IfReservedWord", "EndIfReservedWord"); break;
                    case STReservedWordsTokenTypes.EndWhileReservedWord:
                        bStartTag = this.FindStartTag(stream, "WhileReservedWord", "EndWhileReservedWord"); break;
                    case STReservedWordsTokenTypes.EndCaseReservedWord:
                        bStartTag = this.FindStartTag(stream, "CaseReservedWord", "EndCaseReservedWord"); break;
                    case STReservedWordsTokenTypes.EndForReservedWord:
                        bStartTag = this.FindStartTag(stream, "ForReservedWord", "EndForReservedWord"); break;
                    case STReservedWordsTokenTypes.EndRepeatReservedWord:
                        bStartTag = this.FindStartTag(stream, "RepeatReservedWord", "EndRepeatReservedWord"); break;
                    // Only the five start keywords reach this case, because IsAutoIndentToken
                    // admits just start and end keywords. They push the new line one tab width
                    // deeper: with TabSize 4, a default of 8 becomes 12.
                    default:
                        {
                            //DefaultAmount
                            defaultAmount += snapshotOffset.Snapshot.Document.TabSize;
                        }
                        break;
                }
                // On a match the reader sits on the start keyword, so that line's indent becomes
                // the result. It is also written back to the end keyword's own line, pulling that
                // line out to the start line's column. An unmatched end keyword keeps the default.
                if (bStartTag)
                {
                    defaultAmount = stream.SnapshotLine.IndentAmount;
                    snapshotOffset.Snapshot.Lines[iRow].IndentAmount = defaultAmount;
                }
            }
            return defaultAmount;
        }

        #region ***** 日本語 *****
        /// ***************************************************************************
        /// <summary>   
        /// 変更通知時の処理
        /// </summary>   
        /// <param name="editor">新しい変更が適用されたエディタ オブジェクト</param>
        /// <param name="e">スナップショットによる変更通知のイベント情報</param>
        /// ***************************************************************************
        #endregion
        private void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // Only changes made through the editor's active view are handled.
            if (e.TextChange.Source != editor.ActiveView)
                return;

            STDynamicSyntaxLanguage lang = editor.Document.Language as STDynamicSyntaxLanguage;
            // Undo and redo are left as they were. Formatting also needs the document language to
            // be STDynamicSyntaxLanguage with AutoFormatEnabled set.
            if (e.TextChange.IsUndo || e.TextChange.IsRedo || lang == null || lang.AutoFormatEnabled == false)
                return;

            // Only pastes and code snippet insertions are reformatted. The replacement made below
            // is tagged AutoFormat, so it does not come back through this branch.
            if (TextChangeTypes.Paste == e.TextChange.Type ||
                TextChangeTypes.InsertCodeSnippetTemplate == e.TextChange.Type)
            {
                // A change is skipped if it has no operation, if its first operation inserts
                // nothing, or if it has several operations; the rest of the method works on
                // Operations[0] alone.
                if (e.TextChange.Operations.Count == 0 ||
                    e.TextChange.Operations[0].HasInsertion == false)
                    return;
                if (1 < e.TextChange.Operations.Count)
                    return;
                // The table is built from the new snapshot, so inserted lines already appear in it
                // with the indent they were pasted with.
                var LineInfo = this.GetLeftMostTokenInfo(e);

                var arrChanged = e.TextChange.Operations[0].InsertedText.Split('\n');
                System.Text.StringBuilder sb = new System.Text.StringBuilder(e.TextChange.Operations[0].InsertedText.Length);
                bool LastLineBlank = false;
                // Text that ends in a newline splits into a final empty element. LastLineBlank
                // drops that row from the range and keeps the trailing newline when the text is
                // rebuilt.
                if (string.IsNullOrEmpty(arrChanged[arrChanged.Length - 1]))
                {
                    LastLineBlank = true;
                }
                int startPosChar = e.NewSnapshot.OffsetToPosition(e.TextChange.Operations[0].StartOffset).Character;
                int iStartRow = e.TextChange.Operations[0].StartPosition.Line;
                // If the insertion starts mid-line, its first piece joins existing text and is
                // copied unchanged, and reindenting begins on the next row. Pasting text with no
                // newline at column 5 adds no line, so iStartRow ends one past iEndRow, the loop
                // is skipped and nothing is replaced.
                if (startPosChar != 0)
                {
                    iStartRow += 1;
                    sb.Append(arrChanged[0]);
                    if (-1 != e.TextChange.Operations[0].InsertedText.IndexOf('\n'))
                        sb.Append("\n");
                }
                int iEndRow = e.TextChange.Operations[0].StartPosition.Line + e.TextChange.Operations[0].LinesInserted;
                if (LastLineBlank)
                    iEndRow--;
                // Target indents for the inserted rows are written into LineInfo in place.
                // Afterwards LineInfo[i].Item1 is the wanted amount for row i, not its current
                // one.
                CalcIndentAmount(iStartRow, iEndRow, LineInfo, editor.Document.TabSize);
                for (int i = iStartRow; i <= iEndRow; i++)
                {
                    // Index maps a snapshot row to its piece of the inserted text: the first row
                    // handled is piece 0 for an insertion at column 0 and piece 1 otherwise.
                    int Index = i - e.TextChange.Operations[0].StartPosition.Line;
                    bool UseSnippet = TextChangeTypes.InsertCodeSnippetTemplate == e.TextChange.Type;
                    // Snippet lines always get the computed indent prepended to their text as it
                    // is. A pasted line is changed only when it is not blank and its current
                    // indent differs; it then loses its own leading tabs and spaces first.
                    bool builderFlg = !UseSnippet && e.NewSnapshot.Lines[i].IndentAmount != LineInfo[i].Item1 && !string.IsNullOrWhiteSpace(arrChanged[Index]);
                    if (builderFlg)
                    {
                        arrChanged[Index] = arrChanged[Index].TrimStart(' ', '\t');
                    }
                    if (UseSnippet || builderFlg)
                    {
                        // The amount is written as whole tabs plus leftover spaces: with TabSize
                        // 4, an amount of 10 gives two tabs and two spaces.
                        arrChanged[Index] = new string('\t', LineInfo[i].Item1 / editor.Document.TabSize)
                            + new string(' ', LineInfo[i].Item1 % editor.Document.TabSize)
                            + arrChanged[Index];
                    }
                    sb.Append(arrChanged[Index]);
                    // Every rebuilt row but the last is followed by a newline; the last gets one
                    // only when the pasted text ended with one.
                    if (i != iEndRow || LastLineBlank)
                        sb.Append("\n");
                }
                var ret = sb.ToString();
                // The document is changed only when rebuilding altered the text. The replacement
                // covers exactly the inserted span, keeps the selection and carries the active
                // view as its source.
                if (ret != e.TextChange.Operations[0].InsertedText)
                {
                    try
                    {
                        TextChangeOptions option = new TextChangeOptions();
                        option.RetainSelection = true;
                        option.Source = editor.ActiveView;
                        editor.Document.ReplaceText(TextChangeTypes.AutoFormat,
                                                     e.TextChange.Operations[0].StartOffset,
                                                     e.TextChange.Operations[0].InsertionEndOffset - e.TextChange.Operations[0].StartOffset,
                                                     ret,
                                                     option);
                    }
                    catch (Exception exp)
                    {
                        // A failed replacement is only written to debug output, and the pasted
                        // text stays as it was.
                        Debug.WriteLine(exp.Message);
                    }
                }
            }
        }
        #region ***** 日本語 *****
        /// ***************************************************************************
        /// <summary>   
        /// 変更前の通知を処理
        /// </summary>   
        /// <param name="editor">新しい変更が適用される前のエディタ オブジェクト</param>
        /// <param name="e">変更前のスナップショットの変更通知のイベント情報</param>
        /// ***************************************************************************
        #endregion
        private void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }

        private Tuple<int, int>[] GetLeftMostTokenInfo(EditorSnapshotChangedEventArgs e)
        {
            // One entry per snapshot line holds (indent amount, token id of the first
            // non-whitespace token). Lines that are blank or whose first token lies on another
            // line get (0, -1).
            var ret = new Tuple<int, int>[e.NewSnapshot.Lines.Count];
            ITextSnapshotReader stream = new STAutoFomatReader(e.NewSnapshot, e.NewSnapshot.GetReader(0).BufferReader);
            STDynamicSyntaxLanguage lang = stream.Language as STDynamicSyntaxLanguage;
            for (int i = 0; i < e.NewSnapshot.Lines.Count; i++)
            {
                ITextSnapshotLine line = e.NewSnapshot.Lines[i];
                stream.Offset = line.StartOffset;
                bool result = true;
                if (lang.IsWhitespace(stream.Token) == true)
                    result = lang.GoToNextNonWhitespaceTokenInLine(stream);
                if (result && stream.SnapshotLine.Index == i)
                    ret[i] = new Tuple<int, int>(line.IndentAmount, stream.Token.Id);
                else
                    ret[i] = new Tuple<int, int>(0, -1);
            }
            return ret;
        }

        /// ***************************************************************************
        /// <summary>
        /// インデント数計算
        /// </summary>
        /// <param name="iStartRow">開始行数</param>
        /// <param name="iEndRow">終了行数</param>
        /// <param name="lineInfo">左端トークン情報リスト</param>
        /// <param name="tabSize">タブ数</param>
        /// <return>なし</return>
        /// ***************************************************************************
        private void CalcIndentAmount(int iStartRow, int iEndRow, Tuple<int, int>[] lineInfo, int tabSize)
        {
            for (int i = iStartRow; i <= iEndRow; i++)
            {
                int indentAmount = lineInfo[i].Item1;
                // Row 0 keeps its own indent. Any other row takes the indent of the row above,
                // plus one tab width when that row begins with a start keyword.
                if (i != 0)
                {
                    int prev = i - 1;
                    // Blank rows, marked -1, are stepped over only while they lie above the
                    // inserted range and below row 0. Inside the range, the row above already
                    // holds an amount computed on the previous pass.
                    while (prev > 0 && prev < iStartRow && lineInfo[prev].Item2 == -1)
                        prev--;
                    indentAmount = lineInfo[prev].Item1;
                    if (this.IsStartTag(lineInfo[prev].Item2))
                    {
                        indentAmount += tabSize;
                    }
                }
                // A row that begins with an end keyword is aligned with its matching start row
                // instead. With TabSize 4, an If row at 0 gives the next row 4; an EndIf row after
                // that also gets 4 first, then 0 from the match.
                int sTag = this.FindStartTag(i, lineInfo);
                if (-1 != sTag)
                    indentAmount = sTag;
                lineInfo[i] = new Tuple<int, int>(indentAmount, lineInfo[i].Item2);
            }
        }

        /// ***************************************************************************
        /// <summary>
        /// スタート文字か？
        /// </summary>
        /// <param name="tokenID">トークンID</param>
        /// <return>判定結果(true : スタート, false : スタート以外)</return>
        /// ***************************************************************************
        private bool IsStartTag(int tokenID)
        {
            // Only the five opening block keywords count; GetStartTag maps their End forms back to
            // them.
            switch (tokenID)
            {
                case STReservedWordsTokenTypes.IfReservedWord: return true;
                case STReservedWordsTokenTypes.WhileReservedWord: return true;
                case STReservedWordsTokenTypes.CaseReservedWord: return true;
                case STReservedWordsTokenTypes.ForReservedWord: return true;
                case STReservedWordsTokenTypes.RepeatReservedWord: return true;
            }
            return false;
        }

        /// ***************************************************************************
        /// <summary>
        /// スタート文字のIDを取得
        /// </summary>
        /// <param name="tokenID">トークンID</param>
        /// <return>スタート文字のID</return>
        /// ***************************************************************************
        private int GetStartTag(int tokenID)
        {
            switch (tokenID)
            {
                case STReservedWordsTokenTypes.EndIfReservedWord: return STReservedWordsTokenTypes.IfReservedWord;
                case STReservedWordsTokenTypes.EndWhileReservedWord: return STReservedWordsTokenTypes.WhileReservedWord;
                case STReservedWordsTokenTypes.EndCaseReservedWord: return STReservedWordsTokenTypes.CaseReservedWord;
                case STReservedWordsTokenTypes.EndForReservedWord: return STReservedWordsTokenTypes.ForReservedWord;
                case STReservedWordsTokenTypes.EndRepeatReservedWord: return STReservedWordsTokenTypes.RepeatReservedWord;
            }
            // -2 marks a token that is not an end keyword; FindStartTag turns it into -1.
            return -2;
        }
        /// ***************************************************************************
        /// <summary>
        /// スタートトークンを検索
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="lineInfo">左端トークン情報リスト</param>
        /// <return>スタートトークンのインデント数(-1 : 検索に失敗)</return>
        /// ***************************************************************************
        private int FindStartTag(int iRow, Tuple<int, int>[] lineInfo)
        {
            // Walks upward from the row above, keeping a nesting count. A row that starts with the
            // same end keyword adds a level, and one that starts with the matching start keyword
            // removes one. The start row that brings the count to zero supplies its indent; rows
            // inside the inserted range hold amounts computed earlier in the pass.
            int seekTag = GetStartTag(lineInfo[iRow].Item2);
            int nestIndex = lineInfo[iRow].Item2;
            int tagCount = 1;
            if (-2 == seekTag)
                return -1;
            iRow--;
            for (; 0 <= iRow; iRow--)
            {
                if (lineInfo[iRow].Item2 == seekTag)
                {
                    if (0 == --tagCount)
                        return lineInfo[iRow].Item1;
                }
                else if (lineInfo[iRow].Item2 == nestIndex)
                {
                    tagCount++;
                }
            }
            return -1;
        }
        /// <summary>
        /// Steps backwards from the end keyword over whitespace and comments, compares token keys
        /// as strings, and counts nesting as the row-based overload does. On true the reader is
        /// left on the matching start keyword, and GetIndentAmount reads that keyword's line; false
        /// means no earlier token closed the count.
        /// </summary>
        private bool FindStartTag(ITextSnapshotReader stream, string szStartTag, string szEndTag)
        {

            STDynamicSyntaxLanguage dynLang = stream.Language as STDynamicSyntaxLanguage;

            int count = 1;
            while (dynLang.GoToPreviousNonWhitespaceOrCommentToken(stream))
            {

                if (stream.Token.Key == szStartTag)
                {
                    if (0 == --count)
                    {
                        return true;
                    }
                }
                else if (stream.Token.Key == szEndTag)
                    count++;
            }

            return false;
        }

        private bool IsAutoIndentToken(int TokenID)
        {
            switch (TokenID)
            {
                case STReservedWordsTokenTypes.IfReservedWord:
                case STReservedWordsTokenTypes.WhileReservedWord:
                case STReservedWordsTokenTypes.CaseReservedWord:
                case STReservedWordsTokenTypes.ForReservedWord:
                case STReservedWordsTokenTypes.RepeatReservedWord:
                case STReservedWordsTokenTypes.EndIfReservedWord:
                case STReservedWordsTokenTypes.EndWhileReservedWord:
                case STReservedWordsTokenTypes.EndCaseReservedWord:
                case STReservedWordsTokenTypes.EndForReservedWord:
                case STReservedWordsTokenTypes.EndRepeatReservedWord:
                    return true;
            }
            return false;
        }
    }
}
