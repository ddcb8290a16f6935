/*
 * Turns on the GIDImport DWORD under an HKLM application key, exiting 0 when it writes 1, 1 when
 * the value is already positive, and -1 when the key is missing or anything throws.
 */
using System;
using Microsoft.Win32;

namespace EnableGIDImport
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			try
			{
				RegistryKey sk = Registry.LocalMachine.OpenSubKey(@"Software\Mitsubishi\SWnDN-GPPW3\App",true);
				if (sk == null)
				{
					return -1;
				}
				if (sk.GetValue("GIDImport") == null)
				{
					sk.SetValue("GIDImport", 1, RegistryValueKind.DWord);
					return 0;
				}
				Int64 GIDMode = 0;
				// A failed parse leaves 0, so "abc", 0 or negatives fall through and are
				// overwritten with 1.
				Int64.TryParse(sk.GetValue("GIDImport").ToString(),out GIDMode);
				if (0<GIDMode)
				{
					return 1;
				}

				sk.SetValue("GIDImport", 1, RegistryValueKind.DWord);
				return 0;
			}
			catch
			{
				return -1;
			}
		}
	}
}
