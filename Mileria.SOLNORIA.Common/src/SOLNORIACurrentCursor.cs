using System;
using System.Windows.Forms;


namespace Mileria.SOLNORIA.Common
{
	/// <summary>
	/// 改变光标类
	/// </summary>
	public class SOLNORIACurrentCursor : IDisposable
	{
		#region  attribute
		/// <summary>
		/// 前光标
		/// </summary>
		private Cursor m_cPrevCursor = null;

		/// <summary>
		/// 释放对象是否成功
		/// </summary>
		private bool m_disposed = false;

		#endregion

		#region method

		/// <summary>
		/// construct function
		/// </summary>
		/// <param name="cCursor">需设置的光标</param>
		public SOLNORIACurrentCursor(Cursor cCursor)
		{
			// Saved before the swap so that Dispose can put the earlier cursor back.
			m_cPrevCursor = Cursor.Current;
			Cursor.Current = cCursor;         
		}
		/// <summary>
		/// destruct function
		/// </summary>
		~SOLNORIACurrentCursor()
		{
			Dispose(false);
		}
		/// <summary>
		/// 释放对象
		/// </summary>
		protected virtual void Dispose(bool isDisposing)
		{
			if (m_disposed) return;
			if (isDisposing)
			{
				if (null != m_cPrevCursor)
				{
					// The cursor is put back only on an explicit Dispose. The finalizer passes
					// false, so a helper that is never disposed leaves the chosen cursor showing.
					Cursor.Current = m_cPrevCursor;
					// Clearing this makes a second Dispose do nothing.
					m_cPrevCursor = null;
				}
			}
		}
		/// <summary>
		/// 释放对象资源
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
