/*
 * Gets comparers from the service bus by their interface key and compares pairs of elements made
 * under two separate roots. CompareSimple returns an int code, and the native database fields set
 * on each side decide between a match and a difference. The theory runs the same check for each
 * proxy key, after first confirming that the proxy holds a comparer.
 */
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using NativeDb = Mileria.GXW3.Entity.Native.Database;

namespace Comparison.Tests
{
    public class ComparerProxyTests
    {
        /// <summary>
        /// The same element type is used on both sides in every test, including for the motion,
        /// recording and parameter comparers.
        /// </summary>
        const uint CommentType = 0x7650001;
        /// <summary>
        /// The full interface name serves as the bus key for the device comment comparer.
        /// </summary>
        const string Key = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Device.Comment.IDeviceCommentDataComparer";

        [Fact]
        public void DeviceCommentComparerFromTheBusComparesTwoProjectsComments()
        {
            using (var provider = new EntityProvider())
            {
                // Each side has its own root, so src and dst get distinct ids while both are named
                // X0.
                IElement src = provider.CreateElement(CommentType, "X0", provider.CreateRoot("", Path.GetTempPath(), "CmpSrc"));
                IElement dst = provider.CreateElement(CommentType, "X0", provider.CreateRoot("", Path.GetTempPath(), "CmpDst"));
                // Both comments are equal, so the first comparison gives 3.
                NativeDb.SetValue(NativeDb.Get(src.Id), "Comment", "Start switch");
                NativeDb.SetValue(NativeDb.Get(dst.Id), "Comment", "Start switch");

                // 3 is a match, 0 a difference, 1 and 2 the source or destination alone.
                IComparer comparer;
                Assert.True(new ServiceProvider().ProvideService(out comparer, Key));
                Assert.Equal(3, comparer.CompareSimple(src.Id, dst.Id, null));

                // Changing only dst's comment turns the result into 0.
                NativeDb.SetValue(NativeDb.Get(dst.Id), "Comment", "Stop switch");
                Assert.Equal(0, comparer.CompareSimple(src.Id, dst.Id, null));
                // An element missing on one side is reported for the side that has it.
                Assert.Equal(1, comparer.CompareSimple(src.Id, 0xFFFFFFFFFFUL, null));
                Assert.Equal(2, comparer.CompareSimple(0xFFFFFFFFFFUL, dst.Id, null));
            }
        }

        [Theory]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IAxisDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData.IOperateProfileDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.Recording.IRecordingDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.ConvertData.IConvertDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter.ICpuParameterDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.Parameter.IMotionUnitDataComparer")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Comparers.ITextFileComparer")]
        public void EachProxyAssemblyHoldsItsNativeComparer(string key)
        {
            using (var provider = new EntityProvider())
            {
                // The root names include the key, so each theory case creates fresh roots rather
                // than reusing an earlier case's.
                IElement src = provider.CreateElement(CommentType, "Axis1", provider.CreateRoot("", Path.GetTempPath(), "PxSrc" + key));
                IElement dst = provider.CreateElement(CommentType, "Axis1", provider.CreateRoot("", Path.GetTempPath(), "PxDst" + key));
                IComparer comparer;
                Assert.True(new ServiceProvider().ProvideService(out comparer, key));
                // IsEmpty returning false shows the proxy found its comparer; the cast relies on
                // the bus returning an IServiceProxy.
                Assert.False(((IServiceProxy)comparer).IsEmpty());
                // Two fresh elements with no fields set compare as a match.
                Assert.Equal(3, comparer.CompareSimple(src.Id, dst.Id, null));
                // Setting Speed on one side only makes the elements differ, for every key in the
                // theory.
                NativeDb.SetValue(NativeDb.Get(dst.Id), "Speed", 100);
                Assert.Equal(0, comparer.CompareSimple(src.Id, dst.Id, null));
            }
        }
    }
}
