namespace Mileria.GXW3.Standard.Managed
{
    using System;
    using System.Windows.Forms;

    /// <summary>Shows the wait cursor until disposed: using (new WaitCursor()) { ... }.</summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor m_previous;

        public WaitCursor()
        {
            m_previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = m_previous;
        }
    }
}
