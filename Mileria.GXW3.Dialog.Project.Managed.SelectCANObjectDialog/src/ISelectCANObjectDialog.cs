using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Project.Managed.SelectCANObjectDialog
{
    /// <summary>
    /// The CAN object selection dialog: opened on the channel (IP address, multi-drop number, axis
    /// type) of the source cell, it hands back the chosen object as a source string.
    /// </summary>
    public interface ISelectCANObjectDialog : IDisposable
    {
        void SetChannelInfo(uint uiIpAddress, uint uiMultiDropNo, uint uiAxisType);

        DialogResult DoModal();

        string GetSourceString();
    }
}
