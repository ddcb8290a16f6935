// What the native part of DataTypeSelectionProxy did: create the data type selection dialog
// (part 029) in its native manager, for no POU and no current type when the caller names none,
// and show it modally; it takes no modeless open.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.DataTypeSelection;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Label.Managed
{
    public partial class DataTypeSelectionProxy
    {
        public DataTypeSelectionProxy()
        {
            m_native = new LabelDialogManager(new DataTypeSelectionDlg(0, string.Empty));
        }

        private void cjs()
        {
        }

        public virtual DialogResult DoModal() => ((Form)m_native.Dialog).ShowDialog();

        public virtual bool DoModeless(IntPtr Parent) => false;
    }
}
