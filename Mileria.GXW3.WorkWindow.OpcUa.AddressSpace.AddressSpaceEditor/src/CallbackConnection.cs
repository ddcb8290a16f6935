/*
 * Holds a callback together with the element it is connected to and a slot identifier.
 */
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    public class CallbackConnection
    {
        public CallBack CallBack;
        public IElement ConnectedElement;
        public ulong SlotId;
    }
}
