using System;
using System.IO;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AddOnManagement.Tests
{
    /// <summary>
    /// The suite's keys in a registry of the tests' own, set before anything reads the registry: its
    /// version (the service bus reads it) and its install folder (the application add-on libraries'
    /// folder MCParts lies under it), a folder of the tests' own.
    /// </summary>
    static class SuiteRegistry
    {
        public static readonly string InstallPath = Path.Combine(Path.GetTempPath(), "g94-addon-install-" + Guid.NewGuid().ToString("N"));

        static SuiteRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "addonmanagement-tests-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(InstallPath);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
                key.SetValue("InstallPath", InstallPath);
            }
        }

        public static void Ensure() { }
    }
}
