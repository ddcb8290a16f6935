using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    /// <summary>
    /// The target reference dialog as its plug-in (TargetRefDialogPlugin.Proxy) offers it: a
    /// parameter dialog that also takes the channel of the unit being set.
    /// </summary>
    public interface ITargetRefDialog : IParameterDlgBase
    {
        void SetChannelInfo(uint uiIpAddress, uint uiMultiDropNo, uint uiAxisType);
    }
}
