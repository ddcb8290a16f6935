/*
 * Holds the ParamType that identifies the changed row and the int detail column index, both set by
 * the constructor, read-only afterwards and not range-checked.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 「詳細」列で、選択されたコンボボックスのテキストが変更された事を通知するイベント引数
    /// </summary>
    class MILALIADetailCellChangeEventArgs : System.EventArgs
    {
        private MILALIAConnectionEnableParamSettings.ParamType m_iRow;
        private int m_iColumn;
        public MILALIAConnectionEnableParamSettings.ParamType iRow
        {
            get { return m_iRow; }
        }
        public int iColumn
        {
            get { return m_iColumn; }
        }

        public MILALIADetailCellChangeEventArgs(MILALIAConnectionEnableParamSettings.ParamType iRow, int iDetailColumn)
        {
            m_iRow = iRow;
            m_iColumn = iDetailColumn;
        }
    }
}
