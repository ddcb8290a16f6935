/*
 * Flex grid that takes over the Enter key: the constructor turns off the grid's own Enter action
 * and lets KeyActionEnterEx choose a move to the next cell or to the cell below. keyDownEventArgs
 * carries a seen key press across key events. Edit-mode and grid key-downs record it, then a grid
 * key-up or a repeated grid Enter key-down performs the move. Focus loss, handled key-ups and
 * edit-mode key-ups clear it. The class also nests BeginUpdate and EndUpdate calls with a counter
 * and offers cell text and key classification helpers.
 */
using System;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// C1FlexGrid＋拡張機能を装備したクラス
    /// </summary>
    public class C1FlexGridEx : C1FlexGrid
    {
        /// <summary>
        /// Last key press that may still complete an Enter move; null means no press is pending.
        /// </summary>
        private KeyEventArgs keyDownEventArgs;
        /// <summary>
        /// Number of open BeginUpdate calls; base.BeginUpdate runs only for the first, and
        /// base.EndUpdate only when the last one is closed.
        /// </summary>
        private int m_iSuspendCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C1FlexGridEx()
            : base()
        {
            keyDownEventArgs = null;
            this.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            // The extension acts only while KeyActionEnter is None and KeyActionEnterEx is not
            // None; setting KeyActionEnter to another value hands Enter back to the grid, and
            // every key handler below then skips the extension.
            this.KeyActionEnter = KeyActionEnum.None; // デフォルト動作を確保する
        }

        /// <summary>
        /// ユーザーが［ Enter ］キーを押すと、キャレットを移動させるか、または指定したアクションを実行します。
        /// </summary>
        [Category(@"アクション")]
        [System.ComponentModel.Description("(拡張)ユーザーが［ Enter ］キーを押すと実行されるアクションを取得または設定します。")]
        [DefaultValue(KeyActionEnum.MoveAcross)]
        public KeyActionEnum KeyActionEnterEx
        { get; set; }

        /// <summary>
        /// OnLostFocus
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Dropping the pending press stops a press recorded before focus left from completing
            // a move after focus returns.
            keyDownEventArgs = null;
        }

        #region グリッドのイベント制御関数

        /// <summary>
        /// キーボードのキー押下動作
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //D-AutoFill
            base.OnKeyDown(e);

            // A key that the base grid or an event handler already handled is neither recorded nor
            // acted on.
            if (e.Handled)
            {
                return;
            }

            //エディットモードの「Enter」キーの挙動OFF（拡張機能の機能を使う場合）
            if (this.KeyActionEnter == KeyActionEnum.None && this.KeyActionEnterEx != KeyActionEnum.None)
            {
                // Enter moves here only when the recorded press was also Enter, as when the key
                // repeats while held; a first press is just recorded, and its move waits for
                // OnKeyUp.
                if ((Keys.Return == e.KeyCode) && (keyDownEventArgs != null) && (Keys.Return == keyDownEventArgs.KeyCode))
                {
                    switch (this.KeyActionEnterEx)
                    {
                        case KeyActionEnum.MoveDown:
                            this.MoveCellDown();
                            break;
                        case KeyActionEnum.MoveAcross:
                            this.MoveCellNext();
                            break;
                        default:
                            break;
                    }
                }
                // Within the extension, any unhandled key-down is recorded, not just Enter.
                keyDownEventArgs = e;
            }
            return;
        }

        /// <summary>
        /// キーボードのキー押上
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.Handled)
            {
                keyDownEventArgs = null;
                return;
            }

            //エディットモードの「Enter」キーの挙動OFF（拡張機能の機能を使う場合）
            if (this.KeyActionEnter == KeyActionEnum.None && this.KeyActionEnterEx != KeyActionEnum.None)
            {
                // An Enter key-up moves once when any press is recorded, whatever key that press
                // was; the record is then cleared.
                if ((Keys.Return == e.KeyCode) && (keyDownEventArgs != null))
                {
                    switch (this.KeyActionEnterEx)
                    {
                        case KeyActionEnum.MoveDown:
                            this.MoveCellDown();
                            break;
                        case KeyActionEnum.MoveAcross:
                            this.MoveCellNext();
                            break;
                        default:
                            break;
                    }
                }
                keyDownEventArgs = null;
            }
            return;
        }

        /// <summary>
        /// OnKeyDownEdit
        /// </summary>
        /// <param name="e">KeyEditEventArgs</param>
        protected override void OnKeyDownEdit(KeyEditEventArgs e)
        {
            base.OnKeyDownEdit(e);

            if (e.Handled)
            {
                return;
            }

            //エディットモードの「Enter」キーの挙動OFF（拡張機能の機能を使う場合）
            if (this.KeyActionEnter == KeyActionEnum.None && this.KeyActionEnterEx != KeyActionEnum.None)
            {
                // In edit mode the press is only recorded, as a new KeyEventArgs built from the
                // editor's key data; a move can follow only from a later grid OnKeyUp or
                // OnKeyDown.
                keyDownEventArgs = new KeyEventArgs(e.KeyData);
            }
            return;
        }

        /// <summary>
        /// OnKeyUpEdit
        /// </summary>
        /// <param name="e">KeyEditEventArgs</param>
        protected override void OnKeyUpEdit(KeyEditEventArgs e)
        {
            base.OnKeyUpEdit(e);

            if (e.Handled)
            {
                keyDownEventArgs = null;
                return;
            }

            //エディットモードの「Enter」キーの挙動OFF（拡張機能の機能を使う場合）
            if (this.KeyActionEnter == KeyActionEnum.None && this.KeyActionEnterEx != KeyActionEnum.None)
            {
                // A key-up still inside the editor drops the recorded press, so no move follows
                // from it.
                keyDownEventArgs = null;
            }
            return;
        }
        #endregion

        #region エディット操作用関数

        /// <summary>
        /// キャレットを右方向（次の列）へ移動する
        /// </summary>
        public void MoveCellNext()
        {
            this.MoveSelection(MoveCursorEnum.CellNext, false);
        }

        /// <summary>
        /// キャレットを左方向（一つ手前）へ移動する
        /// </summary>
        public void MoveCellPrev()
        {
            this.MoveSelection(MoveCursorEnum.CellPrev, false);
        }

        /// <summary>
        /// キャレットを下方向（次の行）へ移動する
        /// </summary>
        public void MoveCellDown()
        {
            this.MoveSelection(MoveCursorEnum.CellDown, false);
        }

        /// <summary>
        /// セルのテキストを取得する
        /// </summary>
        /// <param name="row">取得対象の行番号</param>
        /// <param name="col">取得対象の列番号</param>
        /// <returns>セルのテキスト</returns>
        public string GetCellText(int row, int col)
        {
            try
            {
                // A null cell value gives an empty string; exceptions from the indexer are passed
                // on to the caller.
                object obj = (object)this[row, col];
                if (obj == null)
                {
                    return string.Empty;
                }

                return obj.ToString();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// BeginUpdate
        /// </summary>
        public override void BeginUpdate()
        {
            // Nested calls: Begin, Begin gives a count of 2 with one base call; End brings it to
            // 1, and a second End brings it to 0 and calls the base EndUpdate.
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
        /// EndUpdate
        /// </summary>
        public override void EndUpdate()
        {
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                // At a count of 0 or 1 the counter is reset and base.EndUpdate runs, so an
                // EndUpdate without a matching BeginUpdate still reaches the base.
                m_iSuspendCount = 0;
                base.EndUpdate();
            }
        }

        /// <summary>
        /// 編集キーの入力かをチェックして返す。
        /// </summary>
        /// <param name="nKey">キーの値</param>
        /// <returns>true：編集キー、false：編集キー以外</returns>
        public bool IsInputEditKey(Keys nKey)
        {
            bool bRet = true;
            // A key is an edit key when it is a digit, a letter, a numpad key from NumPad0 to
            // Divide, Space, (Keys)225, a key in either OEM punctuation range, or OemBackslash;
            // Enter, F1 and the arrows return false. The whole value is compared, so one carrying
            // modifier flags, such as Shift plus A, falls outside every range and returns false.
            if ((Keys.D0 > nKey || Keys.D9 < nKey) &&
                (Keys.A > nKey || Keys.Z < nKey) &&
                (Keys.NumPad0 > nKey || Keys.Divide < nKey) &&
                Keys.Space != nKey &&
                (Keys)225 != nKey &&
                (Keys.OemSemicolon > nKey || Keys.Oemtilde < nKey) &&
                (Keys.OemOpenBrackets > nKey || Keys.OemQuotes < nKey) &&
                Keys.OemBackslash != nKey)
            {
                bRet = false;
            }
            return bRet;
        }
        #endregion
    }
}
