/*
 * Makes the grid move the focused cell itself when Enter is pressed, instead of leaving Enter to
 * the base grid. Key down, key up and their edit-mode versions share one stored key event. A move
 * happens when Enter is released after a recorded key down, or on each auto-repeated Enter down.
 * The record is cleared on release, on handled events and on focus loss. BeginUpdate and EndUpdate
 * are also made nestable through a counter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Common
{
    /// <summary>
    ///     FlexGrid拡張(Enterキーでクライアント領域にカーソルを移動)
    /// </summary>
    public class C1FlexGridEx : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// Holds the last key down seen while the extended Enter action is active, and null means
        /// no press is pending. It ties a key down to its key up, so a release with no recorded
        /// press moves nothing.
        /// </summary>
        private KeyEventArgs keyDownEventArgs = null;
        /// <summary>
        ///     カウンタ
        /// </summary>
        private int m_iSuspendCount = 0;

        /// <summary>
        /// カンストラクター
        /// </summary>
        public C1FlexGridEx()
        {
            keyDownEventArgs = null;

            // The base grid's own Enter action is turned off so only the handlers below act on
            // Enter. Setting KeyActionEnter to anything else later disables the extension, because
            // every handler checks that it is None.
            KeyActionEnterEx = KeyActionEnum.MoveAcross;
            KeyActionEnter = KeyActionEnum.None;
        }

        /// <summary>
        ///     (拡張)ユーザーが［ Enter ］キーを押すと実行されるアクションを取得または設定します。
        /// </summary>
        [Category("アクション")]
        [DefaultValue(KeyActionEnum.MoveAcross)]
        [Description("(拡張)ユーザーが［ Enter ］キーを押すと実行されるアクションを取得または設定します。")]
        public KeyActionEnum KeyActionEnterEx
        {
            get;
            set;
        }

        /// <summary>
        /// このコントロールがフォーカスを失ったときに発生するイベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントインスタンス</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            
            //作業領域を初期化
            keyDownEventArgs = null;
        }

        /// <summary>
        /// キーが押されたときに発生するイベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントインスタンス</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled == true)
                return;

            // An Enter down whose previous recorded down was also Enter is an auto-repeat from a
            // held key, so it moves at once. A first press only records itself and moves on
            // release. Holding Enter through three repeats moves three times on the repeats and
            // once more on key up.
            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                if (e.KeyCode == Keys.Return && keyDownEventArgs != null && Keys.Return == keyDownEventArgs.KeyCode)
                {
                    switch (KeyActionEnterEx)
                    {
                        case KeyActionEnum.MoveDown:
                            MoveCellDown();
                            break;
                        case KeyActionEnum.MoveAcross:
                            MoveCellNext();
                            break;
                        default:
                            break;
                    }
                }

                // Every key is recorded, not just Enter, so pressing any other key breaks the
                // repeat check.
                keyDownEventArgs = e;
            }
        }

        /// <summary>
        /// キーが離されたときに発生するイベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントインスタンス</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Handled == true)
            {
                // A handled release still ends the pending press, so it cannot carry over to a
                // later key up.
                keyDownEventArgs = null;
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // Only the released key is checked here. The recorded down may be any key,
                // including one recorded by OnKeyDownEdit while a cell was being edited.
                if (e.KeyCode == Keys.Return && keyDownEventArgs != null)
                {
                    switch (KeyActionEnterEx)
                    {
                        case KeyActionEnum.MoveDown:
                            MoveCellDown();
                            break;
                        case KeyActionEnum.MoveAcross:
                            MoveCellNext();
                            break;
                        default:
                            break;
                    }
                }

                keyDownEventArgs = null;

            }
        }

        /// <summary>
        /// セル一覧が編集モードのときにキー ボードのキーが押されたときに発生するイベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントインスタンス</param>
        protected override void OnKeyDownEdit(KeyEditEventArgs e)
        {
            base.OnKeyDownEdit(e);
            if (e.Handled == true)
                return;

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // Edit-mode keys arrive as KeyEditEventArgs, so the key data is wrapped in a
                // KeyEventArgs to fill the same record. If the release then reaches the grid
                // rather than the editor, OnKeyUp finds the record and performs the Enter move.
                keyDownEventArgs = new KeyEventArgs(e.KeyData);
            }
        }

        /// <summary>
        /// セル一覧が編集モードのときにキー ボードのキーが解放されたときに発生するイベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントインスタンス</param>
        protected override void OnKeyUpEdit(KeyEditEventArgs e)
        {
            base.OnKeyUpEdit(e);
            if (e.Handled == true)
            {
                keyDownEventArgs = null;
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // A release inside the editor clears the record, so no move happens while editing
                // continues.
                keyDownEventArgs = null;
            }
        }

        /// <summary>
        /// フォーカスセルを次のセルに移動させます。
        /// </summary>
        public void MoveCellNext()
        {
            MoveSelection(C1.Win.C1FlexGrid.MoveCursorEnum.CellNext, false);
        }

        /// <summary>
        /// フォーカスセルを前のセルに移動させます。
        /// </summary>
        public void MoveCellPrev()
        {
            MoveSelection(C1.Win.C1FlexGrid.MoveCursorEnum.CellPrev, false);
        }

        /// <summary>
        /// フォーカスセルを下のセルに移動させます。
        /// </summary>
        public void MoveCellDown()
        {
            MoveSelection(C1.Win.C1FlexGrid.MoveCursorEnum.CellDown, false);
        }

        /// <summary>
        /// セルの文字列を返却する
        /// </summary>
        /// <param name="row">行インデックス</param>
        /// <param name="col">列インデックス</param>
        /// <returns>指定セルの文字列</returns>
        public String GetCellText(int row, int col)
        {
            try
            {
                // An empty cell gives an empty string rather than null, so callers can use the
                // result directly.
                if (this[row, col] == null)
                {
                    return string.Empty;
                }

                return this[row, col].ToString();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// このコントロールの動作を一時停止させます。
        /// </summary>
        public override void BeginUpdate()
        {
            // Only the outermost call suspends the base grid, and nested calls only count. Two
            // BeginUpdate calls leave the counter at 2 with base.BeginUpdate called once.
            if (0 >= m_iSuspendCount)
            {
                base.BeginUpdate();
                //カウンタインクリメント
                m_iSuspendCount = 1;
            }
            else
            {
                //カウンタインクリメント
                m_iSuspendCount++;
            }
        }
        /// <summary>
        /// このコントロールの動作を再開させます。
        /// </summary>
        public override void EndUpdate()
        {
            // Continuing that example, the first EndUpdate lowers the counter to 1, and the second
            // resets it to 0 and calls base.EndUpdate. A call made at 0 or 1 always resumes the
            // base grid and leaves the counter at 0.
            if (1 < m_iSuspendCount)
            {
                //カウンタデクリメント
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                base.EndUpdate();
            }
        }
    }
}
