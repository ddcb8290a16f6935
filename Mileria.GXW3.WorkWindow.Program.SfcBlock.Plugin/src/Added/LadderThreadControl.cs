using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Plugin
{
    /// <summary>
    /// The ladder editor controller's windowless control, the ladder twin of SfcBlockThreadControl:
    /// it only owns a window handle, so that calls can be marshalled to the thread that created it.
    /// </summary>
    sealed class LadderThreadControl : Control
    {
        public LadderThreadControl()
        {
            bool initialized = false;
            try
            {
                base.CreateHandle();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
