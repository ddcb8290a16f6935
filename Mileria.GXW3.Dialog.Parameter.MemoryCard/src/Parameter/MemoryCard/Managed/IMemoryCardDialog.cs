/*
 * Declares the memory card dialog contract on top of IDialog, re-declaring DoModal with new so it
 * returns a WinForms DialogResult.
 */
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    /// <summary>
    /// IMemoryCardDialog
    /// </summary>
    public interface IMemoryCardDialog : IDialog
    {
        new DialogResult DoModal();
    }
}
