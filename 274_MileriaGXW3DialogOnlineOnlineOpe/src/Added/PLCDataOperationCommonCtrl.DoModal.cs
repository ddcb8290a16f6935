// IDialog's modal open for the PLC data operation control: its read/write dialog shown modally.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrl
    {
        public virtual DialogResult DoModal()
        {
            return m_PcReadWriteDlg.ShowDialog();
        }
    }
}
