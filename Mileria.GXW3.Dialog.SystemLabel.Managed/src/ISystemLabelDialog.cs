/*
 * Declares a disposable system label dialog with several open modes. Each mode returns a bool and
 * reports a dialog error and a return code through ref parameters.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.SystemLabel.Managed
{
    public interface ISystemLabelDialog : IDialog, IDisposable
    {
        bool Initialize();
        bool OpenSynchronizeDialog(ref ulong ulDialogError, ref long lReturnCode);
        bool OpenRegistDialog(ref ulong ulDialogError, ref long lReturnCode);
        bool OpenImportDialog(ulong ulElementID, ref ulong ulDialogError, ref long lReturnCode);
        /// <summary>
        /// Both flag objects are passed by ref, so an implementation may fill their lists or hand
        /// back different objects.
        /// </summary>
        bool OpenChangeNoticeDialog(ref SystemLabelLabelClearFlags systemLabelClearFlags,
                                    ref SystemLabelStructureClearFlags systemStructClearFlags,
                                    ref ulong ulDialogError, ref long lReturnCode);
        void SetLabelAutoUpdateNotify(bool bAutoUpdateStsValue);
    }
}
