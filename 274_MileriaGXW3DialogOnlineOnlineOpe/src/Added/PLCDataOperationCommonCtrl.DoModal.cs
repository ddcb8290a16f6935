// The PLC data operation control's read/write dialog, and IDialog's modal open of it.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrl
    {
        /// <summary>The redundant-system calls' results.</summary>
        internal const uint RET_SUCCESS = 0;
        internal const uint RET_FAILURE = 1;

        /// <summary>The read/write dialog this control drives.</summary>
        internal PLCDataOperationDlg m_PcReadWriteDlg;

        public virtual DialogResult DoModal()
        {
            return m_PcReadWriteDlg.ShowDialog();
        }
    }
}
