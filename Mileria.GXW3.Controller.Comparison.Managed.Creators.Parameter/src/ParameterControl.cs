/*
 * Drives the parameter comparison list frame. It wires a list presentation to a
 * ParameterAbstraction, fills a virtual list view from the abstraction's result records, and turns
 * a selected row into a jump through IJumpAction. InitialUpdate creates the columns and handlers,
 * initializes the abstraction and then draws; Update only reapplies colors and redraws.
 * DrawListView stores each row's result value in the item Tag and a jump string in the first
 * cell's Tag, and CanJump, Jump and JumpByIndex read those back. A null jump string and an empty
 * one lead to different messages.
 */
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter
{
    /// <summary>
    /// パラメータ比較結果フレームのPACコントローラー
    /// </summary>
    /// <typeparam name="TPresentation">プレゼンテーション型</typeparam>
    /// <typeparam name="TAbstraction">アブストラクション型</typeparam>
    public class ParameterControl<TPresentation, TAbstraction> : ListControl<ListPresentation, ParameterAbstraction>, IBaseControl
        where TPresentation : ListPresentation, new() 
        where TAbstraction : ParameterAbstraction, new() 
    {
        /// <summary>
        /// Source ID copied from the result in InitialUpdate.
        /// </summary>
        private ulong SrcElementId;

        public override Image Icon
        {
            // Returns the bitmap cached by the abstraction, so each read yields the same Image.
            get { return _abstraction.Icon; }
        }

        /// <summary>
        /// パラメータ比較結果フレームコントローラークラスの新しいインスタンス
        /// </summary>
        public ParameterControl()
            :base()
        {
        }

        /// <summary>
        /// 比較結果を元にプレゼンテーション、アブストラクション、エンティティのモデルを初期化する。
        /// </summary>
        /// <param name="e">比較結果</param>
        /// <param name="colorFont">カラーフォント設定オブジェクト</param>
        public override void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)
        {
            // 比較結果から各アブストラクションを生成する
            InitialCreateControls(e);
            // Stored after InitialCreateControls has added the columns. The base and abstraction
            // initialization that follows repeats what InitialCreateControls did, and the
            // abstraction's Initialize rebuilds its map and header list instead of appending to
            // them.
            SrcElementId = e.SrcId;

            // 初期化
            base.Initialize(null, null);

            // アビストラクションを初期化する
            _abstraction.Initialize(e);
            // Color and font settings are applied before the first draw; Update applies them the
            // same way before each redraw.
            _abstraction.UpdateColorFont(colorFont);

            // 検索結果フレーム独自に対応が必要な処理を実行する
            _presentation.ContextMenuStrip = FrameContextMenu;
            // Hides the context menu when the list view loses focus, through OnLostFocus.
            _presentation.ListView.LostFocus += OnLostFocus;

            DrawListView();

            // 全カラムの幅をもとに調整する
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Column widths fit the header text, not the cell content. ResumeLayout(false) defers
            // layout, and PerformLayout then runs it once.
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// 比較結果を元に比較結果フレーム向けのプレゼンテーション、アブストラクション、エンティティのモデルを初期化する。
        /// </summary>
        /// <param name="e">比較結果</param>
        protected override void InitialCreateControls(IBaseResult e)
        {
            // 初期化
            base.Initialize(null, null);

            // アビストラクションを初期化する
            _abstraction.Initialize(e);

            // プレゼンテーションをセットアップする
            _presentation.NextPage += OnNextPage;

            // 比較結果の項目数に応じてカラムを追加する
            _presentation.ListView.MouseUp += OnMouseUp;
            // Columns come from GetColumnHeaders, so their order matches the cell order that
            // DrawListView writes.
            var columnList = _abstraction.GetColumnHeaders();
            for (int i = 0; i < columnList.Count; i++)
            {
                _presentation.ListView.Columns.Add(columnList[i]);
            }
        }

        /// <summary>
        ///　強制的に更新する
        /// </summary>
        /// <param name="e">比較結果</param>
        /// <param name="colorFont">カラーフォント設定オブジェクト</param>
        public override void Update(IBaseResult e, IColorFontInfo colorFont)
        {
            //文字色、背景色の更新を行う。
            _abstraction.UpdateColorFont(colorFont);

            // A redraw re-runs CompareDetail and rebuilds every row and the status text.
            DrawListView();
        }

        /// <summary>
        /// 比較結果をリストビューへ表示するメソッド
        /// </summary>
        protected override void DrawListView()
        {
            // 比較結果アブストラクションの取得
            IBaseResult result = _abstraction.ResultElement;
            // The comparer is resolved by the result's ComparerKey, and its detailed comparison is
            // stored back on the result before any rows are read.
            IComparer comparer; _sProvider.ProvideService(out comparer, result.ComparerKey);
            result.CompareResult = comparer.CompareDetail(result.Id);

            // The abstraction stores only IParameterResult values, so this cast returns the same
            // object.
            IParameterResult info = result as IParameterResult;
            // EEPROMデータ管理バージョンが異なるユニットを含む場合は警告メッセージを出力（主に記録集）
            if (info.GetCompareDiffProfileVer())
            {
                // This dialog is modal and appears on every draw while the condition holds,
                // including redraws from Update.
                MessageBox.Show(_abstraction.GetString(StringID.IDS_MSG_COMPARISON_DIFF_PROFILE_VER_UNIT), _abstraction.GetCommonString((int)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            // 比較結果を上から順に描画する 
            _presentation.ListView.ListViewItemCache.Clear();
            Mileria.GXW3.Entity.Managed.Base.Comparison.IListType list = _abstraction.ResultList;
            // 要素数
            for (int iResultCnt = 0; iResultCnt < list.GetCount(); iResultCnt++)
            {
                // Rows beyond CompareResultCountMax are not drawn: with 1500 records, only indices
                // 0 to 999 enter the cache. Unlike the status count, this cap includes COMMON and
                // ALL_COMMON rows.
                if (_abstraction.CompareResultCountMax <= iResultCnt)
                {
                    break;
                }

                var record = _abstraction.ResultList.At(iResultCnt);
                // The result is read by the literal key here, while the jump helpers use the key
                // name exposed by the abstraction.
                var strResultNo = record["ParameterResult"];
                int iResult = strResultNo.ToInt();

                // Cell order follows the column headers: group, category, item, then the localized
                // result text.
                var item = new ListViewItem(
                    new string[] {
                                    record["ParameterGroup"],
                                    record["ParameterCategory"],
                                    record["ParameterItem"],
                                    _abstraction.GetResultText(iResult)
                                });
                // Sub-items take the item's style, so the row color set below covers every cell.
                // The item Tag holds the integer result that Jump reads back.
                item.UseItemStyleForSubItems = true;

                // タグ項目に比較結果を格納
                item.Tag = iResult;

                // 先頭列の要素のTagにジャンプ情報の文字列を格納する
                item.SubItems[(int)ItemPositionInListView.ITEM_GROUP].Tag = 
                    record.ContainsKey(_abstraction.SrcPartLabel) ? GetJumpStringForIntelli(record) : GetJumpString(record);

                // 行の色を設定する
                item = DrawRowColor(item);
                // The cache index equals the record index, which CanJump relies on when it reads
                // ResultList at the selected index.
                _presentation.ListView.ListViewItemCache.Add(item);
            }

            // ステータスメッセージの設定
            _abstraction.SetStatusText();

            // リストビューコントロールのアイテム数を設定する
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }

        #region InitializeやUpdateから呼ばれるメソッド          
        /// <summary>
        /// 比較結果の表示行より該当の情報が表示されているジャンプ情報を生成するメソッド
        /// </summary>
        private string GetJumpString(System.Collections.Generic.Dictionary<string, string> record)
        {
            // Return values: null means no jump is possible, empty means the row has no source
            // data to jump to, and any other string is a jump string.
            string outString = null;

            try
            {
                // Any failure in this block, such as a key missing from the record, is caught
                // below and leaves null.
                int iResult = record[_abstraction.ResultStatus].ToInt();
                switch (iResult)
                {
                    // DIFF, ONLY_SRC and COMMON have a source side, so a jump string is built from
                    // the source IDs.
                    case (int)ParameterResult.DIFF:
                    case (int)ParameterResult.ONLY_SRC:
                    case (int)ParameterResult.COMMON:

                        ulong uiElementID = 0;
                        ulong uiChildElementID = 0;
                        // A failed parse leaves 0. MakeJumpInfo then looks up element 0, and a
                        // child ID of 0 skips the child check.
                        ulong.TryParse(record[_abstraction.SrcElementID], out uiElementID);
                        ulong.TryParse(record[_abstraction.SrcChildElementID], out uiChildElementID);

                        outString = _abstraction.MakeJumpInfo(uiElementID, uiChildElementID, record[_abstraction.SrcNodeID].ToInt(), record[_abstraction.SrcItemID].ToInt());
                        // MakeJumpInfo reports a missing element with an empty string; converting
                        // it to null selects the cannot-jump message rather than the no-data one.
                        if (string.IsNullOrEmpty(outString)) 
                        { 
                            outString = null; 
                        }

                        break;
                    // Rows with no source side get an empty string, which JumpByIndex reports with
                    // the no-data message.
                    case (int)ParameterResult.ONLY_DEST:
                    case (int)ParameterResult.ALL_COMMON:
                        outString = string.Empty;
                        break;
                    // Any other result value keeps null.
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
            }

            return outString;
        }

        /// <summary>
        /// 比較結果の表示行より該当の情報が表示されているINTELLIGENT型のジャンプ情報を生成するメソッド
        /// </summary>
        /// <param name="record">比較結果1行の情報</param>
        /// <returns>ジャンプ情報</returns>
        private string GetJumpStringForIntelli(System.Collections.Generic.Dictionary<string, string> record)
        {
            // Uses the same null and empty contract as GetJumpString; DrawListView chooses it for
            // records that contain the part-label key.
            string outString = null;

            try
            {
                int iResult = record[_abstraction.ResultStatus].ToInt();
                switch (iResult)
                {
                    case (int)ParameterResult.DIFF:
                    case (int)ParameterResult.ONLY_SRC:
                    case (int)ParameterResult.COMMON:

                        ulong uiElementID = 0;
                        ulong uiDataArrayIndexX = 0;
                        ulong.TryParse(record[_abstraction.SrcElementID], out uiElementID);
                        // A failed parse leaves the array index at 0.
                        ulong.TryParse(record[_abstraction.SrcDataArrayIndexX], out uiDataArrayIndexX);

                        // The part label and the label are passed as stored in the record, without
                        // parsing.
                        outString = _abstraction.MakeJumpInfoForIntelli(uiElementID, record[_abstraction.SrcPartLabel], record[_abstraction.SrcLabel], uiDataArrayIndexX);
                        if (string.IsNullOrEmpty(outString))
                        {
                            outString = null;
                        }

                        break;
                    case (int)ParameterResult.ONLY_DEST:
                    case (int)ParameterResult.ALL_COMMON:
                        outString = string.Empty;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
            }

            return outString;
        }
        #endregion

        #region Jumpに関するメソッド    
        /// <summary>
        /// ステータスでジャンプの有無を変更
        /// </summary>
        /// <returns>ジャンプ可能な場合true</returns>
        public override bool CanJump()
        {
            // 1行だけ選択したかどうかチェック
            if (1 == _presentation.ListView.SelectedIndices.Count)
            {
                // 選択した行番号取得
                int index = _presentation.ListView.SelectedIndices[0];
                // Reads the result from ResultList at the selected index; the indexes match
                // because DrawListView adds rows in record order starting at 0.
                int iResult = _abstraction.ResultList.At(index)[_abstraction.ResultStatus].ToInt();
                // Rows with no source side, or common to all, cannot be jumped to; COMMON rows
                // still can.
                if ((int)ParameterResult.ONLY_DEST == iResult || (int)ParameterResult.ALL_COMMON == iResult)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 選択した比較結果の行へジャンプする
        /// </summary>
        public override void Jump()
        {
            // Zero or several selected rows show a message instead of jumping.
            if (1 != _presentation.ListView.SelectedIndices.Count)
            {
                MessageBox.Show(_abstraction.GetString(StringID.IDS_MSG_ONLYSINGLEROW), _abstraction.GetCommonString((int)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // 選択した行番号取得
            int index = _presentation.ListView.SelectedIndices[0];
            // This is the integer result that DrawListView stored in the item Tag.
            int nResult = (int)_presentation.ListView.ListViewItemCache[index].Tag;

            // 「両方共通」結果ならジャンプしない
            if ((int)ParameterResult.ALL_COMMON == nResult)
            {
                // ALL_COMMON returns silently. ONLY_DEST continues, and JumpByIndex shows the
                // no-data message for its empty jump string.
                return;
            }

            JumpByIndex(index);
        }

        /// <summary>
        /// 比較結果ダブルクリック時のイベント
        /// </summary>
        public override void OnNextPage()
        {
            // A double-click goes through the same selection checks as Jump.
            Jump();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// マウスUpイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        protected void OnMouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// コンテキストメニューが開かれているときにフォーカスが他に移動したときに、メニューを消すイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        protected override void OnLostFocus(object sender, EventArgs e)
        {
            // Hides the frame context menu that InitialUpdate assigned to the presentation.
            _presentation.ContextMenuStrip.Hide();
        }
        #endregion

        #region Jumpに関するメソッド
        /// <summary>
        /// 特定の行に対してジャンプを実行します。
        /// </summary>
        /// <param name="index">行番号</param>
        public void JumpByIndex(int index)
        {
            // This is the jump string that DrawListView stored in the first cell's Tag.
            string szJumpItemInfo = (string)_presentation.ListView.Items[index].SubItems[(int)ItemPositionInListView.ITEM_GROUP].Tag;

            // ジャンプ情報が存在するかどうかチェック
            if (string.IsNullOrEmpty(szJumpItemInfo))
            {
                // メッセージボックスを生成
                string sMsg;
                // Null means the string could not be built, and empty means the row has no source
                // data; each case gets its own message.
                if (szJumpItemInfo == null)
                {
                    sMsg = _abstraction.GetString(StringID.IDS_MSG_CANTJUMP);
                }
                else
                {
                    sMsg = _abstraction.GetString(StringID.IDS_MSG_CANTJUMP_NODATA);
                }
                MessageBox.Show(sMsg, _abstraction.GetCommonString((int)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                // Focus returns to the list after the dialog closes.
                _presentation.ListView.Focus();
                return;
            }

            JumpOnJumpAction(szJumpItemInfo);
        }
        #endregion

        #region ジャンプ処理クラス

        /// <summary>
        /// ジャンプアクション
        /// </summary>
        /// <param name="szJumpInfo">ジャンプ情報</param>
        private void JumpOnJumpAction(string szJumpInfo)
        {
            // ジャンプ処理クラスのジャンプ情報を使い、エレメントview表示
            try
            {
                // A new ServiceProvider resolves the jump action on each call.
                IJumpAction jump; (new ServiceProvider()).ProvideService(out jump);
                // Both kinds of action exception are caught and dropped, so a failed jump shows
                // nothing and leaves the list as it was.
                jump.Jump(szJumpInfo);
            }
            catch (ActionSystemException)
            {
            }
            catch (ActionApplicationException)
            {
            }
        }
        #endregion
    }
}
