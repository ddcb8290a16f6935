/*
 * Round-trips devices through VariableToTokenTranslator and TokenToVariableTranslator, which write
 * a device as a list of string tokens and read it back. The first token is a tag whose
 * dot-separated parts say which fields follow. A bare "dev" carries only the symbol and address;
 * l, vt and ds add the local flag, the type and the display string.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Xunit;

namespace Translator220.Tests
{
    /// <summary>A ladder device stored as tokens and read back (the storage's variable columns).</summary>
    public class VariableTokenTranslatorTests
    {
        private static Device RoundTrip(Device device, out string[] tokens)
        {
            // The tokens are captured through the out parameter before reading back, so a test can
            // check the stored form as well as the rebuilt device.
            tokens = new VariableToTokenTranslator(null).Translate(device).ToArray();
            return (Device)new TokenToVariableTranslator(null).Translate(new PositionedToken(tokens));
        }

        [Fact]
        public void TypedDeviceWithDisplayStringKeepsBoth()
        {
            string[] tokens;
            var back = RoundTrip(new Device(DeviceSymbol.D, 100) { VariableType = VariableType.DINT, Text = "count" }, out tokens);

            Assert.Equal(new[] { "dev.vt.ds", "D", "100", "DINT", "count" }, tokens);
            Assert.Equal(VariableType.DINT, back.VariableType);
            Assert.Equal("count", back.Text);
        }

        [Fact]
        public void DeviceOfNoTypeIsStoredWithoutOneAndLocalTypedDeviceKeepsItsType()
        {
            string[] tokens;
            var plain = RoundTrip(new Device(DeviceSymbol.X, 16), out tokens);
            // With no type set, neither a vt part nor a type token is written, and reading back
            // gives VariableType.NONE.
            Assert.Equal(new[] { "dev", "X", "16" }, tokens);
            Assert.Equal(VariableType.NONE, plain.VariableType);

            // The third constructor argument marks the device local, which adds the l part to the
            // tag ahead of vt.
            var local = RoundTrip(new Device(DeviceSymbol.M, 3, true) { VariableType = VariableType.BOOL }, out tokens);
            Assert.Equal("dev.l.vt", tokens[0]);
            Assert.True(local.Local);
            Assert.Equal(VariableType.BOOL, local.VariableType);
        }
    }
}
