using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Xunit;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Standard.Tests
{
	// Both classes read the machine's registry once per process; Mono keeps it in files, so this
	// points it at a folder of the tests' own before either class is first used.
	public class AppEnvironmentTests
	{
		static AppEnvironmentTests()
		{
			string store = Path.Combine(Path.GetTempPath(), "standard-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
			{
				key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
				key.SetValue("MinorVersion", "5(D12/x)");
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\App"))
			{
				// A string, not a DWORD: ignored, so invariant mode stays on.
				key.SetValue("ForceInvariantCulture", "0");
			}
		}

		[Fact]
		public void AppVersionIsReadFromTheRegistryAndParsed()
		{
			Assert.Equal("1.5.40.12", Versioning.GetAppVersion().ToString());
		}

		[Fact]
		public void VersionRangeChecksSkipWildcardParts()
		{
			var v = new Version(2, 3, Version.D, 7);
			Assert.True(v.IsSupported(new Version(2, 0, Version.T, 0), new Version(2, 3, Version.D, 7)));
			Assert.False(v.IsSupported(new Version(2, 3, Version.S, 0), new Version(3, 0, 0, 0)));
			Assert.True(v.IsSupported(new Version(2, Version.AnyVersion, Version.AnyVersion, Version.AnyVersion),
				new Version(2, Version.AnyVersion, Version.AnyVersion, Version.AnyVersion)));
			Assert.False(v.IsSupported(new Version(3, Version.AnyVersion, 0, 0), new Version(4, 0, 0, 0)));
		}

		[Fact]
		public void InvariantModeStaysOnUnlessADwordTurnsItOff()
		{
			Assert.Same(CultureInfo.InvariantCulture, GXW3CultureInfo.CurrentCulture);
			Assert.Equal(StringComparison.InvariantCultureIgnoreCase, GXW3StringComparison.CurrentCultureIgnoreCase);
			Assert.Equal("1,234.5", 1234.5.ToString("N1", NumberFormat.DefaultInfo));
		}
	}
}
