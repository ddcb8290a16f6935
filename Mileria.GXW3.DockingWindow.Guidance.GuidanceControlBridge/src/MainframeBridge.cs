/*
 * Implements the standard dispose pattern: public Dispose runs the virtual Dispose(true) overload,
 * then suppresses finalization.
 */
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControlBridge
{
    public partial class MainframeBridge : System.IDisposable
    {
        public MainframeBridge()
        {
        }
        private void ReleaseManaged()
        {
        }

        /// <summary>
        /// MarshalAs U1 marshals the disposing flag as a one-byte boolean for interop.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Runs after Dispose(true) so the garbage collector skips finalizing an already
            // disposed object.
            System.GC.SuppressFinalize((object)this);
        }
    }
}
