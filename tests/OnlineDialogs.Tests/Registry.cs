using System;
using System.IO;
using Microsoft.Win32;

// The dialogs run modally on one UI thread; the tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OnlineDialogs.Tests
{
    /// <summary>The suite's version keys, which the service bus reads on first use, in a registry of the test's own.</summary>
    static class SuiteRegistry
    {
        static SuiteRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "onlinedialogs-tests-" + Guid.NewGuid().ToString("N")));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
        }

        public static void Ensure() { }
    }
}
