/*
 * Part of the structured-text editor control that answers questions about analysed source and
 * routes editor commands to services. Indexing entries are keyed by a packed position, with the
 * row in the upper 32 bits and the column in the lower 32 bits, and Item5 of each entry is added
 * to the key as its length. The filters below narrow these entries to one line, to the selection
 * or to the caret, and follow relation data from one key to related keys. Help, auto-complete
 * token extraction, monitor, watch and FB property commands mostly delegate to textEditCtrl, the
 * analyzer, or services obtained from a fresh ServiceProvider. FinalizeEditor detaches the editor
 * from its analyzer and document, and Dispose releases every owned resource.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#region LEGACY_PARTS_LINK
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using GXW3CultureInfo = Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using StCodeAnalysisElement = System.Tuple<string, int, int, int, int>;
#endregion

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    using Exception = System.Exception;
    #region Members

    /// <summary>
    /// スト－ラクチャード・テキスト エディタコントロール
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    /// <seealso cref="Mileria.GXW3.Controller.Offline.AutoComplete.Managed.IAutoCompleteCallback" />
    public partial class StEditorControl : UserControl, IAutoCompleteCallback
    {
        #region インデックスデータ絞り込み
        /// <summary>
        /// インデックスデータを指定してインデックスデータを絞り込みし返します。
        /// </summary>
        /// <param name="indexingData">インデックスデータ</param>
        /// <param name="row">行位置情報</param>
        /// <returns>絞込みみしたインデックスデータ</returns>
        internal IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> RefineLineIndexingData(IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> indexingData, int row)
        {
            // The two keys bracket one row in the packed key space. For row 3, beginKey is 3 << 32
            // and endKey is 4 << 32, so any column on row 3 falls between them.
            var beginKey = ((ulong)row) << 32;
            var endKey = ((ulong)(row + 1)) << 32;
            // An entry is kept only if it starts on the row and its end (start plus Item5) does
            // not pass the start of the next row. For example, an entry at row 3 column 5 with
            // length 10 ends at (3 << 32) + 15 and is kept. The filter is deferred, so it runs
            // each time the result is enumerated.
            return indexingData
                .Where(data => beginKey <= data.Key &&
                    data.Key + (ulong)data.Value.Item5 <= endKey);
        }

        /// <summary>
        /// カーソル位置にあるインデックスデータを指定して絞込みを行なう
        /// </summary>
        /// <param name="indexingData">インデックスデータ</param>
        /// <param name="alwaysAcquire">0要素の時も範囲を返す</param>
        /// <returns>絞込みしたインデックスデータ</returns>
        internal IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> RefineCurrentIndexingData(IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> indexingData, bool alwaysAcquire = false)
        {
            // The selection is read from the left (main) view column only. When nothing is
            // selected, Begin is simply the caret position.
            var selectedRange = this.textEditCtrl.GetSelectedRange(Mileria.TextEditCtrl.ViewColumn.Left);

            // With a real selection, entries are first filtered by the selected range; the caret
            // lookup below is only a fallback.
            if (0 != selectedRange.Length)
            {
                var result = this.RefineRangeIndexingData(indexingData, selectedRange);
                // Without alwaysAcquire, the range result is returned as is, even when it is
                // empty.
                if (!alwaysAcquire)
                {
                    return result;
                }
                // With alwaysAcquire, an empty or null range result falls through to the caret
                // lookup, so the caller still gets the entry under the selection start. Count()
                // enumerates the deferred query once here.
                if (result != null && 0 < result.Count())
                {
                    return result;
                }
            }

            // The caret is packed the same way as the keys. Row 2, column 7 becomes (2 << 32) + 7.
            var caretKey = (((ulong)selectedRange.Begin.Row) << 32) + ((ulong)selectedRange.Begin.Column);
            // Entries whose span contains the caret are kept, with both ends inclusive, so a caret
            // just after the last character still hits. Ordering by length and taking one returns
            // the shortest, innermost entry. For example, with spans 5..9 and 0..20 around column
            // 7, the 5..9 entry wins. The result is empty when nothing covers the caret.
            IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> temp =
                indexingData
                    .Where(data => data.Key <= caretKey && caretKey <= data.Key + (ulong)data.Value.Item5)
                    .OrderBy(data => data.Value.Item5)
                        .Take(1);
            return temp;
        }
        #endregion

        /// <summary>
        /// 関係情報ごとの行情報をインデックスデータから取得します。<br />
        /// 指定した関係が存在しない場合は何も返しません。
        /// </summary>
        /// <param name="sourceIndex">ソース位置</param>
        /// <param name="relationKind">検索する関係情報</param>
        /// <returns>インデックスデータ</returns>
        internal IEnumerable<KeyValuePair<ulong, StCodeAnalysisElement>> GetRelationIndexingData(ulong sourceIndex, List<string> relationKind)
        {
            // RelationData maps a source key to relation kinds, and each kind maps to a list of
            // related keys into IndexingData.
            Dictionary<string, List<ulong>> relationMap;
            // An unknown source key yields an empty list rather than null, so callers can
            // enumerate the result directly.
            if (!m_programSource.RelationData.TryGetValue(sourceIndex, out relationMap))
            {
                return new List<KeyValuePair<ulong, StCodeAnalysisElement>>();
            }
            IEnumerable<ulong> keyList;

            // When specific kinds are requested, only kinds present in the map contribute, and
            // unknown kinds are skipped silently. A kind listed twice contributes its keys twice.
            if (null != relationKind && 0 < relationKind.Count)
            {
                keyList = relationKind.Where(kind => relationMap.ContainsKey(kind)).SelectMany(kind => relationMap[kind], (kind, keys) => keys);
            }
            else
            {
                // A null or empty kind list means every relation kind of the source contributes
                // its keys.
                keyList = relationMap.Where(relation => true).SelectMany(relation => relation.Value, (relation, keys) => keys);
            }

            // The dictionary reference is taken now, but the query below is deferred. Lookups
            // happen when the caller enumerates, against this same dictionary object.
            var indexingData = m_programSource.IndexingData;
            // Related keys that have no indexing entry are dropped instead of failing the
            // dictionary lookup.
            var target = keyList.Where(key => indexingData.ContainsKey(key))
                .Select(key => new KeyValuePair<ulong, StCodeAnalysisElement>(key, indexingData[key]));

            return target;
        }

        /// <summary>
        /// 指定されたビュー列にフォーカスを移動する。
        /// </summary>
        /// <param name="mainView">メインビューの場合は真、サブビューの場合は偽。</param>
        public void Focus(bool mainView)
        {
            // Main view maps to the left view column and sub view to the right.
            textEditCtrl.Focus(mainView ? Mileria.TextEditCtrl.ViewColumn.Left : Mileria.TextEditCtrl.ViewColumn.Right);
        }

        /// <summary>
        /// 次のコントロールにフォーカスを設定(TABキー)
        /// </summary>
        public virtual void FocusNext()
        {
            textEditCtrl.FocusNext();
        }

        /// <summary>
        /// 前のコントロールにフォーカスを設定(TABキー+SHIFTキー)
        /// </summary>
        public virtual void FocusPrevious()
        {
            textEditCtrl.FocusPrevious();
        }

        /// <summary>
        /// 指定したウィンドウハンドルが本コントロールの子ウィンドウなのかを判定する
        /// </summary>
        /// <param name="hwnd">ウィンドウハンドル</param>
        /// <returns>指定したハンドルが本コントロールの子ウィンドウ場合はtrue、それ以外の場合は false を返す</returns>
        public bool IsAncestorOf(IntPtr hwnd)
        {
            // Uses this control's window handle as the parent. Reading Handle forces the WinForms
            // handle to be created if it does not exist yet.
            return IsChild(this.Handle, hwnd);
        }

        /// <summary>
        /// 指定したウィンドウハンドルがスクロールバーのハンドルか判定する
        /// </summary>
        /// <param name="hwnd">ウィンドウハンドル</param>
        public bool IsScrollbarHandle(IntPtr hwnd)
        {
            return this.textEditCtrl.IsScrollbarHandle(hwnd);
        }

        /// <summary>
        /// 指定したメッセージを GXW3 タイトルとともに表示する。
        /// </summary>
        /// <param name="stringId">メッセージ文字列 ID</param>
        public void ShowErrorMessage(GXW3StringID stringId)
        {
            // The text is looked up by ID in the resource table, so the shown message follows the
            // UI language. The dialog has one OK button and an error icon.
            MessageBox.Show(
                ResourceAdapter.Instance.GetString(stringId),
                ResourceAdapter.Instance.GetGXW3Title(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1
            );
        }

        /// <summary>
        /// 「システムに不当な処理が発生しました。」のメッセージを GXW3 タイトルとともに表示する。
        /// </summary>
        public void ShowErrorMessage()
        {
            // Falls back to the common exception message ID.
            ShowErrorMessage((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION);
        }

        /// <summary>
        /// ヘルプ実行
        /// </summary>
        public void OnHelp()
        {
            // フォーカスが無い場合は実行しない
            if (!this.textEditCtrl.ActiveControl.ContainsFocus)
            {
                // Help applies only while the text editor's active view actually holds focus.
                return;
            }

            string strChkWord = string.Empty;
            string strErrMsg = string.Empty;

            // Stays true unless a help service call reports failure, so the error box further down
            // appears only after a failed call.
            bool bHelpEnable = true;

            // カーソルから開始位置
            int iOffset = 0;

            // Serviceプロバイダ生成
            ServiceProvider serviceProvider = new ServiceProvider();

            // ヘルプ
            IEManualController iHelpIf = null;
            // The e-manual controller is requested before the token is known, because the function
            // and device branches below both use it.
            serviceProvider.ProvideService(out iHelpIf);

            // The merged identifier under the caret, dotted parts included, picks the help topic.
            // If no identifier is found, nothing is shown.
            if (this.textEditCtrl.GetSelectedIdentifierToken(true, ref strChkWord, ref iOffset, false))
            {
                // The candidates are checked in order: user or library POU first, then function
                // name, then device string. The first match decides, and a result of 0 means no
                // POU element was resolved.
                ulong fbFunId = this.m_analyzer.GetFbFunElementId(strChkWord, false, true, true, true);
                IPou pou = null;
                if (fbFunId != 0)
                {
                    using (ElementFinder finder = new ElementFinder())
                    {
                        pou = finder.FindPouElement(fbFunId);
                    }
                }
                if (null != pou)
                {
                    // The POU branch leaves bHelpEnable true, so no error box follows it.
                    this.DispHelpFileAndEManual(pou);
                }
                else if (this.m_analyzer.IsFunction(strChkWord))
                {
                    bHelpEnable = iHelpIf.DispHelpCMD(strChkWord, out strErrMsg, false);
                }
                else if (this.m_analyzer.IsDeveiceString(strChkWord))
                {
                    // The token is upper-cased with the current culture before the substring
                    // tests. A special relay match is checked before a special register match.
                    if (strChkWord.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(specialRelay))
                    {
                        bHelpEnable = iHelpIf.DispHelpSM(strChkWord, out strErrMsg);
                    }
                    else if (strChkWord.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(specialRegister))
                    {
                        // For a special register, anything from the first period onward (a bit
                        // suffix) is cut off, so the help is looked up by the register name alone.
                        int iCut = strChkWord.IndexOf('.');
                        if (iCut != -1)
                        {
                            strChkWord = strChkWord.Remove(iCut);
                        }
                        bHelpEnable = iHelpIf.DispHelpSD(strChkWord, out strErrMsg);
                    }
                }
                // An error box is shown only when a help call returned false and also supplied a
                // message.
                if (!bHelpEnable && !string.IsNullOrEmpty(strErrMsg))
                {
                    MessageBox.Show(
                        strErrMsg,
                        ResourceAdapter.Instance.GetGXW3Title(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1
                    );
                }
            }
        }

        /// <summary>
        /// エディタの終了処理を実行します。
        /// </summary>
        public virtual void FinalizeEditor()
        {
            // The same four analyzer handlers are also detached in Dispose. Detaching a handler
            // that is not attached has no effect on a C# event.
            var analyzer = this.textEditCtrl.GetAnalyzer();
            if (analyzer != null)
            {
                analyzer.QueryErrorMessage -= this.language_QueryErrorMessage;
                analyzer.QueryTooltipHint -= this.language_QueryTooltipHint;
                analyzer.QueryTemplate -= this.language_QueryTemplate;
                analyzer.QueryParameterInfo -= this.language_QueryParameterInfo;
            }

            // All five named line indicators are removed together, so no bookmark, breakpoint,
            // cross-reference, error or execution marks remain on the text control.
            this.textEditCtrl.RemoveLineIndicators(new HashSet<string>() { "BookmarkLineIndicator", "BreakpointLineIndicator", "CrossReferenceLineIndicator", "ErrorLineIndicator", "ExecutingLineIndicator" });

            // Called last, after the handlers and indicators are gone. Derived editors can
            // override it to add their own restore steps.
            this.RestoreEditingSettings();
        }

        /// <summary>
        /// エディタの利用状態を解除した際の設定を行います。
        /// </summary>
        protected virtual void RestoreEditingSettings()
        {
            // The document may be unavailable; in that case there are no parse settings to
            // restore.
            var document = this.m_programSource.GetDocument();
            if (document != null)
            {
                // Lexical parsing is switched off and the semantic parse priority is reset, so the
                // document stops parsing for this editor.
                document.LexicalParsingEnabled = false;
                document.RestSemanticParsePriority();
            }
        }

        /// <summary>
        /// TextEditCtrlに対して表示要求を出す
        /// </summary>
        /// <param name="bShow">true:表示 false:非表示</param>
        protected virtual void _InitializeViewSub_TextEditCtrl_SetShowOutline(bool bShow)
        {
            // Outline visibility is applied only to the left (main) view column.
            this.textEditCtrl.SetShowOutline(bShow, Mileria.TextEditCtrl.ViewColumn.Left);
        }
        /// <summary>
        /// プリロード
        /// </summary>
        public void Preload()
        {
        }

        /// <summary>
        /// FB定義情報のヘルプファイル・要素説明書を参照する
        /// </summary>
        /// <param name="fbFunElement">POU要素</param>
        private void DispHelpFileAndEManual(IElement fbFunElement)
        {
            // Only FB and function POUs have help files or e-manuals; any other element type is
            // ignored.
            if (fbFunElement is IFbPou || fbFunElement is IFunPou)
            {
                ServiceProvider provider = new ServiceProvider();
                IEManualController eManual;
                provider.ProvideService(out eManual);
                // The help is opened only after the controller confirms that help exists for the
                // element ID, which avoids a failing open.
                if (eManual.CheckCanDispHelp(fbFunElement.ElemId))
                {
                    eManual.DispHelpFileAndEManual(fbFunElement.ElemId);
                }
            }
        }

        /// <summary>
        /// 現在の編集位置から補完対象の文字列を取得する。<br />
        /// 抽出結果の文字列については、GetSelectedIdentifierTokenの分け方とは異なるため、<br />
        /// 専用メソッドを用意して補足対象の文字列を取得する。<br />
        /// </summary>
        /// <param name="merge">ピリオドで区切られた文字列を１つの文字列とするかどうか</param>
        /// <param name="token">抽出結果の文字列</param>
        /// <param name="offset">抽出結果の文字列の位置</param>
        /// <param name="ignoreSubscriptList">真の場合、ブラケットで区切られたインデックスリストを無視する</param>
        /// <returns>抽出成功時にtrue、失敗時はfalse</returns>
        private bool GetSelectedTokenForAutoComplete(bool merge, ref string token, ref int offset, bool ignoreSubscriptList = true)
        {
            // The option decides how the token is extracted. When it is off, only the delegate
            // call in the else branch is used.
            bool bFind = this.m_option.IsOptionEffective(Option.Type.AutoCompleteVisibleComment);
            // Despite its name, this flag carries whether a token was found, and it is the value
            // the method returns.
            bool beingComment = false;
            if (bFind)
            {
                // まずGetSelectedIdentifierTokenを取得して、コメント表示中処理かを確認する
                beingComment = this.GetSelectedIdentifierToken(true, ref token, ref offset, true, ignoreSubscriptList);

                // Unlike the rest of this file, this path reads the row and caret from whichever
                // view column has focus.
                TextEditCtrl.ViewColumn focusViewColumn = this.textEditCtrl.FocusedViewColumn;

                string currentRowText = this.textEditCtrl.GetCurrentRowText(focusViewColumn);
                int currentLineStartOffset = this.textEditCtrl.GetCurrentRowStartOffset(focusViewColumn);
                // An empty row skips all rework, so the result of the first extraction is returned
                // unchanged.
                if (!string.IsNullOrEmpty(currentRowText))
                {
                    // コメント内文字列の場合は、再度取得しなおす
                    if (beingComment &&
                        -1 == token.LastIndexOf(':') &&
                        -1 == token.IndexOf('.'))
                    {
                        // A plain token (no colon, no period) that appears literally at its offset
                        // in the current row is treated as ordinary text. The flag is cleared so
                        // the manual extraction below rebuilds it around the caret.
                        if (currentLineStartOffset <= offset &&
                            offset <= currentLineStartOffset + currentRowText.Length &&
                            currentRowText.Substring(offset - currentLineStartOffset).IndexOf(token) == 0)
                        {
                            beingComment = false;
                        }
                    }

                    // When the caller does not want merging and the first extraction still stands,
                    // the token is fetched again without merging dotted parts.
                    if (!merge && beingComment)
                    {
                        token = "";
                        return this.GetSelectedIdentifierToken(false, ref token, ref offset, true, ignoreSubscriptList);
                    }
                    else if (!beingComment)
                    {
                        // カーソル前部分、カーソル後部分を取得して選択文字列を手作りする
                        string strLeft = currentRowText.Substring(0, this.textEditCtrl.GetCurrentCol(focusViewColumn) - 1);
                        string strRight = currentRowText.Substring(this.textEditCtrl.GetCurrentCol(focusViewColumn) - 1);

                        // The left pattern takes the run of identifier characters that ends at the
                        // caret, and the right pattern takes the run that starts there. Spaces,
                        // periods, colons, brackets and parentheses end a run. For a row "  abc :=
                        // x" with the caret at column 5, left is "ab" at index 2, right is "c",
                        // the token is "abc", and the offset is the row start plus 2.
                        Match left = Regex.Match(strLeft, @"[#0-9@A-Z\\_a-z\u00C0-\u2FFF\u3001-\uFFFD!$%?^`{|}~\u00A1-\u00AC\u00AE-\u00BF]*$");
                        Match right = Regex.Match(strRight, @"^[#0-9@A-Z\\_a-z\u00C0-\u2FFF\u3001-\uFFFD!$%?^`{|}~\u00A1-\u00AC\u00AE-\u00BF]*");

                        token = left.Value + right.Value;
                        offset = currentLineStartOffset + left.Index;

                        // Found only if the hand-built token is non-empty.
                        beingComment = !String.IsNullOrEmpty(token);

                        // 選択文字が取れている場合は、その文字を優先する
                        if (beingComment && !String.IsNullOrEmpty(this.textEditCtrl.GetSelectedText(focusViewColumn)))
                        {
                            // A non-empty selection overrides this: the result is true only when
                            // the selected text equals the built token exactly.
                            beingComment = this.textEditCtrl.GetSelectedText(focusViewColumn) == token;
                        }

                    }

                }

            }
            else
            {
                // オプション項目を調べないでそのままGetSelectedIdentifierTokenを呼び出して取得する
                beingComment = this.GetSelectedIdentifierToken(merge, ref token, ref offset, true, ignoreSubscriptList);
            }
            return beingComment;
        }

        /// <summary>
        /// 選択位置をもとに識別子(記号)文字列を取得する
        /// </summary>
        /// <param name="merge">結合するかどうか</param>
        /// <param name="token">識別子(記号)文字列</param>
        /// <param name="offset">オフセット</param>
        /// <param name="forAutoComplete">自動補完の為の取得かどうか</param>
        /// <param name="ignoreSubscriptList">ブラケット中の文字列を無視するかどうか</param>
        /// <returns>取得できた識別子(記号)文字列があるかどうか</returns>
        private bool GetSelectedIdentifierToken(bool merge, ref string token, ref int offset, bool forAutoComplete = false, bool ignoreSubscriptList = true)
        {
            // IArpCodeLanguage#GetSelectedIdentifierTokenに委譲する
            var result = this.textEditCtrl.GetSelectedIdentifierToken(merge, ref token, ref offset, forAutoComplete, ignoreSubscriptList);
            // When no token was returned and at least two positions precede the offset, a colon
            // just before the offset is checked. This lets a name directly followed by a colon be
            // completed.
            if (string.Empty == token && 2 <= offset)
            {
                string currentToken = "";
                int currentOffset = 0;
                this.textEditCtrl.GetToken(offset - 1, out currentToken, out currentOffset);
                if (":" == currentToken)
                {
                    // The token two positions back is taken, with the colon appended, and the
                    // offset moves to that token's start. The result then reflects this GetToken
                    // call instead of the delegated call.
                    result = this.textEditCtrl.GetToken(offset - 2, out token, out currentOffset);
                    token = token + ":";
                    offset = currentOffset;
                }
            }
            return result;
        }

        /// <summary>
        /// ビットモニタリングモードの設定・解除を行います。
        /// </summary>
        /// <param name="bBitMonitorMode">ビットモニタリングモード</param>
        public void SetBitMonitorMode(bool bBitMonitorMode)
        {
            // 現在編集対象となっているSt本体を求める
            IStBody programSource;
            // The ST body is resolved by StBodyID inside a short-lived finder.
            using (ElementFinder fiender = new ElementFinder())
            {
                programSource = fiender.Provider.FindElement(this.StBodyID) as IStBody;
            }

            // St本体にビットモニタリングフラグを設定する。
            programSource.SetBitMonitorMode(bBitMonitorMode);

            // モニタ状態を更新する。
            this.ChangeEditorModeForMonitoring(true);
        }

        /// <summary>
        /// モニタリング中の表示状態を最新に更新します。
        /// </summary>
        public void RefreshMonitorDisplay()
        {
            // Same refresh as after switching bit monitoring, without changing any mode.
            this.ChangeEditorModeForMonitoring(true);
        }

        /// <summary>
        /// ジャンプ先が存在しないというメッセージを表示する。
        /// </summary>
        private void ShowJumpDestNotFoundMessage()
        {
            // Informational, not an error. The text is taken by numeric string ID from the
            // resource table.
            MessageBox.Show(
                ResourceAdapter.Instance.GetString((GXW3StringID)90300),
                ResourceAdapter.Instance.GetGXW3Title(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1
            );
        }

        /// <summary>ウィンドウプロシージャ</summary>
        /// <param name="m">メッセージ</param>
        /// <remarks>
        /// REQUIREMENT ID :
        /// 18.LD/ST/SFC言語共通　キーボード操作
        /// a. [ジャンプ先が存在しないというメッセージを表示する]
        /// </remarks>
        [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand
                , Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // ジャンプ先が存在しないというメッセージを表示する。
            if (WM_SHOW_JUMP_DESTNOTFOUND == m.Msg)
            {
                this.ShowJumpDestNotFoundMessage();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// FB属性管理を開く
        /// </summary>
        /// <param name="isOnline">コントローラに接続されている場合はTrue</param>
        /// <remarks>REQ_057 ST言語での関数表示</remarks>
        public virtual void OpenFBPropertyManagement(bool isOnline)
        {
            // All preconditions are checked first, so the dialog service is never called for an
            // SFC body, an FB or FUN chart, a TG or RTG CPU, or a token that is not an FB.
            if (!this.CanShowFBProperty())
            {
                return;
            }

            ulong bodyRefElementId;
            string programId;
            string symbol;
            ulong fbProjectRefElementId;
            string fbName;
            string workSpace;
            // All six dialog arguments come from one helper through out parameters, and isOnline
            // is passed through unchanged.
            GetSettingDataForFBProperty(out bodyRefElementId, out programId, out symbol, out fbProjectRefElementId, out fbName, out workSpace);

            // Serviceプロバイダ生成
            ServiceProvider provider = new ServiceProvider();
            // サービスコール
            IFBPropertyAction fbPropertyAction;
            provider.ProvideService(out fbPropertyAction);
            fbPropertyAction.ShowFBPropertyManagementDialog(
    bodyRefElementId,
    programId,
    symbol,
    fbProjectRefElementId,
    fbName,
    workSpace,
    isOnline);
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failing one returns false: SFC action or
        /// transition body, FB or FUN POU being edited, TG or RTG CPU series, no identifier at the
        /// caret, and identifier not resolving to an FB POU. Only when all pass is true returned.
        /// </summary>
        public virtual bool CanShowFBProperty()
        {
            using (ElementFinder fiender = new ElementFinder())
            {
                var pou = fiender.FindPouElement(this.PouID);
                if (null != pou)
                {
                    // ファンクションチャートボディならば開かない
                    IElement body = pou.FindFirstChild(Types.Body);
                    if (null != body)
                    {
                        uint mode = (body as IBody).FunctionMode;

                        // Either SFC flag set in the body's function mode bit mask is enough to
                        // refuse.
                        if (0 != (mode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)))
                        {
                            return false;
                        }
                    }
                }
            }

            // A second lookup by PouID checks the element's type through derivation, so subtypes
            // of FB and FUN POUs are refused too.
            var entity1 = new EntityProvider();
            var element = entity1.FindElement(this.PouID);

            // FBチャート、FUNチャートでは、開かない
            if (entity1.IsDerived(element.Type, Types.FbPou) ||
                entity1.IsDerived(element.Type, Types.FunPou))
            {
                return false;
            }

            // TGの場合は開かない
            IHWInfoProvider hardWareInfoProvider;
            new ServiceProvider().ProvideService(out hardWareInfoProvider);
            // The CPU module kind comes from the hardware info service, read from the system
            // section.
            int systemKind = hardWareInfoProvider.GetSupportInfo((ulong)SupportInfoSection.KindOfCPUModule, (UInt32)EInfoKindShare.SYSTEM);
            if ((int)EMelsecPLCSeries.SERIES_TG == systemKind || (int)EMelsecPLCSeries.SERIES_RTG == systemKind)
            {
                return false;
            }

            // 未定義FBの場合は開かない
            string token = string.Empty;
            int offset = 0;
            // The merged identifier under the caret is the FB instance candidate; with no
            // identifier there is nothing to show.
            if (!this.textEditCtrl.GetSelectedIdentifierToken(true, ref token, ref offset, false))
            {
                return false;
            }

            UInt32 elementId = 0;
            bool bnotDefineLabel = false;
            // The token is resolved to an element ID. elementId stays 0 when the call fills
            // nothing in.
            this.Analyzer.GetFbFunElementId(token, true, true, ref elementId, ref bnotDefineLabel, true, true);

            EntityProvider provider = new EntityProvider();
            // The caret token must name something derived from an FB POU. Functions and plain
            // labels are refused.
            if (!provider.IsDerived(elementId, Types.FbPou))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// テキスト編集コントロールの行の高さを取得する
        /// </summary>
        /// <returns>行の高さ*</returns>
        public int GetRowHeight()
        {
            return this.textEditCtrl.GetRowHeight();
        }

        /// <summary>
        /// オフラインモニタ実行中であるかどうかを取得する
        /// </summary>
        /// <returns>true:実行中 false:実行中でない</returns>
        public bool IsOfflineMonitoring()
        {
            // サービスプロバイダからコントローラ取得
            IOffMonController offMonCtlr;
            // Without an offline monitor controller, the answer is false instead of a failure.
            new ServiceProvider().ProvideService(out offMonCtlr);
            if (null == offMonCtlr)
            {
                return false;
            }
            else
            {
                return offMonCtlr.IsOfflineMonitoring();
            }
        }

        /// <summary>
        /// オフラインモニタ設定機能を表示する。
        /// </summary>
        public void ShowOffMonFind()
        {
            try
            {
                using (new WaitCursor())
                {
                    // The registration entries are taken from the current caret or selection
                    // position.
                    List<ST_AUTO_REGIST_INFO> lstAutoRegInfo = CreateRegistInfoFromCurrentPosition();

                    // OfflineMonitoringControllerの呼び出し
                    IOffMonFindAction findIf;
                    ServiceProvider provider = new ServiceProvider();
                    provider.ProvideService(out findIf);

                    List<OffMonDeviceInfo> lstOffMonDeviceInfo = new List<OffMonDeviceInfo>();
                    // Each registration entry is copied field by field into the offline monitor's
                    // device type. DataKind is cast straight to EnumDeviceType, so both must share
                    // numbering.
                    for (int i = 0; i < lstAutoRegInfo.Count; i++)
                    {
                        OffMonDeviceInfo offMonInfo = new OffMonDeviceInfo();
                        offMonInfo.DeviceType = (EnumDeviceType)lstAutoRegInfo[i].DataKind;
                        offMonInfo.DataName = lstAutoRegInfo[i].DataName;
                        offMonInfo.DispDataType = lstAutoRegInfo[i].iDispDataType;
                        offMonInfo.ElementID = lstAutoRegInfo[i].ElementID;
                        offMonInfo.BodyElementID = lstAutoRegInfo[i].BodyElementID;
                        lstOffMonDeviceInfo.Add(offMonInfo);
                    }

                    // The current online monitoring state is passed along with the device list.
                    findIf.ShowOffMonFind(m_monitorCtrl.IsMonitoring(), lstOffMonDeviceInfo);
                }
            }
            catch (Exception)
            {
                // Any exception from building the list or calling the service shows only the
                // generic error box; nothing is rethrown.
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// 一括ウォッチ登録
        /// </summary>
        /// <param name="iWindowNo">ウォッチウィンドウ番号</param>
        public void BatchRegisterWatch(int iWindowNo)
        {
            // 確認メッセージ[ST言語プログラムで使用した変数のみを一括登録します。よろしいですか？]
            if (DialogResult.Yes == MessageBox.Show(
                                        ResourceAdapter.Instance.GetString((GXW3StringID)120000),
                                        ResourceAdapter.Instance.GetGXW3Title(),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button2))
            {
                // 進捗表示開始
                Progress progress = null;
                string combineMes = ResourceAdapter.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BATCHREGISTER_WATCH_PROGRESS_MESSAGE);
                // The progress display lives only for the registration, and leaving the using
                // block disposes it even if registration throws.
                using (progress = new Progress())
                {
                    progress.BeginProcess(EPROGRESSTYPE.XGAUGE, combineMes);

                    // ウォッチ登録処理
                    List<ST_AUTO_REGIST_INFO> lstRegistInfo = CreateRegistInfo();
                    RegisterWatch(iWindowNo, lstRegistInfo, false, true);
                }
            }
        }

        /// <summary>
        /// オプション情報に基づいてアウトライン表示を切り替える
        /// </summary>
        public void ReflectShowOutlineOption()
        {
            // The current outline option is read each time, so calling this after an option change
            // brings the view up to date.
            this._InitializeViewSub_TextEditCtrl_SetShowOutline(this.m_option.IsOptionEffective(Option.Type.OutLine));
        }

        /// <summary>
        /// 資源を解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが解放される場合は true、アンマネージ リソースだけが解放される場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when called from Dispose(); base.Dispose still runs in
            // both cases.
            if (disposing)
            {
                // イベントハンドラの切り離し
                this.textEditCtrl.GotFocus -= this.stEditCtrl_GotFocus;
                this.textEditCtrl.CaretMoved -= this.stEditCtrl_CaretMoved;
                var analyzer = this.textEditCtrl.GetAnalyzer();
                if (analyzer != null)
                {
                    // Clearing Owner removes the analyzer's back-reference to this control.
                    analyzer.Owner = null;
                    analyzer.QueryErrorMessage -= this.language_QueryErrorMessage;
                    analyzer.QueryTooltipHint -= this.language_QueryTooltipHint;
                    analyzer.QueryTemplate -= this.language_QueryTemplate;
                    analyzer.QueryParameterInfo -= this.language_QueryParameterInfo;
                }

                // モニタコントローラを破棄する。
                if (this.m_monitorCtrl != null)
                {
                    // 他エディタと連動していればモニタ解除依頼する。
                    if (this.m_monitorCtrl.SyncEditorMode)
                    {
                        this.m_monitorCtrl.StopMonitorState(this.TreeViewID);
                    }
                    this.m_monitorCtrl.Dispose();
                    // Each released field is set to null (and connection IDs to 0), so a repeated
                    // Dispose skips work that is already done.
                    this.m_monitorCtrl = null;
                }

                if (this.m_programSource != null)
                {
                    // The program source is closed, not disposed.
                    this.m_programSource.Close();
                    this.m_programSource = null;
                }

                if (this.m_colorFont != null)
                {
                    this.m_colorFont.Dispose();
                    this.m_colorFont = null;
                }

                if (null != this.m_option)
                {
                    this.m_option.Dispose();
                    this.m_option = null;
                }

                if (this.WindowTitle != null)
                {
                    this.WindowTitle.Dispose();
                    this.WindowTitle = null;
                }

                // プロパティシートの設定を切り離す
                this.DisconnectZoomInfo();

                if (null != m_partsSelection)
                {
                    // The connection ID is needed to disconnect, so it is reset only after the
                    // call.
                    m_partsSelection.Disconnect(this.m_idUpdatedPartsSelect);
                    m_partsSelection = null;
                    m_idUpdatedPartsSelect = 0;
                }

                // メニュー機能の切り離し
                if (null != m_UserFunctionsMainframe)
                {
                    m_UserFunctionsMainframe.Disconnect(this.m_idUserFunctionsmainframe);
                    m_UserFunctionsMainframe = null;
                    m_idUserFunctionsmainframe = 0;
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (this.m_analyzer != null)
                {
                    this.m_analyzer.Dispose();
                    this.m_analyzer = null;
                }

                if (this.m_signalHandler != null)
                {
                    this.m_signalHandler.Dispose();
                    this.m_signalHandler = null;
                }

                if (m_stream != null)
                {
                    m_stream.Dispose();
                    m_stream = null;
                }

                if (this.istMonitorTimer != null)
                {
                    // The Elapsed handler is detached before the timer is disposed, so no elapsed
                    // callback is delivered to this handler afterwards.
                    this.istMonitorTimer.Elapsed -= this.OnIstMonitorTimerElapsed;
                    this.istMonitorTimer.Dispose();
                    this.istMonitorTimer = null;
                }

                // 自動補完機能に設定したStEditorControlのインスタンスを削除する
                this.m_autoCompleteIF = null;
            }
            // Always called, after all fields owned by this control are released.
            base.Dispose(disposing);
        }
    }
    #endregion
}
