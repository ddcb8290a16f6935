using System;
using System.Windows.Forms;

namespace Mileria.Taldero.Utility
{
    /// <summary>Suspends a control's layout for the life of the token Suspend returns.</summary>
    public interface IAutoLayoutSuspeder
    {
        void Initialize(Control control);

        IDisposable Suspend();
    }

    /// <summary>
    /// Layout suspender of a drawing control: nested Suspend calls suspend the control once and
    /// resume it when the outermost token is disposed.
    /// </summary>
    internal sealed class AutoLayoutSuspender : IAutoLayoutSuspeder, ILayoutSuspender
    {
        private Control control;
        private int depth;

        public void Initialize(Control control)
        {
            this.control = control;
        }

        public IDisposable Suspend()
        {
            return new LayoutSuspenderToken(this);
        }

        public void SuspendControl()
        {
            if (this.depth++ == 0 && this.control != null)
            {
                this.control.SuspendLayout();
            }
        }

        public void ResumeControl()
        {
            if (--this.depth == 0 && this.control != null)
            {
                this.control.ResumeLayout(true);
            }
        }
    }
}
