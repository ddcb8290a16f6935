// What the native part of MultiCommentSettingDialogProxy did: create the multi-comment setting
// dialog (part 253) in its native manager and show it modally; it takes no modeless open.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public partial class MultiCommentSettingDialogProxy
    {
        public MultiCommentSettingDialogProxy()
        {
            m_native = new Mileria.GXW3.Standard.bv(new MultiCommentSettingDialog());
        }

        public virtual DialogResult DoModal() => ((MultiCommentSettingDialog)m_native.Dialog).DoModal();
    }
}
