using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Mileria.GXW3.Standard;

using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Standard
{
	internal class NativeHandle : IDisposable
	{
		private unsafe Detail.NativeBlock* _ptr;


		public unsafe NativeHandle()
		{
			this._ptr = (Detail.NativeBlock*)(0);
		}


		/// <summary>
		/// Frees the native block and the handle stored in it. Clearing the pointer makes a second
		/// call do nothing.
		/// </summary>
		/// <summary>
		/// Takes over a native service object: the block held before is released, and a new block
		/// keeps the object's handle at offset 4. A null object leaves nothing held.
		/// </summary>
		public unsafe void Assign( IntPtr impl )
		{
			this.Destruct();
			if (impl == IntPtr.Zero)
			{
				return;
			}
			this._ptr = (Detail.NativeBlock*)Mileria.GXW3.Standard.Module1.@new( 8u );
			*(uint*)((long)this._ptr + 4L) = Mileria.GXW3.Standard.Module1.AttachNativeService( impl );
		}


		public unsafe Boolean IsEmpty()
		{
			return this.Handle == 0u;
		}


		/// <summary>
		/// The handle of the native object held; 0 when empty.
		/// </summary>
		public unsafe uint Handle
		{
			get { return this._ptr == null ? 0u : *(uint*)((long)this._ptr + 4L); }
		}


		private unsafe void Destruct()
		{
			Detail.NativeBlock* block = this._ptr;
			if (block != null)
			{
				uint handle = (uint)(*(int*)((long)block + 4L));
				// A zero handle is skipped, so sd only receives a nonzero value. The block is
				// freed either way.
				if (handle != 0u)
				{
					Mileria.GXW3.Standard.Module1.sd(handle);
				}
				Mileria.GXW3.Standard.Module1.delete((void*)block, 8u);
			}
			this._ptr = (Detail.NativeBlock*)(0);
			// Keeps this instance reachable until the pointer has been cleared.
			GC.KeepAlive((object)this);
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean A_0 )
		{
			// Both branches run Destruct, so native memory is released whether A_0 is true or
			// false.
			if (A_0)
			{
				this.Destruct();
			}
			else
			{
				this.Destruct();
			}
		}


		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( (object)this );
		}
	}
}

namespace Mileria.GXW3.ServiceBus.Managed
{
	internal partial class ServiceBinding : IDisposable
	{
		readonly Mileria.GXW3.Standard.NativeHandle m_native = new Mileria.GXW3.Standard.NativeHandle();


		Version _instVersion;


		Version _minAppVersion;


		Version _maxAppVersion;


		public Version InstanceVersion
		{
			get
			{
				return _instVersion;
			}
		}
		public Version MinAppVersion
		{
			get
			{
				return _minAppVersion;
			}
		}
		public Version MaxAppVersion
		{
			get
			{
				return _maxAppVersion;
			}
		}


		/// <summary>
		/// Takes over the native service object the broker loaded.
		/// </summary>
		public void Assign( IntPtr impl )
		{
			this.m_native.Assign( impl );
		}


		public Boolean IsEmpty()
		{
			return this.m_native.IsEmpty();
		}


		/// <summary>
		/// The handle the native comparison engine knows the comparer by.
		/// </summary>
		public uint Handle
		{
			get { return this.m_native.Handle; }
		}


		public void Reset()
		{
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean A_0 )
		{
			if (A_0)
			{
				try
				{
				}
				finally
				{
					((IDisposable)this.m_native).Dispose();
				}
			}
		}


		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( (object)this );
		}
	}


}
