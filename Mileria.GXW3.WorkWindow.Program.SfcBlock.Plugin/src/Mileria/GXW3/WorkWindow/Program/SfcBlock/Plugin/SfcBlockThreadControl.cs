/*
 * A Windows Forms control that creates its window handle as soon as it is constructed, and whose
 * disposal runs a cleanup hook before the base disposal.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.WorkWindow.Program.SfcBlock.Plugin
{
    sealed class SfcBlockThreadControl: Control
    {
        public SfcBlockThreadControl()
        {
           bool bInitialized = false;
            try
            {
                // Creating the handle here ties it to the constructing thread. If creation throws,
                // the finally block disposes the control before the exception leaves the
                // constructor.
                base.CreateHandle();
                bInitialized = true;
            }
            finally
            {
                if( false == bInitialized )
                {
                    base.Dispose(true);
                }
            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally block makes base.Dispose(true) run even if InternalFinalize
                    // throws.
                    InternalFinalize();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        private void InternalFinalize()
        {
        }
    }
}
