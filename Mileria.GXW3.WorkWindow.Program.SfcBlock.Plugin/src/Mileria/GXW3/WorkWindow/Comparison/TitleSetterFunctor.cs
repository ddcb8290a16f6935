/*
 * Keeps a raw document pointer and a frame window pointer, both stored unchanged by the
 * constructor, inside an IDisposable object; disposal releases neither pointer.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    unsafe class TitleSetterFunctor : IDisposable
    {
        /// <summary>
        /// ドキュメント
        /// </summary>
        private CDocument * m_Doc;
        /// <summary>
        /// フレーム
        /// </summary>
        private CFrameWnd * m_frame;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="doc">ドキュメント</param>
        /// <param name="frame">フレーム</param>
        public TitleSetterFunctor(CDocument * doc, CFrameWnd *frame)
        {
            this.m_Doc = doc;
            this.m_frame = frame;
        }

        #region Dispose() の技法

        /// <summary>
        /// リソースを解放します
        /// サブクラスはオーバーライドしません
        /// </summary>
		[ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1063:ImplementIDisposableCorrectly" ) ]
        protected virtual void Dispose( bool i_Disposing )
        {
			// A false argument means the call did not come through Dispose(), so the method
			// returns at once; with true it also releases nothing.
			if ( ! i_Disposing )
			{
				return ;
			}
        }

        #region IDisposable メンバ

        /// <summary>
        /// リソースを解放します
        /// サブクラスはオーバーライドしません
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Runs after Dispose(true) so the garbage collector skips finalization of this object.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
