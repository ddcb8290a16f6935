/*
 * Holds a GDI+ Font, optionally built from a LOGFONT, and owns it: assigning a new font disposes
 * the previous one, and the dispose pattern releases the held font once.
 */
using System ;
using System.Drawing ;
using Mileria.GXW3.Entity.Managed.Base.User;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
	public class FontInfo: IDisposable
	{
		private Font m_font ;
		private bool m_bDisposed ;

		public Font Font
		{
			get
			{
				return m_font ;
			}
			set
			{
				if ( m_font != null )
				{
					m_font.Dispose() ;
					m_font = null ;
				}
				m_font = value ;
			}
		}

		public FontInfo()
		{
		}

		public FontInfo( LOGFONT lf )
		{
			m_font = lf.ToFont() ;
		}

		~FontInfo()
		{
			Dispose( false ) ;
		}

		public void Dispose()
		{
			Dispose( true ) ;
			GC.SuppressFinalize( this ) ;
		}

		protected virtual void Dispose( bool disposing )
		{
			if ( ! m_bDisposed )
			{
				// From the finalizer the Font is only dropped, since it may already be finalized.
				if ( disposing && m_font != null )
				{
					m_font.Dispose() ;
				}
				m_font = null ;
				m_bDisposed = true ;
			}
		}
	}
}
