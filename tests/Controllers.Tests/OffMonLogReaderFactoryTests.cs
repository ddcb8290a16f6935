using Mileria.GXW3.OffMon2.Managed;
using Mileria.GXW3.OffMon2.Native;
using Xunit;

namespace Controllers.Tests
{
    public class OffMonLogReaderFactoryTests
    {
        // The factory holds the reader module while it lives and frees its one reference once,
        // however often it is disposed: a second free would unload the module under other holders.
        [Fact]
        public unsafe void DisposeTwiceFreesTheReaderModuleOnce()
        {
            HINSTANCE__* held = NativeMethods.LoadReaderModule();
            var factory = new LogReaderFactoryImpl();
            factory.Dispose();
            factory.Dispose();
            Assert.True(NativeMethods.IsLoaded(held));
            NativeMethods.FreeLibrary(held);
            Assert.False(NativeMethods.IsLoaded(held));
        }
    }
}
