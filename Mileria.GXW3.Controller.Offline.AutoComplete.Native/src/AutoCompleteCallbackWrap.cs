/*
 * Holds a boxed value-type callback behind IAutoCompleteCallback, returns true for every list
 * request, and drops the held callback on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Mileria;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Native;
using System.Data;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Native
{
	internal class AutoCompleteCallbackWrap : IAutoCompleteCallback, IDisposable
	{
		private ValueType m_callback = null;
		public AutoCompleteCallbackWrap(ValueType callback)
		{
			m_callback = callback;
		}
		public AutoCompleteCallbackWrap()
		{
			m_callback = null;
		}
		private void ReleaseCallback()
		{
			m_callback = null;
		}
		/// <summary>
		/// U1 marshals the result as a one-byte boolean for native callers; dataTable is returned
		/// as passed in.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool GetAutoCompleteList(int dataType, ref DataTable dataTable)
		{
			return true;
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the explicit Dispose path clears the callback.
			if (disposing)
			{
				m_callback = null;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
