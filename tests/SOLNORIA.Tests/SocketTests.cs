using Mileria.SOLNORIA.Communication.Easysocket;
using Xunit;

namespace SOLNORIA.Tests
{
    public class SocketTests
    {
        [Fact]
        public void UnitBufferReadsBackWhatWasWrittenOverAnOpenConnection()
        {
            using (SOLNORIAEasysocketWrapper socket = new SOLNORIAEasysocketWrapper())
            {
                // The constructor must already have set up the adapter; a failed assertion here
                // stops the test before Open.
                Assert.True(socket.bInitializedAdapter);
                Assert.Equal(MNCESReturnCode.SUCCESS, socket.Open(new SOLNORIAEasysocketOpenData { HostAddress = "127.0.0.1" }));

                byte[] written = { 0x12, 0x34, 0x56, 0x78 };
                Assert.Equal(MNCESReturnCode.SUCCESS, socket.WriteSpecialUnit(0x20, 10, written.Length, written));
                // Starts as null; ReadSpecialUnit fills it through ref, and the comparison needs
                // it to hold exactly the four written bytes.
                byte[] read = null;
                Assert.Equal(MNCESReturnCode.SUCCESS, socket.ReadSpecialUnit(0x20, 10, written.Length, ref read));
                Assert.Equal(written, read);

                Assert.Equal(MNCESReturnCode.SUCCESS, socket.Close());
                // Once closed, the unit cannot be read.
                Assert.Equal(MNCESReturnCode.EASYSOCKET_ERROR, socket.ReadSpecialUnit(0x20, 10, written.Length, ref read));
            }
        }
    }
}
