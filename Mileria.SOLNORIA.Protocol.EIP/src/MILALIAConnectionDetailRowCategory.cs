/*
 * Represents a category row in the connection-detail grid. The constructor passes only the name to
 * the fixed-row base, leaves the other three texts empty, and tints the whole row light blue. The
 * editable setter only toggles ReadOnly on the value column. The painting hook strips the inner
 * vertical borders, so the row reads as one band across all columns.
 */
using System.Drawing;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>コネクション詳細DataGridViewのカテゴリの１行分を表すクラス</summary>
    internal class MILALIAConnectionDetailRowCategory : MILALIAConnectionDetailRowFixedRow
    {
        #region Constant
        /// 背景色
        private static readonly Color BACK_COLOR = Color.FromArgb(214, 232, 255);
        #endregion  // Constant

        #region Property
        /// <summary>値列のCellを編集可にするか他色かにするかを設定する</summary>
        protected override bool bEditable
        {
            // Setting true makes the value cell editable by clearing ReadOnly; there is no getter,
            // so the flag cannot be read back through this override.
            set { cDataGridViewRow.Cells[VALUE_INDEX].ReadOnly = !value; }
        }
        #endregion // Property

        #region Constructor
        public MILALIAConnectionDetailRowCategory(MILALIAConnectionDetailDataGridView cTarget, string strName)
            : base(cTarget, strName, string.Empty, string.Empty, string.Empty)
        {
            // カテゴリの背景色は見た目を変更する
            cDataGridViewRow.DefaultCellStyle.BackColor = BACK_COLOR;
        }
        #endregion  // Constructor

        #region Method
        /// <summary>Cellを描画する時の処理を行う</summary>
        public override uint OnCellPainting(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellPaintingEventArgs e)
        {
            // Returns SYSTEM_ERROR if adjusting the border style throws, otherwise SUCCESS.
            try
            {
                // 行の罫線を列間は表示せず行内だけ表示
                if (0 == e.ColumnIndex)
                {
                    // The first column keeps its left edge and the last keeps its right, so only
                    // the row's outer border shows; e.g. with three columns, column 0 drops its
                    // right border, column 2 its left, and column 1 both. With a single column the
                    // first branch wins and only the right border is dropped.
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                }
                else if ((cSender.Columns.Count - 1) == e.ColumnIndex)
                {
                    e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                }
                else
                {
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion // Method
    }
}
