using System;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.User;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The monitor font the memory data adapter reads from the project's colour and font settings
    /// (this assembly's copy of the font holder the device memory windows keep; not in the first
    /// commit): it owns the font and releases it.
    /// </summary>
    public class FontInfo : IDisposable
    {
        private Font m_font = null;
        private bool m_bDisposed = false;

        public Font Font
        {
            get { return m_font; }
        }

        public FontInfo(LOGFONT lf)
        {
            m_font = Font.FromLogFont(lf);
        }

        ~FontInfo()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing && m_font != null)
                {
                    m_font.Dispose();
                }
                m_font = null;
                m_bDisposed = true;
            }
        }
    }
}
