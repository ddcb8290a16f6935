/*
 * Provides the common behaviour for comparison result lists, split into a presentation that owns a
 * virtual ListView and its ListViewItemCache, and an abstraction that holds the result rows,
 * colours and font. InitialUpdate sets up the controls and columns, gets the comparer for the
 * result's key from _sProvider, and calls Update. Update redraws only for certain CompareDetail
 * codes, and DrawListView rebuilds every cached row from the abstraction's result dictionaries.
 * The integer result status stored in each row's Tag drives the row colours, the next and previous
 * difference search, and which rows can open a detail page. _selectedIndices remembers the last
 * non-empty selection so that OnLostFocus can reselect it; _UpdateSelectedIndices stops that
 * restoration from overwriting what is remembered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// 照合用の共通クラス (マルチレイアウトと単レイアウト)
    /// </summary>
    public abstract class ListControl<TPresentation, TAbstraction> : Control<TPresentation, TAbstraction>, IBaseControl
        where TPresentation : ListPresentation, new()
        where TAbstraction : ListAbstraction, new()
    {
        /// <summary>
        /// アイコン
        /// </summary>
        public abstract Image Icon
        {
            get;
        }

        /// <summary>
        /// Jumpメニューが選択できるかどうか
        /// </summary>
        public abstract bool CanJump();

        /// <summary>
        /// Jump処理
        /// </summary>
        public abstract void Jump();

        #region プロパティ

        /// <summary>
        /// 新規ページイベント
        /// </summary>
        public OnOpenPage OpenPage { get; set; }

        /// <summary>
        /// ページの削除イベント
        /// </summary>
        public OnDeletePage DeletePage { get; set; }

        /// <summary>
        /// 相対元検索
        /// </summary>
        public ResultRelationFinder FindResultRelation { get; set; }

        /// <summary>
        /// ステータスバーラベルの更新
        /// </summary>
        public OnUpdateStatusLabel UpdateStatusLabel { get; set; }

        /// <summary>
        /// メッセージ出力
        /// </summary>
        public OnUpdateNotify UpdateNotify { get; set; }

        /// <summary>
        /// コンテキストメニュー情報
        /// </summary>
        public ContextMenuStripEx FrameContextMenu { get; set; }

        /// <summary>
        /// 親要素
        /// </summary>
        public IBaseControl ParentControl { get; set; }

        #endregion

        #region フィールド

        /// <summary>
        /// リソース一時解放フラグ
        /// </summary>
        private bool _disposed = false;

        #endregion

        #region フィールド

        /// <summary>
        /// コンポーネント集
        /// </summary>
        protected ServiceProvider _sProvider = new ServiceProvider();

        /// <summary>
        /// 比較処理
        /// </summary>
        protected IComparer _comparer;

        /// <summary>
        /// 選択行
        /// </summary>
        protected List<int> _selectedIndices = new List<int>();

        /// <summary>
        /// 再更新無しフラグ
        /// </summary>
        private bool _UpdateSelectedIndices = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListControl()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ListControl()
        {
            // The finalizer passes false, so only the _disposed flag is set and the managed
            // objects are left alone.
            Dispose(false);
        }

        #endregion

        #region パブリック関数

        #region 共通インターフェイス

        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            // An explicit Dispose releases the abstraction and presentation, and SuppressFinalize
            // then skips the finalizer.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">falseの時、Finalizeから呼ばれる</param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes a second call a no-op.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // After release both fields are reset to their default, so this control must
                    // not be updated or drawn again.
                    if (_abstraction != null)
                    {
                        _abstraction.Dispose();
                        _abstraction = default(TAbstraction);
                    }

                    if (_presentation != null)
                    {
                        _presentation.Dispose();
                        _presentation = default(TPresentation);
                    }
                }
            }

            // The flag is also set on the finalizer path, so a later Dispose(true) will not
            // release anything.
            _disposed = true;
        }

        #endregion

        /// <summary>
        /// 初期表示更新処理
        /// </summary>
        /// <param name="e">ログデータ</param>
        /// <param name="colorFont">色フォント情報</param>
        public virtual void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)
        {
            //PAC初期化
            InitialCreateControls(e);

            //比較処理取得
            _sProvider.ProvideService(out _comparer, e.ComparerKey);

            //表示更新
            this.Update(e, colorFont);

            // Columns are sized to their header text after the rows are drawn.
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// データ指定バージョン更新
        /// </summary>
        /// <param name="e">ログデータ</param>
        /// <param name="colorFont">色フォント情報</param>
        public virtual void Update(IBaseResult e, IColorFontInfo colorFont)
        {
            // 再表示通知以外は表示更新しない
            switch (_comparer.CompareDetail(e.Id))
            {
                // The list is redrawn only when the comparer's CompareDetail for e.Id returns 0,
                // 3, 14, 18, 19, 20 or 21. InitialUpdate goes through this same gate, so for any
                // other code even the first draw is skipped.
                case 0:
                case 3:
                case 14:
                case 18:
                case 19:
                case 20:
                case 21:
                    break;

                // For other codes the colours, font and rows all stay as they are.
                default:
                    return;
            }

            // Colours are loaded before drawing because DrawRowColor reads them from _abstraction.
            _abstraction.UpdateColorFont(colorFont);

            // Layout is suspended so the whole rebuild is laid out once at the end.
            _presentation.ListView.SuspendLayout();
            DrawListView();
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="e">ログデータ</param>
        protected virtual void InitialCreateControls(IBaseResult e)
        {
            // This must come before the lines below, which use _abstraction and _presentation;
            // ExportReport calls base.Initialize in the same way when _abstraction is null.
            base.Initialize();
            _abstraction.Initialize(e);

            // Each call adds another handler, so running InitialCreateControls twice on one
            // instance would make every event fire twice.
            _presentation.NextPage += new OnNextPage(this.OnNextPage); //次画面追加
            _presentation.ListView.MouseUp += new MouseEventHandler(OnMouseUp);
            _presentation.ListView.LostFocus += new EventHandler(OnLostFocus);
            _presentation.ListView.KeyDown += new KeyEventHandler(OnKeyDown);
            _presentation.ListView.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
            _presentation.ListView.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(OnVirtualItemsSelectionRangeChanged);

            // カラムヘッダー設定
            foreach (string item in _abstraction.GetColumnHeaders())
            {
                // The header order must match the four subitems that DrawListView builds: No,
                // source name, destination name and result.
                _presentation.ListView.Columns.Add(item);
            }

            // No に テキストソートの型を指定
            _presentation.ListView.Columns[0].Tag = typeof(int);
        }

        /// <summary>
        /// 結果状態に応じた行の色を設定する
        /// </summary>
        /// <param name="item">処理対象行</param>
        /// <returns>色設定した行</returns>
        protected virtual ListViewItem DrawRowColor(ListViewItem item)
        {
            // Tag holds the boxed int status that DrawListView stores, so any other Tag type makes
            // this cast throw.
            switch ((int)item.Tag)
            {
                // Statuses 3, 12, 16 and 18 use the normal colours.
                case 3:
                case 12:
                case 16:
                case 18:
                {
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                }

                // Statuses 0, 19, 20 and 21 use the difference colours; FindNextDiff and
                // FindPrevDiff stop on these as well.
                case 0:
                case 19:
                case 20:
                case 21:
                {
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                }

                // Status 1 uses the source-only colours.
                case 1:
                {
                    item.BackColor = _abstraction.OnlySrcBackColor;
                    item.ForeColor = _abstraction.OnlySrcTextColor;
                    break;
                }

                // Status 2 uses the destination-only colours.
                case 2:
                {
                    item.BackColor = _abstraction.OnlyDestBackColor;
                    item.ForeColor = _abstraction.OnlyDestTextColor;
                    break;
                }
                // Status 14 uses the normal colours too, but it is kept separate from 3, 12, 16
                // and 18.
                case 14:
                {
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                }

                // Any status not listed above, including one that IntegerExtension.ToInt produced,
                // gets the unknown colours.
                default:
                {
                    item.BackColor = _abstraction.UnknownBackColor;
                    item.ForeColor = _abstraction.UnknownTextColor;
                    break;
                }
            }

            // The font is set here as well, so callers do not have to set it separately.
            item.Font = _abstraction.Font;
            return item;
        }

        /// <summary>
        /// フレーム 描画
        /// </summary>
        protected virtual void DrawListView()
        {
            // The font is applied to the ListView before its rows are rebuilt.
            _presentation.ListView.Font = _abstraction.Font;

            // The virtual size is set to 0 before the cache is cleared, so the ListView asks for
            // no items while the cache is empty and being refilled.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();

            //結果リスト取得
            IListType results = _abstraction.ResultList;
            // Cache position i equals ResultList position i, because rows are added in order.
            for (int i = 0; i < results.GetCount(); i++)
            {
                // Each row dictionary must contain ResultStatus, SrcDataName and DstDataName;
                // otherwise the indexer throws KeyNotFoundException.
                Dictionary<string, string> resultDic = results.At(i);

                //結果状態文字列設定
                int resultStatus = IntegerExtension.ToInt(resultDic["ResultStatus"]);
                // The status text is written into the row dictionary so the item below and the
                // SetItem call both use it.
                resultDic["ResultStatusText"] = _abstraction.GetResultText(resultStatus);

                //リストビュー用アイテム 作成
                //  - No, ソース名称, 先名称, 結果
                ListViewItem item
                    = new ListViewItem(new string[]
                    {
                        (i + 1).ToString(),
                        resultDic["SrcDataName"],
                        resultDic["DstDataName"],
                        resultDic["ResultStatusText"]
                    });
                // The row's colours apply to all its subitems.
                item.UseItemStyleForSubItems = true;
                // The row Tag is read by DrawRowColor and by the difference-search predicates.
                item.Tag = resultStatus;                // 行のカラー設定用
                // The 1-based number is kept on subitem 0; for i = 4 the text is "5" and the Tag
                // is 5, and OnNextPage subtracts 1 to get ResultList index 4.
                item.SubItems[0].Tag = (i + 1);         // No カラムのソート用
                // The raw status is kept on the result column so it can be sorted by code instead
                // of by text.
                item.SubItems[3].Tag = resultStatus;    // Result カラムのソート用
                //色設定
                item = DrawRowColor(item);

                // キャッシュに設定
                _presentation.ListView.ListViewItemCache.Add(item);

                // 結果状態文字列を保存する
                _abstraction.ResultList.SetItem(i, "ResultStatusText", resultDic["ResultStatusText"]);
            }

            // 集計結果確認
            _abstraction.SetStatusText();

            //フレーム更新
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }

        /// <summary>
        /// 次画面のために情報をセットし、次画面のウィンドウをアクティブにする
        /// </summary>
        public virtual void OnNextPage()
        {
            // Several selected rows can each open their own page.
            foreach (int selectIndex in _presentation.ListView.SelectedIndices)
            {
                //選択した項目番号
                int no = (int)_presentation.ListView.ListViewItemCache[selectIndex].SubItems[0].Tag - 1;

                //機器相違以外は次画面はないのでスルー
                int resultStatus = IntegerExtension.ToInt(_abstraction.ResultList.At(no)["ResultStatus"]);
                // Only statuses 3, 0 and 14 have a detail page; any other status is skipped.
                if (resultStatus == 3 ||
                    resultStatus == 0 ||
                    resultStatus == 14)
                {
                    //結果取得
                    IBaseResult result = _abstraction.CreateResultElement(no);

                    //新規ページ通知
                    if (result != null)
                    {
                        // The OpenPage delegate is invoked with true and null as its extra
                        // arguments.
                        OpenPage(result, true, null);
                    }
                }
            }
        }

        /// <summary>
        ///色フォントの変更
        /// </summary>
        /// <param name="e">設定データ</param>
        public virtual void ChangeColorFont(IColorFontInfo e, SignalArgs args)
        {
            // When UpdateColorFont returns false, the rows keep their current colours.
            if (!_abstraction.UpdateColorFont(e))
            {
                return;
            }

            _presentation.ListView.SuspendLayout();

            _presentation.ListView.Font = _abstraction.Font;
            List<ListViewItem> list = _presentation.ListView.ListViewItemCache;

            // Cached items are recoloured in place without a rebuild, so row text and order stay
            // the same.
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = DrawRowColor(list[i]);
                list[i].Font = _abstraction.Font;
            }

            // The ListView is then redrawn so the visible rows show the new colours and font.
            _presentation.ListView.Update();

            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// 言語切り替え
        /// </summary>
        /// <param name="e">言語情報</param>
        public virtual void ChangeCulture(ICultureInfo e, SignalArgs args)
        {
        }

        // 編集メニュー関連

        #region 編集コピー

        /// <summary>
        /// 編集コピー
        /// </summary>
        public virtual bool CanEditCopy()
        {
            // Copying is allowed as soon as any row is selected.
            return (_presentation.ListView.SelectedIndices.Count != 0);
        }

        /// <summary>
        /// 編集コピー
        /// </summary>
        public virtual void EditCopy()
        {
            // Any exception, including a clipboard failure, is caught and ignored, so nothing is
            // copied and no error is shown.
            try
            {
                StringBuilder sb = new StringBuilder();

                //選択行分ループ
                foreach (int index in _presentation.ListView.SelectedIndices)
                {
                    // 選択行
                    ListViewItem listViewItem = _presentation.ListView.ListViewItemCache[index];

                    //タブ区切りでコピー
                    bool bAssemble = true;
                    // Subitems are joined by tabs, and each row ends with CRLF, for example
                    // "3\tA\tB\tresult\r\n".
                    foreach (ListViewItem.ListViewSubItem subItem in listViewItem.SubItems)
                    {
                        // bAssemble is true only for the first subitem, so no tab comes before it.
                        if (bAssemble)
                        {
                            sb.Append(subItem.Text);
                            bAssemble = false;
                        }
                        else
                        {
                            sb.Append("\t");
                            sb.Append(subItem.Text);
                        }
                    }
                    sb.Append("\r\n");
                }
                // Clipboard.SetText is called even when the built text is empty.
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
            }
        }
        #endregion //編集コピー

        #region 外部ファイル出力
        /// <summary>
        /// CSVメニューが選択できるかどうかを返します
        /// </summary>
        public virtual bool CanExportCsv()
        {
            //この画面では常にCSV出力可能
            return true;
        }

        /// <summary>
        /// 指定されたフルパス上のファイルにフォーカスしたデータ行をコンマ区切りで出力します
        /// </summary>
        /// <param name="path">フルパス</param>
        /// <returns>成功時は true、失敗時もしくはキャンセル時は false を返します</returns>
        public virtual bool ExportCsv(string path)
        {
            // The CSV content and the success or failure result come entirely from the
            // abstraction.
            return _abstraction.ExportCsv(path);
        }
        #endregion

        /// <summary>
        /// 次の相違位置に表示を移動する事が出来るかどうかを返します
        /// </summary>
        /// <returns>移動可能:true 移動不能:false</returns>
        public virtual bool CanNextDiff()
        {
            // The menu is enabled by running the same search that NextDiff performs.
            if (-1 == FindNextDiff())
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }

        /// <summary>
        /// 次の相違位置に移動します
        /// </summary>
        public virtual void NextDiff()
        {
            // A result of -1 covers both no later difference and more than one row selected.
            int index = FindNextDiff();

            if (index == -1)
            {
                return;
            }

            //リストにフォーカスがない場合はフォーカスを与える。
            //フォーカスがあると、フォーカスの有った行にアスタリスクがつき見た目が悪い。
            if (!_presentation.ListView.Focused)
            {
                // Focus is given to the list first, so the new selection shows as the focused row
                // instead of the old one.
                _presentation.ListView.Focus();
            }

            //移動先が結果に2行目の判定になるよう選択項目クリア
            _presentation.ListView.SelectedIndices.Clear();

            //結果の行を選択
            _presentation.ListView.SelectedIndices.Add(index);
            // The chosen row is scrolled into view before it is marked focused.
            _presentation.ListView.EnsureVisible(index);

            //フォーカスの有った行をアスタリスク表示なしにする
            _presentation.ListView.ListViewItemCache[index].Focused = true;
        }

        /// <summary>
        /// 次の相違表示の行のインデックスを探す
        /// </summary>
        protected virtual int FindNextDiff()
        {
            //見つからない場合は-1を返すようにセット
            int index = -1;

            //選択件数取得
            int count = _presentation.ListView.SelectedIndices.Count;

            //選択件数が2件以上は処理できないので終了
            if (1 < count)
            {
                // With two or more rows selected there is no single start point, so navigation is
                // disabled.
                return index;
            }

            //検索条件を定義
            Predicate<ListViewItem> match = delegate(ListViewItem item)
            {
                // The search matches the difference statuses 0, 19, 20 and 21 plus the source-only
                // status 1 and the destination-only status 2.
                return 0 == (int)item.Tag
                    || 19 == (int)item.Tag
                    || 20 == (int)item.Tag
                    || 21 == (int)item.Tag
                    || 1 == (int)item.Tag
                    || 2 == (int)item.Tag;
            };

            // With nothing selected, the search starts at row 0.
            if (0 == count)
            {
                // 何も選択されていない場合は、最初から検索する
                index = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                //選択済みの場合は、次の行から検索
                int start = _presentation.ListView.SelectedIndices[0] + 1;

                //選択行が最終行の場合は探しても無いので終了
                if (_presentation.ListView.ListViewItemCache.Count < start)
                {
                    // When start equals Count it passes this check, but FindIndex(Count, match)
                    // still returns -1; for example, with 10 rows and row 9 selected, start is 10.
                    return index;
                }

                // The search runs forward from the row after the selection to the end, without
                // wrapping.
                index = _presentation.ListView.ListViewItemCache.FindIndex(
                            start
                          , match);
            }

            // The index is a position in ListViewItemCache, which matches the display index of the
            // virtual list.
            return index;
        }

        /// <summary>
        /// 前の相違位置に表示を移動する事が出来るかどうかを返します
        /// </summary>
        /// <returns>移動可能:true 移動不能:false</returns>
        public virtual bool CanPrevDiff()
        {
            // As with the next-difference check, the menu state comes from the same search that
            // PrevDiff performs.
            if (-1 == FindPrevDiff())
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }

        /// <summary>
        /// 前の相違位置に移動します
        /// </summary>
        public virtual void PrevDiff()
        {
            // As in NextDiff, -1 covers both no earlier difference and more than one row selected.
            int index = FindPrevDiff();

            if (index == -1)
            {
                return;
            }

            //リストにフォーカスがない場合はフォーカスを与える。
            //フォーカスがあると、フォーカスの有った行にアスタリスクがつき見た目が悪い。
            if (!_presentation.ListView.Focused)
            {
                // Focus is given to the list first, just as in NextDiff.
                _presentation.ListView.Focus();
            }

            //移動先が結果に2行目の判定になるよう選択項目クリア
            _presentation.ListView.SelectedIndices.Clear();

            //結果の行を選択
            _presentation.ListView.SelectedIndices.Add(index);
            // The chosen row is scrolled into view before it is marked focused.
            _presentation.ListView.EnsureVisible(index);

            //フォーカスの有った行をアスタリスク表示なしにする
            _presentation.ListView.ListViewItemCache[index].Focused = true;
        }

        /// <summary>
        /// 前の相違表示の行のインデックスを探す
        /// </summary>
        protected virtual int FindPrevDiff()
        {
            //見つからない場合は-1を返すようにセット
            int index = -1;

            //選択件数取得
            int count = _presentation.ListView.SelectedIndices.Count;

            //選択件数が2件以上は処理できないので終了
            if (1 < count)
            {
                // With more than one row selected, backward navigation is disabled.
                return index;
            }

            //検索条件を定義
            Predicate<ListViewItem> match = delegate(ListViewItem item)
            {
                // This predicate is the same as in FindNextDiff, so both directions stop on the
                // same rows.
                return 0 == (int)item.Tag
                    || 19 == (int)item.Tag
                    || 20 == (int)item.Tag
                    || 21 == (int)item.Tag
                    || 1 == (int)item.Tag
                    || 2 == (int)item.Tag;
            };

            // With nothing selected, this searches forward from row 0 and returns the first match,
            // not the last.
            if (0 == count)
            {
                // 何も選択されていない場合は、最初から検索する
                index = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                //選択済みの場合は、前の行から検索
                int start = _presentation.ListView.SelectedIndices[0] - 1;

                //選択行が先頭行の場合は探しても無いので終了
                if (0 > start)
                {
                    // When the selected row is 0, start is -1 and there is nothing above it.
                    return index;
                }

                // FindLastIndex(start, match) searches backward from start to 0; with row 5
                // selected it checks rows 4 down to 0.
                index = _presentation.ListView.ListViewItemCache.FindLastIndex(
                            start
                          , match);
            }

            return index;
        }

        /// <summary>
        /// 右クリックの場合はコンテキストメニュー表示
        /// </summary>
        protected virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, and it appears at the click point converted to
            // screen coordinates.
            if (MouseButtons.Right == e.Button)
            {
                Control ctrl = (Control)sender;
                FrameContextMenu.Show(ctrl.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Appsキーの場合、コンテキストメニューを表示
        /// </summary>
        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            // For the Apps key the menu opens just below the focused row; when no row is focused,
            // nothing happens.
            if (Keys.Apps == e.KeyData)
            {
                ListViewItem item = _presentation.ListView.FocusedItem;
                if (null != item)
                {
                    Point point = _presentation.ListView.PointToScreen(item.Position);
                    // Adding the row height moves the point from the row's top edge to its bottom
                    // edge.
                    point.Y += item.Bounds.Height;
                    FrameContextMenu.Show(point);
                }
            }
        }

        /// <summary>
        /// Entering the control gives the list focus and reports success in every case.
        /// </summary>
        public virtual bool Enter()
        {
            //フォーカスを受け取る
            if (!_presentation.ListView.Focused)
            {
                _presentation.ListView.Focus();
            }

            return true;
        }

        /// <summary>
        /// 選択インデックスの変更操作が行われた後に発生する OnSelectedIndexChanged イベントをハンドル
        /// </summary>
        protected virtual void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // This is off while OnLostFocus reselects rows, so its own changes are not recorded.
            if (!_UpdateSelectedIndices)
            {
                return;
            }

            // An empty selection is not recorded, so the last non-empty selection survives for
            // OnLostFocus to restore.
            if (_presentation.ListView.SelectedIndices.Count != 0)
            {
                _selectedIndices.Clear();
                foreach (int selectedIndex in _presentation.ListView.SelectedIndices)
                {
                    _selectedIndices.Add(selectedIndex);
                }
            }
        }

        /// <summary>
        /// 要求された項目が再度作成される直前に発生する OnVirtualItemsSelectionRangeChanged イベントをハンドル
        /// </summary>
        protected virtual void OnVirtualItemsSelectionRangeChanged(object sender, EventArgs e)
        {
            // Range changes in virtual mode are tracked in the same way as single selection
            // changes.
            if (!_UpdateSelectedIndices)
            {
                return;
            }

            if (_presentation.ListView.SelectedIndices.Count != 0)
            {
                _selectedIndices.Clear();
                foreach (int selectedIndex in _presentation.ListView.SelectedIndices)
                {
                    _selectedIndices.Add(selectedIndex);
                }
            }
        }

        /// <summary>
        /// フォームがアクティブでなくなったときに発生する LostFocus イベントをハンドル
        /// </summary>
        /// <remarks>
        /// 【問題点】
        /// Visible を false にすると、LostFocus の後、SelectedIndices が消えるため対応したコード
        /// Visible を false にすると、再度、Visible を true にした場合、元に戻らないため対処
        /// 【対処】
        /// 選択行を記憶しておいて、再度選択した時に記憶した行を選択させる。
        /// </remarks>
        protected virtual void OnLostFocus(object sender, EventArgs e)
        {
            // 念の為に、コンテキストメニューは表示させない
            ((Control)FrameContextMenu).Hide();

            // Recording is turned off so that the reselection below does not overwrite
            // _selectedIndices.
            _UpdateSelectedIndices = false;
            // The list is hidden while rows are reselected, and its earlier visibility is restored
            // afterwards.
            bool bVisible = _presentation.ListView.Visible;

            if (bVisible)
            {
                _presentation.ListView.Visible = false;
            }

            try
            {
                // An empty list has no rows to reselect.
                if (0 < _presentation.ListView.Items.Count)
                {
                    // If no selection has ever been recorded, the first row is selected and
                    // focused.
                    if (_selectedIndices.Count == 0)
                    {
                        _presentation.ListView.SelectedIndices.Add(0);
                        _presentation.ListView.EnsureVisible(0);
                        _presentation.ListView.ListViewItemCache[0].Focused = true;
                    }
                    else
                    {
                        // The current selection is cleared and then rebuilt from the remembered
                        // indices, each row being scrolled into view and focused in turn.
                        _presentation.ListView.SelectedIndices.Clear();
                        foreach (int selectedIndex in _selectedIndices)
                        {
                            _presentation.ListView.SelectedIndices.Add(selectedIndex);
                            _presentation.ListView.EnsureVisible(selectedIndex);
                            _presentation.ListView.ListViewItemCache[selectedIndex].Focused = true;
                        }
                    }
                }
            }
            finally
            {
                // The finally block restores visibility and turns recording back on, even if
                // reselection throws.
                if (bVisible)
                {
                    _presentation.ListView.Visible = bVisible;
                }

                _UpdateSelectedIndices = true;
            }
        }

        /// <summary>
        /// 表示切替メニューが選択できるかどうか
        /// </summary>
        public virtual bool? CanDisplaySwitching()
        {
            // This returns null here; derived classes can override it.
            return null;
        }

        /// <summary>
        /// 表示切替
        /// </summary>
        public virtual void DisplaySwitching()
        {
        }

        #region 印刷イベント

        #region GetPrintDocument

        /// <summary>
        ///GetPrintDocument
        /// </summary>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // Printing is handed entirely to the presentation.
            return (_presentation.GetPrintDocument(gxw3PrintDocument));
        }
        #endregion

        /// <summary>
        /// 外部ファイル出力のための初期化
        /// </summary>
        public virtual void ExportReport(IBaseResult e)
        {
            // Export needs only the data, so no events are wired, no comparer is fetched and
            // nothing is drawn.
            if (_abstraction == null)
            {
                //PAC初期化
                base.Initialize();
            }

            // This runs on every call, even when the abstraction was already set up by
            // InitialUpdate.
            _abstraction.Initialize(e);
        }

        #endregion
        #endregion
    }
}
