/*
 * Round-trips a personal computer parameter with one interface through the converter in the
 * assembly referenced under the qnx alias, and checks that the interface's address bytes survive.
 * extern alias must precede the using directives.
 */
extern alias qnx;

using syroBex.Navigator.Config.MSFData;
using Xunit;

namespace Navigator.Tests
{
    public unsafe class QnXConverterTests
    {
        [Fact]
        public void PersonalComputerKeepsItsInterfacesThroughTheNativeLayout()
        {
            SCParameterPersonalComputer computer = new SCParameterPersonalComputer();
            SCParameterIF port = new SCParameterIF();
            port.IPAddress.AddRange(new byte[] { 10, 0, 0, 2 });
            computer.ParameterIFArray.Add(port);

            // qnx:: picks the converter from the aliased assembly.
            CPNVSCParameterPersonalComputer* native = qnx::CWOQnXUnitConverter.ConvertSCParameterInfo(computer, (CPNVSCParameterPersonalComputer*)null);
            SCParameterPersonalComputer back = qnx::CWOQnXUnitConverter.ConvertSCParameterInfo(native, (SCParameterPersonalComputer)null);

            Assert.Equal(new byte[] { 10, 0, 0, 2 }, Assert.Single(back.ParameterIFArray).IPAddress);
        }
    }
}
