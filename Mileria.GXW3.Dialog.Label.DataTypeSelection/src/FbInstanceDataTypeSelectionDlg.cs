/*
 * Makes a data type selection dialog for function block instances. Construction passes straight to
 * the base dialog. On load, it disables the library list, the three type-class radio buttons and
 * the data type list, so the user cannot change what they show.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.DataTypeSelection;

namespace Mileria.GXW3.Dialog.Label.DataTypeSelection
{
    /// <summary>
    /// ファンクションブロックインスタンス選択ダイアログ
    /// </summary>
    public class FbInstanceDataTypeSelectionDlg : DataTypeSelectionDlg
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouID">POU ID</param>
        /// <param name="dataTypeString">初期表示時選択状態データタイプ</param>
        public FbInstanceDataTypeSelectionDlg( ulong pouID,string dataTypeString ) : base( pouID, dataTypeString )
        {
        }

        /// <summary>
        /// ダイアログロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DataTypeSelectionDlg_Load(object sender, EventArgs e)
        {
            // The base load runs before the controls are disabled, so whatever state the base
            // handler sets on them is what stays on screen.
            base.DataTypeSelectionDlg_Load(sender, e);
            
            m_LibrariesListBox.Enabled = false;
            m_FunctionBlocksRadioButton.Enabled    = false;
            m_StructuredDataTypesRadioButton.Enabled = false;
            m_SimpleTypesRadioButton.Enabled = false;
            m_DataTypesListBox.Enabled = false;
        }
    }
}
