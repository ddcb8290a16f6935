// What the native part of MemoryCardDialogProxy did: create the memory card dialog (part 244) in
// its native manager and show it modally for the caller.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    public partial class MemoryCardDialogProxy
    {
        public MemoryCardDialogProxy()
        {
            m_native = new Standard.IMemoryCardDialog(new MemoryCardDialog());
        }

        public virtual DialogResult DoModal()
        {
            return ((IMemoryCardDialog)m_native.Dialog).DoModal();
        }
    }
}
