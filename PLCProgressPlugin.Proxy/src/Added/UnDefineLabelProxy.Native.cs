// What the native part of UnDefineLabelProxy did: create the undefined label dialog (part 318) in
// its native manager, for no program unit when the caller names none, and show it modally; it
// takes no modeless open.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.UnDefineLabel;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Dialog.Label.Managed
{
    public partial class UnDefineLabelProxy
    {
        public UnDefineLabelProxy()
        {
            m_native = new Mileria.GXW3.Standard.ow(new UnDefinedLabelSetDlg(0, string.Empty, DataType.VarType_Bool, 0));
        }

        private void axg()
        {
        }

        public virtual DialogResult DoModal() => ((Form)m_native.Dialog).ShowDialog();

        public virtual bool DoModeless(IntPtr Parent) => false;
    }
}
