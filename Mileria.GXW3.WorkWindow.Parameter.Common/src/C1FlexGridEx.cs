/*
 * Extends the C1FlexGrid so that the Enter key moves the cursor according to KeyActionEnterEx
 * instead of the grid's own KeyActionEnter, and makes BeginUpdate/EndUpdate nestable. The extended
 * Enter handling is active only while KeyActionEnter is None and KeyActionEnterEx is not None. In
 * that mode the key handlers share keyDownEventArgs, which records a pending press from OnKeyDown
 * or OnKeyDownEdit; OnKeyUp moves the cursor when Enter is released while a press is still
 * recorded. OnLostFocus, OnKeyUpEdit and handled key-ups discard the pending press. A static
 * helper sets the double-click edit flag of any grid from the project's common option.
 */
using System;

using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class C1FlexGridEx : C1FlexGrid
    {
        /// <summary>
        /// The last key press seen while extended Enter handling is active, or null when none is
        /// pending; a move on key-up happens only while this is non-null.
        /// </summary>
        private KeyEventArgs keyDownEventArgs;
        /// <summary>
        /// Nesting depth of BeginUpdate calls. The base grid is suspended only when the count
        /// leaves 0 and resumed only when it drops back from 1.
        /// </summary>
        private int m_iSuspendCount;

        public C1FlexGridEx()
        {
            keyDownEventArgs = null;
            KeyActionEnterEx = KeyActionEnum.MoveAcross;
            // Turning off the base grid's Enter action is what enables the extended handling,
            // because every key handler below checks KeyActionEnter == None. Setting
            // KeyActionEnter to anything else later switches KeyActionEnterEx off completely.
            KeyActionEnter = KeyActionEnum.None;
            KeyActionEnterMoveDown = KeyActionMoveDownEnum.MoveDown;
        }

        #region プロパティ

        [Category("アクション")]
        [Description("(拡張)ユーザーが［ Enter ］キーを押すと実行されるアクションを取得または設定します。")]
        [DefaultValue(KeyActionEnum.MoveAcross)]
        public KeyActionEnum KeyActionEnterEx { get; set; }

        [Category("アクション")]
        [Description("(拡張)KeyActionEnterExプロパティにKeyActionEnum.MoveDownが指定されているときのアクションを取得または設定します。")]
        [DefaultValue(KeyActionMoveDownEnum.MoveDown)]
        public KeyActionMoveDownEnum KeyActionEnterMoveDown { get; set; }


        /// <summary>
        /// (拡張)KeyActionEnterExプロパティにKeyActionEnum.MoveDownが指定されているときのアクションを 表す列挙型
        /// </summary>
        public enum KeyActionMoveDownEnum
        {
            /// <summary>
            /// 項目下に移動します。
            /// </summary>
            MoveDown,

            /// <summary>
            /// 最終行では右列の先頭へ、それ以外では項目下に移動します。
            /// </summary>
            MoveRightUp
        };

        #endregion

        #region イベント

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Dropping the pending press stops an Enter released after focus returns from moving
            // the cursor for a press that was made elsewhere.
            keyDownEventArgs = null;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // A move happens here only on a second consecutive key-down whose stored
                // predecessor is also Enter, which is the case when Enter is held and
                // auto-repeats. A single press is only stored below and moves on key-up, so one
                // press moves the cursor once.
                if (e.KeyCode == Keys.Return && keyDownEventArgs != null)
                {
                    if (Keys.Return == keyDownEventArgs.KeyCode)
                    {
                        switch (KeyActionEnterEx)
                        {
                            case KeyActionEnum.MoveDown:
                                if (KeyActionMoveDownEnum.MoveRightUp == KeyActionEnterMoveDown)
                                {
                                    MoveCellRightUp();
                                }
                                else
                                {
                                    MoveCellDown();
                                }
                                break;

                            case KeyActionEnum.MoveAcross:
                                MoveCellNext();
                                break;

                            default:
                                break;
                        }
                    }
                }
                // Any key is stored, not only Enter, so the next Enter key-down moves the cursor
                // only if the key-down before it was also Enter.
                keyDownEventArgs = e;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Handled)
            {
                keyDownEventArgs = null;
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // Unlike OnKeyDown, this does not check that the recorded press was Enter. A press
                // recorded by OnKeyDownEdit also counts, so Enter pressed in the cell editor moves
                // the cursor if its release reaches the grid.
                if (e.KeyCode == Keys.Return)
                {
                    if (keyDownEventArgs != null)
                    {
                        switch (KeyActionEnterEx)
                        {
                            case KeyActionEnum.MoveDown:
                                if (KeyActionMoveDownEnum.MoveRightUp == KeyActionEnterMoveDown)
                                {
                                    MoveCellRightUp();
                                }
                                else
                                {
                                    MoveCellDown();
                                }
                                break;

                            case KeyActionEnum.MoveAcross:
                                MoveCellNext();
                                break;

                            default:
                                break;
                        }
                    }
                }
                // Cleared after every key-up in this mode, so the next Enter needs a fresh
                // key-down.
                keyDownEventArgs = null;
            }
        }

        protected override void OnKeyDownEdit(KeyEditEventArgs e)
        {
            base.OnKeyDownEdit(e);
            if (e.Handled)
            {
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // Records the key press made in the editor, so that a release arriving at OnKeyUp
                // can complete the move.
                keyDownEventArgs = new KeyEventArgs(e.KeyData);
            }
        }

        protected override void OnKeyUpEdit(KeyEditEventArgs e)
        {
            base.OnKeyUpEdit(e);
            if (e.Handled)
            {
                keyDownEventArgs = null;
                return;
            }

            if (KeyActionEnter == KeyActionEnum.None && KeyActionEnterEx != KeyActionEnum.None)
            {
                // A release handled by the editor cancels the pending press, so that press causes
                // no move.
                keyDownEventArgs = null;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// カーレットを次項目に移動する。
        /// </summary>
        public void MoveCellNext()
        {
            this.MoveSelection(MoveCursorEnum.CellNext ,false);
        }

        /// <summary>
        /// カーレットを前項目に移動する。
        /// </summary>
        public void MoveCellPrev()
        {
            this.MoveSelection(MoveCursorEnum.CellPrev, false);
        }

        /// <summary>
        /// カーレットを下に移動する。
        /// </summary>
        public void MoveCellDown()
        {
            this.MoveSelection(MoveCursorEnum.CellDown, false);
        }

        /// <summary>
        /// カーレットを右上に移動する。
        /// </summary>
        public void MoveCellRightUp()
        {
            // Example with 5 rows and 3 columns: at row 4, column 1 the cursor goes right to
            // column 2 and then to that column's top cell. At row 4, column 2 (the last column),
            // or on any earlier row, it only moves down.
            if ((Row == Rows.Count - 1) &&
                (Col != Cols.Count - 1))
            {
                this.MoveSelection(MoveCursorEnum.CellRight, false);
                this.MoveSelection(MoveCursorEnum.CellTop, false);
            }
            else
            {
                this.MoveSelection(MoveCursorEnum.CellDown, false);
            }
        }

        /// <summary>
        /// 指定行、指定列のセルテキストを取得する。
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <returns>セルテキスト</returns>
        public string GetCellText(int row, int col)
        {
            try
            {
                object obj = this[row, col];
                // A null cell value reads as an empty string, so callers always receive a non-null
                // text.
                if (obj == null)
                {
                    return string.Empty;
                }

                return obj.ToString();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public override void BeginUpdate()
        {
            // 一度のEndUpdateで再描画が発生するため回数をカウント
            if (0 >= m_iSuspendCount)
            {
                // Example: Begin, Begin, End, End suspends the base grid only on the first call
                // (count 0 to 1). The count then rises to 2, and the grid repaints only on the
                // last End, when the count falls from 1 to 0.
                base.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        public override void EndUpdate()
        {
            // カウントが１より大きければ減らして終わる
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                // Resetting to 0 instead of decrementing keeps the count from going negative when
                // EndUpdate is called more often than BeginUpdate. Each such extra call still
                // reaches base.EndUpdate.
                m_iSuspendCount = 0;
                base.EndUpdate();
            }
        }

        /// <summary>
        /// 編集オプションの更新
        /// </summary>
        /// <param name="grid">グリッド。</param>
        public static void UpdateEditOptions(C1FlexGrid grid)
        {
            // A null grid is ignored and its options stay unchanged.
            if (null == grid)
            {
                return;
            }

            // パラメータ一覧表の編集起動処置の取得
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption commonOption = null;
            // The project root is looked up through a short-lived EntityProvider, and the first
            // common option element below the root is taken from it.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement element = (Mileria.GXW3.Entity.Managed.Framework.IElement)entityProvider.FindRoot("Project");

                commonOption = element.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption;

            }
            // The ParamDoubleClickMode option decides the CycleOnDoubleClick flag. Only the
            // child-switch value sets it, with |=; any other value clears it, with &= ~. Both
            // leave the other EditOptions flags as they were.
            int iRet = commonOption.get_IntValue("ParamDoubleClickMode");
            if (Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_SWITCH == iRet)
            {
                // 編集子ウィンドウ起動にフラグOn
                grid.EditOptions |= C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick;
            }
            else
            {
                // 編集子ウィンドウ起動にフラグOff
                grid.EditOptions &= ~C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick;
            }
        }
        #endregion


    }
}
