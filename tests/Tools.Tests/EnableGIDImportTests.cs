using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tools.Tests
{
	public class EnableGIDImportTests
	{
		private static int RunMain()
		{
			Type program = Assembly.Load("EnableGIDImport").GetType("EnableGIDImport.Program");
			MethodInfo main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			return (int)main.Invoke(null, new object[] { new string[0] });
		}

		[Fact]
		public void SetsTheImportFlagOnceAndReportsAMissingKey()
		{
			// Mono keeps the registry in files: point it at a folder of this test's own.
			string store = Path.Combine(Path.GetTempPath(), "gidimport-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
			const string keyPath = @"Software\Mitsubishi\SWnDN-GPPW3\App";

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
