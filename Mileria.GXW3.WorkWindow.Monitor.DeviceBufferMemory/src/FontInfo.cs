/*
 * Owns a System.Drawing.Font, built from a LOGFONT or assigned later; replacing it through the
 * property disposes the old one, and the dispose pattern releases it once, either from Dispose or
 * from the finalizer.
 */
#pragma warning disable 1591

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory {
    using System;
    using System.Drawing;
    using Mileria.GXW3.Entity.Managed.Base.User;

    public class FontInfo: IDisposable {
        private Font m_font=null;

        public Font Font {
            // Assigning a new font disposes the one held now, so callers must stop using a font
            // once they have replaced it.
            set {
                if( m_font != null ) {
                    m_font.Dispose();
                    m_font = null;
                }
                m_font = value;
            }
            get{ return m_font; }
        }

        private bool m_bDisposed=false;

        public FontInfo() {
        }

        public FontInfo(LOGFONT lf ) {
            // lfを使用してフォントを生成する
            m_font = lf.ToFont();
        }

        ~FontInfo(){
            Dispose( false );
        }


        public void Dispose() {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// When called from the finalizer (disposing false), the font is only dropped, not
        /// disposed.
        /// </summary>
        protected virtual void Dispose( bool disposing ) {

            // 二重処理防止
            if( m_bDisposed ) {
                return;
            }

            // ここで、disposingがTrueのとき、アプリケーション終了時のフォントの解放処理を行う
            if( disposing ) {
                // フォントの開放を行う
                if( m_font != null ) {
                    m_font.Dispose();
                }
            }

            // フォントの破棄を行う
            m_font = null;

            m_bDisposed = true;
            return;
        }
    }

}
