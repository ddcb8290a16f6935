using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.AppEnvironment.Managed
{
	public class Versioning
	{
		private static Version _appVersion;

		static Versioning()
		{
			try
			{
				int    major = 0;
				string buf   = string.Empty;

				int    minor = 0;
				int    build = 0;
				int    div   = 0;

				// ReadRegistry must run first, since Parse works on the string it fills in.
				ReadRegistry(ref major, ref buf);
				Parse(buf, ref minor, ref build, ref div);

				_appVersion = new Version(major, minor, build, div);
			}
			catch(System.Exception)
			{
				// Reached when the key is missing (OpenSubKey returns null), a value is absent or
				// of the wrong type, or Parse cannot read the string.
				_appVersion = new Version(0, 0, 0, 0);
			}
		}

		private static void ReadRegistry(ref int major, ref string buf)
		{
			using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
			{
				// The casts require MajorVersion to be stored as a DWORD and MinorVersion as a
				// string value.
				major = (int)key.GetValue("MajorVersion");
				buf   = (string)key.GetValue("MinorVersion");
			}
		}

		//
		// Iniファイルからバージョン情報を読む
		//
		private static bool ReadIniFile(ref int major, ref string buf)
		{
			// 実行サブディレクトリ情報
			string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
			path = path.Substring( 0, path.LastIndexOf('\\') )  + @"\registry.ini";
			if( !System.IO.File.Exists(path) )
			{
				return false;
			}
			// 64ビットシステムではWowBitSW以下に格納される。
			bool is64bit = true;
			System.Text.StringBuilder RetVal = new System.Text.StringBuilder();
			uint DefaultSize = GetPrivateProfileString( @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MELVIRIX\SWnDN-GPPW3\CurrentVersion",
																@"""MajorVersion""", 
																"", 
																RetVal,
																128, 
																path);
			// 無ければ32ビットシステムとして扱う
			if(DefaultSize == 0){  			
				DefaultSize = GetPrivateProfileString( @"HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion",
																@"""MajorVersion""", 
																"", 
																RetVal,
																128, 
																path);
				if(DefaultSize == 0) {
					return false;
				}
				is64bit = false;
			}
			string[] wrk = RetVal.ToString().Split(':');
			if(wrk == null) {
				return false;
			}
			major = Int32.Parse(wrk[1]);
			//minor取得
			RetVal = new System.Text.StringBuilder();
			if(is64bit) {			
				DefaultSize = GetPrivateProfileString(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MELVIRIX\SWnDN-GPPW3\CurrentVersion",
															@"""MinorVersion""", 
															"", 
															RetVal,
															128, 
															path);
			} else {
				DefaultSize = GetPrivateProfileString(@"HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion",
															@"""MinorVersion""", 
															"", 
															RetVal,
															128, 
															path);
			}												
			if(DefaultSize == 0) {
				return false;
			}
			buf = RetVal.ToString();
			return true;
		}

		/// <summary>
		/// Win32 call that copies an INI-file value into lpReturnedString and returns the number of
		/// characters copied.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileString(    string lpAppName, 
															  string lpKeyName, 
															  string lpDefault,    
															  System.Text.StringBuilder lpReturnedString,
															  uint nSize, 
															  string lpFileName); 

		//
		// バージョン文字列の分解
		// バージョン番号
		// バージョン種別
		// バージョン区分 ＝ 各版のマイナーチェックレベル（論理情報）
		// リビジョン番号 ＝ 各版のメジャーチェックレベル（物理情報）
		//
		private static void Parse(string buf, ref int minor, ref int build, ref int div)
		{
			// Group 1 holds the leading digits and group 2 everything after them; a null buf makes
			// Match throw.
			Regex regex = new Regex(@"^(\d*)(.*)$", GXW3RegexOptions.IgnoreCase | RegexOptions.Singleline);

			Match match = regex.Match(buf);

			// When buf does not start with a digit, group 1 is empty and Int32.Parse throws a
			// FormatException.
			minor = Int32.Parse(match.Groups[1].Value);

			build = 0;

			string rest = match.Groups[2].Value;

			// Example: rest "(D3/5)" has '(' at 0 and type 'D' at 1, so build = 40; '/' is at 3,
			// so div = 3. Without '(' the version counts as RTM and div keeps its caller's value.
			int pos = rest.IndexOf('(');
			if(-1 != pos)
			{
				++pos;
				// Letters are matched case-sensitively, so a lower-case letter yields RTM; a '('
				// as the last character throws IndexOutOfRangeException.
				char type = rest[pos];
				 build = ('T' == type) ?       Version.T
					   : ('D' == type) ?       Version.D
					   : ('H' == type) ?       Version.H
					   : ('S' == type) ?       Version.S
					   :                       Version.RTM;
				++pos;
				int end = rest.IndexOf('/', pos);
				if(-1 != end)
				{
					string numOrRev = rest.Substring(pos, end - pos);
					div = Int32.Parse(numOrRev);
				}
			}
			else
			{
				build = Version.RTM;
			}
		}

		/// <summary>
		/// Returns the one instance cached by the static constructor, shared by all callers.
		/// </summary>
		public static Version GetAppVersion()
		{
			return _appVersion;
		}
	}
}
