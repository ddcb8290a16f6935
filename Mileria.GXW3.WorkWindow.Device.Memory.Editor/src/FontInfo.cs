/*
 * Owns one Font, created from a LOGFONT or assigned later, and disposes it when it is replaced or
 * when this holder is disposed.
 */
using System;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.User;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	public class FontInfo
		: IDisposable
	{
		private Font m_font = null;
		private bool m_bDisposed = false;

		public Font Font
		{
			get { return m_font; }
			// Assigning hands ownership of the new font to this object, and the previous font is
			// disposed first.
			set
			{
				if ( m_font != null )
				{
					m_font.Dispose();
					m_font = null;
				}
				m_font = value;
			}
		}

		public FontInfo()
		{
		}

		public FontInfo( LOGFONT lf )
		{
			m_font = lf.ToFont();
		}

		#region IDisposable Implementation

		~FontInfo()
		{
			Dispose( false );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if ( !m_bDisposed )
			{
				// When called from the finalizer, the font is not disposed and only the reference
				// is cleared.
				if ( disposing )
				{
					if ( m_font != null )
					{
						m_font.Dispose();
					}
				}
				m_font = null;
				m_bDisposed = true;
			}
		}

		#endregion
	}
}
