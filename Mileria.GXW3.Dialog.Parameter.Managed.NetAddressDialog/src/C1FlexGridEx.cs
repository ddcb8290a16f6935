/*
 * Extends the C1FlexGrid so that Enter moves the cursor on its own terms, and so that
 * BeginUpdate/EndUpdate can be nested. The constructor sets the base KeyActionEnter to None. Each
 * key handler only acts while KeyActionEnter is None and KeyActionEnterEx is not None. The four
 * key handlers and OnLostFocus share keyDownEventArgs, which holds the last key-down that has not
 * yet been closed by a key-up or focus loss. Enter moves the selection on a key-up that follows a
 * recorded key-down, and also on a repeated Enter key-down while the key is held. m_iSuspendCount
 * counts nested BeginUpdate calls, so only the outermost pair reaches the base grid.
 */
using System;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    /// <summary>
    /// 拡張済みC1FlexGrid
    /// </summary>
    public class C1FlexGridEx : C1FlexGrid
    {
        /// <summary>
        /// EnterキイをDownした際の退避オブジェクト
        /// </summary>
        private System.Windows.Forms.KeyEventArgs keyDownEventArgs = null;

        /// <summary>
        /// 参照カウンタ
        /// </summary>
        int m_iSuspendCount = 0;

        /// <summary>
        /// C1FlexGrid拡張コンストラクタ
        /// </summary>
        public C1FlexGridEx()
            : base()
        {
            // With KeyActionEnter left at None, the grid's own Enter action is off and the gate in
            // every key handler opens. Setting it to anything else at runtime turns all of this
            // class's Enter handling off.
            this.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.KeyActionEnter = KeyActionEnum.None;
        }

        /// <summary>
        /// ユーザが［ Enter ］キーを押すと実行されるアクション
        /// </summary>
        [Category("アクション"), Description("(拡張)ユーザーが［ Enter ］キーを押すと実行されるアクションを取得または設定します。")]
        [DefaultValue(KeyActionEnum.MoveAcross)]
        public KeyActionEnum KeyActionEnterEx
        {
            get;
            set;
        }

        /// <summary>
        /// コントロールからフォーカスが外れたときに発生するイベント。
        /// </summary>
        /// <param name="e">
        ///     表示メッセージを含む OnLostFocus メッセージ。
        /// </param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Drops the record, so after focus returns, an Enter key-up moves nothing until a new
            // key-down is recorded here.
            this.keyDownEventArgs = null;
        }

        /// <summary>
        /// キーが押された際に発生するイベント
        /// </summary>
        /// <param name="e">
        ///     表示メッセージを含む OnKeyDown メッセージ。
        /// </param>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyDownイベントで他の処理を実施した場合は即時復帰する
            if (e.Handled) return;

            // The same gate as in the other handlers. When it is closed, no key-down is recorded,
            // so OnKeyUp will not move either.
            if ((this.KeyActionEnter == KeyActionEnum.None) && (this.KeyActionEnterEx != KeyActionEnum.None))
            {
                // Only a second Enter key-down with no key-up in between counts, which is
                // auto-repeat. Holding Enter gives down, down, down, up. The first down just
                // records. The next two downs each move. The final up moves once more because the
                // record is still set, for three moves in total.
                if ((e.KeyCode == System.Windows.Forms.Keys.Return)
                    && (this.keyDownEventArgs != null)
                    && (System.Windows.Forms.Keys.Return == this.keyDownEventArgs.KeyCode))
                {
                    // 前回の入力がｋeyDownで、Enter。今の入力もkeyDownで Enter のため
                    // Enter長押し と判定する。

                    switch (this.KeyActionEnterEx)
                    {
                        // KeyActionEnterEx values other than MoveAcross and MoveDown match no
                        // case, so the cursor stays put.
                        case KeyActionEnum.MoveAcross:
                            this.MoveCellNext();
                            break;
                        case KeyActionEnum.MoveDown:
                            this.MoveCellDown();
                            break;
                    }
                }

                // KeyDownイベントであることを覚えておく
                this.keyDownEventArgs = e;
            }
        }

        /// <summary>
        /// キーが離された際に発生するイベント
        /// </summary>
        /// <param name="e">
        ///     表示メッセージを含む OnKeyUp メッセージ。
        /// </param>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // KeyUpイベントで他の処理を実施した場合は中断する(相性の関係でOnKeyDownを実行しない)
            if (e.Handled)
            {
                // A handled key-up still ends the recorded press, so it cannot make a later key-up
                // move.
                this.keyDownEventArgs = null;
                return;
            }

            if ((this.KeyActionEnter == KeyActionEnum.None) && (this.KeyActionEnterEx != KeyActionEnum.None))
            {
                // Any recorded key-down qualifies here, not only Enter. An Enter key-up whose
                // key-down was not seen here does nothing.
                if ((e.KeyCode == System.Windows.Forms.Keys.Return)
                    && (this.keyDownEventArgs != null))
                {
                    // 前回の入力がｋeyDownで、Enter。今の入力もkeyUpで Enter のため
                    // 通常入力と判定する。

                    switch (this.KeyActionEnterEx)
                    {
                        case KeyActionEnum.MoveAcross:
                            this.MoveCellNext();
                            break;
                        case KeyActionEnum.MoveDown:
                            this.MoveCellDown();
                            break;
                    }
                }
                // Cleared for every key-up, Enter or not, so each release closes the press.
                this.keyDownEventArgs = null;
            }
        }

        /// <summary>
        /// セルエディット中にキーが押された際に発生するイベント
        /// </summary>
        /// <param name="e">
        ///     表示メッセージを含む OnKeyDownEdit メッセージ。
        /// </param>
        protected override void OnKeyDownEdit(KeyEditEventArgs e)
        {
            base.OnKeyDownEdit(e);
            // KeyDownイベントで他の処理を実施した場合は中断する(相性の関係でOnKeyDownを実行しない)
            if (e.Handled) return;

            if ((this.KeyActionEnter == KeyActionEnum.None) && (this.KeyActionEnterEx != KeyActionEnum.None))
            {
                // A new KeyEventArgs is built from KeyData, so a later OnKeyUp for Enter finds a
                // record and moves the cursor.
                this.keyDownEventArgs =  new System.Windows.Forms.KeyEventArgs(e.KeyData);
            }
        }

        /// <summary>
        /// セルエディット中にキーが離された際に発生するイベント
        /// </summary>
        /// <param name="e">
        ///     表示メッセージを含む OnKeyUpEdit メッセージ。
        /// </param>
        protected override void OnKeyUpEdit(KeyEditEventArgs e)
        {
            base.OnKeyUpEdit(e);
            // KeyUpEditイベントで他の処理を実施した場合は中断する(KeyDownEditイベントの時点で判定を実施)
            if(e.Handled)
            {
                this.keyDownEventArgs = null;
                return;
            }

            if ((this.KeyActionEnter == KeyActionEnum.None) && (this.KeyActionEnterEx != KeyActionEnum.None))
            {
                // A key-up inside the editor clears the record. Enter that is both pressed and
                // released while editing therefore does not trigger the move in OnKeyUp.
                this.keyDownEventArgs = null;
            }
        }

        /// <summary>
        /// 右にひとつ移動
        /// </summary>
        public void MoveCellNext()
        {
            base.MoveSelection(MoveCursorEnum.CellNext, false);
        }

        /// <summary>
        /// 左にひとつ移動
        /// </summary>
        public void MoveCellPrev()
        {
            base.MoveSelection(MoveCursorEnum.CellPrev, false);
        }

        /// <summary>
        /// 下にひとつ移動
        /// </summary>
        public void MoveCellDown()
        {
            base.MoveSelection(MoveCursorEnum.CellDown, false);
        }
        
        /// <summary>
        /// 指定したセルのテキスト内容を取得する。
        /// </summary>
        /// <param name="row">
        /// <para>[in]行番号(0~)</para>
        /// </param>
        /// <param name="col">
        /// <para>[in]列番号(0~)</para>
        /// </param>
        /// <returns>
        /// <para>セルのテキスト</para>
        /// </returns>
        public string GetCellText(int row, int col)
        {
            // Reads through the grid indexer and turns an empty (null) cell into string.Empty
            // instead of null. Any other value is returned through its ToString.
            try
            {
                // セルデータ取得
                object eData = this[row, col];

                // 未入力の場合は空文字列を返す
                if (eData == null)
                {
                    return string.Empty;
                }

                return eData.ToString();
            }
            // 例外検知
            catch (System.Exception e)
            {
                throw e;
            }
        }

        #region BeginUpdate実装

        /// <summary>
        /// 描画の一時停止
        /// </summary>
        public override void BeginUpdate()
        {
            // Zero or a negative count suspends drawing and resets the count to 1. Nested calls
            // only increment it. For Begin, Begin, End, End the count goes 1, 2, 1, 0, and the
            // base methods run only on the first Begin and the last End.
            if (0 >= m_iSuspendCount)
            {
                base.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// 描画の再開
        /// </summary>
        public override void EndUpdate()
        {
            // A count of 1 or less, including an EndUpdate with no matching BeginUpdate, resets
            // the count to 0 and always calls base.EndUpdate.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                base.EndUpdate();
            }
        }
        #endregion

    }
}
