// Stand-in for the native dialog managers that the dialog plug-in proxies (part 276) hold as
// m_native, each named by the dialogs it holds: the native class creates the managed dialog
// and keeps it (a gcroot) until the proxy is disposed, which releases the dialog with it.
using System;

namespace Mileria.GXW3.Standard
{
    public class NativeDialogManager : IDisposable
    {
        public NativeDialogManager(object dialog)
        {
            Dialog = dialog;
        }

        /// <summary>The managed dialog the native manager created; null once released.</summary>
        public object Dialog { get; private set; }

        public void Dispose()
        {
            IDisposable dialog = Dialog as IDisposable;
            Dialog = null;
            if (dialog != null)
            {
                dialog.Dispose();
            }
        }
    }

    /// <summary>The PLC progress plug-in's dialog manager (PLCProgressPlugin.Proxy).</summary>
    public class PLCProgressDialogManager : NativeDialogManager
    {
        public PLCProgressDialogManager(object dialog) : base(dialog) { }
    }

    /// <summary>The memory card plug-in's dialog manager (MemoryCardPlugin.Proxy).</summary>
    public class IMemoryCardDialog : NativeDialogManager
    {
        public IMemoryCardDialog(object dialog) : base(dialog) { }
    }

    /// <summary>The label dialogs plug-in's dialog manager (LabelPlugin.Proxy).</summary>
    public class LabelDialogManager : NativeDialogManager
    {
        public LabelDialogManager(object dialog) : base(dialog) { }
    }
}
