/*
 * A Windows Forms Control that creates its window handle as soon as it is constructed, which ties
 * the control to the constructing thread, the thread that Control.Invoke marshals to. It also
 * declares bool-returning delegate types for element, compile-flag, label-update and indexer
 * callbacks. Disposal first runs a private cleanup hook and then the base control teardown.
 */
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal sealed class LadderThreadControl : Control
    {
        /// <summary>
        /// If CreateHandle throws, the finally block disposes the half-built control and the
        /// exception still propagates to the caller.
        /// </summary>
        public LadderThreadControl() : base()
        {
            bool bNoException = false;         //例外を投げていないかどうか
            try
            {
                this.CreateHandle();
                bNoException = true;
            }
            finally
            {
                //例外を投げたかどうか
                if (!bNoException)
                {
                    //例外を投げた場合はDisposeする
                    this.Dispose(true);
                }
            }

        }

        public delegate bool EventDelegate(IElement info, SignalArgs arg);
        public delegate bool CompileFlagEventDelegate(ulong id, SignalArgs arg);
        public delegate bool LabelUpdatedEventDelegate(ILabelBase labelInfo, SignalArgs arg);
        public delegate bool InitialCreateIndexer(ulong projId);

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(bool disposing)
        {
            // The base teardown sits in a finally block, so the handle is released even if
            // ThisDispose throws. The finalizer path skips ThisDispose.
            if (disposing)
            {
                try
                {
                    this.ThisDispose();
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

        /// LadderThreadControl破棄処理
        private void ThisDispose()
        { }
    }
}
