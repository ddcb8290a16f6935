/*
 * Converts native wide strings into managed strings through NativeStringConverter and follows the
 * standard dispose pattern, with an empty Dispose(bool) and finalization suppressed once Dispose()
 * runs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
	public class ASLINKUnitConfigProxy : IDisposable
	{
		public ASLINKUnitConfigProxy()
		{
		}

		public unsafe void StringMarshallerToManaged(WideString* inItem, ref string outItem)
		{
			outItem = NativeStringConverter.ToManaged(inItem);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
