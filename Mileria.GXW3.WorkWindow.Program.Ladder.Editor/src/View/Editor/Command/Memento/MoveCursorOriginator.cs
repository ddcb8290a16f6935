/*
 * Captures and restores the active grid's current cell and selection for undo/redo.
 * CreateUndoRedoMemento reads the grid that is the splitter's ActiveControl and copies its cursor
 * and selection ranges into a MoveCursorMemento. SetUndoRedoMemento posts the movecursor delegate
 * to that grid's thread; the delegate moves the cursor and reselects the ranges inside a
 * BeginUpdate/EndUpdate pair. Both methods look up m_splitterControl at call time, so the grid
 * restored is whichever pane is active then, not necessarily the one captured. Failures while
 * capturing or scheduling become LDSystemException, while failures during the restore itself are
 * swallowed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento
{
    /// <summary>
    /// 作成日	: 2010/12/07
    /// 概要	: カーソル移動用メメント作成クラス
    /// </summary>
    internal class MoveCursorOriginator : ILadderUndoRedoMementoOriginator
    {
        #region フィールド
        /// <summary>
        /// Set once by the constructor. Its ActiveControl is cast to GridControl on every capture
        /// and restore.
        /// </summary>
        internal SplitterControl m_splitterControl;

        /// <summary>
        /// カーソル移動処理
        /// </summary>
        /// <param name="gridControl">gridControl</param>
        /// <param name="moveCursorMemento">moveCursorMemento</param>
        private delegate void MoveCursor(GridControl gridControl, MoveCursorMemento moveCursorMemento);
        /// <summary>
        /// Built once per originator and reused for every restore. It runs through BeginInvoke, so
        /// it executes on the grid's thread after SetUndoRedoMemento has returned.
        /// </summary>
        private MoveCursor movecursor = new MoveCursor((gridControl, moveCursorMemento) =>
            {
                ((ScrollControl)gridControl).BeginUpdate();
                // Selections are cleared before the bounds check, so a memento whose position is
                // rejected still leaves the grid with no selection.
                gridControl.Selections.Clear();
                try
                {
                    // 行のMAX値を取得する
                    int m_rowCount = gridControl.RowCount;
                    // 列のMAX値を取得する
                    int m_colCount = gridControl.ColCount;
                    // Accepts indices from 0 up to and including RowCount and ColCount. For
                    // example, with RowCount 20, row 20 passes, while row 21 or row -1 skips the
                    // move entirely.
                    if (m_rowCount >= moveCursorMemento.RowIndex && m_colCount >= moveCursorMemento.ColIndex
                        && moveCursorMemento.RowIndex > -1 && moveCursorMemento.ColIndex > -1)
                    {
                        // カーソルを移動
                        gridControl.CurrentCell.MoveTo(moveCursorMemento.RowIndex, moveCursorMemento.ColIndex, GridSetCurrentCellOptions.ScrollInView);
                        // The saved ranges are reselected only when MoveTo left a current cell.
                        if (gridControl.CurrentCell.HasCurrentCell)
                        {
                            foreach (GridRangeInfo m_rangeInfoTemp in moveCursorMemento.SelectRange)
                            {
                                gridControl.Selections.SelectRange(m_rangeInfoTemp, true);
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // 1回のUndo/Redoの中で、作成したメメントの中の状態カーソル座標がシーケンス画面外にある場合例外
                    // 通常この例外の発生を無視する。
                }
                finally
                {
                    ((ScrollControl)gridControl).EndUpdate();
                }
            });
        #endregion
        #region コンストラクタ
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        internal MoveCursorOriginator(SplitterControl splitterControl)
        {
            m_splitterControl = splitterControl;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// メメントを生成します
        /// </summary>
        /// <returns>メメント</returns>
        public LadderUndoRedoMemento CreateUndoRedoMemento()
        {
            MoveCursorMemento m_moveCursorMemento = new MoveCursorMemento();
            try
            {
                // The cast throws if the active pane is not a GridControl; the catch below turns
                // that into a PROGRAMMING_ERROR.
                GridControl m_gridControl = (GridControl)m_splitterControl.ActiveControl;
                // カーソル座標
                m_moveCursorMemento.RowIndex = m_gridControl.CurrentCell.RowIndex;
                m_moveCursorMemento.ColIndex = m_gridControl.CurrentCell.ColIndex;
                // Stores Clone() of the range list rather than the live Selections.Ranges object,
                // so the memento does not hold the grid's own collection.
                m_moveCursorMemento.SelectRange = m_gridControl.Selections.Ranges.Clone();

            }
            catch
            {
                // Any failure while capturing is replaced by this exception, and the original
                // exception is not passed on.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return m_moveCursorMemento;
        }

        /// <summary>
        /// <para>メメントを設定します</para>
        /// </summary>
        /// <param name="memento"></param>
        public void SetUndoRedoMemento(LadderUndoRedoMemento memento)
        {
            try
            {
                MoveCursorMemento m_moveCursorMemento = (MoveCursorMemento)memento;

                // コントローラー
                GridControl m_gridControl = (GridControl)m_splitterControl.ActiveControl;
                // Without a window handle BeginInvoke cannot post, so no restore is scheduled and
                // the call returns without error.
                if (m_gridControl.IsHandleCreated)
                {
                    // Returns at once, and the cursor move happens later on the grid's thread.
                    // Callers must not expect the cursor to be in place when this method returns.
                    m_gridControl.BeginInvoke(movecursor, new object[] { m_gridControl, m_moveCursorMemento });
                }
            }
            catch
            {
                // Covers a memento of another type, from the cast above, and an active control
                // that is not a GridControl.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
    }
}
