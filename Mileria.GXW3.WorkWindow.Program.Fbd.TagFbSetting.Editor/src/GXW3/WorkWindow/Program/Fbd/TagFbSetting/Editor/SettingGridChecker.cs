/*
 * Static range tests shared by the grid checkers. Row indices are compared with the grid's
 * MaxTagFB, and row counts with a fixed ceiling of 1000. Paste uses the plain or the filtered row
 * test, cut uses the plain one, insert uses the count test and delete uses the multi-select test.
 */
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// SettingGridControlのチェック処理を行うクラスです
    /// </summary>
    public class SettingGridChecker
    {
        /// <summary>
        /// SettingGridCheckerクラスのコンストラクタです
        /// </summary>
        internal SettingGridChecker()
        {
        }

        /// <summary>
        /// 指定行が有効行内かチェックします
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <param name="row">指定行位置</param>
        /// <returns>指定行位置が有効行内の場合はtrue、有効行外にチェックした場合はfalse</returns>
        public static bool CheckValidRow(SettingGridControl gridControl, int row)
        {
            // A row equal to MaxTagFB still passes; for example, with MaxTagFB 100, row 100 gives
            // true and row 101 gives false.
            return gridControl.MaxTagFB >= row;
        }

        /// <summary>
        /// 指定行位置から指定行数が有効行内かチェックします
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <param name="row">指定行位置</param>
        /// <param name="rowLine">行数</param>
        /// <returns>指定行位置から指定行数が有効行内の場合はtrue、有効行外にチェックした場合はfalse</returns>
        public static bool CheckFilterValidRow(SettingGridControl gridControl, int row, int rowLine)
        {
            int count = 0;

            // Only visible rows are counted, so hidden rows are skipped without being tested. The
            // walk stops at the first visible row past MaxTagFB, or after row 1000. For example,
            // starting at row 5 with row 6 hidden and rowLine 3, rows 5, 7 and 8 are counted, and
            // true is returned at row 8.
            for (int i = row; i <= 1000; i++)
            {
                if (!gridControl.IsRowVisible(i))
                {
                    continue;
                }

                if (!CheckValidRow(gridControl, i))
                {
                    break;
                }

                count++;
                if (rowLine <= count)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 追加できる有効行数内かチェックします
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <param name="rowLine">行数</param>
        /// <returns>指定行数から有効行数内の場合はtrue、有効行数外にチェックした場合はfalse</returns>
        public static bool CheckAdditionalGridLine(SettingGridControl gridControl, int rowLine)
        {
            // The result is true while the count plus GetDataBottomRow() stays at most 1000; for
            // example, 995 plus 5 passes and 995 plus 6 fails.
            return (1000 >= (rowLine + gridControl.GetDataBottomRow()));
        }

        /// <summary>
        /// 選択範囲が複数がチェックします
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <returns>選択範囲が複数の場合はtrue、単一の場合はfalse</returns>
        public static bool CheckGridCellMultiSelect(SettingGridControl gridControl)
        {
            return gridControl.IsGridCellMultiSelect(gridControl.Selection);
        }
    }
}
