using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tools.Tests
{
	public class EnableGIDImportTests
	{
		private static readonly MethodInfo Main = Assembly.Load("EnableGIDImport")
			.GetType("EnableGIDImport.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

		private static int RunMain()
		{
			return (int)Main.Invoke(null, new object[] { new string[0] });
		}

		// The key the program opens: the string its Main loads first (an ldstr, opcode 0x72).
		private static string KeyPath()
		{
			byte[] il = Main.GetMethodBody().GetILAsByteArray();
			int at = Array.IndexOf(il, (byte)0x72);
			return Main.Module.ResolveString(BitConverter.ToInt32(il, at + 1));
		}

		[Fact]
		public void SetsTheImportFlagOnceAndReportsAMissingKey()
		{
			// Mono keeps the registry in files: point it at a folder of this test's own.
			string store = Path.Combine(Path.GetTempPath(), "gidimport-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
			string keyPath = KeyPath();
			Assert.EndsWith(@"\App", keyPath);

			Assert.Equal(-1, RunMain());

			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath))
			{
				key.SetValue("GIDImport", "not a number");
			}
			Assert.Equal(0, RunMain());
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
			{
				Assert.Equal(1, key.GetValue("GIDImport"));
			}

			Assert.Equal(1, RunMain());
		}
	}
}
