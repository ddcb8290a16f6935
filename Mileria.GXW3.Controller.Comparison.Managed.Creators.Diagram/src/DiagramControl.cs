/*
 * Provides the shared logic for a comparison page that shows how two diagram elements differ, with
 * subclasses supplying the presentation, the abstraction and the data type passed to
 * TalderoManager. InitialUpdate wires presentation events once and then calls Update. Update
 * resets the list to a one-line summary, checks that both elements exist, and if they do, exports
 * both sides to XML and runs TalderoManager's verify or report export to set the result's
 * CompareResult. Pressing the verify tool button runs CompareDetail and either shows a one-line
 * verdict or builds the full virtual result table. The command members (copy, next/previous
 * difference, CSV, jump, only-diff switching) act on that table and are gated by the
 * presentation's ListVerifyDisplayed flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram;
using Mileria.GXW3.HardwareInfo.Managed;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;

using GXW3ServiceProvider = Mileria.GXW3.ServiceBus.Managed.ServiceProvider;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    /// <summary>
    /// Generic page control: TPresentation owns the ListView, its row caches and the verify tool
    /// button, and TAbstraction owns the result rows, strings, colors and font. Members here read
    /// and write both through the base class's _presentation and _abstraction fields.
    /// </summary>
    public abstract class DiagramControl<TPresentation, TAbstraction>
        : Mileria.GXW3.Standard.Managed.PAC.Control<TPresentation, TAbstraction>
        , IBaseControl
        where TPresentation : DiagramPresentation, new()
        where TAbstraction : DiagramAbstraction, new()
    {
        #region フィールド
        /// <summary>
        /// Sentinel for "no difference row found", returned by FindNextDiff and FindPrevDiff; it
        /// equals the -1 that List.FindIndex and FindLastIndex return when nothing matches.
        /// </summary>
        protected const int m_noDiffIndex = -1;
        /// <summary>
        /// Source element id captured from the result in InitialUpdate; later used to find the
        /// source element, its root name and jump information.
        /// </summary>
        protected ulong m_srcElementId;
        /// <summary>
        /// Set after the first Dispose call so that a second call, or the finalizer, releases
        /// nothing twice.
        /// </summary>
        private Boolean	m_bDisposed = false;

        // 詳細ベリファイ結果
        private const int m_detailNoDiff = 2;
        /// <summary>
        /// Detail codes as returned by IComparer.CompareDetail; UpdateByToolListVerify translates
        /// each one to a list-result code below (2 to 1, 15 to 3, 7 to 4, 11 to 2).
        /// </summary>
        private const int m_detailExcept = 15;
        private const int m_detailDiff = 7;
        private const int m_detailUnknown = 11;

        // 結果一覧の表示状態
        private const int m_listResultNone = 0;
        /// <summary>
        /// List-result codes are keys into the abstraction's ListResultDictionary, which
        /// InitialListView reads for the summary text and its color; 0 stands for no verdict.
        /// </summary>
        private const int m_listResultNoDiff = 1;
        private const int m_listResultUnknown = 2;
        private const int m_listResultExcept = 3;
        private const int m_listResultDiff = 4;
        #endregion

        #region プロパティ
        /// <summary>
        /// Data type value each subclass passes to TalderoManager.Verify and ExportReport.
        /// </summary>
        public abstract int TalderoDataType
        {
            get;
        }
        /// <summary>
        /// Caller value passed as the first argument of both TalderoManager calls; fixed at 1 for
        /// every diagram page.
        /// </summary>
        protected int TalderoCaller
        {
            get
            {
                return 1;
            }
        }
        #endregion

        #region コンストラクタ
        public DiagramControl()
        {
            /*!
               @brief		コンストラクタ
               @param[in]	なし
               @return		なし
               @exception	なし
            */
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// The finalizer calls Dispose(false), which touches no managed objects and only marks the
        /// instance disposed.
        /// </summary>
        ~DiagramControl()
        {
            /*!
             @brief     デストラクタ
             @return       なし
             @exception	なし
            */
            Dispose(false);
        }
        #endregion

        #region 外部インターフェイス
        #region IDisposable メンバ
        public void Dispose()
        {
            /*!
                @brief		リソース解放
                @param[in]	なし
                @return		なし
                @exception	なし
            */
            Dispose(true);
            // The managed cleanup has already run, so the finalizer call is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

        #region 内部メンバ
        /// <summary>
        /// With disposing true, this detaches every handler that InitialUpdate attached, then
        /// disposes the abstraction and presentation and nulls them. Each subscription is checked
        /// for null separately because Dispose may run when InitialUpdate never ran or partly ran.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            /*! 
                @brief		リソース解放
                @param[in]	disposing（=trueならマネージドオブジェクトの解放とアンマネージドオブジェクトの解放を行う）
                @return		なし
                @exception	なし
             * */

            // Dispose重複チェック
            if (m_bDisposed == false)
            {
                if (disposing)
                {
                    if (_presentation != null)
                    {
                        // Removing with a fresh delegate works because delegate equality compares
                        // target and method, so the instance added in InitialUpdate is matched.
                        _presentation.DoubleClickJump -= new Jump(JumpByIndex);

                        if (_presentation.ListView != null)
                        {
                            _presentation.ListView.MouseUp -= new MouseEventHandler(OnMouseUp);
                            _presentation.ListView.LostFocus -= new System.EventHandler(OnLostFocus);
                        }

                        if (_presentation.ToolListVerify != null)
                        {
                            _presentation.ToolListVerify.Click -= new System.EventHandler(OnToolListVerify);
                            _presentation.ToolListVerify.KeyDown -= new KeyEventHandler(OnToolListVerifyKeyDown);
                        }

                        _presentation.ApplyViewSetting -= new ViewSettingChange(UpdateListView);
                    }

                    // Handlers are detached before disposal so that no event can reach a disposed
                    // presentation or abstraction during teardown.
                    if (_abstraction != null)
                    {
                        _abstraction.Dispose();
                        _abstraction = null;
                    }
                    if (_presentation != null)
                    {
                        _presentation.Dispose();
                        _presentation = null;
                    }
                }
            }
            // Set even when disposing is false, so a later explicit Dispose after finalization
            // would skip cleanup.
            m_bDisposed = true;
        }
        #endregion

        #region IBaseControlの実装メンバ
        #region プロパティ
        /// <summary>
        /// Callbacks assigned by the hosting frame; UpdateStatusLabel and UpdateNotify are invoked
        /// without a null check (InitialListView, OnToolListVerify), so the host must set them
        /// before InitialUpdate.
        /// </summary>
        public              OnOpenPage              OpenPage                    {get; set;}                             ///<    OpenPage
        public              OnDeletePage            DeletePage                  {get; set;}                             ///<    DeletePage
        public              ResultRelationFinder    FindResultRelation           {get; set;}                             ///<    FindResultRelation
        public              OnUpdateStatusLabel     UpdateStatusLabel           {get; set;}                             ///<    UpdateStatusLabel
        public              OnUpdateNotify          UpdateNotify                {get; set;}                             ///<    UpdateNotify
        public              Image                   Icon
        {
            get
            {
                return _abstraction.Icon;
            }
        }
        /// <summary>
        /// Context menu shown by OnMouseUp on right click and hidden by OnLostFocus; both use it
        /// without a null check.
        /// </summary>
        public              ContextMenuStripEx      FrameContextMenu            {get;set;}                              ///<    FrameContextMenu
        public              IBaseControl            ParentControl               {get;set;}                              ///<    ParentControl
        #endregion

        #region メソッド
        /// <summary>
        /// Must run once before any other member: it stores the source id, initializes the base and
        /// the abstraction, then subscribes the presentation events. A second call would add every
        /// handler again, so Dispose would remove only one copy.
        /// </summary>
        public virtual void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)                                     ///<    InitialUpdate
        {
            // Stored before Update because CallExternalDiffDlg reads m_srcElementId rather than
            // e.SrcId.
            m_srcElementId = e.SrcId;
            base.Initialize(null, null);

            _abstraction.Initialize(e);

            // Double-clicking a row routes to JumpByIndex with the row index shown in the list.
            _presentation.DoubleClickJump += new Jump(JumpByIndex);
            _presentation.ListView.MouseUp += new MouseEventHandler(OnMouseUp);
            _presentation.ListView.LostFocus += new System.EventHandler(OnLostFocus);
            _presentation.ToolListVerify.Click += new System.EventHandler(OnToolListVerify);
            _presentation.ToolListVerify.KeyDown += new KeyEventHandler(OnToolListVerifyKeyDown);
            _presentation.ToolListVerify.Text = _abstraction.GetCommonString(StringID.IDS_COMMON_COMPARISON_DISP_RESULT);
            _presentation.ApplyViewSetting += new ViewSettingChange(UpdateListView);

            // Runs the first comparison immediately, so opening a page starts the external verify
            // or report export.
            Update(e, colorFont);
        }
        /// <summary>
        /// Re-runs the whole comparison for the given result and writes the outcome into
        /// e.CompareResult; the list is left in its summary state, not the full table.
        /// </summary>
        public void Update(IBaseResult e, IColorFontInfo colorFont)                                                 ///<    Update
        {
            // Colors and font are applied first so that the summary row InitialListView creates
            // uses the current font.
            _abstraction.UpdateColorFont(colorFont);

            _presentation.DisplaySwitchingOnlyDiff = false;
            // Turns only-diff filtering off and replaces the table with an empty summary, which
            // also clears ListVerifyDisplayed and so disables the table commands.
            InitialListView();

            GXW3ServiceProvider svcProvider = new GXW3ServiceProvider();
            IComparer comparer;
            svcProvider.ProvideService<IComparer>(out comparer, e.ComparerKey);
            
            // IsComparable overwrites status: Dest when only the source is missing, Src when only
            // the destination is missing, Unknown when both are missing.
            int status = (int)eDiagramResult.Unknown;
            if (IsComparable(e.SrcId, e.DestId, ref status))
            {
                bool bResult = false;
                CallExternalDiffDlg(comparer, ref bResult);
                // Any path in CallExternalDiffDlg that leaves bResult false, including a missing
                // source element, a failed XML export or a caught exception, is recorded as Diff
                // here.
                e.CompareResult = bResult ? (int)eDiagramResult.NoDiff : (int)eDiagramResult.Diff;
            }
            else
            {
                // Missing elements skip the external tool entirely; the status from IsComparable
                // becomes the result.
                e.CompareResult = status;
            }
        }
        #endregion
        #endregion

        #region ベリファイ結果リスト関連
        /// <summary>
        /// Handles the verify tool button: runs a detail comparison for the result's id and either
        /// shows a one-line verdict or, when the code is not one of the four known detail codes,
        /// builds the full result table.
        /// </summary>
        private void UpdateByToolListVerify(IBaseResult e)
        {
            /*!
                @brief		ベリファイ結果リスト更新
                @param[in]	IBaseResult e（結果のノード情報）
                @return		なし
                @exception	なし
            */
            GXW3ServiceProvider svcProvider = new GXW3ServiceProvider();
            IComparer comparer;
            svcProvider.ProvideService<IComparer>(out comparer, e.ComparerKey);

            int status = (int)eDiagramResult.Unknown;
            // The initial Unknown value is discarded; CompareDetail's return is the only status
            // used below.
            status = comparer.CompareDetail(e.Id);

            // A -1 code shows an information message; since -1 is not a known detail code, the
            // switch leaves it at none and the method goes on to draw the full table.
            if (-1 == status)
            {
                MessageBox.Show(_abstraction.GetString(GXW3StringID.STR_ID_CTL_50003),
                                _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            // 表示状態を保持する。
            int statusColumn = m_listResultNone;
            // Example: CompareDetail returns 7 (m_detailDiff), so statusColumn becomes 4 and
            // InitialListView(4) shows the text and color stored under key 4.
            switch (status)
            {
                case m_detailNoDiff:                                            // 同一
                    statusColumn = m_listResultNoDiff;
                    break;
                case m_detailExcept:                                            // ベリファイ例外
                    statusColumn = m_listResultExcept;
                    break;
                case m_detailDiff:                                              // 相違あり
                    statusColumn = m_listResultDiff;
                    break;
                case m_detailUnknown:                                           // ベリファイ結果不正
                    statusColumn = m_listResultUnknown;
                    break;
            }

            // A known verdict replaces the table with a single summary line and stops here,
            // leaving ListVerifyDisplayed false.
            if (m_listResultNone != statusColumn)
            {
                InitialListView(statusColumn);
                return;
            }

            // Reached only for codes outside the mapping, such as -1.
            UpdateListView();
        }
        /// <summary>
        /// Rebuilds the full result table: clears rows, caches and columns, adds the abstraction's
        /// column headers, fills the rows, hides the status strip and sets ListVerifyDisplayed,
        /// which enables the table commands. It is also the handler for the presentation's
        /// ApplyViewSetting event.
        /// </summary>
        private void UpdateListView()
        {
            // ListViewの更新チェーン抑止
            _presentation.SuspendLayout();

            // ListView内容のクリア
            _presentation.ListView.VirtualListSize = 0;
            // The virtual size is zeroed before the caches are cleared so that the list never asks
            // for an index the emptied cache no longer holds.
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            _presentation.ListView.Columns.Clear();
            if (_presentation.ListView.InvisibleColumns != null)
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }

            // Unlike the summary view, the table shows headers, but clicking them does nothing.
            _presentation.ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Each tuple is header text and column width, added in order; DrawListView's rows
            // assume five columns in the order number, source step, source text, destination step,
            // destination text.
            List<Tuple<string, int>> listHeaders = _abstraction.GetColumnHeaders();
            foreach (Tuple<string, int> t in listHeaders)
            {
                _presentation.ListView.Columns.Add(t.Item1, t.Item2);
            }

            // 一覧にベリファイ結果を設定.
            DrawListView();

            // ListView更新の即時反映
            _presentation.ListView.Update();

            /// ステータスバーを非表示
            _presentation.StatusLabel.Text = string.Empty;
            // The status strip is hidden whenever the table is shown; InitialListView does not
            // show it again.
            _presentation.StatusStrip.Visible = false;

            // ListViewの更新チェーン再開
            _presentation.ResumeLayout(false);
            _presentation.PerformLayout();

            /// ベリファイ結果押下フラグ
            _presentation.ListVerifyDisplayed = true;
        }
        #region ベリファイ結果表示関連

        /// <summary>
        /// Fills ListViewItemCache with one row per result, skipping NoDiff rows when only-diff
        /// display is on, and SelectedItemCache with a highlighted clone of each row at the same
        /// index. The virtual size is set last, so the view reads only fully built caches.
        /// </summary>
        protected virtual void DrawListView()
        {
            _presentation.ListView.Font = _abstraction.Font;
            _abstraction.SetStatusText();

            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            _presentation.ListView.Update();

            // Read once so every row in this pass is filtered the same way.
            bool bOnlyDiff = _presentation.DisplaySwitchingOnlyDiff;
            for (int i = 0; i < _abstraction.ResultList.GetCount(); ++i)
            {
                // listviewitemの生成.                
                Dictionary<string, string> line = _abstraction.ResultList.At(i);
                // The status string is converted to an int and stored in the row's Tag;
                // DrawRowColor and the difference search rely on that Tag.
                int status = line[_abstraction.ResultStatusKey].ToInt();

                // Filtered rows shift positions, so a row's index in the cache can differ from its
                // index in ResultList; ConvertToResultListIndex maps it back.
                if (bOnlyDiff && (int)eDiagramResult.NoDiff == status)
                {
                    continue;
                }

                ListViewItem item = new ListViewItem(new String[] 
                    { 
                        line[_abstraction.NumberKey]
                        , line[_abstraction.SrcStepKey]
                        , line[_abstraction.SrcTextKey]
                        , line[_abstraction.DestStepKey]
                        , line[_abstraction.DestTextKey]
                    });
                item.UseItemStyleForSubItems = true;
                // Boxed int status; DrawRowColor unboxes it and FindNextDiff and FindPrevDiff
                // compare it.
                item.Tag = status;              // status
                item = DrawRowColor(item);
                item.Font = _abstraction.Font;
                _presentation.ListView.ListViewItemCache.Add(item);

                //  選択時の表示色
                ListViewItem selectedItem = item.Clone() as ListViewItem;
                // The clone keeps the row's texts and Tag but uses system highlight colors, giving
                // the appearance for a selected row at the same index.
                selectedItem.ForeColor = SystemColors.HighlightText;
                selectedItem.BackColor = SystemColors.Highlight;
                _presentation.ListView.SelectedItemCache.Add(selectedItem);
            }

            if (!_abstraction.IsStepVisible())
            {
                // Indexes 1 and 3 are the source-step and destination-step columns of the
                // five-value row built above.
                _presentation.ListView.InvisibleColumns = new List<int>() { 1, 3 };
            }
            // Example: 10 results with 6 NoDiff and only-diff on gives a virtual size of 4.
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;

        }

        /// <summary>
        /// ベリファイ結果ListViewの行色を変更
        /// </summary>
        /// <param name="item">行</param>
        /// <returns>行表示色</returns>
        protected ListViewItem DrawRowColor(ListViewItem item)
        {
            /*!
                @brief      ベリファイ結果ListViewの行色を変更
                @param[in]  item（行）
                @return     行表示色
            */

            if (item.Tag == null)
            {
                // A row without a status keeps its current colors.
                return item;
            }

            // Maps the status to a color pair from the abstraction: NoDiff normal, Diff, Src-only
            // and Dest-only each with their own pair; the same item is changed in place and
            // returned.
            switch ((int)item.Tag)
            {
                case (int)eDiagramResult.NoDiff:
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case (int)eDiagramResult.Diff:
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case (int)eDiagramResult.Src:
                    item.BackColor = _abstraction.OnlySrcBackColor;
                    item.ForeColor = _abstraction.OnlySrcTextColor;
                    break;
                case (int)eDiagramResult.Dest:
                    item.BackColor = _abstraction.OnlyDestBackColor;
                    item.ForeColor = _abstraction.OnlyDestTextColor;
                    break;
                // Any other status, including Unknown, gets the unknown colors.
                default:
                    item.BackColor = _abstraction.UnknownBackColor;
                    item.ForeColor = _abstraction.UnknownTextColor;
                    break;
            }
            return item;
        }

        #endregion
        #endregion

        #region signal
        /// <summary>
        /// Called when colors or fonts change: recolors and re-fonts every row in ListViewItemCache
        /// in place, without rebuilding or refiltering the table.
        /// </summary>
        public void ChangeColorFont(IColorFontInfo e, SignalArgs args)                                                 ///<    ChangeColorFont
        {
            /*!
                @brief      Consumer 色・フォント変更（通報先）
                @param[in]  e（色・フォント情報）, SignalArgs args（イベント引数）
                @return    なし
                @exception 	なし
            */

            if (_abstraction.UpdateColorFont(e) == false)
            {
                // UpdateColorFont returning false means nothing is applied and the list is left as
                // it is.
                return;
            }

            // ListViewの更新チェーン抑止
            _presentation.ListView.SuspendLayout();

            // ListView
            _presentation.ListView.Font = _abstraction.Font;
            // Only the normal-row cache is walked; the highlighted clones in SelectedItemCache
            // keep the colors they were built with.
            List<ListViewItem> list = _presentation.ListView.ListViewItemCache;
            for (int i = 0; i < list.Count; ++i)
            {
                list[i] = DrawRowColor(list[i]);
                list[i].Font = _abstraction.Font;
            }

            _presentation.ListView.Update();

            // ListViewの更新チェーン再開
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }
        public void ChangeCulture(ICultureInfo e, SignalArgs args)                                                      ///<    ChangeCulture
        {
            /*!
                @brief      Consumer カルチャ変更（通報先）
                @param[in]  e（カルチャ情報）,  args（イベント引数）
                @return    なし
                @exception 	なし
            */
            // 何もしない
        }
        #endregion

        #region CommandIF
        #region EditCopy
        /*!
            @brief      CommandIF 「編集」が選択可能な状態にあるかを返します
            戻り値       true:「編集」が選択可能
            false:「編集」が選択不可能
        true:「編集」が選択可能、false:「編集」が選択不可能
        */
        public Boolean CanEditCopy()
        {
            // Copy is offered only while the full table is shown and at least one row is selected.
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            // Any selection count above zero allows copy.
            return (_presentation.ListView.SelectedIndices.Count == 0) ? false : true;

        }

        /*!
            @brief      CommandIF 「コピー」を実行します
            戻り値       なし
            例外           なし
        */
        public void EditCopy()
        {
            // Builds text with the cells of each selected row joined by tabs and each row ended by
            // CRLF, for example two rows of five cells give two lines of five tab-separated
            // fields.
            StringBuilder copyString = new StringBuilder();
            foreach (int i in _presentation.ListView.SelectedIndices)
            {
                // Selected indices are positions in the virtual list, which equal positions in
                // ListViewItemCache.
                ListViewItem item = _presentation.ListView.ListViewItemCache[i];
                bool isFirst = true;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    if (isFirst)
                    {
                        copyString.Append(subItem.Text);
                        isFirst = false;
                    }
                    else
                    {
                        copyString.Append("\t");
                        copyString.Append(subItem.Text);
                    }
                }
                // Every row, including the last, ends with a line break.
                copyString.Append("\r\n");
            }

            // Clipboard.SetText throws on an empty string or when the clipboard is unavailable;
            // such exceptions are caught and ignored without a message.
            try
            {
                Clipboard.SetText(copyString.ToString());
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region NextDiff
        /*!
            @brief      CommandIF 「次の差分へ」を選択可能な状態にあるかを返します
            戻り値       true:「次の差分へ」が選択可能
            false:「次の差分へ」が選択不可能
        true:「次の差分へ」が選択可能、false:「次の差分へ」が選択不可能
        */
        public Boolean CanNextDiff()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            // Enabled only if a difference row exists after the current single selection, or
            // anywhere when nothing is selected.
            return (m_noDiffIndex == FindNextDiff()) ? false : true;
        }

        /*!
            @brief      CommandIF 「次の差分へ」を実行します
            戻り値       なし
            例外           なし
        */
        public void NextDiff()
        {
            int index = FindNextDiff();
            if (m_noDiffIndex == index)
            {
                return;
            }

            // Moves the selection to the found row alone, scrolls it into view and gives it focus.
            _presentation.ListView.SelectedIndices.Clear();
            _presentation.ListView.SelectedIndices.Add(index);
            _presentation.ListView.EnsureVisible(index);
            // Focus is set on the cached item because in a virtual list the cache supplies the
            // items.
            _presentation.ListView.ListViewItemCache[index].Focused = true;
        }
        #endregion

        #region PrevDiff
        /*!
            @brief      CommandIF 「前の差分へ」を選択可能な状態にあるかを返します
            戻り値       true:「前の差分へ」が選択可能
            false:「前の差分へ」が選択不可能
        true:「前の差分へ」が選択可能、false:「前の差分へ」が選択不可能
        */
        public Boolean CanPrevDiff()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            return (m_noDiffIndex == FindPrevDiff()) ? false : true;
        }

        /*!
            @brief      CommandIF 「前の差分へ」を実行します
            戻り値       なし
            例外           なし
        */
        public void PrevDiff()
        {
            // Same steps as NextDiff, searching backwards from the selection.
            int index = FindPrevDiff();
            if (m_noDiffIndex == index)
            {
                return;
            }

            _presentation.ListView.SelectedIndices.Clear();
            _presentation.ListView.SelectedIndices.Add(index);
            _presentation.ListView.EnsureVisible(index);
            _presentation.ListView.ListViewItemCache[index].Focused = true;
        }
        #endregion

        #region ExportCsv
        /*!
            @brief      CommandIF 「CSVファイルへ出力」が選択可能な状態にあるかを返します
            戻り値       true:「CSVファイルへ出力」が選択可能
            false:「CSVファイルへ出力」が選択不可能
        true:「CSVファイルへ出力」が選択可能、false:「CSVファイルへ出力」が選択不可能
        */

        public Boolean CanExportCsv()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            // CSV export needs only the full table to be shown, not a selection.
            return true;
        }

        /*!
            @brief      CommandIF 「CSVファイルへ出力」を実行します
            戻り値       false:エラーがあった場合
         true:上記以外
        false:エラーがあった場合、true:上記以外
        */
        public Boolean ExportCsv(string path)
        {
            // The abstraction writes the file and its true or false result is returned as is.
            return _abstraction.ExportCsv(path);
        }
        #endregion

        #region Jump
        /*!
            @brief      CommandIF 「ジャンプ」が選択可能な状態にあるかを返します
            戻り値       true:「ジャンプ」が選択可能
            false:「ジャンプ」が選択不可能
        true:「ジャンプ」が選択可能、false:「ジャンプ」が選択不可能
        */
        public virtual Boolean CanJump()
        {
            // Jump is offered only for the full table, when the source element's root name is
            // "Project", exactly one row is selected and that row's result is not
            // destination-only.
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            // Any other root name disables jumping, matching JumpByIndex, which jumps only under
            // "Project".
            string rootName = _abstraction.GetRootName(m_srcElementId);
            if ("Project" != rootName)
            {
                return false;
            }

            if (1 == _presentation.ListView.SelectedIndices.Count)
            {
                int index = _presentation.ListView.SelectedIndices[0];
                // Converted because the table may be filtered; the status is read from ResultList,
                // not from the row's Tag.
                index = ConvertToResultListIndex(index);

                Dictionary<string, string> line = _abstraction.ResultList.At(index);
                int status = line[_abstraction.ResultStatusKey].ToInt();
                // A destination-only row has no source position to jump to.
                if ((int)eDiagramResult.Dest == status)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /*!
            @brief      CommandIF 「ジャンプ」を実行します
            戻り値       なし
            例外           なし
        */
        public void Jump()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return;
            }

            // Zero or several selected rows produce an information message instead of a jump.
            if (1 != _presentation.ListView.SelectedIndices.Count)
            {
                MessageBox.Show(_abstraction.GetString(GXW3StringID.STR_ID_CTL_50001),
                                _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            int selectIndex = _presentation.ListView.SelectedIndices[0];
            // Uses the same path as double-clicking the row.
            JumpByIndex(selectIndex);
        }
        #endregion

        #region Enter
        /*!
            @brief      CommandIF 初期化要求
            戻り値    フォーカス設定結果
            例外           なし

            コマンドIF「初期化要求」を処理します
        */
        public Boolean Enter()
        {
            // Gives focus to the verify button while no table is shown, otherwise to the list, and
            // returns whether focus was set.
            if (!_presentation.ListVerifyDisplayed)
            {
                return _presentation.ToolListVerify.Focus();
            }

            return _presentation.ListView.Focus();
        }
        #endregion

        #region DisplaySwitching
        /*!
            @brief      CommandIF 「差分のみ表示」が選択可能な状態にあるかを返します
            戻り値       true:「差分のみ表示」が選択可能
            false:「差分のみ表示」が選択不可能
        true:「差分のみ表示」が選択可能、false:「差分のみ表示」が選択不可能
        */
        public Boolean? CanDisplaySwitching()
        {
            // Null while no table is shown; otherwise the current only-diff setting, so the
            // command can show on or off.
            if (!_presentation.ListVerifyDisplayed)
            {
                return null;
            }
            return _presentation.DisplaySwitchingOnlyDiff;
        }

        /*!
            @brief      CommandIF 「差分のみ表示」を実行します
            戻り値       なし
        */
        public void DisplaySwitching()
        {
            // Forwards to the presentation with this control as sender and no event arguments.
            _presentation.OnDisplaySwitchingChanged(this, null);
        }
        #endregion

        #region GetPrintDocument
        /*!
            @brief      CommandIF 印刷ドキュメント取得
            戻り値       印刷ドキュメント
        PrintDocument ―印刷ドキュメント
        */
        public System.Drawing.Printing.PrintDocument GetPrintDocument(GXW3.Controller.Print.Managed.IPrintDocument gxw3PrintDocument)
        {
            // Printing is handled entirely by the presentation.
            return _presentation.GetPrintDocument(gxw3PrintDocument);
        }
        #endregion
        #endregion
        /// <summary>
        /// Mvet差分表示画面を表示する
        /// </summary>
        public void CallExternalDiffDlg(IComparer comparer, ref bool bCompareResult)
        {
            // Reset first so that every early return and the catch below leave false, which Update
            // records as Diff.
            bCompareResult = false;
            string srcXmlFile = string.Empty;
            string dstXmlFile = string.Empty;

            try
            {
                using (EntityProvider ep = new EntityProvider())
                {
                    // Labels and the destination id come from the abstraction's ResultElement,
                    // while the source id is m_srcElementId set in InitialUpdate.
                    ulong destEleId = _abstraction.ResultElement.DestId;
                    string srcKdlLabel = _abstraction.ResultElement.SrcLabel;
                    string dstKdlLabel = _abstraction.ResultElement.DestLabel;
                    string srcPrjLabel = _abstraction.ResultElement.SrcPrjLabel;
                    string dstPrjLabel = _abstraction.ResultElement.DestPrjLabel;

                    IElement srcUnitEle = ep.FindElement(m_srcElementId);
                    IElement dstUnitEle = ep.FindElement(destEleId);

                    // A missing source element returns quietly with false and no message.
                    if (srcUnitEle == null) return;

                    // A missing source parent, destination element or destination parent throws,
                    // which the catch below turns into an error message.
                    if (srcUnitEle.Parent == null || dstUnitEle == null || dstUnitEle.Parent == null)
                        throw new Gxw3ApplicationException();

                    // The function bit is looked up from the source element only and is passed
                    // only to Verify, not to ExportReport.
                    int functionBit = TalderoManager.GetFunctionBit(srcUnitEle.Id);
                    // The unit label is the parent element's name; the sheet name is the element's
                    // own name or the fallback from GetSheetName.
                    string srcUnitLabel = srcUnitEle.Parent.Name;
                    string srcSheetName = GetSheetName(srcUnitEle);
                    string dstUnitLabel = dstUnitEle.Parent.Name;
                    string dstSheetName = GetSheetName(dstUnitEle);

                    // ベリファイ対象とするXMLファイルを出力する
                    if (ExportXmlFile(comparer,
                                      m_srcElementId,
                                      destEleId,
                                      out srcXmlFile,
                                      out dstXmlFile))
                    {
                        // A visible result runs the interactive verify; otherwise an HTML report
                        // is exported instead.
                        if (_abstraction.ResultElement.Visible)
                        {
                            // A return of 1 means both sides are the same and sets the comparison
                            // result to true; any other value leaves it false.
                            int result = TalderoManager.Verify(TalderoCaller,
                                                            srcPrjLabel,
                                                            srcKdlLabel,
                                                            srcUnitLabel,
                                                            srcSheetName,
                                                            srcXmlFile,
                                                            dstPrjLabel,
                                                            dstKdlLabel,
                                                            dstUnitLabel,
                                                            dstSheetName,
                                                            dstXmlFile,
                                                            TalderoDataType,
                                                            functionBit);
                            // 終了コードが1の場合とは結果が同じモジュール
                            bCompareResult = (1 == result) ? true : false;

                            // 戻り値が2の場合はダイアログが既に表示中
                            if (2 == result)
                            {
                                // A return of 2 additionally shows a message; per the existing
                                // comment, the external dialog is then already open.
                                MessageBox.Show(_abstraction.GetCommonString(StringID.IDS_COMMON_MSG_TALDERO_SHOWING_DIALOG),
                                            _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            // The report file is named from the source unit and sheet: unit U and
                            // sheet S give "U.S.html" in the folder, an empty sheet gives
                            // "U.html".
                            string folderPath = _abstraction.ResultElement.ReportFolderPath;
                            string reportFilePath;
                            if (string.IsNullOrEmpty(srcSheetName))
                            {
                                reportFilePath = System.IO.Path.Combine(folderPath, srcUnitLabel + ".html");
                            }
                            else
                            {
                                reportFilePath = System.IO.Path.Combine(folderPath, srcUnitLabel + "." + srcSheetName + ".html");
                            }

                            // After this line ReportFolderPath holds the full report file path
                            // rather than the folder.
                            _abstraction.ResultElement.ReportFolderPath = reportFilePath;

                            // As with Verify, only a return of 1 counts as no difference.
                            int result = TalderoManager.ExportReport(TalderoCaller,
                                                                  srcPrjLabel,
                                                                  srcKdlLabel,
                                                                  srcUnitLabel,
                                                                  srcSheetName,
                                                                  srcXmlFile,
                                                                  dstPrjLabel,
                                                                  dstKdlLabel,
                                                                  dstUnitLabel,
                                                                  dstSheetName,
                                                                  dstXmlFile,
                                                                  reportFilePath,
                                                                  TalderoDataType);

                            // 終了コードが1の場合とは結果が同じモジュール
                            bCompareResult = (1 == result) ? true : false;
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                // ベリファイ対象とするXMLファイルが作成されていて、
                // 差分検出処理でエラーが起きたら、
                // XMLファイルを削除する。
                if (System.IO.File.Exists(srcXmlFile))
                {
                    // Only files that exist are deleted, so a failure before export leaves nothing
                    // to remove; the message then shows the exception text.
                    System.IO.File.Delete(srcXmlFile);
                }
                if (System.IO.File.Exists(dstXmlFile))
                {
                    System.IO.File.Delete(dstXmlFile);
                }

                // Every failure inside the try, including the thrown application exception, ends
                // here with one formatted message and a false result.
                MessageBox.Show(string.Format(_abstraction.GetCommonString(StringID.IDS_COMMON_MSG_TALDERO_START_ERROR),
                                exp.Message),
                                _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// レポートを出力する
        /// </summary>
        public virtual void ExportReport(IBaseResult e)
        {
        }

        /// <summary>
        /// リストのインデックスのジャンプ先を取得
        /// </summary>
        /// <param name="index">リストインデックス</param>
        /// <returns>なし</returns>
        public virtual void JumpByIndex(int index)
        {
            /*!
                @brief         リストのインデックスのジャンプ先を取得
                @param[in] index（リスト表示内でのIndex値）
                @return        なし
                @exception     なし
            */
            try
            {
                // Does nothing while only the summary line is shown.
                if (!_presentation.ListVerifyDisplayed)
                {
                    return;
                }

                // Turns the visible row index into a ResultList index by matching the row number,
                // so filtering does not send the jump to the wrong result.
                index = ConvertToResultListIndex(index);
                Dictionary<string, string> line = _abstraction.ResultList.At(index);
                int resultStatus = line[_abstraction.ResultStatusKey].ToInt();
                switch (resultStatus)
                {
                    // NoDiff, Diff and source-only rows all have a source position to jump to.
                    case (int)eDiagramResult.NoDiff:
                    case (int)eDiagramResult.Diff:
                    case (int)eDiagramResult.Src:
                        // A null jump string means no target could be built; the user is told and
                        // focus returns to the list.
                        string jumpInfo = _abstraction.MakeJumpInfo(m_srcElementId, line[_abstraction.SrcPosKey]);
                        if (jumpInfo == null)
                        {
                            MessageBox.Show(_abstraction.GetString(GXW3StringID.STR_ID_CTL_50000),
                                            _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            _presentation.ListView.Focus();
                            return;
                        }

                        // Outside a "Project" root the case ends without jumping or any message.
                        string rootName = _abstraction.GetRootName(m_srcElementId);
                        if ("Project" == rootName)
                        {
                            // When the abstraction's SrcJumpFlg is false the jump is refused with
                            // a message.
                            if (!_abstraction.SrcJumpFlg)
                            {
                                MessageBox.Show(_abstraction.GetString(GXW3StringID.STR_ID_CTL_50004),
                                                _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                _presentation.ListView.Focus();
                                return;
                            }
                            // May swap the main and sub graphic object ids in the jump string
                            // before the jump action receives it.
                            SelectJumpInfo(ref jumpInfo, line[_abstraction.SrcTextKey], line[_abstraction.DestTextKey]);
                            GXW3ServiceProvider svcProvider = new GXW3ServiceProvider();
                            IJumpAction jumpAction;
                            // The jump action is obtained from the service provider on every jump.
                            svcProvider.ProvideService<IJumpAction>(out jumpAction);

                            jumpAction.Jump(jumpInfo);
                        }
                        break;
                    // Destination-only rows have no source position, so only a message is shown.
                    case ((int)eDiagramResult.Dest):
                        MessageBox.Show(_abstraction.GetString(GXW3StringID.STR_ID_CTL_50002),
                                        _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        _presentation.ListView.Focus();
                        break;
                    // Any other status, such as Unknown, shows the general exception message.
                    default:
                        MessageBox.Show(_abstraction.GetCommonString(StringID.IDS_COMMON_MSG_EXCEPTION),
                                        _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        break;
                }
            }
            catch (ActionApplicationException)
            {
            }
            catch (ActionSystemException)
            {
            }
            catch (System.Exception)
            {
                // Action exceptions above are swallowed silently, while any other exception, such
                // as an out-of-range index or a missing key, shows the general message.
                MessageBox.Show(_abstraction.GetCommonString(StringID.IDS_COMMON_MSG_EXCEPTION),
                                _abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        #region 内部メンバ
        /// <summary>
        /// Returns the cache index of the next row whose Tag is Diff, Src or Dest, or -1. With
        /// several rows selected it gives -1, with none it searches from the top, and with one it
        /// searches from the row after it.
        /// </summary>
        private int FindNextDiff()
        {
            int index = m_noDiffIndex;

            int countSelected = _presentation.ListView.SelectedIndices.Count;
            if (1 < countSelected)
            {
                return (m_noDiffIndex);
            }

            // countSelected == 0も含む
            Predicate<ListViewItem> match = delegate(ListViewItem p)
            {
                // Unboxes Tag as an int, so every row searched must carry the status set by
                // DrawListView.
                return (((int)p.Tag == (int)eDiagramResult.Diff)
                        || ((int)p.Tag == (int)eDiagramResult.Src)
                        || ((int)p.Tag == (int)eDiagramResult.Dest));
            };
            if (0 == countSelected)
            {
                // With no selection the first difference in the whole list is taken.
                index = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                // Example: in a 5-row list with row 4 selected, startIndex is 5, which equals
                // Count; FindIndex accepts it and returns -1.
                int startIndex = _presentation.ListView.SelectedIndices[0] + 1;
                // Only a start beyond Count is rejected here, since FindIndex would throw for it.
                if (_presentation.ListView.ListViewItemCache.Count < startIndex)
                {
                    return (m_noDiffIndex);
                }
                index = _presentation.ListView.ListViewItemCache.FindIndex(startIndex, match);
            }

            return (index);
        }
        /// <summary>
        /// Mirror of FindNextDiff: with no selection it takes the last difference in the list, with
        /// one selected it searches backwards from the row before it.
        /// </summary>
        private int FindPrevDiff()
        {
            int index = m_noDiffIndex;

            int countSelected = _presentation.ListView.SelectedIndices.Count;
            if (1 < countSelected)
            {
                return (m_noDiffIndex);
            }

            // countSelected == 0も含む
            Predicate<ListViewItem> match = delegate(ListViewItem p)
            {
                return (((int)p.Tag == (int)eDiagramResult.Diff)
                        || ((int)p.Tag == (int)eDiagramResult.Src)
                        || ((int)p.Tag == (int)eDiagramResult.Dest));
            };
            if (0 == countSelected)
            {
                index = _presentation.ListView.ListViewItemCache.FindLastIndex(match);
            }
            else
            {
                // Selecting row 0 gives -1 as start, so there is nothing earlier and the sentinel
                // is returned.
                int startIndex = _presentation.ListView.SelectedIndices[0] - 1;
                if (0 > startIndex)
                {
                    return (m_noDiffIndex);
                }
                // FindLastIndex searches from startIndex back to index 0.
                index = _presentation.ListView.ListViewItemCache.FindLastIndex(startIndex, match);
            }

            return (index);
        }

        /// <summary>
        /// A right click shows the frame's context menu at the click point, converted to screen
        /// coordinates and adjusted by ScreenPosition.Relocate.
        /// </summary>
        protected void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                Point point = ScreenPosition.Relocate(((Control)sender).PointToScreen(e.Location), FrameContextMenu);
                FrameContextMenu.Show(point);
            }
        }

        /// <summary>
        /// Hides the context menu when the list loses focus.
        /// </summary>
        protected void OnLostFocus(object sender, System.EventArgs e)
        {
            FrameContextMenu.Hide();
        }

        /// <summary>
        /// Swaps the values of GraphicObjectId and GraphicObjectId_sub in the jump string when both
        /// row texts start with a name from jumpCode, their second tokens differ and their third
        /// tokens match; otherwise the string is unchanged.
        /// </summary>
        private void SelectJumpInfo(ref string szJumpInfo, String srcText, String destText)
        {
            if (szJumpInfo == null || srcText == null || destText == null)
            {
                return;
            }
            // Without a sub id there is nothing to swap.
            if (!szJumpInfo.Contains("GraphicObjectId_sub="))
            {
                return;
            }

            // Texts are split on single spaces; once both first tokens match, indexes 1 and 2 are
            // read, so each text needs at least three tokens, and a shorter text throws into
            // JumpByIndex's general catch.
            string[] srcV = srcText.Split(' ');
            string[] destV = destText.Split(' ');

            string[] jumpCode = { "MOVB",
                                  "MOV",
                                  "DMOV",
                                  "EMOV",
                                  "EDMOV",
                                  "$MOV",
                                  "$MOV_WS",
                                  "MOVE"
                                };

            // The first tokens must both appear in jumpCode; the comparison is case-sensitive.
            if (Array.IndexOf(jumpCode, srcV[0]) != -1 &&
                Array.IndexOf(jumpCode, destV[0]) != -1 &&
                !srcV[1].Equals(destV[1]) && srcV[2].Equals(destV[2]))
            {
                // Three replacements are needed because a direct swap would merge both keys:
                // GraphicObjectId=A and GraphicObjectId_sub=B become _dummy=B, then _sub=A, then
                // the dummy becomes GraphicObjectId=B.
                szJumpInfo = szJumpInfo.Replace("GraphicObjectId_sub=", "GraphicObjectId_dummy=");
                szJumpInfo = szJumpInfo.Replace("GraphicObjectId=", "GraphicObjectId_sub=");
                szJumpInfo = szJumpInfo.Replace("GraphicObjectId_dummy=", "GraphicObjectId=");
            }
        }
        /// <summary>
        /// Runs the detail verify under a wait cursor, then reports the result element to the host
        /// through UpdateNotify and UpdateStatusLabel.
        /// </summary>
        protected virtual void OnToolListVerify(object sender, EventArgs e)
        {
            using (WaitCursor cursor = new WaitCursor())
            {
                UpdateByToolListVerify(_abstraction.ResultElement);
                // Both callbacks are invoked without null checks and must be set by the host.
                UpdateNotify(_abstraction.ResultElement);
                UpdateStatusLabel(_abstraction.ResultElement);
            }
        }
        /// <summary>
        /// The Return key on the verify button acts like a click; other keys are ignored.
        /// </summary>
        protected virtual void OnToolListVerifyKeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyData)
            {
                OnToolListVerify(sender, e);
            }
        }
        /// <summary>
        /// Replaces the table with a single header-less column holding one summary line, whose text
        /// and color come from ListResultDictionary for statusId, or empty text in black when the
        /// key is absent.
        /// </summary>
        private void InitialListView(int statusId = m_listResultNone)
        {
            // Size is zeroed before the caches are cleared, as in UpdateListView.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();
            _presentation.ListView.Columns.Clear();
            if (_presentation.ListView.InvisibleColumns != null)
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }
            // Stored selections are cleared too, so none carries over into the new single-row
            // list.
            if (_presentation.ListView.LastSelectedIndices != null)
            {
                _presentation.ListView.LastSelectedIndices.Clear();
            }

            _presentation.ListView.Update();

            // One column only; its header text is set even though the header style below hides it.
            _presentation.ListView.Columns.Add(_abstraction.GetCommonString(StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LIST_RESULT));

            string result = string.Empty;
            Color color = Color.Black;
            // The dictionary value holds a string id, translated through GetCommonString, and a
            // color.
            if (_abstraction.ListResultDictionary.ContainsKey(statusId))
            {
                result = _abstraction.GetCommonString(_abstraction.ListResultDictionary[statusId].Item1);
                color = _abstraction.ListResultDictionary[statusId].Item2;
            }

            ListViewItem item = new ListViewItem(new String[] { result });
            item.ForeColor = color;
            item.Font = _abstraction.Font;
            _presentation.ListView.ListViewItemCache.Add(item);
            // The same item goes into both caches, so the summary line looks the same whether or
            // not it is selected.
            _presentation.ListView.SelectedItemCache.Add(item);
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;

            // Width follows the content, so the whole summary text is visible.
            _presentation.ListView.HeaderStyle = ColumnHeaderStyle.None;
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // Clearing this flag disables copy, difference navigation, CSV, jump and only-diff
            // switching until UpdateListView runs.
            _presentation.ListVerifyDisplayed = false;
            _abstraction.ResultElement.StatusLabel = string.Empty;
            // The status label is cleared and the host is told through the UpdateStatusLabel
            // callback.
            UpdateStatusLabel(_abstraction.ResultElement);
        }
        /// <summary>
        /// Returns true only when both ids resolve to IBody elements; an element that exists but is
        /// not an IBody counts as missing.
        /// </summary>
        private bool IsComparable(ulong srcElementId, ulong destElementId, ref int status)
        {
            status = (int)eDiagramResult.Unknown;

            using (EntityProvider entity = new EntityProvider())
            {
                // Both lookups share one EntityProvider, disposed before returning.
                IBody src = entity.FindElement(srcElementId) as IBody;
                IBody dest = entity.FindElement(destElementId) as IBody;

                // With both sides missing, status stays Unknown.
                if (src == null && dest == null)
                {
                    return false;
                }
                else if (src == null)
                {
                    // Only the destination exists, so the result is destination-only.
                    status = (int)eDiagramResult.Dest;
                    return false;
                }
                else if (dest == null)
                {
                    status = (int)eDiagramResult.Src;
                    return false;
                }
            }

            return (true);
        }
        #endregion

        /// <summary>
        /// 指定されたリストインデックスを検証結果リストのインデックスとして解釈した値を返す
        /// </summary>
        /// <param name="index">リストインデックス</param>
        /// <returns>指定されたリストインデックスを検証結果リストのインデックスとして解釈した値を返す</returns>
        protected int ConvertToResultListIndex(int index)
        {
            // Stays -1 when no result has a number equal to the row's text.
            int retVal = -1;

            // Example: if the first two results are NoDiff and hidden by only-diff, visible row 0
            // holds the third result's number, so the loop returns 2.
            string strLabel = _presentation.ListView.ListViewItemCache[index].Text;

            for (int i = 0; i < _abstraction.ResultList.GetCount(); i++)
            {
                string strName = _abstraction.ResultList.At(i)[DiagramResultKey.DRNumber];
                if (strLabel == strName)
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Writes the source and destination as XML files for the external verify, and returns true
        /// only when the comparer is a DiagramDataComparer; subclasses may override it.
        /// </summary>
        protected virtual bool ExportXmlFile(IComparer comparer,
                                             ulong srcEleId,
                                             ulong destEleId,
                                             out string srcXmlFilePath,
                                             out string dstXmlFilePath)
        {
            // Both outputs are set first, so a false return gives the caller empty paths.
            srcXmlFilePath = "";
            dstXmlFilePath = "";

            // Any other comparer type gets no export and a false return, so CallExternalDiffDlg
            // skips the external tool.
            DiagramDataComparer diagramDataComparer = comparer as DiagramDataComparer;
            if (null != diagramDataComparer)
            {
                diagramDataComparer.ExportXmlFile(srcEleId, destEleId,
                                                  ref srcXmlFilePath, ref dstXmlFilePath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the element's name as the sheet name, empty for a null element.
        /// </summary>
        protected virtual string GetSheetName(IElement element)
        {
            if (null == element)
            {
                return string.Empty;
            }

            string sheetName = element.Name;
            if (string.IsNullOrEmpty(sheetName))
            {
                // An unnamed element uses the localized fallback string instead.
                sheetName = _abstraction.GetString(GXW3StringID.STR_ID_CTL_10017);
            }
            return sheetName;
        }
    }
}
