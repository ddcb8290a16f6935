/*
 * Wraps one native interruptible accessor created at construction and forwards InterruptTest and
 * Wait to it.
 */
namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    // IInterruptibleAccessor members and construction: the wrapper owns one native accessor.
    public unsafe partial class InterruptibleAccessorWrapper
    {
        public InterruptibleAccessorWrapper()
        {
            this._placeholder = InterruptibleAccessorPlaceholder.Create();
        }

        public void InterruptTest()
        {
            UnManagedMethod.IInterruptibleAccessor_InterruptTest(this._placeholder);
            // Keeps the wrapper from being collected while the native call is still using
            // _placeholder.
            System.GC.KeepAlive(this);
        }

        public void Wait(uint milliSecond)
        {
            UnManagedMethod.IInterruptibleAccessor_Wait(this._placeholder, milliSecond);
            System.GC.KeepAlive(this);
        }
    }
}
