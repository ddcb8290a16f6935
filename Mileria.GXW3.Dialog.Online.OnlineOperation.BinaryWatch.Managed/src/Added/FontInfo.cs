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

        /// <summary>The font the LOGFONT describes: its face, its height in pixels (a negative height is the character height), bold from weight 700, italic and underline.</summary>
        public FontInfo(LOGFONT lf)
        {
            FontStyle style = (lf.lfWeight >= 700 ? FontStyle.Bold : FontStyle.Regular)
                | (lf.lfItalic != 0 ? FontStyle.Italic : FontStyle.Regular)
                | (lf.lfUnderline != 0 ? FontStyle.Underline : FontStyle.Regular);
            m_font = new Font(string.IsNullOrEmpty(lf.lfFaceName) ? System.Windows.Forms.Control.DefaultFont.Name : lf.lfFaceName,
                lf.lfHeight == 0 ? System.Windows.Forms.Control.DefaultFont.Size : Math.Abs(lf.lfHeight), style, GraphicsUnit.Pixel);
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
