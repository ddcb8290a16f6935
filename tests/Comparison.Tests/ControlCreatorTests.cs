using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Comparison.Tests
{
    public class ControlCreatorTests
    {
        // The comparison frame asks the bus for the creator under a result's ControlCreatorKey and
        // calls Create; these two creators hand back no control, which the caller must handle.
        [Theory]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Recording.IRecordingControlCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Comment.IDeviceCommentControlCreator")]
        public void CreatorUnderItsKeyCreatesNoControl(string key)
        {
            IControlCreator creator;
            Assert.True(new ServiceProvider().ProvideService(out creator, key));
            Assert.Null(creator.Create());
        }
    }
}
