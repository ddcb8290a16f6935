// What the native part of MultiCommentLoaderDialogProxy did: create the multi-language comment
// loader (part 253) in its native manager and show it modally; it takes no modeless open.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public partial class MultiCommentLoaderDialogProxy
    {
        public MultiCommentLoaderDialogProxy()
        {
            m_native = new Mileria.GXW3.Standard.bv(new MultiCommentLoaderDialog());
        }

        public virtual DialogResult DoModal() => ((MultiCommentLoaderDialog)m_native.Dialog).DoModal();
    }
}
