extern alias CppRuntimeAll;
using CppRuntime;
using Mileria.GXW3.Dialog.UnitConfig.Managed;
using Xunit;

namespace UnitConfig.Tests
{
    public unsafe class UnitConfigProxyTests
    {
        // A native unit name comes back whole whether the native string keeps it inline (short)
        // or in a block of its own (8 characters and more).
        [Fact]
        public void StringMarshallerReadsInlineAndAllocatedNames()
        {
            var proxy = new ASLINKUnitConfigProxy();
            std.WideString* name = (std.WideString*)CppRuntimeAll::MfcHeap.Alloc((uint)sizeof(std.WideString));
            string managed = "old";

            Std32.AssignWString(name, "AS-1");
            proxy.StringMarshallerToManaged(name, ref managed);
            Assert.Equal("AS-1", managed);

            Std32.AssignWString(name, "ASLINK-REMOTE-IO-07");
            proxy.StringMarshallerToManaged(name, ref managed);
            Assert.Equal("ASLINK-REMOTE-IO-07", managed);
        }
    }
}
