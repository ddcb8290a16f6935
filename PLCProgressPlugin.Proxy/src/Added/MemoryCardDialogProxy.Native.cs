// What the native part of MemoryCardDialogProxy did: create the memory card dialog (part 244) in
// its native manager over the open project's memory card parameter and show it modally for the
// caller.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    public partial class MemoryCardDialogProxy
    {
        public MemoryCardDialogProxy()
        {
            MemoryCardDialog dialog = new MemoryCardDialog();
            using (EntityProvider provider = new EntityProvider())
            {
                IElement card = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMemoryCard, "Project");
                dialog.Initialize(card.Id);
            }
            m_native = new Standard.IMemoryCardDialog(dialog);
        }

        public virtual DialogResult DoModal()
        {
            return ((IMemoryCardDialog)m_native.Dialog).DoModal();
        }
    }
}
