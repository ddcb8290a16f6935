//----------------------------------------------------------------------------
/// <summary>
///             ラダー変換データリストに関する処理を行うコントロールクラスの実装
/// </summary>
//----------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Printing;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.ServiceBus.Managed;
using ColorFontSignal = Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo;
using CultureSignal = Mileria.GXW3.Entity.Managed.Base.User.ICultureInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// ラダー変換データリストに関する処理を行うコントロールクラスの実装
    /// </summary>
    public class ConvertDataControl<TPresentation, TAbstraction> : Control<TPresentation, TAbstraction>, IBaseControl, IControl, IDisposable
        where TPresentation : ConvertDataPresentation, new()
        where TAbstraction : ConvertDataAbstraction, new()
    {
        #region フィールド
        /// <summary>データソース要素ID</summary>
        protected ulong m_SrcElementId;

        /// <summary>データ要素ID</summary>
        protected ulong m_DstElementId;

        /// <summary>Disposed済みフラグ</summary>
        private bool m_bDisposed;
        #endregion

        #region プロパティ
        /// <summary>
        /// プロジェクト種別を取得または設定する
        /// </summary>
        public uint ProjectType { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertDataControl( uint type )
        {
            ProjectType = type;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Runs only once, because m_bDisposed is set even when disposing is false. With disposing
        /// true, it first detaches the handlers that InitialUpdate attached and then releases the
        /// abstraction and the presentation. Removing with a new delegate works because delegates
        /// compare equal by target and method. The handlers are removed before the presentation is
        /// disposed, so they are detached while the presentation and its ListView still exist.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if ( !m_bDisposed )
            {
                if ( disposing )
                {
                    if ( null != _presentation )
                    {

                        // ジャンプイベントを解除
                        _presentation.DoubleClickJump -= new Jump( JumpByIndex );

                        if ( null != _presentation.ListView )
                        {
                            //ContextMenuに関するものを解除
                            _presentation.ListView.MouseUp -= OnMouseUp;
                            _presentation.ListView.LostFocus -= OnLostFocus;
                        }

                        _presentation.ApplyViewSetting -= new ViewSettingChange( UpdateListViewItems );
                    }

                    // ロジック解放
                    if ( null != _abstraction )
                    {
                        // The abstraction is released before the presentation, and each field is
                        // set to null so a second pass through this block skips them.
                        _abstraction.Dispose();
                        _abstraction = null;
                    }

                    // プレゼン解放
                    if ( null != _presentation )
                    {
                        _presentation.Dispose();
                        _presentation = null;
                    }

                }
            }
            // Set outside both checks, so a finalizer-path call (disposing false) also marks the
            // object disposed and later calls do nothing.
            m_bDisposed = true;
        }

        #endregion

        #region IBaseControl メンバ

        #region プロパティ
        public OnOpenPage OpenPage { get; set; }

        public OnDeletePage DeletePage { get; set; }

        public ResultRelationFinder FindResultRelation { get; set; }

        public OnUpdateStatusLabel UpdateStatusLabel { get; set; }

        public OnUpdateNotify UpdateNotify { get; set; }

        /// <summary>
        /// Reads through _abstraction, so it fails with a NullReferenceException after Dispose has
        /// set that field to null.
        /// </summary>
        public Image Icon { get { return _abstraction.Icon; } }

        /// <summary>
        /// OnMouseUp and OnLostFocus use this menu directly, so the host must assign it before the
        /// list view can raise those events.
        /// </summary>
        public ContextMenuStripEx FrameContextMenu { get; set; }

        public IBaseControl ParentControl { get; set; }
        #endregion

        #region メソッド

        /// <summary>
        /// Must run once before the other members are used. It stores the element IDs, initializes
        /// the base and the abstraction with the comparison result, and fills the view and filter
        /// lists. It then attaches the jump, context-menu and view-setting handlers, builds the
        /// columns and finishes with Update. A second call would add the list entries, columns and
        /// handlers again.
        /// </summary>
        public void InitialUpdate( IBaseResult e, ColorFontSignal colorFont )
        {
            // 要素IDを記憶する
            m_SrcElementId = e.SrcId;
            // m_SrcElementId is read later by CanJump, JumpByIndex and GetJumpOption to find the
            // source element and its root. m_DstElementId is only stored here.
            m_DstElementId = e.DestId;

            base.Initialize( null, null );

            _abstraction.Initialize( e );

            // 初期化処理
            _presentation.lblMessage.Text = "";
            _presentation.lblMessage.Visible = false;
            // The view combo gets a single entry and is disabled, so the SelectedIndex = 0 in
            // Update always selects this list mode.
            _presentation.cmbView.Items.Add( _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_MODECOMB_LIST ) );
            _presentation.cmbView.Enabled = false;

            // Two settings entries are added in this order: index 0 shows all rows and index 1
            // hides system-generated rows. Update selects index 1.
            _presentation.ListBoxViewSettings.Items.Add( _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_VIEWCOMB_ALL ) );
            _presentation.ListBoxViewSettings.Items.Add( _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_VIEWCOMB_HIDESYSTEMGENERATED ) );

			// ジャンプイベントを設定
            _presentation.DoubleClickJump += new Jump(JumpByIndex);

            //ContextMenuに関するもの
            _presentation.ListView.MouseUp += OnMouseUp;
            // Right-click opens FrameContextMenu and losing focus hides it. Dispose removes both
            // handlers again.
            _presentation.ListView.LostFocus += OnLostFocus;

            //プレゼンの表示カラムを更新
            _presentation.ApplyViewSetting += new ViewSettingChange( UpdateListViewItems );

            // リストビューにカラムを設定
            foreach ( Tuple<string, int> item in _abstraction.GetColumnHeaders() )
            {
                // Each tuple supplies a header text and a width. UpdateListViewItems fills five
                // sub-items per row and may hide columns 1 and 3, so the header list lines up with
                // that layout.
                _presentation.ListView.Columns.Add( item.Item1, item.Item2 );
            }

            // Draws the first display with the same code path that later refreshes use.
            Update( e, colorFont );                 // 表示更新
        }

        /// <summary>
        /// Resolves the comparer registered under e.ComparerKey and runs CompareDetail for e.Id. A
        /// result of 15 or 7 returns at once without touching the view. A result of -1 shows the
        /// cannot-compose message but still goes on to redraw. Any other value leads straight to
        /// the redraw of colors, rows and status strip.
        /// </summary>
        public void Update( IBaseResult e, ColorFontSignal colorFont )
        {
            IComparer comparer;
            // A new ServiceProvider is created on each call, so the comparer is looked up afresh
            // every time rather than cached in a field.
            ServiceProvider svp = new ServiceProvider();
            svp.ProvideService<IComparer>(out comparer, e.ComparerKey);
            int res = comparer.CompareDetail(e.Id);
            // 戻り値=15:[...]アイコンクリック時の比較実行
            // 戻り値= 7:移動先自動アサイン処理による上書き
            //           「ラダー情報比較結果」ウィンドウの再表示を行わない
            if(15 == res || 7 == res)return;

            // 表示失敗時の処理
            if(-1 == res)
            {
                // 表示失敗のメッセージを表示させる(0900695:表示失敗時のメッセージ統一対応)
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetString(StringID.IDS_COMMON_COMPARISON_CONVERTDATA_MSG_CANTCOMPOSE ), 
                    _abstraction.GetString(StringID.IDS_COMMON_APPNAME ), 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            // Runs even after the failure message, so the list is redrawn with whatever data the
            // abstraction currently holds.
            _abstraction.UpdateColorFont( colorFont );  // 色フォント情報を再取得
            // Paired with ResumeLayout(false) and PerformLayout below, so the rebuild and the
            // status-strip changes are laid out once.
            _presentation.ListView.SuspendLayout();

            // Clears the only-differences flag before DrawListView, so each Update rebuilds the
            // full list instead of keeping an earlier filter.
            _presentation.DisplaySwitchingOnlyDiff = false;

            // リストビューの更新
            DrawListView();

            _presentation.ListView.Update();

            // The not-converted notice appears when either side is not compiled. Only when both
            // sides are compiled is the status strip hidden.
            if ( !_abstraction.SrcCompiled || !_abstraction.DstCompiled )
            {
                _presentation.StatusLabel.Text = _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_STATUS_NOTCOVERTED );
                _presentation.StatusStrip.Visible = true;
            }
            else
            {
                _presentation.StatusLabel.Text = String.Empty;
                _presentation.StatusStrip.Visible = false;
            }

            _presentation.ListView.ResumeLayout( false );
            _presentation.ListView.PerformLayout();

            // The only entry in the disabled view combo.
            _presentation.cmbView.SelectedIndex = 0;

            // Index 1 is the second settings entry added in InitialUpdate, the
            // hide-system-generated choice.
            _presentation.ListBoxViewSettings.SelectedIndex = 1;
        }

        /// <summary>
        /// リストビューに変換データを表示する
        /// </summary>
        protected void DrawListView()
        {
            // Sets the font, refreshes the abstraction's status text, then rebuilds the rows.
            // Update and any other caller get the same sequence.
            _presentation.ListView.Font = _abstraction.Font;

            _abstraction.SetStatusText();

            UpdateListViewItems();
        }

        /// <summary>
        /// 行に文字フォント・背景色を設定する
        /// </summary>
        /// <param name="item">リストビューの行情報</param>
        /// <returns>設定済みの行リスト</returns>
        private ListViewItem DrawRowColor( ListViewItem item )
        {
            // Unboxes the StatusTag that UpdateListViewItems attaches to every row, so an item
            // without such a tag would throw InvalidCastException. The status picks the color
            // pair. For example, ONLYDEST gives the only-destination colors, and any value outside
            // the four cases gives the unknown colors. The same item instance is changed and
            // returned.
            StatusTag tag = (StatusTag)item.Tag;

            switch ( tag.CompareResult )
            {
                case ConvertDataResultValue.SAME:
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case ConvertDataResultValue.SRC:
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case ConvertDataResultValue.ONLYSRC:
                    item.BackColor = _abstraction.OnlySrcBackColor;
                    item.ForeColor = _abstraction.OnlySrcTextColor;
                    break;
                case ConvertDataResultValue.ONLYDEST:
                    item.BackColor = _abstraction.OnlyDestBackColor;
                    item.ForeColor = _abstraction.OnlyDestTextColor;
                    break;
                default:
                    item.BackColor = _abstraction.UnknownBackColor;
                    item.ForeColor = _abstraction.UnknownTextColor;
                    break;
            }

            return item;
        }

        /// <summary>
        /// Returns early when UpdateColorFont reports no change. Otherwise it applies the new font
        /// and recolors every cached row in place. Only ListViewItemCache is recolored; the
        /// SelectedItemCache clones keep the system highlight colors given to them in
        /// UpdateListViewItems.
        /// </summary>
        public void ChangeColorFont( ColorFontSignal e, SignalArgs args )
        {
            if ( !_abstraction.UpdateColorFont( e ) )
            {
                return;                             // 変更なしなら何もしない
            }

            _presentation.ListView.SuspendLayout();

            _presentation.ListView.Font = _abstraction.Font;

            // 初期化中や表示切替わり中にも処理されて変なメッセージが出る恐れがあるので、
            // リストビューの行がなければ何もしない
            List<ListViewItem> cache = _presentation.ListView.ListViewItemCache;
            // When the cache is empty, for example during initialization or a display switch, this
            // loop does nothing, so no row is touched.
            for ( int i = 0; i < cache.Count; i++ )
            {
                cache[i] = DrawRowColor( cache[i] );
                cache[i].Font = _abstraction.Font;
            }

            _presentation.ListView.Update();

            _presentation.ListView.ResumeLayout( false );
            _presentation.ListView.PerformLayout();
        }

        public void ChangeCulture( CultureSignal e, SignalArgs args )
        {
        }

        /// <summary>
        /// Copy is offered as soon as at least one row is selected.
        /// </summary>
        public bool CanEditCopy()
        {
            return ( 0 != _presentation.ListView.SelectedIndices.Count );
        }

        /// <summary>
        /// Selected indices are positions in ListViewItemCache, which holds only the rows that
        /// passed the filters, not the full result list. Each row becomes its sub-item texts joined
        /// by tabs and ended by CRLF. For example, sub-items "1","0","LD X0","0","LD X0" give
        /// "1\tLD X0..." style lines such as "1\t0\tLD X0\t0\tLD X0\r\n".
        /// </summary>
        public void EditCopy()
        {
            StringBuilder text = new StringBuilder();
            foreach ( int selectedindex in _presentation.ListView.SelectedIndices )
            {
                ListViewItem line = _presentation.ListView.ListViewItemCache[selectedindex];
                bool first = true;
                foreach ( ListViewItem.ListViewSubItem subItem in line.SubItems )
                {
                    if ( first )
                    {
                        text.Append( subItem.Text );
                        first = false;
                    }
                    else
                    {
                        text.Append( "\t" );
                        text.Append( subItem.Text );
                    }
                }
                text.Append("\r\n");
            }
            try
            {
                // Any exception from the clipboard is swallowed. This includes the case where
                // another process holds it, and the ArgumentNullException that SetText raises for
                // an empty string when nothing was selected.
                Clipboard.SetText(text.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Enabled exactly when FindNextDiff finds a row; with more than one row selected it
        /// reports false.
        /// </summary>
        public bool CanNextDiff()
        {
            return ( -1 != FindNextDiff() );
        }

        /// <summary>
        /// Jumps to the first differing row in the filtered list, whatever the current selection,
        /// but does nothing when more than one row is selected or no row differs. Both caches are
        /// filled in the same loop, so a view index addresses the matching row in each. All
        /// Selected flags are cleared and then set on that index in both caches.
        /// </summary>
        public void FirstDiff()
        {
            int resultlistindex = FindFirstDiff();

            if ( -1 == resultlistindex )
            {
                return;
            }

            _presentation.ListView.SelectedIndices.Clear();
            _presentation.ListView.SelectedIndices.Add( resultlistindex );
            _presentation.ListView.EnsureVisible( resultlistindex );
            _presentation.ListView.ListViewItemCache[resultlistindex].Focused = true;

            List<ListViewItem> cache = _presentation.ListView.ListViewItemCache;
            List<ListViewItem> selectedcache = _presentation.ListView.SelectedItemCache;
            foreach (ListViewItem item in cache)
            {
                item.Selected = false;
            }
            foreach (ListViewItem item in selectedcache)
            {
                item.Selected = false;
            }
            cache[resultlistindex].Selected = true;
            selectedcache[resultlistindex].Selected = true;

            _presentation.ListView.Update();
                                    
            MoveEditor( resultlistindex );
        }

        /// <summary>
        /// Moves from the single selected row, or from the top when none is selected, to the next
        /// differing row. The selection flags are reset in both parallel caches the same way as in
        /// FirstDiff. Unlike FirstDiff, the row is marked Focused only after Update.
        /// </summary>
        public void NextDiff()
        {
            int resultlistindex = FindNextDiff();

            // 差分なしは、戻る
            if ( -1 == resultlistindex )
            {
                return;
            }

            // 次の差分行を選択する
            _presentation.ListView.SelectedIndices.Clear();
            _presentation.ListView.SelectedIndices.Add( resultlistindex );
            _presentation.ListView.EnsureVisible( resultlistindex );

            List<ListViewItem> cache = _presentation.ListView.ListViewItemCache;
            List<ListViewItem> selectedcache = _presentation.ListView.SelectedItemCache;
            foreach (ListViewItem item in cache)
            {
                item.Selected = false;
            }
            foreach (ListViewItem item in selectedcache)
            {
                item.Selected = false;
            }
            cache[resultlistindex].Selected = true;
            selectedcache[resultlistindex].Selected = true;

            _presentation.ListView.Update();

            cache[resultlistindex].Focused = true;
                                    
            MoveEditor( resultlistindex );
        }

        public bool CanPrevDiff()
        {
            return ( -1 != FindPrevDiff() );
        }

        /// <summary>
        /// Mirror of NextDiff that searches backward. After Update it also gives keyboard focus
        /// back to the list view.
        /// </summary>
        public void PrevDiff()
        {
            int resultlistindex = FindPrevDiff();

            // 差分なしは、戻る
            if ( -1 == resultlistindex )
            {
                return;
            }

            // 前の差分行を選択する
            _presentation.ListView.SelectedIndices.Clear();
            _presentation.ListView.SelectedIndices.Add( resultlistindex );
            _presentation.ListView.EnsureVisible( resultlistindex );
            _presentation.ListView.ListViewItemCache[resultlistindex].Focused = true;

            List<ListViewItem> cache = _presentation.ListView.ListViewItemCache;
            List<ListViewItem> selectedcache = _presentation.ListView.SelectedItemCache;
            foreach (ListViewItem item in cache)
            {
                item.Selected = false;
            }
            foreach (ListViewItem item in selectedcache)
            {
                item.Selected = false;
            }
            cache[resultlistindex].Selected = true;
            selectedcache[resultlistindex].Selected = true;

            _presentation.ListView.Update();
            _presentation.ListView.Focus();
            
            MoveEditor( resultlistindex );
        }

        /// <summary>
        /// Export is offered unconditionally; whether writing succeeds is reported by ExportCsv.
        /// </summary>
        public bool CanExportCsv()
        {
            return true;                                    // 常に出力可能
        }

        /// <summary>
        /// Passes the path straight to the abstraction and returns its success flag.
        /// </summary>
        public bool ExportCsv( string path )                // 「*.csv」
        {
            // CSVファイルをオープン
            return _abstraction.ExportCsv( path );
        }

        /// <summary>
        /// Jumping is allowed only when the source element's root is "Project", exactly one row is
        /// selected and that row has a source side. The view index is first mapped to the
        /// result-list index, because filtering can make the two differ.
        /// </summary>
        public bool CanJump()
        {
            // プロジェクト配下の要素のみジャンプ可能
            string sname = _abstraction.GetRootName(m_SrcElementId);
            if("Project" != sname)return false;

            // 単一行選択時のみ
            if ( 1 == _presentation.ListView.SelectedIndices.Count )
            {
                int index = _presentation.ListView.SelectedIndices[0];
                index = ConvertToResultListIndex( index );
                int status = _abstraction.ResultList.At( index )[_abstraction.ResultStatusKey].ToInt();

                if ( ConvertDataResultValue.ONLYDEST == status )
                {
                    // ソース側の行がない場合
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the single-row message and stops unless exactly one row is selected. It then
        /// passes the view index on, because JumpByIndex does its own mapping to the result list.
        /// </summary>
        public void Jump()
        {
            if ( 1 != _presentation.ListView.SelectedIndices.Count )
            {
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_MSG_ONLYSINGLEROW ),
                    _abstraction.GetString( StringID.IDS_COMMON_APPNAME ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1 );

                return;
            }

            int index = _presentation.ListView.SelectedIndices[0];
            JumpByIndex( index );
        }

        /// <summary>
        /// Returns the result of Control.Focus, which is false when the list view cannot take
        /// focus.
        /// </summary>
        public bool Enter()
        {
            // フォーカスを当てる。
            return _presentation.ListView.Focus();
        }

        /// <summary>
        /// Returns the current only-differences state; the nullable return always carries a value
        /// here.
        /// </summary>
        public bool? CanDisplaySwitching()
        {
            return _presentation.DisplaySwitchingOnlyDiff;
        }

        /// <summary>
        /// Reuses the presentation's own change handler, passing this control as sender and no
        /// event arguments.
        /// </summary>
        public void DisplaySwitching()
        {
            _presentation.OnDisplaySwitchingChanged( this, null );
        }

        /// <summary>
        /// The presentation builds the print document from the wrapper passed in.
        /// </summary>
        public PrintDocument GetPrintDocument( IPrintDocument gxw3PrintDocument )
        {
            return _presentation.GetPrintDocument( gxw3PrintDocument );
        }

        public virtual void ExportReport( IBaseResult e )
        {
        }

        // 指定行にジャンプする
        public void JumpByIndex( int index )
        {
            // Takes a view index from a double-click or from Jump and maps it to the result list
            // by its Number text. It then branches on the row status. Rows with a source side
            // build jump information and hand it to IJumpAction. ONLYDEST rows and unknown
            // statuses show a message. The two action exception types are swallowed silently,
            // while any other exception shows the generic error message.
            try
            {
                index = ConvertToResultListIndex( index );
                Dictionary<string, string> result = _abstraction.ResultList.At( index );

                int result_status = result[_abstraction.ResultStatusKey].ToInt();

                switch ( result_status )
                {
                    case ConvertDataResultValue.SAME:
                    case ConvertDataResultValue.SRC:
                    case ConvertDataResultValue.ONLYSRC:
                        // jumpInfo stays null unless the abstraction allows a jump for this row,
                        // the source element is found and its root is "Project". A null value
                        // leads to the cannot-jump message below.
                        string jumpInfo = null;
                        IJumpAction jumpAction;

                        if ( _abstraction.CanJumpIndex( index ) )
                        {
                            JumpOption jumpOption = GetJumpOption( index );

                            using ( var ep = new EntityProvider() )
                            {
                                IElement srcElem = ep.FindElement( m_SrcElementId );

                                if ( null != srcElem )
                                {
                                    // プログラム
                                    string sname = _abstraction.GetRootName(m_SrcElementId);
                                    // This break leaves the switch itself after the using block
                                    // disposes ep. For a non-Project root, neither the cannot-jump
                                    // message nor a jump follows.
                                    if("Project" != sname)break;
                                    jumpInfo = _abstraction.MakeJumpInfoForProg( srcElem, jumpOption );
                                }
                            }
                        }
                        if ( null == jumpInfo )
                        {
                            // ジャンプ先情報がとれなかった
                            System.Windows.Forms.MessageBox.Show(
                                _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_MSG_CANTJUMP ),
                                _abstraction.GetString( StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1 );

                            _presentation.ListView.Focus();
                        }
                        else
                        {
                            // May swap the main and sub graphic object IDs in jumpInfo, depending
                            // on how the two sides' copy instructions differ.
                            SelectJumpInfo( ref jumpInfo, result[_abstraction.SrcTextKey], result[_abstraction.DestTextKey] );
                            // ジャンプする
                            new ServiceProvider().ProvideService<IJumpAction>( out jumpAction );
                            // The jump action is resolved through a new ServiceProvider on each
                            // jump.
                            jumpAction.Jump( jumpInfo );
                        }
                        break;

                    // A row that exists only on the destination side has no source location to
                    // jump to.
                    case ConvertDataResultValue.ONLYDEST:
                        // 行がない場合はジャンプ不可
                        System.Windows.Forms.MessageBox.Show(
                            _abstraction.GetString( StringID.IDS_COMMON_COMPARISON_CONVERTDATA_MSG_CANTJUMP_NODATA ),
                            _abstraction.GetString( StringID.IDS_COMMON_APPNAME ),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1 );

                        _presentation.ListView.Focus();
                        break;


                    // A status outside the known values is handled like an error.
                    default:
                        System.Windows.Forms.MessageBox.Show(
                            _abstraction.GetString( StringID.IDS_COMMON_MSG_EXCEPTION ),
                            _abstraction.GetString( StringID.IDS_COMMON_APPNAME ),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1 );

                        break;
                }
            }
            catch ( ActionApplicationException )
            {
            }
            catch ( ActionSystemException )
            {
            }
            catch ( System.Exception )
            {
                System.Windows.Forms.MessageBox.Show(
                    _abstraction.GetString( StringID.IDS_COMMON_MSG_EXCEPTION ),
                    _abstraction.GetString( StringID.IDS_COMMON_APPNAME ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1 );
            }
        }
        #endregion

        #endregion

        #region その他のメソッド

        /// <summary>
        /// Takes a result-list index, not a view index. The step number starts as the row's source
        /// step. For program files with SFC blocks, the preceding block, step and transition header
        /// rows are searched and the step number is made relative. For a row that is itself an SFC
        /// instruction, it becomes relative to the block row plus one; for example, block row step
        /// 100 and row step 105 give 6. Otherwise it becomes relative to the row after the nearest
        /// step or transition header. FB and FUN files only get the number from the nearest
        /// preceding NOP K row.
        /// </summary>
        internal JumpOption GetJumpOption( int index )
        {
            Dictionary<string, string> result = _abstraction.ResultList.At( index );

            JumpOption jumpOption = new JumpOption();

            jumpOption.iStepNo = result[_abstraction.SrcStepKey].ToInt();

            using ( var ep = new EntityProvider() )
            {
                if ( ep.IsDerived( ProjectType, Project.Types.ProgramFile ) )
                {
                    IProgramFile ispf = ep.FindElement( m_SrcElementId ) as IProgramFile;

                    if ( null != ispf && ispf.HasSfcBlock() )
                    {
                        //SFC命令以外
                        int blockindex = -1;
                        int stepindex = -1;
                        int trninex = -1;

                        // For index 0 the backward search for the block header starts at row 1
                        // instead, so rows 1 and 0 are both examined.
                        jumpOption.iBlockNo = GetSfcBlockNo( (0 == index ? 1 : index), ref blockindex );
                        jumpOption.iSfcStepNo = GetSfcStepNo( index, ref stepindex );
                        jumpOption.iSfcTransitionNo = GetSfcTransitionNo( index, ref trninex );
                        jumpOption.bStepNoFlag = GetSfcStepNoFlag( index );
                        jumpOption.bSfcDiagramFlag = IsSFCInstruction( index );

                        if ( false == jumpOption.bSfcDiagramFlag )
                        {
                            _abstraction.ResultList.At(0);

                            // Here the transition header is the nearest of the three preceding
                            // headers, so the row belongs to that transition. Its step is taken
                            // relative to the row after the header and the SFC step number is
                            // cleared. For example, header at index 20, row 21 at step 300 and
                            // current step 304 give 4.
                            if ( blockindex <= stepindex && stepindex < trninex )
                            {
                                int step = _abstraction.ResultList.At(trninex + 1)[_abstraction.SrcStepKey].ToInt();
                                jumpOption.iStepNo = jumpOption.iStepNo - step;
                                jumpOption.iSfcStepNo = -1;
                            }
                            else if ( blockindex <= trninex && trninex < stepindex || trninex <= blockindex && blockindex < stepindex )
                            {
                                int step = _abstraction.ResultList.At(stepindex + 1)[_abstraction.SrcStepKey].ToInt();
                                jumpOption.iStepNo = jumpOption.iStepNo - step;
                                jumpOption.iSfcTransitionNo = -1;
                            }
                        }
                        else
                        {
                            int step = _abstraction.ResultList.At(blockindex)[_abstraction.SrcStepKey].ToInt();
                            jumpOption.iStepNo = jumpOption.iStepNo - step + 1;
                        }
                    }
                }
                else if ( ep.IsDerived( ProjectType, Project.Types.FbFile ) || 
                          ep.IsDerived( ProjectType, Project.Types.FunFile ) )
                {
                    // Only the number is used; the index of the NOP row found is discarded.
                    int findindex = -1;
					jumpOption.iFBNo = GetFbFunNo(index, ref findindex );
                }

                return jumpOption;
            }
        }


        /// <summary>
        /// FB/FUN番号を取得する
        /// </summary>
        /// <param name="index">変換データリストのインデックス</param>
        /// <param name="foundIndex">FB/FUN行を検索したインデックス</param>
        /// <returns>FB・FUN番号</returns>
        internal int GetFbFunNo( int index, ref int foundIndex )
        {
            // Scans backward from index, including index itself, for a source text starting with
            // "NOP K" and digits. For example, "NOP K12" gives 12. When nothing is found, both
            // foundIndex and the result are -1.
            Regex regex = new Regex( @"^NOP K\d+" );

            Match matches;

            foundIndex = FindFirstPrevSrcText( index, regex, out matches );

            // FindFirstPrevSrcText sets matches only when it finds a row, so a non-negative index
            // always comes with a successful match. The extra checks only guard the not-found
            // case.
            if ( -1 >= foundIndex || null == matches || !matches.Success )
            {
                foundIndex = -1;
                return -1;
            }

            // The pattern guarantees digits after "K", and the first digit run in the match is
            // that number.
            return Regex.Match( matches.Value, @"\d+" ).Value.ToInt();
        }

        /// <summary>
        /// SFCブロック番号を取得する
        /// </summary>
        /// <param name="index">変換データリストのインデックス</param>
        /// <param name="foundIndex">SFCブロック行を検索したインデックス</param>
        /// <returns>SFCブロック番号</returns>
        internal int GetSfcBlockNo( int index, ref int foundIndex )
        {
            // Same backward search as GetFbFunNo for a "BLOCK BL" row; for example, "BLOCK BL3"
            // gives 3. On failure it returns -1, and foundIndex is -1 as set by the search.
            Regex regex = new Regex( @"^BLOCK BL\d+" );

            Match matches;

            foundIndex = FindFirstPrevSrcText( index, regex, out matches );

            if ( -1 >= foundIndex || null == matches || !matches.Success )
            {
                return -1;
            }

            return Regex.Match( matches.Value, @"\d+" ).Value.ToInt();
        }

        /// <summary>
        /// SFCステップ番号を取得する
        /// </summary>
        /// <param name="index">変換データリストのインデックス</param>
        /// <param name="foundIndex">SFCステップ行を検索したインデックス</param>
        /// <returns>SFCステップ番号</returns>
        internal int GetSfcStepNo( int index, ref int foundIndex )
        {
            Regex regex = new Regex( @"^STEP(N|D|SC|SE|ST|R|C|G|I|ID|ISC|ISE|IST|IR) S\d+" );

            Match matches;

            foundIndex = FindFirstPrevSrcText( index, regex, out matches );

            if ( -1 >= foundIndex || null == matches || !matches.Success )
            {
                return -1;
            }

            return Regex.Match( matches.Value, @"\d+" ).Value.ToInt();
        }

        /// <summary>
        /// 遷移番号を取得する
        /// </summary>
        /// <param name="index">変換データリストのインデックス</param>
        /// <param name="foundIndex">遷移行を検索したインデックス</param>
        /// <returns>遷移番号</returns>
        internal int GetSfcTransitionNo( int index, ref int foundIndex )
        {
            // Accepts the listed TRAN suffixes followed by " TR" and digits; for example, "TRANL
            // TR7" gives 7. The suffixes contain no digits, so the number extracted is the
            // transition number.
            Regex regex = new Regex( @"^TRAN(L|O|A|C|CA|OA|OC|OCA|CO|COC|J|OJ|OCJ|CJ|COJ|COCJ) TR\d+" );

            Match matches;

            foundIndex = FindFirstPrevSrcText( index, regex, out matches );

            if ( -1 >= foundIndex || null == matches || !matches.Success )
            {
                return -1;
            }

            return Regex.Match( matches.Value, @"\d+" ).Value.ToInt();
        }

        /// <summary>
        /// GetJumpOption stores this as bStepNoFlag, so the flag is true exactly for rows that are
        /// not SFC instructions.
        /// </summary>
        internal bool GetSfcStepNoFlag( int index )
        {
            return !IsSFCInstruction( index );
        }

        internal bool IsSFCInstruction( int index )
        {
            // Only the high byte of the source p-code type is compared with each of the three SFC
            // kinds shifted left by 8. Any code whose high byte equals one of those kinds counts
            // as an SFC instruction, whatever its low byte.
            ushort parameter = (ushort)_abstraction.ResultList.At( index )[_abstraction.SrcPCodeTypeKey].ToInt();

            bool bFlag =
                (PCodeInstructionType.PK_SFC01 << 8) == (parameter & 0xFF00)
             || (PCodeInstructionType.PK_SFC02 << 8) == (parameter & 0xFF00)
             || (PCodeInstructionType.PK_SFC03 << 8) == (parameter & 0xFF00);

            return bFlag;
        }

        // 最初の差分行を取得する
        internal int FindFirstDiff()
        {
            // More than one selected row gives -1. Otherwise the current selection is ignored and
            // the first SRC, ONLYSRC or ONLYDEST row in the filtered cache is returned, or -1 if
            // none.
            int selectedindices = _presentation.ListView.SelectedIndices.Count;

            if ( 1 < selectedindices )
            {
                return -1;
            }

            Predicate<ListViewItem> compare =
                (p) => ConvertDataResultValue.SRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYSRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYDEST == ((StatusTag) p.Tag).CompareResult;

            return _presentation.ListView.ListViewItemCache.FindIndex( compare );
        }

        // 指定した位置から前検索にソースのデバイス名を検索する
        internal int FindFirstPrevSrcText( int startIndex, Regex regex, out Match matches )
        {
            // Walks from startIndex down to 0, including startIndex, and tests each row's source
            // text. It returns the first matching index and its Match, or -1 with matches left
            // null. For example, with rows "BLOCK BL1", "LD X0", "OUT Y0" and startIndex 2, the
            // block pattern returns 0.
            matches = null;
            int index = -1;
            Dictionary<string, string> result = null;

            bool find = false;
            int j = startIndex;
            for ( ; j >= 0; j-- )
            {
                result = _abstraction.ResultList.At( j );

                if ( regex.IsMatch( result[_abstraction.SrcTextKey] ) )
                {
                    find = true;
                    break;
                }
            }

            if ( find )
            {
                index = j;
                matches = regex.Match( result[_abstraction.SrcTextKey] );
            }

            return index;
        }

        /// <summary>
        /// Returns unchanged unless all three strings are non-null and the jump information
        /// contains a sub object ID. The IDs are swapped only when both sides start with one of the
        /// listed copy instructions, their second tokens differ and their third tokens match. For
        /// example, "MOV K1 D0" against "MOV K2 D0" triggers the swap.
        /// </summary>
        private void SelectJumpInfo( ref string szJumpInfo, string srcText, string destText )
        {
            if ( szJumpInfo == null || srcText == null || destText == null )
            {
                return;
            }

            if ( !szJumpInfo.Contains( "GraphicObjectId_sub=" ) )
            {
                return;
            }

            string[] srcStr = srcText.Split( ' ' );
            string[] destStr = destText.Split( ' ' );
            string[] copies = new string[] { "MOVB", "MOV", "DMOV", "EMOV", "EDMOV", "$MOV", "$MOV_WS", "MOVE" };

            // 文字置換（コピー命令が存在しない場合はスルー）
            if ( Array.IndexOf( copies, srcStr[0] ) != -1 &&
                 Array.IndexOf( copies, destStr[0] ) != -1 &&
                 !srcStr[1].Equals( destStr[1] ) &&
                 srcStr[2].Equals( destStr[2] ) )
            {
                // Three replacements swap the two keys through a temporary name. For example,
                // "GraphicObjectId=A;GraphicObjectId_sub=B" becomes
                // "GraphicObjectId_sub=A;GraphicObjectId=B". Without the dummy key, the second
                // replacement would also rename the first one's result.
                szJumpInfo = szJumpInfo.Replace( "GraphicObjectId_sub=", "GraphicObjectId_dummy=" );
                szJumpInfo = szJumpInfo.Replace( "GraphicObjectId=", "GraphicObjectId_sub=" );
                szJumpInfo = szJumpInfo.Replace( "GraphicObjectId_dummy=", "GraphicObjectId=" );
            }
        }

        /// <summary>
        /// 次の差分行を検索する
        /// </summary>
        /// <returns>検索で得られた行インデックス</returns>
        private int FindNextDiff()
        {
            // More than one selected row gives -1. With no selection, the search starts at row 0;
            // otherwise it starts one past the selected row.
            int found = -1;
            int selectedindices = _presentation.ListView.SelectedIndices.Count;

            if ( 1 < selectedindices )
            {
                return -1;
            }

            Predicate<ListViewItem> compare =
                (p) => ConvertDataResultValue.SRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYSRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYDEST == ((StatusTag) p.Tag).CompareResult;

            if ( 0 == selectedindices )
            {
                found = _presentation.ListView.ListViewItemCache.FindIndex( compare );
            }
            else
            {
                int selectindex = _presentation.ListView.SelectedIndices[0] + 1;
                // When the last row is selected, selectindex equals Count and passes this check.
                // List.FindIndex accepts Count as a start and returns -1, so for 10 rows with row
                // 9 selected no next difference is found.
                if ( _presentation.ListView.ListViewItemCache.Count < selectindex )
                {
                    return -1;
                }

                found = _presentation.ListView.ListViewItemCache.FindIndex( selectindex, compare );
            }

            return found;
        }

        /// <summary>
        /// 前の差分行を検索する
        /// </summary>
        /// <returns>検索で得られた行インデックス</returns>
        private int FindPrevDiff()
        {
            // More than one selected row gives -1. With no selection, it returns the last
            // differing row.
            int found = -1;
            int selectedindices = _presentation.ListView.SelectedIndices.Count;

            if ( 1 < selectedindices )
            {
                return -1;
            }

            Predicate<ListViewItem> compare =
                (p) => ConvertDataResultValue.SRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYSRC == ((StatusTag) p.Tag).CompareResult ||
                       ConvertDataResultValue.ONLYDEST == ((StatusTag) p.Tag).CompareResult;

            if ( 0 == selectedindices )
            {
                found = _presentation.ListView.ListViewItemCache.FindLastIndex( compare );
            }
            else
            {
                // With row 0 selected there is nothing above, so -1. For row 5 selected,
                // FindLastIndex searches rows 4 down to 0.
                int selectindex = _presentation.ListView.SelectedIndices[0] - 1;
                if ( 0 > selectindex )
                {
                    return -1;
                }

                found = _presentation.ListView.ListViewItemCache.FindLastIndex( selectindex, compare );
            }

            return found;
        }

        protected void MoveEditor( int index )
        {
        }

        #endregion

        #region protected メソッド

        /// <summary>
        /// リストビューの表示行を更新する。
        /// </summary>
        protected void UpdateListViewItems()
        {
            // Rebuilds both caches from the full result list, applying the system-generated and
            // only-differences filters. The virtual size is set to 0 before the caches are cleared
            // and set to the new row count only at the end, so the view's row count is not left
            // above the cache's item count. Both caches are appended in the same loop, so their
            // indices stay parallel.
            int hideshowsystemgeneratedcode = _presentation.HideShowSystemGeneratedCode;

            bool displayswitchingonlydiff = _presentation.DisplaySwitchingOnlyDiff;

            _presentation.ListView.VirtualListSize = 0;

            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.SelectedItemCache.Clear();

            if ( null != _presentation.ListView.InvisibleColumns )
            {
                _presentation.ListView.InvisibleColumns.Clear();
            }

            _presentation.ListView.Update();

            IListType result_list = _abstraction.ResultList;

            for ( int i = 0; i < result_list.GetCount(); i++ )
            {
                Dictionary<string, string> result = _abstraction.ResultList.At( i );
                int status = result["ResultStatus"].ToInt();
                string srcText = result[_abstraction.SrcTextKey];
                string destText = result[_abstraction.DestTextKey];

                //システム生成命令を非表示かつシステム生成命令行を含む場合
                if ( 0 != hideshowsystemgeneratedcode )
                {
                    // Only the value 1 filters; any other non-zero value behaves like 0. A row is
                    // dropped when it is ONLYSRC with hidden source text, ONLYDEST with hidden
                    // destination text, or has hidden text on both sides. For example, a SRC row
                    // with only the source hidden is kept.
                    if ( (1 == hideshowsystemgeneratedcode) )
                    {
                        // システム生成命令を含んだ行かどうか
                        bool isSrcHidden = IsHiddenType( srcText );
                        bool isDestHidden = IsHiddenType( destText );

                        if ( ((ConvertDataResultValue.ONLYSRC == status) && (isSrcHidden != false)) ||
                             ((ConvertDataResultValue.ONLYDEST == status) && (isDestHidden != false)) ||
                             ((isSrcHidden != false) && (isDestHidden != false)) )
                        {
                            continue;
                        }
                    }
                }
                // 差分のみ表示
                if ( displayswitchingonlydiff && (ConvertDataResultValue.SAME == status) )
                {
                    // In only-differences mode every SAME row is skipped, so view indices and
                    // result-list indices differ from here on.
                    continue;
                }

                // Sub-item order follows the column layout: number, source step, source text,
                // destination step, destination text. The number becomes ListViewItem.Text, which
                // ConvertToResultListIndex uses to map a view row back to the result list.
                ListViewItem item = new ListViewItem( new string[] {
                    result[ConvertDataResultKey.Number],
                    result[ConvertDataResultKey.SrcStep],
                    srcText,
                    result[ConvertDataResultKey.DestStep],
                    destText } );

                //アイテム単位で色の設定をするため
                item.UseItemStyleForSubItems = true;

                // Every row gets a StatusTag, which DrawRowColor and the difference searches rely
                // on when they unbox Tag.
                item.Tag = new StatusTag( status );

                item = DrawRowColor( item );

                item.Font = _abstraction.Font;

                _presentation.ListView.ListViewItemCache.Add( item );

                // 選択時の色も作っておく
                ListViewItem selectedItem = item.Clone() as ListViewItem;
                // The clone carries the same texts and font with the system highlight colors. It
                // is added at the same index as its source row, so the selection code can address
                // both caches with one index.
                selectedItem.ForeColor = SystemColors.HighlightText;
                selectedItem.BackColor = SystemColors.Highlight;
                _presentation.ListView.SelectedItemCache.Add( selectedItem );
            }

            // Columns 1 and 3 are the source and destination step columns.
            if ( !_abstraction.IsStepVisible )
            {
                // ステップの列を隠す
                _presentation.ListView.InvisibleColumns = new List<int>() { 1, 3 };
            }

            // Restores the virtual size to exactly the number of rows cached, after all filtering.
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }

        protected bool IsHiddenType( string text )
        {
            // The rule for system-generated text lives in the abstraction; this wrapper keeps the
            // call site in UpdateListViewItems short.
            return _abstraction.IsHiddenType( text );
        }

        // リストビューのインデックスから変換データリストのインデックスへ変換
        protected int ConvertToResultListIndex( int index )
        {
            // A linear search over the result list for the first row whose Number equals the view
            // row's text. It returns -1 when nothing matches and the first match when numbers
            // repeat. With only differences shown, view row 0 might for example map to result row
            // 7.
            int resultlistindex = -1;
            string numberstr = _presentation.ListView.ListViewItemCache[index].Text;

            for ( int i = 0; i < _abstraction.ResultList.GetCount(); i++ )
            {
                string str = _abstraction.ResultList.At( i )[ConvertDataResultKey.Number];
                if ( numberstr == str )
                {
                    resultlistindex = i;
                    break;
                }
            }

            return resultlistindex;
        }
        #endregion

        #region 右クリックメニューに関してのイベントハンドラ
        private void OnMouseUp( object sender, MouseEventArgs e )
        {
            // Only the right button opens the menu. The click point is converted to screen
            // coordinates and passed through ScreenPosition.Relocate with the menu before it is
            // shown there.
            if ( MouseButtons.Right == e.Button )
            {
                //メニューを表示する位置を作る
                Point pos = ScreenPosition.Relocate( ((Control) sender).PointToScreen( e.Location ),
                                                     (Control) FrameContextMenu );
                //メニューを表示する
                FrameContextMenu.Show( pos );
            }
        }

        protected void OnLostFocus( object sender, EventArgs e )
        {
            //メニューが表示されていたら消す
            ((Control) FrameContextMenu).Hide();
        }
        #endregion

        #region 内部型
        /// <summary>
        /// 行の比較結果を保持するタグ
        /// </summary>
        public struct StatusTag
        {
            /// <summary>
            /// Holds a ConvertDataResultValue code such as SAME or ONLYDEST. The struct is boxed
            /// into ListViewItem.Tag and unboxed by casts when rows are colored or searched.
            /// </summary>
            public int CompareResult;

            public StatusTag( int CompareResult )
            {
                this.CompareResult = CompareResult;
            }
        }
        #endregion
    }
}
