/*
 * Wraps native comparer service objects as managed comparers. A caller hands each proxy a native
 * pointer through SetNativeService, and a ServiceBinding turns it into a handle. CompareSimple and
 * CompareDetail pass that handle, along with the item ids, to Module1's native comparison
 * functions. IsEmpty and the version properties read straight through to the binding, while
 * PrepareForCompare, Reset and HasChildPage keep no state. Most comparers inherit all of this from
 * one common base, but the two motion-unit proxies repeat the same members instead of deriving
 * from it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;

using Version = Mileria.GXW3.AppEnvironment.Managed.Version;


namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter
{
	public class ParameterDataComparerCommonProxy : IComparer, IServiceProxy, IDisposable
	{
		/// <summary>
		/// Owns the attached native object for the proxy's whole life and is released only through
		/// Dispose.
		/// </summary>
		readonly ServiceBinding _native = new ServiceBinding();


		/// <summary>
		/// Attaching a new service releases the object held before. Passing IntPtr.Zero leaves the
		/// proxy empty, with a handle of 0.
		/// </summary>
		public virtual void SetNativeService( IntPtr impl )
		{
			_native.Assign( impl );
		}


		/// <summary>
		/// True while the binding's handle is 0, that is, before any non-null SetNativeService or
		/// after Dispose.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean IsEmpty()
		{
			return _native.IsEmpty();
		}


		public virtual Version InstanceVersion
		{
			get
			{
				return _native.InstanceVersion;
			}
		}


		public virtual Version MinAppVersion
		{
			get
			{
				return _native.MinAppVersion;
			}
		}


		public virtual Version MaxAppVersion
		{
			get
			{
				return _native.MaxAppVersion;
			}
		}


		/// <summary>
		/// Needs no preparation: both arguments are ignored, so calling it before comparing changes
		/// nothing.
		/// </summary>
		public virtual void PrepareForCompare( ulong A_0, Object A_1 )
		{
		}


		/// <summary>
		/// Always reports that there is no child page.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean HasChildPage()
		{
			return false;
		}


		/// <summary>
		/// The comparison runs natively. Only the handle and the two ids are forwarded, and info is
		/// dropped. On an empty proxy the handle passed is 0.
		/// </summary>
		public virtual int CompareSimple( ulong lhs, ulong rhs, Object info )
		{
			return Mileria.GXW3.Standard.Module1.CompareSimple( _native.Handle, lhs, rhs );
		}


		/// <summary>
		/// Forwards a single id with the same handle and returns Module1's result unchanged.
		/// </summary>
		public virtual int CompareDetail( ulong id )
		{
			return Mileria.GXW3.Standard.Module1.CompareDetail( _native.Handle, id );
		}


		/// <summary>
		/// Does not touch the binding, so the attached native object stays in place.
		/// </summary>
		public void Reset()
		{
		}


		/// <summary>
		/// Only a call with true releases the binding. A call with false releases nothing.
		/// </summary>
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
					((IDisposable)_native).Dispose();
				}
			}
		}


		/// <summary>
		/// Releases the native object immediately. Afterwards Handle reads 0 and IsEmpty returns
		/// true.
		/// </summary>
		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( (object)this );
		}


	}


	/// <summary>
	/// Adds no members. This class and each empty subclass below differ from the base only in type.
	/// </summary>
	public class AdapterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class AnalogInputParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class AnalogOutputParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class ContainSerialPortSetDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class CpuParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class CpuUnitParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class ExpandPortDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class HighSpeedIOAdditionDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class HighSpeedIODataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class InputAnswerTimeDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class MemoryCardParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	/// <summary>
	/// Has the same members and behaviour as ParameterDataComparerCommonProxy, but written out
	/// instead of inherited, so edits to the base do not reach this class.
	/// </summary>
	public class MotionUnitDataComparerProxy : IComparer, IServiceProxy, IDisposable
	{
		readonly ServiceBinding _native = new ServiceBinding();


		public virtual void SetNativeService( IntPtr impl )
		{
			_native.Assign( impl );
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean IsEmpty()
		{
			return _native.IsEmpty();
		}


		public virtual Version InstanceVersion
		{
			get
			{
				return _native.InstanceVersion;
			}
		}


		public virtual Version MinAppVersion
		{
			get
			{
				return _native.MinAppVersion;
			}
		}


		public virtual Version MaxAppVersion
		{
			get
			{
				return _native.MaxAppVersion;
			}
		}


		public virtual void PrepareForCompare( ulong A_0, Object A_1 )
		{
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean HasChildPage()
		{
			return false;
		}


		public virtual int CompareSimple( ulong lhs, ulong rhs, Object info )
		{
			return Mileria.GXW3.Standard.Module1.CompareSimple( _native.Handle, lhs, rhs );
		}


		public virtual int CompareDetail( ulong id )
		{
			return Mileria.GXW3.Standard.Module1.CompareDetail( _native.Handle, id );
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
					((IDisposable)_native).Dispose();
				}
			}
		}


		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( (object)this );
		}


	}


	/// <summary>
	/// A third copy of the same members. Keep its forwarding and disposal in step with the other
	/// two when changing either.
	/// </summary>
	public class SimpleMotionUnitDataComparerProxy : IComparer, IServiceProxy, IDisposable
	{
		readonly ServiceBinding _native = new ServiceBinding();


		public virtual void SetNativeService( IntPtr impl )
		{
			_native.Assign( impl );
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean IsEmpty()
		{
			return _native.IsEmpty();
		}


		public virtual Version InstanceVersion
		{
			get
			{
				return _native.InstanceVersion;
			}
		}


		public virtual Version MinAppVersion
		{
			get
			{
				return _native.MinAppVersion;
			}
		}


		public virtual Version MaxAppVersion
		{
			get
			{
				return _native.MaxAppVersion;
			}
		}


		public virtual void PrepareForCompare( ulong A_0, Object A_1 )
		{
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public virtual Boolean HasChildPage()
		{
			return false;
		}


		public virtual int CompareSimple( ulong lhs, ulong rhs, Object info )
		{
			return Mileria.GXW3.Standard.Module1.CompareSimple( _native.Handle, lhs, rhs );
		}


		public virtual int CompareDetail( ulong id )
		{
			return Mileria.GXW3.Standard.Module1.CompareDetail( _native.Handle, id );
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
					((IDisposable)_native).Dispose();
				}
			}
		}


		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( (object)this );
		}


	}


	/// <summary>
	/// Like the other empty subclasses, takes all of its behaviour from the base.
	/// </summary>
	public class SystemParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


	public class UnitParameterDataComparerProxy : ParameterDataComparerCommonProxy
	{
	}


}
