/*
 * Holds a session number and a 16-byte session ID, copied into memory from Module1.New, and
 * defines an abstract disposable base whose subclasses return an IUnknown pointer. Initialize
 * fills the buffer and Dispose releases it, so lpucSessionID must not be used after disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	public class CMNCESSessionInfo : IDisposable
	{
		ushort m_wSessionNo;
		unsafe byte* m_lpucSessionID;
		unsafe public CMNCESSessionInfo()
		{
			this.m_lpucSessionID = (byte*)0;
		}
		void Destroy()
		{
			unsafeDispose();
		}
		
		unsafe void unsafeDispose()
		{
			byte* ptr = this.m_lpucSessionID;
			bool flag = null != ptr;
			if (flag)
			{
				// The pointer is zeroed after Delete, so a repeated Dispose skips the release.
				Module1.Delete((void*)ptr);
				this.m_lpucSessionID = (byte*)0;
			}
			GC.KeepAlive(this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public Boolean Initialize(ushort wSessionNo, byte[] ucSessionID)
		{
			bool flag = null == ucSessionID;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				// Only a 16-byte ID is accepted; any other length returns false without allocating
				// or changing the fields.
				bool flag2 = 16 != ucSessionID.Length;
				if (flag2)
				{
					result = false;
				}
				else
				{
					this.m_wSessionNo = wSessionNo;
					this.m_lpucSessionID = (byte*)((void*)Module1.New(16u));
					int i = 0;
					while (i < 16)
					{
						this.m_lpucSessionID[i] = ucSessionID[i];
						i = i + 1;
					}
					GC.KeepAlive(this);
					result = true;
				}
			}
			return result;
		}
		
		public ushort wSessionNo
		{
			get
			{
				return this.m_wSessionNo;
			}
		}
		public unsafe byte* lpucSessionID
		{
			get
            {
                return this.m_lpucSessionID;
            }
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
		{
			// Both branches release the buffer, so passing true or false behaves the same.
			bool flag = A_0;
			if (flag)
			{
				this.unsafeDispose();
			}
			else
			{
				this.unsafeDispose();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public abstract class IMNCESBaseAdapter : IDisposable
	{
		/// <summary>
		/// The base keeps no state, and its Dispose(bool) releases nothing.
		/// </summary>
		public abstract unsafe IUnknown* GetESDataSource();
		
		void Destroy()
		{
		}
		public IMNCESBaseAdapter()
		{
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
