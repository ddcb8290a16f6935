using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    /// <summary>
    /// The network address dialog as its plug-in (NetAddressDialogPlugin.Proxy) offers it: a PVD
    /// parameter dialog that the parameter editors open through DialogProvider.ProvideDialogForPVD.
    /// </summary>
    public interface INetAddressDialog : IParameterDlgBase
    {
    }
}
