using System;
using System.IO;
using Microsoft.Win32;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class SettingsControllerTests
    {
        // The service bus reads the suite's version from the registry on first use; Mono keeps the
        // registry in files, so it points at a folder of the tests' own.
        static SettingsControllerTests()
        {
            string store = Path.Combine(Path.GetTempPath(), "controllers-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
        }

        [Fact]
        public void SettingsControllersComeFromTheServiceBusAttachedAndDetachOnDispose()
        {
            // As the command tool and auto-refresh screens ask for them: by interface.
            ICipSafetyUnitController cip;
            Assert.True(new ServiceProvider().ProvideService(out cip));
            var proxy = Assert.IsType<CipSafetyUnitControllerProxy>(cip);
            Assert.False(proxy.IsEmpty());

            IEIPConfigUnitController eip;
            ILabelValueBackupController backup;
            Assert.True(new ServiceProvider().ProvideService(out eip));
            Assert.True(new ServiceProvider().ProvideService(out backup));
            Assert.False(((EIPConfigUnitControllerProxy)eip).IsEmpty());
            Assert.False(((LabelValueBackupControllerProxy)backup).IsEmpty());

            proxy.Dispose();
            Assert.True(proxy.IsEmpty());
            Assert.False(((EIPConfigUnitControllerProxy)eip).IsEmpty());
        }
    }
}
