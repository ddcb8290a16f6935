using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Label.Managed
{
    /// <summary>
    /// The data type selection dialog as its plug-in proxy (DataTypeSelectionProxy, part 276)
    /// offers it: opened as every provided dialog is.
    /// </summary>
    public interface IDataTypeSelection : IDialog
    {
    }
}
