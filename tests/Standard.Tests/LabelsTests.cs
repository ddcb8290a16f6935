/*
 * Checks two label-layer helpers. An OwnedHandle moved to another owner leaves the source empty,
 * so only the new owner's Destroy closes the handle, and the short CreateDefineChannel overload
 * fills in mode zero and non-exclusive.
 */
using Mileria.GXW3.Labels.Managed;
using Mileria.GXW3.Labels.Native;
using std;
using Xunit;

namespace Standard.Tests
{
    public class LabelsTests
    {
        [Fact]
        public unsafe void OwnedHandleReleasesItsHandleOnlyFromTheOwnerItWasMovedTo()
        {
            uint handle = LabelHandles.Open(new object());
            OwnedHandle source = default(OwnedHandle);
            OwnedHandle target = default(OwnedHandle);
            ((uint*)&source)[1] = handle;

            OwnedHandle.MoveFrom(&target, &source);
            OwnedHandle.Destroy(&source);
            Assert.True(LabelHandles.IsOpen(handle));

            OwnedHandle.Destroy(&target);
            Assert.False(LabelHandles.IsOpen(handle));
        }

        [Fact]
        public void ShortCreateDefineChannelOpensInModeZeroNotExclusive()
        {
            DefineChannel channel = Repository.CreateDefineChannel(3u, 42ul);
            Assert.Equal(3u, channel.RootId);
            Assert.Equal(42ul, channel.TraceId);
            Assert.Equal((ushort)0, channel.Mode);
            Assert.False(channel.Exclusive);
        }
    }
}
