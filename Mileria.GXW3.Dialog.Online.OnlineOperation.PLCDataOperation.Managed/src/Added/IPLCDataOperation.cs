// The PLC data operation dialog as its plug-in proxy (276) and the dialog's control offer it:
// opened modeless over a parent window, closed when the user is done.
using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public interface IPLCDataOperation
    {
        bool DoModeless(IntPtr Parent);

        bool Close();
    }
}
