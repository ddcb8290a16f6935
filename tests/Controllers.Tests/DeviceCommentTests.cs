/*
 * Tests the device comment controller taken from the service bus. It sets comments under id 0 and
 * under a POU id, then checks that a lookup prefers the POU's own comment and reports its type. It
 * also covers multi-column comments with their titles, a search over comment text, and the
 * exceptions that carry the engine's result code. The static constructor runs
 * SettingsControllerTests' static constructor first, so whatever it prepares is in place before
 * any controller is resolved.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class DeviceCommentTests
    {
        static DeviceCommentTests()
        {
            // RunClassConstructor makes that type's static constructor run even when none of its
            // tests has run yet, and it runs at most once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsControllerTests).TypeHandle);
        }

        private static IDeviceCommentReferDataController Provide()
        {
            IDeviceCommentReferDataController comments;
            Assert.True(new ServiceProvider().ProvideService(out comments));
            return comments;
        }

        [Fact]
        public void ALocalCommentHidesTheGlobalOneOnlyInItsPou()
        {
            IDeviceCommentReferDataController comments = Provide();
            uint type;
            // Id 0 holds the global comment and id 42 a POU's own; names match without regard to
            // case, since d100 here is found later as D100.
            comments.SetDeviceComment(0, "d100", "Line speed", out type);
            comments.SetDeviceComment(42, "D100", "Local speed", out type);

            string text;
            comments.GetDeviceComment(42, "D100", out text, out type);
            Assert.Equal("Local speed", text);
            // Type 1 marks a POU's own comment; the lookup from POU 7, which has none, falls back
            // to the global one with type 0.
            Assert.Equal(1u, type);
            comments.GetDeviceComment(7, "D100", out text, out type);
            Assert.Equal("Line speed", text);
            Assert.Equal(0u, type);

            // The jump to a device's comment (the navigation tree) finds where it stands.
            ulong commentId;
            int cmtNo;
            string device;
            Assert.Equal(ResultCode.Success, comments.GetDeviceCommentIF(42, "d100", out commentId, out cmtNo, out device));
            Assert.Equal(42ul, commentId);
            // The device comes back as D100 although the query used d100.
            Assert.Equal("D100", device);
            // A device with no comment gives ElementNotFound as the return value rather than as an
            // exception.
            Assert.Equal(ResultCode.ElementNotFound, comments.GetDeviceCommentIF(42, "D999", out commentId, out cmtNo, out device));
        }

        [Fact]
        public void AllCommentColumnsAndTitlesReadBack()
        {
            IDeviceCommentReferDataController comments = Provide();
            // One device, M10, with two comment columns; the last argument is passed as null.
            comments.SetAllDeviceComment(0, new List<string> { "M10" }, new List<List<string>> { new List<string> { "Start", "Anlauf" } }, null);
            var columns = new List<string>();
            uint count;
            // Id 5 has no comment of its own, so both global columns come back, and count equals
            // the two columns returned.
            comments.GetAllDeviceComment(5, "M10", columns, out count);
            Assert.Equal(new[] { "Start", "Anlauf" }, columns);
            Assert.Equal(2u, count);

            Assert.True(comments.SetCmtTitle(2, "German"));
            Assert.Equal("German", comments.GetCmtTitle(2));
            // A title belongs to a column number: the one set for 2 reads back from 2, while
            // column 0 is refused.
            Assert.False(comments.SetCmtTitle(0, "none"));

            List<DetailDeviceCommentData> found;
            // The search text "star" finds the comment "Start", so the match takes part of the
            // text and ignores case.
            comments.GetDeviceCommentList(0, "star", 0, 1, out found);
            Assert.Contains(found, d => d.DeviceString == "M10" && !d.bIsLocal);
        }

        [Fact]
        public void ABadDeviceNameOrADetachedProxyRaisesTheEnginesCode()
        {
            IDeviceCommentReferDataController comments = Provide();
            uint type;
            // "100" has no device letter, and the exception carries DeviceNameError as its Code.
            var bad = Assert.Throws<DeviceCommentApplicationException>(() => comments.SetDeviceComment(0, "100", "x", out type));
            Assert.Equal(ResultCode.DeviceNameError, bad.Code);

            ((DeviceCommentReferDataControllerProxy)comments).Dispose();
            string text;
            var detached = Assert.Throws<DeviceCommentApplicationException>(() => comments.GetDeviceComment(0, "D100", out text, out type));
            Assert.Equal(ResultCode.SystemError, detached.Code);
        }
    }
}
