/*
 * Drives a comparison view of two ladder program elements, a source and a destination, shown as a
 * virtual-mode list of step rows colored by result status. InitialUpdate records both element ids,
 * wires the list and button events, and calls Update, which shows a placeholder message and runs
 * the comparer. The detailed rows appear only after the verify button runs UpdateByToolListVerify,
 * which either shows another placeholder through InitialListView or fills the list through
 * UpdateListView and DrawListView. The presentation's ListVerifyDisplayed flag is true only while
 * real rows are shown, and it gates copy, jump, diff navigation, export and display switching.
 * Rows live in two parallel caches, normal and highlighted, and view indices are mapped back to
 * result rows by their number text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
    public partial class LDControl<TPresentation, TAbstraction>
        : Control<TPresentation, TAbstraction>, IBaseControl, IDisposable
            where TPresentation : LDPresentation, new()
            where TAbstraction : LDAbstraction, new()
    {
        /// <summary>
        /// Only NONE has an explicit value, 99; the other members take 0 through 6 in declaration
        /// order.
        /// </summary>
        public enum BlockType
        {
            CIRCUIT,
            STATEMENT,
            NOP,
            FB,
            END,
            FUN,
            STB,
            NONE = 99,
        }

        public enum TargetEditor
        {
            TARGET_NONE,
            TARGET_SRC,
            TARGET_DEST,
        }

        // ソースエレメントのエレメントID
        private ulong m_srcElementId;

        // デストエレメントのエレメントID
        private ulong m_destElementId;

        // ディスポーズフラグ
        private bool m_bDisposed;

        // 表示色(通常時文字色)
        public const string strNormalText = "NormalText";

        // 表示色(通常時背景色)
        public const string strNormalBack = "NormalBack";

        // 表示色(差分時文字色)
        public const string strDiffText = "DiffText";

        // 表示色(差分時背景色)
        public const string strDiffBack = "DiffBack";

        // 表示色(ソース差分背景色)
        public const string strDiffSrc = "DiffSrc";

        // 表示色(ソース背景色)
        public const string strSrcBack = "SrcBack";

        // 表示色(デスト差分背景色)
        public const string strDiffDes = "DiffDes";

        // 表示色(デスト背景色)
        public const string strDestBack = "DestBack";
        /// <summary>
        /// Key that DrawListView records for steps whose row status is not 0, 1 or 2.
        /// </summary>
        public const string strInvalidBack  = "InvalidBack";

        // ステータスバーのラベル表示用文字列
        public const string STB = "STB";

        // FBの開始位置を特定するために使う文字列
        public const string FB_START = "*;FB BLK START";

        // FBの終了位置を特定するために使う文字列
        public const string FB_END = "*;FB BLK END";

        // FUNの開始位置を特定するために使う文字列
        public const string FUN_START = "*;FUN BLK START";

        // FUNの終了位置を特定するために使う文字列
        public const string FUN_END = "*;FUN BLK END";

        private TargetEditor m_TargetEditor;

        private readonly string Delimit_Tab = "\t";

        /// <summary>
        /// Rebuilt by each DrawListView pass: maps every non-empty source step number shown to the
        /// color key name for its row's status. When several rows share a step, the first row drawn
        /// keeps the entry.
        /// </summary>
        private Dictionary<int, string> dicSrcDeff  = new Dictionary<int, string>();
        /// <summary>
        /// Same as dicSrcDeff, but keyed by destination step numbers.
        /// </summary>
        private Dictionary<int, string> dicDestDeff = new Dictionary<int, string>();
        private Dictionary<int, Dictionary<string, string>> m_SrcJumpInfo = new Dictionary<int, Dictionary<string, string>>();
        private Dictionary<int, Dictionary<string, string>> m_DestJumpInfo = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Style codes passed to InitialListView. UpdateByToolListVerify treats ciEditorView (0) as
        /// the signal to draw the full result list. ciListView (1) selects the placeholder message
        /// for compare-detail result 2.
        /// </summary>
        public const int ciEditorView = 0;
        public const int ciListView   = 1;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public LDControl()
        {
        }

        /// <summary>
        /// デストラクタ.
        /// </summary>
        ~LDControl()
        {
            // On the finalizer path, false skips the event unsubscription, because the
            // presentation objects may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// IDisposable インターフェースの実装.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Cleanup has already run, so the finalizer is no longer needed.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// 終了処理.
        /// </summary>
        /// <param name="disposing">true: 正常, false: ファイナライザーから呼び出し</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, so each handler is removed at most
            // once.
            if( !m_bDisposed )
            {
                // Removes exactly the handlers that InitialUpdate added, so the list and the
                // verify button stop calling back into this control.
                if( disposing )
                {
                    // ダブルクリック
                    _presentation.DoubleClickJump -= new Jump(JumpByIndex);

                    // マウスアップ
                    _presentation.ListView.MouseUp -= new MouseEventHandler(OnMouseUp);

                    // コンテキストメニュー表示位置の調整のために登録したイベントハンドラ
                    _presentation.ListView.LostFocus -= new EventHandler(OnLostFocus);
                    
                    // 2009/10/02 推奨結果を再表示しない対応 ここから
                    // --------------------------------------------------------->
                    // 推奨結果再表示ボタン
                    _presentation.ToolListVerify.Click -= new EventHandler(OnToolListVerify);
                    
                    // 推奨結果再表示ボタンのキー入力イベント
                    _presentation.ToolListVerify.KeyDown -= new KeyEventHandler(OnToolListVerifyKeyDown);

                    // デリゲート登録解除
                    _presentation.ApplyViewSetting -= new ViewSettingChange(this.UpdateListView);
                    // <--------------------------------------------------------
                    // 2009/10/02 推奨結果を再表示しない対応 ここまで

                }
            }

            // Set on the finalizer path too, so a later Dispose call skips the unsubscription.
            m_bDisposed = true;
        }

        // ページをオープンするメソッドのデリゲート
        public OnOpenPage OpenPage { get; set; }

        // ページを削除するメソッドのデリゲート
        public OnDeletePage DeletePage { get; set; }

        // 比較リザルトとしての関連(※1, ※2)をたどる
        public ResultRelationFinder FindResultRelation { get; set; }

        // ステータスラベルを更新するデリゲート
        public OnUpdateStatusLabel UpdateStatusLabel { get; set; }

        //［比較］タブへのコンパイル結果メッセージ表示を要求するデリゲート
        public OnUpdateNotify UpdateNotify { get; set; }

        // ラダーのエレメントのアイコン
        public Image Icon
        {
            get
            {
                // Passes the abstraction's icon straight through; nothing is cached here.
                return ( _abstraction.Icon );
            }
        }


        // フレームコンテキストメニューストリップ
        public ContextMenuStripEx FrameContextMenu { get; set; }

        /// <summary>
        /// 親コントロール
        /// </summary>
        public IBaseControl ParentControl { get; set; }

        /// <summary>
        /// ラダーの初期表示.
        /// </summary>
        /// <param name="e">コンペアの結果</param>
        /// <param name="colorFont">ユーザーの保持している色と文字情報</param>
        public void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)
        {
            // Kept for later use: CanJump and JumpByIndex read the source root name and build jump
            // info from m_srcElementId.
            m_srcElementId = e.SrcId;
            m_destElementId = e.DestId;

            // 初期化処理
            Initialize( null, null );

            // 設計側Element基づく初期化
            _abstraction.Initialize(e);            
            // ダブルクリック時の動作を設定
            _presentation.DoubleClickJump += new Jump(JumpByIndex);

            // マウスアップ
            _presentation.ListView.MouseUp += new MouseEventHandler(OnMouseUp);

            // コンテキストメニュー表示位置の調整のために登録したイベントハンドラ
            _presentation.ListView.LostFocus += new EventHandler(OnLostFocus);
            
            // 2009/10/02 推奨結果を再表示しない対応 ここから
            // -----------------------------------
            // 推奨結果再表示ボタン
            _presentation.ToolListVerify.Click += new EventHandler(OnToolListVerify);

            // 推奨結果再表示ボタンのキー入力イベント
            _presentation.ToolListVerify.KeyDown += new KeyEventHandler(OnToolListVerifyKeyDown);

            // 推奨結果再表示ボタンのテキスト設定
            _presentation.ToolListVerify.Text = _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_DISP_RESULT);

            // ビューセッティング デリゲート登録
            _presentation.ApplyViewSetting += new ViewSettingChange(this.UpdateListView);
            // -----------------------------------
            // 2009/10/02 推奨結果を再表示しない対応 ここまで

            Update(e, colorFont);
        }

        /// <summary>
        /// エレメントの表示を更新する
        /// </summary>
        /// <param name="e">エレメント情報</param>
        /// <param name="colorFont">色/フォント情報</param>
        public void Update(IBaseResult e, IColorFontInfo colorFont)
        {
            // Color and font are applied first, so the placeholder row that InitialListView builds
            // below already uses the current font.
            _abstraction.UpdateColorFont(colorFont);
            // Resets the only-differences filter. DrawListView reads this flag the next time the
            // full list is drawn.
            _presentation.DisplaySwitchingOnlyDiff = false;

            // Shows the placeholder message for code 0 and clears ListVerifyDisplayed, so the
            // detailed rows wait for the verify button. InitialListView also calls the
            // UpdateStatusLabel delegate, so that delegate must be assigned before InitialUpdate
            // runs.
            InitialListView(ciEditorView);


            var comparerKey = e.ComparerKey;
            IComparer comparer;
            // Resolves the comparer registered under this result's comparer key.
            new ServiceProvider().ProvideService(out comparer, comparerKey);

            // 4 is the fallback status, and IsComparable leaves it in place when neither side
            // resolves to a ladder body.
            var resultStatusId = 4;
            // IsComparable overwrites resultStatusId with 2 when only the destination exists and
            // with 1 when only the source exists.
            if (this.IsComparable(e.SrcId, e.DestId, ref resultStatusId))
            {
                var haveDiff = false;
                this.CallExternalDiffDlg(comparer, ref haveDiff);
                e.CompareResult = haveDiff ? 3 : 0;
            }
            else
            {
                // Example: a missing source with an existing destination stores 2; if both are
                // missing, 4 is stored.
                e.CompareResult = resultStatusId;
            }
        }

        // 2009/10/02 推奨結果を再表示しない対応 ここから
        // ---------------------------------
        /// <summary> 
        /// ToolListVerify有効時の処理
        /// </summary> 
        /// <param name="e">エレメント情報</param> 
        private void UpdateByToolListVerify(IBaseResult e)
        {
            var comparerKey = e.ComparerKey;
            IComparer comparer;
            new ServiceProvider().ProvideService(out comparer, comparerKey);

            // CompareDetail returns a status code for the element. On -1 the message below is
            // shown, but execution still continues into the switch.
            var resultStatusId = comparer.CompareDetail(e.Id);
            if (-1 == resultStatusId)
            {
                // “不正な行、列、ページ番号、またはダウンロードIDが設定されました。”
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetString((GXW3StringID)50003),
                    _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }

            // 比較結果に応じてリストビューに表示するメッセージの種別を決める
            var style = ciEditorView;
            // Maps compare-detail codes to placeholder styles: 2 to 1, 15 to 3, 7 to 4, 11 to 2.
            // Any other code, -1 included, keeps ciEditorView, and the full list is drawn.
            switch (resultStatusId)
            {
                case 2:
                    style = ciListView;
                    break;

                case 15:
                    style = 3;
                    break;

                case 7:
                    style = 4;
                    break;

                case 11:
                    style = 2;
                    break;
            }

            // リストビューを初期化する。
            if (style != ciEditorView)
            {
                // A placeholder replaces the list and leaves ListVerifyDisplayed false, so copy,
                // jump and navigation stay disabled.
                InitialListView(style);
                return;
            }

            // Only this path builds the detailed rows and sets ListVerifyDisplayed; the same
            // method also runs on ApplyViewSetting.
            UpdateListView();
        }

        // リストビューの表示
        void UpdateListView()
        {
            // 一時的にレイアウトを止める
            this._presentation.SuspendLayout();

            // The virtual size is zeroed before the caches are cleared, so the list's row count
            // never exceeds the cached rows during the reset.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            //既存の列を削除する
            _presentation.ListView.Columns.Clear();
            // InvisibleColumns may still be null if DrawListView has never assigned it.
            if (_presentation.ListView.InvisibleColumns != null)
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }

            // Restores a visible, non-clickable header, since InitialListView hides the header for
            // placeholders.
            _presentation.ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            // 全ての列の見出しを表示し、コンテンツの幅及び見出しの幅に基づいて幅を調整する。
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // 列を追加
            foreach (var item in _abstraction.GetColumnHeaders())
            {
                // Each header entry supplies the column text (Item1) and the width (Item2).
                _presentation.ListView.Columns.Add(item.Item1, item.Item2);
            }

            // リストビューへ描画
            DrawListView();
            // リストビューの更新
            _presentation.ListView.Update();

            // ステータスラベルに表示されていた情報をクリア
            _presentation.StatusLabel.Text = string.Empty;
            // ステータスバーの非表示
            _presentation.StatusStrip.Visible = false;

            //レイアウト再開
            this._presentation.ResumeLayout(false);
            // ResumeLayout(false) defers layout, and this explicit PerformLayout call then runs it
            // once.
            this._presentation.PerformLayout();

            // １つめの差分を選択した時の動作と同じ動作をする
            // ※画面で表示した時点で差分を選択した画面にするため
            // 表示時に差分が無い場合は処理しない。
            this.FirstDiff();

            // 推奨結果表示済みのフラグ
            _presentation.ListVerifyDisplayed = true;
        }
        // ---------------------------------
        // 2009/10/02 推奨結果を再表示しない対応 ここまで

        /// <summary>
        /// リストビューへの描画.
        /// </summary>
        private void DrawListView()
        {
            // フォントの設定
            _presentation.ListView.Font = _abstraction.Font;

            // 摘要文字列を表示する
            _abstraction.SetStatusText();

            // DrawListView repeats the cache reset itself, so it never appends to rows left over
            // from an earlier draw.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            // リストビューの更新
            _presentation.ListView.Update();

            if (_presentation.ListView.InvisibleColumns != null)
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }

            // The step-to-color maps are rebuilt from scratch on every draw.
            dicSrcDeff.Clear();
            dicDestDeff.Clear();

            // Read once, so the whole pass uses a single filter state.
            var displaySwitchingOnlyDiff = _presentation.DisplaySwitchingOnlyDiff;
            for (int i=0; i<_abstraction.ResultList.GetCount(); i++)
            {
                // 結果の取得
                var row = _abstraction.ResultList.At(i);
                // Status codes used throughout: 0 differs, 1 source only, 2 destination only, 3
                // match. Status 3 rows are skipped while only differences are shown. The resulting
                // gap between view indices and result indices is why ConvertToResultListIndex
                // exists.
                var statusId = row[_abstraction.ResultStatusKey].ToInt();

                // 以下の場合は表示しない
                // ・差分のみ表示
                // ・一致した行
                if (!(displaySwitchingOnlyDiff && (3 == statusId)))
                {
                    // 描画データを作成
                    var viewItem = new ListViewItem(new string[]
                            {
                                row[_abstraction.NumberKey],
                                row[_abstraction.SrcStepKey],
                                row[_abstraction.SrcTextKey],
                                row[_abstraction.DestStepKey],
                                row[_abstraction.DestTextKey]
                            }
                        );

                    // サブ アイテムには項目(行毎)のスタイルを使用する
                    viewItem.UseItemStyleForSubItems = true;
                    // リストビューアイテムのタグはステータス情報
                    viewItem.Tag = statusId;

                    // リストビューで使用する色設定
                    viewItem = DrawRowColor(viewItem);

                    // The font is set per item as well as on the list.
                    viewItem.Font = _abstraction.Font;
                    // ListViewItemCache and SelectedItemCache are filled in lockstep, so one index
                    // addresses the same row in both. FirstDiff, NextDiff and PrevDiff rely on
                    // this.
                    _presentation.ListView.ListViewItemCache.Add(viewItem);

                    // The clone keeps the row's text and Tag but takes the system highlight
                    // colors. It sits at the same index in SelectedItemCache, and the normal row
                    // keeps its status colors.
                    var selectedItem = viewItem.Clone() as ListViewItem;
                    selectedItem.ForeColor = SystemColors.HighlightText;
                    selectedItem.BackColor = SystemColors.Highlight;
                    _presentation.ListView.SelectedItemCache.Add(selectedItem);

                    string temp;

                    switch (statusId)
                    {
                        case 0:
                            temp = strDiffBack;
                            break;

                        case 1:
                            temp = strSrcBack;
                            break;

                        case 2:
                            temp = strDestBack;
                            break;

                        default:
                            temp = strInvalidBack;
                            break;
                    }

                    // Empty step cells, such as the source step of a destination-only row, are not
                    // recorded. For a repeated step only the first row's key is kept. Example:
                    // source step 10 on a status 0 row and then on a status 1 row leaves
                    // dicSrcDeff[10] = DiffBack.
                    if (string.Empty != row[_abstraction.SrcStepKey] &&
                        !dicSrcDeff.ContainsKey(row[_abstraction.SrcStepKey].ToInt()))
                    {
                        dicSrcDeff.Add(row[_abstraction.SrcStepKey].ToInt(), temp);
                    }

                    if (string.Empty != row[_abstraction.DestStepKey] &&
                        !dicDestDeff.ContainsKey(row[_abstraction.DestStepKey].ToInt()))
                    {
                        dicDestDeff.Add(row[_abstraction.DestStepKey].ToInt(), temp);
                    }
                }
            }

            if (!_abstraction.IsStepVisible)
            {
                // Hides the source and destination step columns, positions 1 and 3 of the five
                // cells built above, when steps are not to be shown.
                this._presentation.ListView.InvisibleColumns = new List<int>() { 1, 3 };
            }

            // Set last, once the caches are complete. It equals the number of rows that passed the
            // filter, not the size of ResultList.
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }

        /// <summary>
        /// リストビューの行ごとの色設定
        /// </summary>
        /// <param name="item">リストビューの行</param>
        private ListViewItem DrawRowColor(ListViewItem item)
        {
            // Placeholder rows from InitialListView carry no Tag and keep the colors they were
            // given there.
            if (item.Tag == null)
            {
                return item;
            }

            // タグに格納していた結果を使用し色の設定
            switch ((int)item.Tag)
            {
                // 一致
                case 3:
                    // Each case reads its colors from the abstraction at call time, so a later
                    // ChangeColorFont can repaint rows by calling this again.
                    item.BackColor = this._abstraction.NormalBackColor;
                    item.ForeColor = this._abstraction.NormalTextColor;
                    break;

                // 差分あり
                case 0:
                    item.BackColor = this._abstraction.DiffBackColor;
                    item.ForeColor = this._abstraction.DiffTextColor;
                    break;

                // ソースだけにある
                case 1:
                    item.BackColor = this._abstraction.OnlySrcBackColor;
                    item.ForeColor = this._abstraction.OnlySrcTextColor;
                    break;

                // デストだけにある
                case 2:
                    item.BackColor = this._abstraction.OnlyDestBackColor;
                    item.ForeColor = this._abstraction.OnlyDestTextColor;
                    break;

                default:
                    // Any status outside 0 to 3 uses the unknown colors.
                    item.BackColor = this._abstraction.UnknownBackColor;
                    item.ForeColor = this._abstraction.UnknownTextColor;
                    break;
            }

            // Returns the same instance it modified; callers still assign the result back.
            return item;
        }

        /// <summary>
        /// カラーフォントが変更された場合の処理.
        /// </summary>
        /// <param name="e">ユーザーが保持するカラーフォント情報</param>
        /// <param name="args">非同期通信のイベント情報</param>
        public void ChangeColorFont(IColorFontInfo e, SignalArgs args)
        {
            // ColorFontの設定
            if( !_abstraction.UpdateColorFont( e ) )
            {
                // Nothing is redrawn when UpdateColorFont returns false.
                return;
            }

            // リストビューの描画一時停止
            _presentation.ListView.SuspendLayout();

            // フォントの設定
            _presentation.ListView.Font = _abstraction.Font;

            // Only ListViewItemCache is repainted here. The highlight copies in SelectedItemCache
            // keep their system colors.
            var viewItemList = _presentation.ListView.ListViewItemCache;
            for (var i = 0; i < viewItemList.Count; ++i)
            {
                // DrawRowColor picks colors from each item's status Tag, so every row keeps its
                // status meaning through the repaint.
                viewItemList[i] = DrawRowColor(viewItemList[i]);
                viewItemList[i].Font = _abstraction.Font;
            }

            // リストビューの更新
            _presentation.ListView.Update();

            // リストビューの描画再開
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// 言語変換通知の受付.
        /// </summary>
        /// <param name="e">変換先の言語情報</param>
        /// <param name="args">非同期通信のイベント情報</param>
        public void ChangeCulture(ICultureInfo e, SignalArgs args)
        {
        }

        /// <summary>
        /// エレメントコピーの可能性の判断.
        /// </summary>
        /// <returns>可能性</returns>
        public bool CanEditCopy()
        {
            // Placeholder mode never allows copying, even though its single row can be selected.
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            return (_presentation.ListView.SelectedIndices.Count != 0);
        }

        /// <summary>
        /// エレメントコピー.
        /// </summary>
        public void EditCopy()
        {
            var sb = new StringBuilder();
            // Rows are emitted in SelectedIndices order. Each row is its cell texts joined by tabs
            // and ended by CRLF, and hidden step columns are included. Example: a row with cells
            // 1, 0, LD X0, 0, LD X0 becomes 1 TAB 0 TAB LD X0 TAB 0 TAB LD X0 CRLF.
            foreach (int index in _presentation.ListView.SelectedIndices)
            {
                // A selected index is a view index, which addresses the cache directly with no
                // conversion.
                var viewItem = _presentation.ListView.ListViewItemCache[index];
                var isFirst = true;
                foreach (ListViewItem.ListViewSubItem subItem in viewItem.SubItems)
                {
                    if (isFirst)
                    {
                        sb.Append(subItem.Text);
                        isFirst = false;
                    }
                    else
                    {
                        sb.Append("\t");
                        sb.Append(subItem.Text);
                    }
                }
                sb.Append("\r\n");
            }

            // Clipboard errors are swallowed, so the copy then silently does nothing. This
            // includes the empty text that Clipboard.SetText rejects when nothing is selected.
            try
            {
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 次の差分が利用可能かの判断.
        /// </summary>
        /// <returns>有無</returns>
        public bool CanNextDiff()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }
            // True when a difference row exists after the single selected row, or anywhere when
            // nothing is selected. It is false when several rows are selected.
            return (-1 != FindNextDiff());
        }

        /// <summary>
        /// 初めの差分へ.
        /// 差分が無い場合は何もしない。
        /// </summary>
        public void FirstDiff()
        {
            // FindFirstDiff returns -1 when several rows are selected or when no row has status 0,
            // 1 or 2; the selection is then left as it is.
            int index = FindFirstDiff();

            if (-1 == index)
            {
                return;
            }

            // 選択済みのアイテムをクリア
            _presentation.ListView.SelectedIndices.Clear();
            // 指定したインデックスのアイテムを選択状態に
            _presentation.ListView.SelectedIndices.Add(index);

            // 指定したインデックスのアイテムを表示状態に（必要な場合はスクロールする）
            _presentation.ListView.EnsureVisible(index);

            // タイミングの問題で、「_presentation.ListView.SelectedIndices.Add(index);」では
            // 受け付けなかったので、内部に保持している変数に値をセットする。
            _presentation.ListView.ListViewItemCache[index].Focused = true;
            // Clears the Selected flag on every item in both caches, then sets it only at the
            // target index in each, so the two caches agree on the selected row.
            foreach (var view in _presentation.ListView.ListViewItemCache)
                view.Selected = false;
            foreach (var svw in _presentation.ListView.SelectedItemCache)
                svw.Selected = false;
            _presentation.ListView.ListViewItemCache[index].Selected = true;
            _presentation.ListView.SelectedItemCache[index].Selected = true;

            // リストビューの更新
            _presentation.ListView.Update();
        }

        /// <summary>
        /// 次の差分へ.
        /// </summary>
        public void NextDiff()
        {
            // Same selection steps as FirstDiff, but here the Focused flag is set only after the
            // list update.
            int index = FindNextDiff();
            if (-1 == index)
            {
                return;
            }

            // 選択済みのアイテムをクリア
            _presentation.ListView.SelectedIndices.Clear();
            // 指定したインデックスのアイテムを選択状態に
            _presentation.ListView.SelectedIndices.Add(index);

            // 指定したインデックスのアイテムを表示状態に（必要な場合はスクロールする）
            _presentation.ListView.EnsureVisible(index);

            // タイミングの問題で、「_presentation.ListView.SelectedIndices.Add(index);」では
            // 受け付けなかったので、内部に保持している変数に値をセットする。
            foreach (var view in _presentation.ListView.ListViewItemCache)
                view.Selected = false;
            foreach (var svw in _presentation.ListView.SelectedItemCache)
                svw.Selected = false;
            _presentation.ListView.ListViewItemCache[index].Selected = true;
            _presentation.ListView.SelectedItemCache[index].Selected = true;

            // リストビューの更新
            _presentation.ListView.Update();

            // フォーカスイベントを発行
            _presentation.ListView.ListViewItemCache[index].Focused = true;
        }

        /// <summary>
        /// 前の差分が利用可能かの判断.
        /// </summary>
        /// <returns>有無</returns>
        public bool CanPrevDiff()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }
            // True when a difference row exists before the single selected row, or anywhere when
            // nothing is selected.
            return (-1 != FindPrevDiff());
        }

        /// <summary>
        /// 前の差分へ.
        /// </summary>
        public void PrevDiff()
        {
            // Same steps as NextDiff, except that the Focused flag is set before the Selected
            // flags and the list itself receives keyboard focus at the end.
            int index = FindPrevDiff();
            if (-1 == index)
            {
                return;
            }

            // 選択済みのアイテムをクリア
            _presentation.ListView.SelectedIndices.Clear();
            // 指定したインデックスのアイテムを選択状態に
            _presentation.ListView.SelectedIndices.Add(index);

            // 指定したインデックスのアイテムを表示状態に（必要な場合はスクロールする）
            _presentation.ListView.EnsureVisible(index);

            // タイミングの問題で、「_presentation.ListView.SelectedIndices.Add(index);」では
            // 受け付けなかったので、内部に保持している変数に値をセットする。
            _presentation.ListView.ListViewItemCache[index].Focused = true;
            foreach (var view in _presentation.ListView.ListViewItemCache)
                view.Selected = false;
            foreach (var svw in _presentation.ListView.SelectedItemCache)
                svw.Selected = false;
            _presentation.ListView.ListViewItemCache[index].Selected = true;
            _presentation.ListView.SelectedItemCache[index].Selected = true;

            // リストビューの更新
            _presentation.ListView.Update();

            // フォーカスをセット
            _presentation.ListView.Focus();
        }

        /// <summary>
        /// エレメントエキスプロートの可能性の判断.
        /// </summary>
        /// <returns>可能性</returns>
        public bool CanExportCsv()
        {
            // Export is offered only while the detailed rows are shown, never for a placeholder
            // message.
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定パスへのCSVエキスポート.
        /// </summary>
        /// <param name="path">エキスポート先のパス</param>
        /// <returns>成否</returns>
        public bool ExportCsv(string path)
        {
            // The whole export is delegated to the abstraction, and ListVerifyDisplayed is not
            // checked here.
            return _abstraction.ExportCsv(path);
        }

        /// <summary>
        /// ジャンプの可能性の判断.
        /// </summary>
        /// <returns>可能性</returns>
        public bool CanJump()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return false;
            }

            // ソースの資源名でRootが取得できる場合ジャンプできる
            var resourceName = _abstraction.GetRootName(m_srcElementId);
            // Jumping requires the source element's root name to be "Project"; any other root
            // disables it.
            if (resourceName != "Project")
            {
                return false;
            }

            // Exactly one selected row is required; none or several returns false.
            if ( 1 == _presentation.ListView.SelectedIndices.Count )
            {
                int index = _presentation.ListView.SelectedIndices[0];
                // The view index is mapped to the result list because the only-differences view
                // omits match rows.
                index = ConvertToResultListIndex(index);
                
                // Destination-only rows, status 2, have no source step to jump to, so they disable
                // the jump.
                int status = (_abstraction.ResultList.At(index)[_abstraction.ResultStatusKey]).ToInt();

                // デストだけにある
                if (status == 2)
                {
                    return false;
                }
                return ( true );
            }
            else
            {
                return ( false );
            }
        }

        /// <summary>
        /// ジャンプ.
        /// </summary>
        public void Jump()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                return;
            }

            // 選択したものがなければメッセージを表示
            if (1 != _presentation.ListView.SelectedIndices.Count)
            {
                // Without exactly one selected row, string-table message 50001 is shown and the
                // method stops.
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetString((GXW3StringID)50001),
                    _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            var index = _presentation.ListView.SelectedIndices[0];
            // Takes the same path as a double-click, which the presentation routes here through
            // DoubleClickJump.
            JumpByIndex(index);
        }

        /// <summary>
        /// フォーカス.
        /// </summary>
        /// <returns>成否</returns>
        public bool Enter()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                // While a placeholder is shown, the verify button gets focus, so Enter then runs
                // OnToolListVerifyKeyDown.
                return _presentation.ToolListVerify.Focus();
            }
            return _presentation.ListView.Focus();
        }

        /// <summary>
        /// 表示の切替えで差分表示の指定を可能にするかどうかの判定.
        /// </summary>
        /// <returns>差分表示指定の可否</returns>
        public bool? CanDisplaySwitching()
        {
            if (!_presentation.ListVerifyDisplayed)
            {
                // null means switching is unavailable; otherwise the value is the current
                // only-differences state.
                return null;
            }
            return _presentation.DisplaySwitchingOnlyDiff;
        }

        /// <summary>
        /// 表示の切替.
        /// </summary>
        public void DisplaySwitching()
        {
            _presentation.OnDisplaySwitchingChanged(this, null);
        }

        public System.Drawing.Printing.PrintDocument GetPrintDocument(Mileria.GXW3.Controller.Print.Managed.IPrintDocument gxw3PrintDocument)
        {
            return _presentation.GetPrintDocument(gxw3PrintDocument);
        }

        /// <summary>
        /// ダブルクリックイベントハンドラ.
        /// </summary>
        /// <param name="index">選択したインデックス</param>
        public void JumpByIndex(int index)
        {
            // ActionApplicationException and ActionSystemException raised during the jump are
            // swallowed without a message. Any other exception shows the common exception message.
            try
            {
                if (!_presentation.ListVerifyDisplayed)
                {
                    return;
                }

                // Example: result rows 0 to 4 with rows 1 and 3 as matches hidden by the filter;
                // view index 1 shows result row 2, and its number text is found at result index 2.
                index = ConvertToResultListIndex(index);

                // 選択したインデックスを元に行を取得し
                // 選択した行のステータスを調査する。
                var viewData = _abstraction.ResultList.At(index);
                var status = viewData[_abstraction.ResultStatusKey].ToInt();
                switch (status)
                {
                    case 0:             // 差分あり
                    case 1:             // ソースだけにある
                    case 3:             // 一致
                        {
                            // ソース側のタイプでFUN/FBの終了ならその以前をFindする
                            // ただしコメントが差分抽出されない前提
                            // FBの先頭を検出し、
                            var srcType = viewData[_abstraction.SrcTypeKey].ToInt();
                            var srcStep = viewData[_abstraction.SrcStepKey].ToInt();

                            // A source row that ends an FB or FUN block is not used as the target.
                            // The jump uses the nearest earlier row present in the source instead.
                            // Example: clicking result row 8, an FB end, with row 7
                            // destination-only and row 6 a match, takes the type and step from row
                            // 6.
                            if (SrcItemType.FBEnd == srcType || SrcItemType.FUNEnd == srcType)
                            {
                                Predicate<Dictionary<string, string>> pred = p =>
                                {
                                    return ( (3 == p[_abstraction.ResultStatusKey].ToInt())
                                        || (0 == p[_abstraction.ResultStatusKey].ToInt())
                                        || (1 == p[_abstraction.ResultStatusKey].ToInt()) );
                                };

                                // 指定の index 以前で、条件にヒットしたものを後ろから探す（指定の index は除く）
                                var findResultIndex = _abstraction.ResultList.FindLastIndex(index - 1, pred);
                                var prevData        = _abstraction.ResultList.At(findResultIndex);
                                                   
                                srcType = prevData[_abstraction.SrcTypeKey].ToInt();
                                srcStep = prevData[_abstraction.SrcStepKey].ToInt();
                            }

                            // ジャンプ情報を作成
                            var jumpInfo = _abstraction.MakeJumpInfo(m_srcElementId, srcStep, srcType);
                            // null means no jump target could be made. Message 50000 is shown and
                            // focus returns to the list.
                            if (jumpInfo == null)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    _abstraction.GetString((GXW3StringID)50000),
                                    _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);

                                _presentation.ListView.Focus();
                                return;
                            }

                            // ランチャーから比較を実行している場合、ElementIdは0となっているので
                            // 資源名で判定する。
                            var resourceName = _abstraction.GetRootName(m_srcElementId);
                            // The element id cannot be relied on here, so the root name decides.
                            // Outside "Project" the method ends without jumping and without any
                            // message.
                            if (resourceName == "Project")
                            {
                                IJumpAction jump;
                                // IJumpAction is resolved from a new service provider on every
                                // jump.
                                new ServiceProvider().ProvideService(out jump);
                                jump.Jump(jumpInfo);
                            }
                            break;
                        }

                    case 2:             // デストだけにある
                        {

                            // ステップで描画しているので、“見つかりませんでした”としている
                            System.Windows.Forms.MessageBox.Show(
                                _abstraction.GetString((GXW3StringID)50002),
                                _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                            // Focus returns to the list after the message box closes.
                            _presentation.ListView.Focus();
                            return;
                        }

                    default:
                        // 通常ここには来ない
                        // Exception: Other error has occured
                        System.Windows.Forms.MessageBox.Show(
                            _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION),
                            _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);

                        return;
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
                // Exception: Other error has occured
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION),
                    _abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// レポート出力.
        /// </summary>
        public virtual void ExportReport(IBaseResult e)
        {
        }


        /// <summary>
        /// 最初の差分のインデックス取得.
        /// </summary>
        /// <returns>インデックス</returns>
        private int FindFirstDiff()
        {
            // Several selected rows block diff navigation entirely.
            if (1 < _presentation.ListView.SelectedIndices.Count)
            {
                return -1;
            }

            // The cast needs an int Tag on every cached item. DrawListView sets one on every row,
            // and the Can* checks keep navigation off while the untagged placeholder row is shown.
            int index = _presentation.ListView.ListViewItemCache.FindIndex(p =>
            {
                return ((int)p.Tag == 0
                    || (int)p.Tag == 1
                    || (int)p.Tag == 2);
            });

            return index;
        }

        /// <summary>
        /// 次の差分のインデックス取得.
        /// </summary>
        /// <returns>インデックス</returns>
        private int FindNextDiff()
        {
            int index = -1;
            int selectIndexCount = _presentation.ListView.SelectedIndices.Count;
            if (1 < selectIndexCount)
            {
                return -1;
            }

            Predicate<ListViewItem> match = p =>
            {
                return ((int)p.Tag == 0
                    || (int)p.Tag == 1
                    || (int)p.Tag == 2);
            };

            if (selectIndexCount == 0)
            {
                index = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                // The search starts just after the selected row. If the last row is selected, the
                // start equals Count and FindIndex returns -1. Example: 5 rows with row 4 selected
                // gives start 5 and result -1.
                var selectedIndex = _presentation.ListView.SelectedIndices[0] + 1;
                if (_presentation.ListView.ListViewItemCache.Count < selectedIndex)
                {
                    return -1;
                }

                index = _presentation.ListView.ListViewItemCache.FindIndex(selectedIndex, match);
            }

            return index;
        }

        /// <summary>
        /// 前の差分のインデックス取得.
        /// </summary>
        /// <returns>インデックス</returns>
        private int FindPrevDiff()
        {
            int index = -1;
            int selectIndexCount = _presentation.ListView.SelectedIndices.Count;

            if (1 < selectIndexCount)
            {
                return -1;
            }

            Predicate<ListViewItem> match = p =>
            {
                return ((int)p.Tag == 0
                    || (int)p.Tag == 1
                    || (int)p.Tag == 2);
            };

            if (selectIndexCount == 0)
            {
                // With no selection, moving backward starts from the last difference in the list.
                index = _presentation.ListView.ListViewItemCache.FindLastIndex(match);
            }
            else
            {
                // Example: with row 0 selected, -1 is returned at once; with row 3 selected, rows
                // 2, 1 and 0 are searched, nearest first.
                var selectedIndex = _presentation.ListView.SelectedIndices[0] - 1;
                if (0 > selectedIndex)
                {
                    return -1;
                }

                index = _presentation.ListView.ListViewItemCache.FindLastIndex(selectedIndex, match);
            }

            return index;
        }

        /// <summary>
        /// マウスアップ.
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // The click point is converted to screen coordinates and adjusted by
                // ScreenPosition.Relocate for this menu before the menu is shown.
                var screenPosition = ScreenPosition.Relocate(((Control)sender).PointToScreen(e.Location), FrameContextMenu);
                FrameContextMenu.Show(screenPosition);
            }
        }

        /// <summary>
        /// フォーカス喪失時のイベント.
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント引数</param>
        protected void OnLostFocus(object sender, EventArgs e)
        {
            // コンテキストメニューを隠す
            FrameContextMenu.Hide();
        }

        /// <summary>
        /// 推奨結果再表示イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ｲﾍﾞﾝﾄ情報</param>
        /// <remarks>推奨結果再表示ボタンを押したときにイベントが発生し、ベース機能をコール</remarks>
        protected virtual void OnToolListVerify(object sender, EventArgs e)
        {
            // 比較状態依存で変化する項目 
            using (var wc = new WaitCursor())
            {
                // 比較ツールリストでの表示
                this.UpdateByToolListVerify(_abstraction.ResultElement);

                // メッセージ通知
                UpdateNotify(_abstraction.ResultElement);

                // ステータスラベルの更新
                UpdateStatusLabel(_abstraction.ResultElement);
            }
        }

        /// <summary>
        /// 推奨結果再表示ボタンのキー押下イベント
        /// </summary>
        /// <param name="sender">イベントの発行元</param> 
        /// <param name="e">キーボード押下状態</param> 
        /// <remarks>ボタン押下状態がEnterならば、推奨結果再表示ボタンを押したと見なし、ベース機能をコールする</remarks> 
        protected virtual void OnToolListVerifyKeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Enter counts as pressing the button, because KeyData includes modifier
            // flags and Shift+Enter does not equal Keys.Return.
            if (e.KeyData == Keys.Return)
            {
                this.OnToolListVerify(sender, e);
            }
        }

        // 2009/10/02 推奨結果を再表示しない対応 d ここから
        // -----------------------------------------------------
        /// <summary> 
        /// リストビューの初期化
        /// </summary> 
        /// <param name="statusId">比較結果</param> 
        private void InitialListView(int statusId)
        {
            // リストビューのクリア
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            // 既存の列を削除する。
            _presentation.ListView.Columns.Clear();
            if (_presentation.ListView.InvisibleColumns != null)
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }

            //選択されたステップをクリア
            if (_presentation.ListView.LastSelectedIndices != null)
            {
                // The last selection is cleared too, so no stale step selection carries over into
                // the placeholder.
                _presentation.ListView.LastSelectedIndices.Clear();
            }

            // リストビューの更新
            _presentation.ListView.Update();

            // リストビューに列を追加
            _presentation.ListView.Columns.Add(_abstraction.GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LIST_RESULT));

            var message = string.Empty;
            var color = Color.Black;

            // statusId selects a pair of string id and color. An unknown key leaves an empty
            // message in black.
            if (_abstraction.ListResultDictionary.ContainsKey(statusId))
            {
                message = _abstraction.GetCommonString(_abstraction.ListResultDictionary[statusId].Item1);
                color = _abstraction.ListResultDictionary[statusId].Item2;
            }


            // リストビューへ描画
            var item = new ListViewItem(new string[] { message });
            item.ForeColor = color;
            item.Font = _abstraction.Font;

            // The same item object sits in both caches, so the placeholder looks the same whether
            // selected or not. It has no Tag, and DrawRowColor leaves it unchanged.
            _presentation.ListView.ListViewItemCache.Add(item);
            _presentation.ListView.SelectedItemCache.Add(item);

            // 行数を決める
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;

            // リストビューのヘッダー部分を隠す
            _presentation.ListView.HeaderStyle = ColumnHeaderStyle.None;
            // The header is hidden and the single column is sized to fit the message text.
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // フラグを再度設定
            _presentation.ListVerifyDisplayed = false;

            // 中間表現でのステータスを付与
            _abstraction.ResultElement.StatusLabel = string.Empty;
            // Passes an empty status label to the UpdateStatusLabel delegate. Update reaches this
            // from InitialUpdate, so the delegate must already be assigned.
            UpdateStatusLabel(_abstraction.ResultElement);
        }
        // -----------------------------------------------------
        // 2009/10/02 推奨結果を再表示しない対応 d ここまで

        /// <summary>
        /// コンペア可能かの判定.
        /// </summary>
        /// <param name="srcElementId">ソースのElementID</param>
        /// <param name="destElementId">デストのElementID</param>
        /// <param name="status">判定結果が不許可の理由</param>
        /// <returns>許可／不許可</returns>
        private bool IsComparable(ulong srcElementId, ulong destElementId, ref int status)
        {
            // status starts at 4, the code kept when neither element resolves.
            status = 4;

            using (var ep = new EntityProvider())
            {
                // An element that is not an ILdBody counts as missing, since the as cast yields
                // null.
                var ladderSrc  = ep.FindElement(srcElementId) as ILdBody;
                var ladderDest = ep.FindElement(destElementId) as ILdBody;

                if (ladderSrc  == null &&
                    ladderDest == null)
                {
                    return false;
                }
                if (ladderSrc == null)
                {
                    // デストだけにある
                    status = 2;
                    return false;
                }
                if (ladderDest == null)
                {
                    // ソースだけにある
                    status = 1;
                    return false;
                }
            }

            // Both sides are ladder bodies. status is still 4, but Update ignores it on this path.
            return true;
        }

        /// <summary>
        /// リストビューのインデックスを、番号の一致する結果リストのインデックスに変換する。
        /// </summary>
        /// <param name="index">リストビューのインデックス</param>
        /// <returns>結果リストのインデックス（見つからない場合は -1）</returns>
        protected int ConvertToResultListIndex(int index)
        {

            var selectedIndex = -1;
            
            // An item's Text is its first cell, the row number. The loop compares it with each
            // result row's Number value, and the first match wins; -1 is returned when none
            // matches.
            var stepNum = _presentation.ListView.ListViewItemCache[index].Text;
            
            for (int i = 0; i < _abstraction.ResultList.GetCount(); i++)
            {
                var number = _abstraction.ResultList.At(i)[LdResultKey.Number];
                if (stepNum == number)
                {
                    selectedIndex = i;
                    break;
                }
            }
            return selectedIndex;
        }
    }
}
