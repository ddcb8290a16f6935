// The consistency check dialog as the main window opens it (ChildFrame "ConsistencyCheck
// IConsistencyCheck"): the check a PLC read runs for the first connection's unit (navigator group
// 0, connection 0), then the list of its functions. Its unit side is the add-on install
// information the add-on management controller (151) reads from the unit; where the
// communication stand-in cannot read it, the controller reports its error and the list stays
// empty.
using System;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Proxy
{
    public class ConsistencyCheckProxy : Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed.ConsistencyCheck, IDialogProviderProxy
    {
        /// <summary>Runs the check; the list opens modally (DoModal), so no modeless window is made.</summary>
        public override bool DoModeless(IntPtr Parent)
        {
            SetParameter(0, string.Empty, 0, 0);
            DoConsistencyCheckOnRead();
            return false;
        }

        /// <summary>The list has no modeless form.</summary>
        public override bool DoModeless()
        {
            return false;
        }
    }
}
