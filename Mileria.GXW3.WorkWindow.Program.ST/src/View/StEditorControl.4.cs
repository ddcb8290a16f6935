/*
 * Connects the ST editor's cursor or selection to other tool windows: bookmarks, find/replace,
 * watch, real-time and wave monitors, the device value dialog, the device monitor, and the FB
 * property and label comment windows. Symbol data comes from the body's indexing dictionary. Each
 * key packs row and column into one ulong, and each value holds the name, the symbol type (Item2)
 * and the length (Item5). GetIndexingData filters that dictionary by type, refinement narrows it
 * to the cursor or the selection, and CreateRegistInfo turns the entries into ST_AUTO_REGIST_INFO.
 * The results go to actions obtained through ServiceProvider.ProvideService, and most failures end
 * in ShowErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Types = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// ST定義ボディコントロールクラス
    /// </summary>
    /// <seealso cref="T:System.Windows.Forms.UserControl"/>
    /// <seealso cref="T:Mileria.GXW3.Controller.Offline.AutoComplete.Managed.IAutoCompleteCallback"/>
    public partial class StEditorControl : UserControl, IAutoCompleteCallback
    {
        // 検索置換画面の起動指定ページ種別
        private const int PageFindDevice = 0;
        private const int PageReplaceDevice = 1;
        private const int PageFindInstruction = 2;
        private const int PageReplaceInstruction = 3;
        private const int PageFindText = 4;
        private const int PageReplaceText = 5;
        private const int PageReplaceContactAB = 6;
        /// <summary>
        /// ShowReplaceAllDevice opens this page with an empty list, while RegisterReplaceAllDevice
        /// opens it with the names collected at the cursor.
        /// </summary>
        private const int PageReplaceAllDevice = 7;

        // 使用シンボルタイプ
        private const int SymbolFlagInitValue = 0;
        /// <summary>
        /// Only ShowFindContactAndCoil passes this flag as symbolType; every other find/replace
        /// call sends SymbolFlagInitValue through the two-argument ShowFindReplace.
        /// </summary>
        private const int SymbolFlagContactAndCoil = 12;

        // 各類情報の種別
        private const int SymbolTypeDevice = 1;
        /// <summary>
        /// These values are matched against Item2 of indexing entries, and GetIndexingData calls
        /// use the same numbers as literals; CreateRegistInfo treats label and linked label
        /// identically.
        /// </summary>
        private const int SymbolTypeLabel = 2;
        private const int SymbolTypeLinkedLabel = 3;
        /// <summary>
        /// An FB/function entry is never registered itself; CreateRegistInfo uses this type only to
        /// detect that an argument label's owner is an FB or function.
        /// </summary>
        private const int SymbolTypeFbFun = 4;

        #region カレント位置からのシンボル登録

        /// <summary>
        /// ブックマーク登録
        /// </summary>
        public void ShowRegistBookMark()
        {
            try
            {
                // The bookmark action is obtained first, and RegistBookmark at the end is reached
                // even when no symbol is found, in which case it receives an empty string.
                IBookmarkAction action = null;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out action);

                // カレントプロジェクトを取得
                using (EntityProvider provider = new EntityProvider())
                {
                    provider.FindElement(m_pouID);
                }

                // カレント位置の情報を取得
                string name = string.Empty;
                int row = 0;
                int column = 0;
                int length = 0;

                // Only the left column consults indexing data and the identifier fallback; with
                // another column focused, name stays empty and an empty position string is
                // registered.
                bool isFirstColumn=this.textEditCtrl.FocusedViewColumn==ViewColumn.Left;

                // Types 1, 2, 3, 5 and 6 are gathered, refined to the cursor and cut to the first
                // entry; types 5 and 6 have no named constant here and are registered under their
                // raw Item1 name.
                System.Collections.Generic.IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> data =
                    isFirstColumn ?
                        this.RefineCurrentIndexingData(this.GetIndexingData(1, 2, 3, 5, 6), true).Take(1) :
                        null;

                if (data != null && data.Count() != 0)
                {
                    var firstOne = data.First();
                    // Labels go through CreateRegistInfo so an argument label gains its owner
                    // prefix, e.g. IN1 related to an owner Inst1 that is not an FB/function
                    // becomes "Inst1.IN1"; if the label can't be resolved, DefaultIfEmpty yields
                    // an empty name.
                    if (3 == firstOne.Value.Item2 || 2 == firstOne.Value.Item2)
                    {
                        name = this.CreateRegistInfo(data, isFirstColumn).Select((info) =>
                        {
                            return info.DataName;
                        }).DefaultIfEmpty(string.Empty).FirstOrDefault();
                    }
                    else
                    {
                        name = firstOne.Value.Item1;
                    }

                    // Keys hold the row in the upper 32 bits and the column in the lower 32 bits,
                    // so key (3 << 32) + 7 decodes to row 3, column 7.
                    row = (int)(firstOne.Key >> 32);
                    column = (int)(firstOne.Key & 0xFFFFFFFF);
                    length = firstOne.Value.Item5;
                }
                else
                {
                    // This is the fallback when no indexing entry lies at the cursor: the selected
                    // or cursor identifier is kept only if the analyzer sees a device string or
                    // can build a label reference for it.
                    if (isFirstColumn)
                    {
						// ステートメント内にカレント位置がない場合
						// カレント位置の文字列を取得
						// 選択中文字列またはカレントカーソルがある単語
						string text = string.Empty;
                        int textRowColumn = 0;
						
                        if (this.textEditCtrl.GetSelectedIdentifierToken(true, ref text, ref textRowColumn, false, true))
						{
							if (this.m_analyzer.IsDeveiceString(text) ||
								this.m_analyzer.CreateLabelReference(text, 0) != null)
							{
                                name = text;
							}
						}
						
						// The position is converted even when no token was accepted; name is then
						// empty, length is 0 and the symbol conversion below is skipped.
						Position convertPos =
							this.TextEditCtrl.GetDocumentHolder(ViewColumn.Left).GetPosition(textRowColumn);


                        row = convertPos.Row;
                        column = convertPos.Column;
                        length = name.Length;
                    }   
                }

                string convertedSymbolPosition = string.Empty;

                if (!string.IsNullOrEmpty(name))
                {
                    IMultilineTextPositionConverter converter;
                    string key = string.Empty;
                    using (ElementFinder providerHolder = new ElementFinder())
                    {
                        // The converter is chosen by the body's PositionConverterKey and turns the
                        // row/column/length triple into the symbol-position string passed to
                        // RegistBookmark.
                        key = (providerHolder.Provider.FindElement(this.m_stBodyID) as IStBody).PositionConverterKey;
                    }

                    serviceProvider.ProvideService(out converter, key);

                    MultilineTextPosition info = new MultilineTextPosition() { Row = row, Column = column, Length = length };

                    // シンボル情報に変換
                    convertedSymbolPosition = converter.ToSymbolPosition(info, m_stBodyID);
                }

                // 取得したシンボル情報を元にブックマーク情報を作成し、ブックマーク登録する
                action.RegistBookmark(convertedSymbolPosition);
            }
            catch (global::System.Exception)
            {
                // Any exception along the way ends here with the common error message, and no
                // bookmark is registered.
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// カレント位置のデバイスで「デバイス検索」画面を起動します。
        /// </summary>
        public void ShowFindDevice()
        {
            // Every find/replace launcher seeds the dialog with one string: the first row of the
            // selection, or the word at the cursor when nothing is selected.
            this.ShowFindReplace(PageFindDevice, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置の命令/インスタンスで「命令/インスタンス検索」画面を起動します。
        /// </summary>
        public void ShowFindInstruction()
        {
            this.ShowFindReplace(PageFindInstruction, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置のA/B接点または、Coilの命令/インスタンスで「A/B接点、Coilの検索」画面を起動します。
        /// </summary>
        public void ShowFindContactAndCoil()
        {
            // Unlike the other launchers, this one asks the dialog to search immediately and
            // narrows the instruction page with SymbolFlagContactAndCoil.
            this.ShowAndSearchFindReplace(
                PageFindInstruction,
                new List<string>() { this.GetCurrentTextSingleline() },
                SymbolFlagContactAndCoil);
        }

        /// <summary>
        /// カレント位置の文字列で「文字列検索」画面を起動します。
        /// </summary>
        public void ShowFindText()
        {
            this.ShowFindReplace(PageFindText, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置のデバイスで「デバイス置換」画面を起動します。
        /// </summary>
        public void ShowReplaceDevice()
        {
            this.ShowFindReplace(PageReplaceDevice, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置の命令/インスタンスで「命令/インスタンス置換」画面を起動します。
        /// </summary>
        public void ShowReplaceInstruction()
        {
            this.ShowFindReplace(PageReplaceInstruction, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置の文字列で「文字列置換」画面を起動します。
        /// </summary>
        public void ShowReplaceText()
        {
            this.ShowFindReplace(PageReplaceText, new List<string>() { this.GetCurrentTextSingleline() });
        }

        /// <summary>
        /// カレント位置のA/B接点で「A/B接点置換」画面を起動します。
        /// </summary>
        public void ShowReplaceABContact()
        {
            this.ShowFindReplace(PageReplaceContactAB, new List<string>() { this.GetCurrentTextSingleline() });
        }


        /// <summary>
        /// 「デバイス置換」画面(デバイス一括置換モード)を起動します。
        /// </summary>
        public void ShowReplaceAllDevice()
        {
            // 選択中文字列、カーソル単語はセルにセットしない
            this.ShowFindReplace(PageReplaceAllDevice, new List<string>());
        }

        /// <summary>
        /// カレント位置を対象に「デバイス置換」画面(デバイス一括置換モード)を起動します。
        /// </summary>
        public void RegisterReplaceAllDevice()
        {
            try
            {
                using (new WaitCursor())
                {
                    // The list starts empty so that, outside the left column, the bulk-replace
                    // page opens with no names.
                    IEnumerable<string> data = new List<string>();

                    if (this.textEditCtrl.FocusedViewColumn == ViewColumn.Left)
                    {
                        // Names come from device, label and linked label entries at the cursor,
                        // with argument labels prefixed by their owner; the lazy Select is
                        // materialized by ToList inside ShowFindReplace.
                        data = this.CreateRegistInfo(this.RefineCurrentIndexingData(this.GetIndexingData(1, 2, 3), false), true).Select((info) =>
                        {
                            return info.DataName;
                        });
                    }

                    // 選択中文字列、カーソル単語はセルにセットしない
                    this.ShowFindReplace(PageReplaceAllDevice, data);
                }
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// リアルタイムモニタ登録
        /// </summary>
        public void RealTimeMonitor()
        {
            try
            {
                using (new WaitCursor())
                {
                    // This builds the same current-position list used by WaveMonitor and
                    // RegisterWatch; it may be empty and is passed to the controller as is.
                    List<ST_AUTO_REGIST_INFO> information = this.CreateRegistInfoFromCurrentPosition();

					// リアルタイムモニタコントローラを取得し、
					// 情報を渡して登録
                    IRealTimeMonitor controller;
                    ServiceProvider provider = new ServiceProvider();

                    provider.ProvideService(out controller);

                    controller.Execute(information);
            	}
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// ウェーブ登録
        /// </summary>
        public void WaveMonitor()
        {
            try
            {
                using (new WaitCursor())
                {
					// カレント位置のシンボルリストを生成する
                    List<ST_AUTO_REGIST_INFO> information = this.CreateRegistInfoFromCurrentPosition();

					// ウェーブモニタコントローラを取得し、
					// 情報を渡して登録
                    IWaveMonitor controller;
                    ServiceProvider provider = new ServiceProvider();

                    provider.ProvideService(out controller);

                    // Errors from building the list or from the controller are caught below and
                    // reported with the common error message.
                    controller.Execute(information);
                }
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// 検索置換画面起動
        /// </summary>
        /// <param name="pageType">起動指定ページ種別</param>
        /// <param name="searchText">起動時設定文字列</param>
        /// <remarks>なし</remarks>
        private void ShowFindReplace(int pageType, IEnumerable<string> searchText)
        {
            // Plain find/replace requests carry SymbolFlagInitValue, so a nonzero symbol flag only
            // comes through ShowAndSearchFindReplace.
            this.ShowFindReplace(pageType, searchText, SymbolFlagInitValue);
        }

        /// <summary>
        /// 検索置換画面起動
        /// </summary>
        /// <param name="pageType">起動指定ページ種別</param>
        /// <param name="searchText">起動時設定文字列</param>
        /// <param name="symbolType">使用シンボルタイプ</param>
        /// <remarks>なし</remarks>
        private void ShowFindReplace(int pageType, IEnumerable<string> searchText, int symbolType)
        {
            try
            {
                ServiceProvider provider = new ServiceProvider();
                IFindReplaceAction action = null;

                provider.ProvideService(out action);

                // ToList enumerates any lazy sequence here, inside the try, so exceptions raised
                // while enumerating it are also reported by ShowErrorMessage.
                action.ShowFindReplace(pageType, searchText.ToList(), symbolType);
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// 検索置換画面起動
        /// </summary>
        /// <param name="pageType">起動指定ページ種別</param>
        /// <param name="searchText">起動時設定文字列</param>
        /// <param name="symbolType">使用シンボルタイプ</param>
        /// <remarks>なし</remarks>
        private void ShowAndSearchFindReplace(int pageType, IEnumerable<string> searchText, int symbolType)
        {
            try
            {
                ServiceProvider provider = new ServiceProvider();
                IFindReplaceAction action = null;

                provider.ProvideService(out action);

                // This matches ShowFindReplace except that it calls ShowAndSearchFindReplace, so
                // the dialog also runs the search.
                action.ShowAndSearchFindReplace(pageType, searchText.ToList(), symbolType);
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }
        #endregion // カレント位置からのシンボル登録

        #region ファンクションブロックウィンドウ呼び出し
        /// <summary>
        /// ファンクションブロックウィンドウを表示する（カレント選択の対象エレメントがアクティブな場合のみ）
        /// </summary>
        /// <param name="isShow">表示する場合はTrue</param>
        private void ShowFBPropertyWindow_Elapsed(bool isShow)
        {
            bool windowOnActive = false;
            using (ElementFinder finder = new ElementFinder())
            {
                IWindowControl windowControl =
                    finder.FindUniqueElement(
                        ElementFinder.RootName.SystemInfo,
                        Types.WindowControl) as IWindowControl;

                // The update goes ahead only when the active window's ID equals this editor's
                // TreeViewID; otherwise the call does nothing and the FB window keeps its
                // contents.
                windowOnActive = (windowControl.GetOnActiveWindow() == this.TreeViewID);
            }
            
            if (!windowOnActive)
            {
                return;
            }
            this.ShowFBPropertyWindow(isShow);
        }

        /// <summary>
        /// ファンクションブロックウィンドウを表示する
        /// </summary>
        /// <param name="show">表示する場合はTrue</param>
        private void ShowFBPropertyWindow(bool show)
        {
            ServiceProvider provider = new ServiceProvider();
            IFBPropertyAction action = null;
            provider.ProvideService(out action);

            // Showing needs both the request and CanShowFBProperty; if either fails, the window is
            // cleared with zero IDs, empty strings and a TreeViewID of 0.
            if (show && this.CanShowFBProperty())
            {
                ulong elementId = 0;
                string fbName = string.Empty;
                string libraryName = string.Empty;
                ulong libraryId = 0;
                string fbUniqueName = string.Empty;
                string libraryVersion = string.Empty;

                this.GetSettingDataForFBProperty(out elementId, out fbName, out libraryName, out libraryId, out fbUniqueName, out libraryVersion);

                action.UpdateFBProperty(elementId, fbName, libraryName, libraryId, fbUniqueName, libraryVersion, this.TreeViewID);
            }
            else
            {
                action.UpdateFBProperty(0, string.Empty, string.Empty, 0, string.Empty, string.Empty, 0);
            }
        }

        #endregion // ファンクションブロックウィンドウ呼び出し

        #region ラベルコメントウィンドウ呼び出し
        /// <summary>
        /// ラベルコメントウィンドウを表示する（カレント選択の対象エレメントがアクティブな場合のみ）
        /// </summary>
        /// <param name="isShow">表示する場合はTrue</param>
        private void ShowLabelCommentWindow_Elapsed(bool isShow)
        {
            bool windowOnActive = false;
            using (ElementFinder finder = new ElementFinder())
            {
                IWindowControl windowControl =
                    finder.FindUniqueElement(
                        ElementFinder.RootName.SystemInfo,
                        Types.WindowControl) as IWindowControl;

                // This applies the same active-window check as ShowFBPropertyWindow_Elapsed.
                windowOnActive = (windowControl.GetOnActiveWindow() == this.TreeViewID);
            }

            if (!windowOnActive)
            {
                return;
            }
            this.ShowLabelCommentWindow(isShow);
        }

        /// <summary>
        /// ラベルコメントウィンドウを表示する
        /// </summary>
        /// <param name="show">表示する場合はTrue</param>
        private void ShowLabelCommentWindow(bool show)
        {
            string labelCommentTokenName = string.Empty;
            if (show)
            {
                this.GetTokenTextForLabelComment(out labelCommentTokenName);
            }
            // Unlike the FB window, a hide request or an empty token name sends nothing, so the
            // label comment window is not cleared here.
            if (!string.IsNullOrEmpty(labelCommentTokenName))
            {
                this.Analyzer.UpdateLabelCommentWindow(labelCommentTokenName);
            }
        }
        #endregion // ラベルコメントウィンドウ呼び出し

        /// <summary>
        /// カレント位置の文字列で「ウォッチウィンドウ」画面を起動します。
        /// </summary>
        /// <param name="windowNo">１～４の数字を指定</param>
        public void RegisterWatch(int windowNo)
        {
            using (new WaitCursor())
            {
                // Manual registration passes isAutoRegist as false, so failures in the full
                // overload end without a message.
                List<ST_AUTO_REGIST_INFO> registInfo = CreateRegistInfoFromCurrentPosition();
                RegisterWatch(windowNo, registInfo, false);
            }
        }

        #region ウォッチウィンドウ画面起動
        /// <summary>
        /// ウォッチウィンドウ画面起動
        /// </summary>
        /// <param name="windowNo">１～４の数字を指定</param>
        /// <param name="registInfo">ウォッチウィンドウ登録情報リスト</param>
        /// <param name="isAutoRegist">トレース登録フラグ(True:登録)</param>
        /// <param name="bBatchRegister">一括登録フラグ</param>
        public void RegisterWatch(int windowNo, List<ST_AUTO_REGIST_INFO> registInfo, bool isAutoRegist, bool bBatchRegister = false)
        {
            // An inactive editor ignores watch registration entirely.
            if (!this.m_active)
            {
                return;
            }

            try
            {
                ServiceProvider provider = new ServiceProvider();
                IWatchViewAction action = null;

                provider.ProvideService(out action);

                // windowNo is forwarded without a check, while the summary expects a value from 1
                // to 4.
                action.Add(windowNo, isAutoRegist, bBatchRegister, registInfo, false);
            }
            catch (global::System.Exception)
            {
                // Only trace (auto) registration reports errors; other failures end silently.
                if (isAutoRegist)
                {
                    this.ShowErrorMessage();
                }
            }
        }
        #endregion // ウォッチウィンドウ画面起動

        #region トレース登録
        /// <summary>
        /// 登録エレメントリストを生成する
        /// </summary>
        /// <param name="indexingData">各類情報</param>
        /// <param name="complementArgument">引数の所属情報で補完する場合はTrue</param>
        /// <returns>登録エレメントリスト</returns>
        /// <remarks></remarks>
        private List<ST_AUTO_REGIST_INFO> CreateRegistInfo(IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> indexingData, bool complementArgument)
        {
            // The result follows the order of indexingData; entries of other types and
            // unresolvable labels are skipped, so the list may be shorter than the input or empty.
            List<ST_AUTO_REGIST_INFO> result = new List<ST_AUTO_REGIST_INFO>();

            foreach(KeyValuePair<ulong, Tuple<string, int, int, int, int>> token in indexingData)
            {
                // A device needs no lookup: its name is registered against the POU element and
                // this ST body.
                if(SymbolTypeDevice == token.Value.Item2)
                {
                    ulong stDefId = this.m_stBodyID;

                    ST_AUTO_REGIST_INFO info = new ST_AUTO_REGIST_INFO()
                    {
                        DataName = token.Value.Item1,
                        DataKind = (Mileria.GXW3.Controller.Action.Managed.WatchDataKind)Mileria.GXW3.Controller.Action.Managed.WatchDataKind.DEVICE,
                        ElementID = this.PouID,
                        BodyElementID = stDefId
                    };

                    result.Add(info);
                }
                else if (SymbolTypeLabel == token.Value.Item2 ||
                     SymbolTypeLinkedLabel == token.Value.Item2)
                {
                    // A label starts in the POU's local label scope.
                    ulong pouLocalLabelId = this.Analyzer.ILocalLabel.Id;
                    string labelName = token.Value.Item1;

                    if (complementArgument)
                    {
                        // With complementArgument, the first "ArgumentOf" relation decides the
                        // scope of a label that is used as an argument.
                        IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> relationInfo =
                            this.GetRelationIndexingData(token.Key, new List<string> { "ArgumentOf" });

                        if (relationInfo != null && (0 < relationInfo.Count()))
                        {
                            var firstOne = relationInfo.First();

                            if (SymbolTypeFbFun == firstOne.Value.Item2)
                            {
                                // If the owner is an FB or function, the label is looked up in
                                // that element's scope and keeps its bare name.
                                pouLocalLabelId = this.Analyzer.GetFbFunElementId(firstOne.Value.Item1, true, true, true, true);
                            }
                            else
                            {
                                // Otherwise the owner name is prefixed: owner Inst1 and label IN1
                                // give "Inst1.IN1", which is then resolved in the local label
                                // scope.
                                labelName = string.Format("{0}.{1}", firstOne.Value.Item1, labelName);
                            }
                        }
                    }

                    // The face name is used only for the lookup; DataName keeps labelName as built
                    // above.
                    string labelFaceName = this.Analyzer.GetLabelFaceName(labelName);
                    IntellisenseAnalyzer.LabelReference information = this.Analyzer.CreateLabelReference(labelFaceName, pouLocalLabelId);
                    // A label whose reference can't be created is dropped rather than registered.
                    if (information != null)
                    {
                        ulong stDefId = this.m_stBodyID;

                        ST_AUTO_REGIST_INFO info = new ST_AUTO_REGIST_INFO()
                        {
                            DataName = labelName,
                            DataKind = (Mileria.GXW3.Controller.Action.Managed.WatchDataKind)Mileria.GXW3.Controller.Action.Managed.WatchDataKind.LABEL,
                            ElementID = information.LabelId,
                            BodyElementID = stDefId
                        };

                        result.Add(info);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// カレント位置の情報から登録エレメントリストを生成する
        /// </summary>
        /// <returns>登録エレメントリスト</returns>
        /// <remarks>なし</remarks>
        public List<ST_AUTO_REGIST_INFO> CreateRegistInfoFromCurrentPosition()
        {
            // Outside the left column, the selected monitor tokens are used without argument
            // complementing; in the left column, the entries at the cursor are used with it.
            if (this.textEditCtrl.FocusedViewColumn != ViewColumn.Left)
            {
                return CreateRegistInfo(this.GetSelectedMonitorTokenInfo(), false);
            }
            else
            {
                return CreateRegistInfo(this.RefineCurrentIndexingData(this.GetIndexingData(1, 2, 3), false), true);
            }
        }

        /// <summary>
        /// 登録エレメントリストを生成する
        /// </summary>
        /// <returns>登録エレメントリスト</returns>
        /// <remarks>なし</remarks>
        public List<ST_AUTO_REGIST_INFO> CreateRegistInfo()
        {
            // Unlike CreateRegistInfoFromCurrentPosition, this covers every device and label entry
            // in the body, not just those at the cursor.
            return CreateRegistInfo(this.GetIndexingData(1, 2, 3), true);
        }
        #endregion // トレース登録

        /// <summary> カレント位置の登録エレメント名を生成する </summary>
        /// <returns>登録エレメント名</returns>
        /// <remarks></remarks>
        private string CreateDeviceNameFromCurrentPosition()
        {
            // Only device entries are requested, so the first refined entry is the answer; another
            // focused column or no device at the cursor gives an empty string.
            IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> data =
                (this.textEditCtrl.FocusedViewColumn == ViewColumn.Left) ?
                    this.RefineCurrentIndexingData(this.GetIndexingData(1), true) :
                    null;

            if (data == null)
            {
                return string.Empty;
            }

            foreach (KeyValuePair<ulong, Tuple<string, int, int, int, int>> token in data)
            {
                if (SymbolTypeDevice == token.Value.Item2)
                {
                    return token.Value.Item1;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// カレント位置のデバイスを対象にデバイス値変更ダイアログを表示する
        /// </summary>
        /// <remarks>なし</remarks>
        public void ModifyCurrentValue()
        {
            ViewColumn focusViewColumn = this.textEditCtrl.FocusedViewColumn;
            // The left column searches all device and label entries of the body; another column
            // searches the selected monitor tokens.
            IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> data =
                focusViewColumn == ViewColumn.Left ?
                    this.GetIndexingData(1, 2, 3) :
                    this.GetSelectedMonitorTokenInfo();

            Range range = this.textEditCtrl.GetSelectedRange(focusViewColumn);
            // The earlier of the two selection ends is used so that a backward selection behaves
            // like a forward one.
            Position beginPos = 0 < range.Begin.CompareTo(range.End) ? range.End : range.Begin;

            // The position is packed like the indexing keys, e.g. row 2, column 5 gives (2 << 32)
            // + 5.
            ulong beginPosKey = ((ulong)beginPos.Row << 32) + (ulong)beginPos.Column;

            // With a selection, only an entry that starts exactly at the selection start and has
            // the same length matches; Abs covers a negative length from a backward selection.
            if (range.Length != 0)
            {
                int absLength = System.Math.Abs(range.Length);
                data = data.Where((item) =>
                {
                    return item.Key == beginPosKey && item.Value.Item5 == absLength;
                });
            }
            else
            {
                // With a bare caret, entries covering it match with both ends inclusive, and the
                // shortest wins: caret at column 10 picks an entry at column 8 of length 2 (8 ≤ 10
                // ≤ 10) over one at column 6 of length 6.
                data = data
                    .Where((item) =>
                    {
                        return item.Key <= beginPosKey && beginPosKey <= item.Key + (ulong)item.Value.Item5;
                    })
                    .OrderBy((item) =>
                    {
                        return item.Value.Item5;
                    })
                    .Take(1);
            }

            // Nothing happens when no entry matches.
            if (0 < data.Count())
            {
                this.ModifyCurrentValue(data.FirstOrDefault());
            }
        }

        /// <summary> デバイス値変更ダイアログを表示する </summary>
        /// <param name="token">対象の各類情報</param>
        /// <remarks></remarks>
        public void ModifyCurrentValue(KeyValuePair<ulong, Tuple<string, int, int, int, int>> token)
        {
            try
            {
                List<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> keyValuePairList = new List<KeyValuePair<ulong, Tuple<string, int, int, int, int>>>() { token };

                // This reuses CreateRegistInfo with argument complementing, so the dialog receives
                // the same name and element IDs as watch registration.
                List<ST_AUTO_REGIST_INFO> information = this.CreateRegistInfo(keyValuePairList, true);
                // An unresolvable label, or a token type other than device, label or linked label,
                // yields an empty list and no dialog.
                if (information.Count <= 0)
                {
                    return;
                }

                var first = information.First();

                // デバイス値変更ダイアログを取得し、
                // 情報を渡す
                ServiceProvider provider = new ServiceProvider();
                IMonitorController controller = null;
                provider.ProvideService(out controller);
                STDYNAMIC_LABEL_INFOEX monitorableAddressResult = new STDYNAMIC_LABEL_INFOEX();
                // Dynamic array support decides whether a monitorable address is computed and
                // which controller call is made.
                if (this.IsDynamicArrayMonitoringSupported)
                {
                    int row = (int)(token.Key >> 32);
                    int column = (int)(token.Key & 0xFFFFFFFF);

                    Position modifyPosition = new Position(row, column);
                    // An existing monitor at the token's row and column is reused; otherwise one
                    // is created from the name and the token's type.
                    VariableMonitor variableMonitor = this.m_monitorCtrl.GetVariableMonitor(first.DataName, modifyPosition, false);
                    if (variableMonitor == null)
                    {
                        variableMonitor = this.m_monitorCtrl.CreateVariableMonitor(first.DataName, token.Value.Item2, null);
                    }

                    if (variableMonitor != null)
                    {
                        List<STDYNAMIC_LABEL_INFOEX> result = new List<STDYNAMIC_LABEL_INFOEX>();

                        // The address length is calculated before the monitorable addresses are
                        // derived from it.
                        variableMonitor.CalcAddressLength();

                        this.m_monitorCtrl.CalculationMonitorableAddressEx(variableMonitor, ref result);

                        // Only the first computed address is passed on; an empty result makes
                        // First throw, which ends in the error message.
                        monitorableAddressResult = result.First();
                    }
                }

                if (!this.IsDynamicArrayMonitoringSupported)
                {
                    controller.ModifyValue(first);
                }
                else
                {
                    // If no variable monitor could be obtained, the freshly constructed
                    // STDYNAMIC_LABEL_INFOEX is passed by reference.
                    controller.ModifyValueEX(first, ref monitorableAddressResult);
                }
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary> デバイスページにジャンプする </summary>
        /// <remarks></remarks>
        public virtual void ShowDeviceMonitor()
        {
            try
            {
                using (new WaitCursor())
                {
                    // The name is empty when no device lies at the cursor, and it is still passed
                    // on unchanged.
                    string deviceName = this.CreateDeviceNameFromCurrentPosition();

                    ServiceProvider provider = new ServiceProvider();

                    IDeviceAndBufferAllSerachAction action = null;
                    provider.ProvideService(out action);
                    action.ShowDeviceMonitor(deviceName);
                }
            }
            catch (global::System.Exception)
            {
                this.ShowErrorMessage();
            }
        }

        /// <summary>
        /// カレント位置の文字列を先頭行のみ取得する
        /// </summary>
        /// <returns>カレント位置の文字列</returns>
        public string GetCurrentTextSingleline()
        {
            ViewColumn column=this.textEditCtrl.FocusedViewColumn;
            // This uses whichever column has focus and keeps only the first row.
            return GetCurrentText( true, column);
        }

        internal string GetCurrentText(bool isFirstRowOnly, ViewColumn viewColumn)
        {
            Range range=this.TextEditCtrl.GetSelectedRange( viewColumn);

            // An empty selection, where begin equals end, falls back to the word at the cursor;
            // otherwise the selected text is used.
            string result =
                0 == range.Begin.CompareTo(range.End) ?
                    this.TextEditCtrl.GetCurrentWord(viewColumn) :
                    this.TextEditCtrl.GetSelectedText(viewColumn);

            if (isFirstRowOnly)
            {
                // The text is cut at the first CR or LF, so "D100\r\nD200" becomes "D100" and
                // single-line text is returned unchanged.
                char[] separate = new char[] { '\r', '\n' };
                int i = result.IndexOfAny(separate);
                if (0 <= i)
                {
                    result = result.Substring(0, i);
                }
            }
            return result;
        }

        /// <summary>
        /// 指定した種別の情報のみを取得する
        /// </summary>
        /// <param name="symbolTypes">取得する種別のコレクション</param>
        /// <returns>指定した種別のみ取得した各類情報</returns>
        public IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> GetIndexingData(params int[] symbolTypes)
        {
            IStBody stBody = null;
            using (EntityProvider provider = new EntityProvider())
            {
                // The body is looked up by m_stBodyID; if none is found, an empty list is
                // returned.
                stBody = provider.FindElement(this.m_stBodyID) as IStBody;
            }

            if (stBody == null)
            {
                return new List<KeyValuePair<ulong, Tuple<string, int, int, int, int>>>();
            }

            // Where and OrderBy are deferred, so they run each time the result is enumerated;
            // ordering by key sorts entries by row, then by column.
            return (stBody.IndexingData as Dictionary<ulong, Tuple<string, int, int, int, int>>)
                .Where((data) =>
                {
                    return symbolTypes.Contains(data.Value.Item2);
                })
                .OrderBy((data) =>
                {
                    return data.Key;
                });
        }

        /// <summary>
        /// 選択範囲外の情報を排除する
        /// </summary>
        /// <param name="indexingData">各類情報</param>
        /// <param name="selectRange">選択範囲</param>
        /// <returns>選択範囲内の各類情報</returns>
        internal IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> RefineRangeIndexingData(IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> indexingData, Range selectRange)
        {
            Position begin = selectRange.Begin;
            Position end = selectRange.End;

            // Begin and end are swapped for a backward selection so that beginKey is never greater
            // than endKey.
            if (0 < selectRange.Begin.CompareTo(selectRange.End))
            {
                begin = selectRange.End;
                end = selectRange.Begin;
            }

            // Both ends are packed like indexing keys so entries can be compared as plain numbers.
            ulong beginKey = ((ulong)begin.Row << 32) + (ulong)begin.Column;
            ulong endKey = ((ulong)end.Row << 32) + (ulong)end.Column;

            return indexingData
                .Where((data) =>
                {
                    // An entry is kept only if it lies wholly inside the selection: from (2,0) to
                    // (2,10), an entry at column 4 of length 4 ends at 8 and stays, while one at
                    // column 8 of length 4 ends at 12 and is dropped.
                    if (beginKey <= data.Key && data.Key + (ulong)data.Value.Item5 <= endKey)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
        }
    }
}
