/*
 * Declares a registry contract: a native pointer is set and released, a key is opened and closed,
 * and string, DWORD and binary values are read and written in pairs.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IDNavi_RegistryOperationLiteProxy
    {
		// Native Access
		int SetRegistryOperation(IntPtr NativePtr);

		int ReleaseRegistryOperation();

		int OpenRegistry(string szkeyRegistryKey, string szRegistryPath, int lOpenMode);

		int CloseRegistry();

		/// <summary>
		/// The string read takes an explicit buffer size in ulBufSize; the binary read and write
		/// take a count in ulNum.
		/// </summary>
		int GetRegistryStringData(string szSubKey, ref string szBuf, uint ulBufSize);

		int GetRegistryDwordData(string szSubKey, ref uint ulBuf);

		int GetRegistryBinaryData(string zSubKey,  ref byte[] bBuf, uint ulNum);

		int SetRegistryStringData(string szSubKey, string szBuf);

		int SetRegistryDwordData(string szSubKey, uint ulData);

		int SetRegistryBinaryData(string szSubKey, byte[] bBuf, uint ulNum);
			
	}
}
