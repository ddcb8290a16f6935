using System.IO;
using Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter;
using Xunit;

namespace ExternalData.Tests
{
    [Collection("OpenProject")]
    public class GIDProgramConverterTests
    {
        [Fact]
        public void CpuTypeIsReadFromTheGidFileHeader()
        {
            // A GID ASCII export's header: the SOFTCONTROL line, VERSION, PARAMETER_SECTION, CPU_TYPE.
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[]
                {
                    "(*SOFTCONTROL: export*)",
                    "VERSION:1.2.3",
                    "",
                    "PARAMETER_SECTION",
                    "CPU_TYPE := FX3U",
                });

                string cpuType;
                bool userSelected;
                // The importer the converter service's GetGIDASCIIProjectCpuType runs (the service
                // itself can't load under Mono: its string resource is a WPF value converter).
                Assert.True(new ProjectImport(null).GetCpuType(path, out cpuType, out userSelected));
                Assert.Equal("FX3U", cpuType);
                Assert.False(userSelected);
                // An FX CPU's devices are converted by the FX5U rules.
                Assert.Equal(CpuType.FX5U, ImportCommon.CpuType);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void IecAddressesBecomeDevicesOfTheCpuFamily()
        {
            bool success;
            // Inputs count in octal on FX5U and in hex on the R series.
            Assert.Equal("X21", DeviceConverter.ConvertIecToMelsec("%IX17", CpuType.FX5U, out success));
            Assert.True(success);
            Assert.Equal("X11", DeviceConverter.ConvertIecToMelsec("%IX17", CpuType.R120, out success));
            Assert.Equal("M100", DeviceConverter.ConvertIecToMelsec("%MX0.100", CpuType.FX5U, out success));
            // B devices exist on the R series only.
            Assert.Equal(string.Empty, DeviceConverter.ConvertIecToMelsec("%MX1.10", CpuType.FX5U, out success));
            Assert.False(success);
        }
    }
}
