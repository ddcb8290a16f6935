/*
 * Applies cut, copy and paste to the setting grid cell by cell, building on SettingGridSelectBase,
 * whose EditCut, EditCopy and EditPaste overloads do the work once a range has been chosen. The
 * range is the grid's current selection, except that a selection running from column 1 to column 8
 * is widened to column 10. A paste covers from the current cell down to MaxTagFB and across to the
 * column that GetGridRightColumn returns.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// セル単位で設定を反映
    /// </summary>
    public class SettingGridSelectCell : SettingGridSelectBase , ISettingGridSelect, IDisposable
    {
        /// <summary>
        /// Guards Dispose; the class holds nothing else to release.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SettingGridSelectCell(SettingGridControl gridControl)
            : base (gridControl)
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SettingGridSelectCell()
        {
            Dispose(false);
        }
        /// <summary>
        /// Has no resources of its own, so disposing only sets the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_disposed) return;

            m_disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gridデータの編集：cut処理
        /// </summary>
        /// <returns>操作により変更になった最下行。変化なしの場合は-1が返る</returns>
        public int EditCut()
        {
            SettingGridAccessModelList cutTagInfo = null;

            // タグ項目が一意の場合
            if(1 == this.m_gridControl.Selection.LeftCol)
            {
                // Example: a selection of rows 3 to 5 and columns 1 to 8 is cut over columns 1 to
                // 10. A selection of columns 1 to 4, or one starting at column 2, uses the plain
                // selection.
                if(8 == this.m_gridControl.Selection.RightCol)
                {

                    cutTagInfo = m_gridControl.GetCellRangeData(this.m_gridControl.Selection.TopRow, this.m_gridControl.Selection.BottomRow, this.m_gridControl.Selection.LeftCol, 10);
                }
                else
                {
                    cutTagInfo = m_gridControl.GetCellRangeData();
                }
            }
            else
            {
                cutTagInfo = m_gridControl.GetCellRangeData();
            }

            // The base overload performs the cut on the chosen range and returns its result, which
            // GridAccessor treats as "no change" when it is 0 or less.
            return EditCut( cutTagInfo);
        }

        /// <summary>
        /// Gridデータの編集：copy処理
        /// </summary>
        public void EditCopy()
        {
            ///貼り付け時に、貼り付け先が「構造1-1」の場合の対処
            if (1 == this.m_gridControl.Selection.LeftCol)
            {
                // For a column 1 to 8 selection the order matters: the range up to column 10 is
                // saved, the referrer values are moved in, the copy is taken, and the saved list
                // is written back.
                if (8 == this.m_gridControl.Selection.RightCol)
                {
                    // Expressionの値を１つのセルに構造1-1～構造1-6があったときのコピー＆貼り付けに対応するため
                    // 構造1-1～構造1-6を構造1-1の構造に入れる必要がある。

                    // 貼り付け先の元の値をバックアップしておく
                    SettingGridAccessModelList tagInfoList = m_gridControl.GetCellRangeData(this.m_gridControl.Selection.TopRow, this.m_gridControl.Selection.BottomRow, this.m_gridControl.Selection.LeftCol, 10);

                    // セルコピーを行う行のk_RefererApplicationSetting のパラメータ構造（Expression）をコピーする
                    MoveGridCellRangeApplyNameToRefererApplyName();

                    // コピー処理
                    SettingGridAccessModelList cutTagInfo = m_gridControl.GetCellRangeData(this.m_gridControl.Selection.TopRow, this.m_gridControl.Selection.BottomRow, this.m_gridControl.Selection.LeftCol, 10);
                    EditCopy(cutTagInfo);


                    // コピー処理が終わったら、Expressionの値を貼り付け先に戻しておく
                    MoveGridCellRangeRefererApplyNameToApplyName(tagInfoList);
                }
                else
                {
                    SettingGridAccessModelList cutTagInfo = m_gridControl.GetCellRangeData();
                    EditCopy(cutTagInfo);
                }
            }
            else
            {
                SettingGridAccessModelList cutTagInfo = m_gridControl.GetCellRangeData();
                EditCopy(cutTagInfo);
            }
        }

        /// <summary>
        /// Gridデータの編集：paste処理
        /// </summary>
        /// <param name="clipBoardData">クリップボードのデータ</param>
        /// <param name="changeBottomRow">操作により変更になった最下行。変化なしの場合は-1が返る</param>
        /// <returns>操作により変更になった最下行。変化なしの場合は-1が返る</returns>
        public int EditPaste(List<string> clipBoardData, out int changeBottomRow)
        {
            // The target range runs from the current row down to MaxTagFB, starting at the current
            // column and ending at the right column matching it.
            SettingGridAccessModelList tagInfo = m_gridControl.GetCellRangeData(this.m_gridControl.Row, this.m_gridControl.MaxTagFB, this.m_gridControl.Col, TagFbClipboardControl.GetGridRightColumn(this.m_gridControl.Col));
            // The base overload pastes into this range and reports the lowest changed row through
            // changeBottomRow.
            return EditPaste(clipBoardData, tagInfo, out changeBottomRow);
        }
    }
}
