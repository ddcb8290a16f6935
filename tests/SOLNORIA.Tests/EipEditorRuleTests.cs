/*
 * Calls the static GetInhibitTimeDefault of the EIP assembly through reflection, building the mode
 * argument from an int with Enum.ToObject, and checks the default for two output intervals.
 */
using System;
using System.Reflection;
using Xunit;

namespace SOLNORIA.Tests
{
    public class EipEditorRuleTests
    {
        private static readonly Assembly Eip = Assembly.Load("Mileria.SOLNORIA.Protocol.EIP");

        private static ushort InhibitTimeDefault(int mode, uint otRpiMicroseconds)
        {
            Type manager = Eip.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionDefaultValueManager", true);
            Type modeType = Eip.GetType("Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIAInhibitTimeMode", true);
            MethodInfo method = manager.GetMethod("GetInhibitTimeDefault", BindingFlags.Public | BindingFlags.Static);
            return (ushort)method.Invoke(null, new object[] { Enum.ToObject(modeType, mode), otRpiMicroseconds });
        }

        [Fact]
        public void DefaultInhibitTimeIsAQuarterOfTheOutputIntervalCappedAtItsMaximum()
        {
            // A quarter of 50000 µs is 12500 µs, and 12 is that in whole milliseconds; a quarter
            // of 10000000 µs would be 2500 and is held to 0x00FF (255).
            Assert.Equal((ushort)12, InhibitTimeDefault(0, 50000));
            Assert.Equal((ushort)0x00FF, InhibitTimeDefault(0, 10000000));
        }
    }
}
