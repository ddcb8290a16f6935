/*
 * Holds a raw pointer to an unmanaged CDeviceInfoCollector inside a disposable managed class. The
 * constructor sets the pointer to null, and explicit disposal goes through the virtual
 * Dispose(bool), which calls ok(), before finalization is suppressed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria
{
	namespace UsbIdentifier
	{
		public partial class
		CDeviceInfoManager
		:
		System.IDisposable
		{
			public//============================================================================
			//	インスタンス生成
			//----------------------------------------------------------------------------
			//	返り値		なし
			//============================================================================
			unsafe CDeviceInfoManager ()
			{
				// The pointer starts as null, so no collector is held until one is assigned.
				m_lpDeviceInfoCollector = (CDeviceInfoCollector*) 0 ;
			}
			private void
			Destroy ()
			{
				ok () ;
			}

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual
			void
			Dispose ( 
					[MarshalAs ( UnmanagedType.U1 )] bool
					disposing )
			{
				// The true and false branches both call ok(), so the disposing flag does not
				// change what runs.
				if ( disposing == true )
				{
					ok () ;
				}
				else if ( disposing == false )
				{
					ok () ;
				}
			}
			
			public//============================================================================
			//	解放指示
			//----------------------------------------------------------------------------
			//	引　数
			//		パラメータ名		概要
			//		void			なし
			//
			//	返り値
			//		なし
			//	戻り値
			//		なし
			//============================================================================
			void
			Dispose ()
			//		required in system.idispose
			{
				Dispose ( true ) ;
				// This runs after Dispose(true), so the finalizer is skipped only once the virtual
				// cleanup, including any subclass override, has run.
				System.GC.SuppressFinalize ( this ) ;
			}
			/// <summary>
			/// This is a native pointer, so the garbage collector neither tracks nor frees what it
			/// points to.
			/// </summary>
			unsafe
			CDeviceInfoCollector*
			m_lpDeviceInfoCollector;
		}
	}
}
