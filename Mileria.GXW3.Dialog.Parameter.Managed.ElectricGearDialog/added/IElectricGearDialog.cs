// The interface the electric gear dialog's plug-in proxy (276's ElectricGearDialogProxy) offers;
// not in the first commit. As for the network address dialog, it is the parameter dialog's own.
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    public interface IElectricGearDialog : IParameterDlgBase
    {
    }
}
