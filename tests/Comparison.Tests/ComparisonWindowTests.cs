/*
 * Creates the user settings root that the comparison frame reads, then checks how FrameAbstraction
 * looks up an element type's result type, comparer key and creator key in a named table. It also
 * checks that the comparer found this way compares two device comments. The constructor creates
 * the User root, with ColorFont and Culture children, only when none exists, so it is safe to run
 * before every test and to reuse from ComparisonRunTests.
 */
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Comparison;
using Xunit;
using NativeDb = Mileria.GXW3.Entity.Native.Database;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    public class ComparisonWindowTests
    {
        // The frame reads its colours and culture from the user settings root.
        public ComparisonWindowTests()
        {
            using (var provider = new EntityProvider())
            {
                if (provider.FindRoot("User") == null)
                {
                    IRoot user = provider.CreateRoot("", Path.GetTempPath(), "User");
                    provider.CreateElement(UserTypes.ColorFontInfo, "ColorFont", user);
                    provider.CreateElement(UserTypes.CultureInfo, "Culture", user);
                }
            }
        }

        // The frame finds the comparer of a global device comment in Comparison.db's comparer
        // table beside its dll, and that comparer compares the two projects' comments.
        [Fact]
        public void FrameFindsTheComparerInComparisonDbAndComparesTwoElements()
        {
            using (var frame = new FrameAbstraction())
            using (var provider = new EntityProvider())
            {
                uint resultType = 0;
                string comparerKey = null, creatorKey = null;
                // FindResultRelation fills the three ref values and returns true when the table
                // has a row for the type.
                Assert.True(frame.FindResultRelation(ProjectTypes.GlobalDeviceComment, "comparison", ref resultType, ref comparerKey, ref creatorKey));
                Assert.Equal((uint)GXW3StringID.IDS_COMMON_GLOBAL_DEVICE_COMMENT, resultType);
                Assert.Equal("Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Comment.IDeviceCommentControlCreator", creatorKey);

                // Each comment sits under its own root, so src and dst are distinct elements with
                // their own database entries.
                IElement src = provider.CreateElement(ProjectTypes.GlobalDeviceComment, "Global", provider.CreateRoot("", Path.GetTempPath(), "WinSrc"));
                IElement dst = provider.CreateElement(ProjectTypes.GlobalDeviceComment, "Global", provider.CreateRoot("", Path.GetTempPath(), "WinDst"));
                NativeDb.SetValue(NativeDb.Get(src.Id), "X0", "Start switch");
                NativeDb.SetValue(NativeDb.Get(dst.Id), "X0", "Start switch");
                IComparer comparer;
                // The comparer is resolved from the bus by the key the relation returned.
                Assert.True(new ServiceProvider().ProvideService(out comparer, comparerKey));
                // Equal X0 texts give 3; once the destination text changes, the same call gives 0.
                Assert.Equal(3, comparer.CompareSimple(src.Id, dst.Id, null));
                NativeDb.SetValue(NativeDb.Get(dst.Id), "X0", "Stop switch");
                Assert.Equal(0, comparer.CompareSimple(src.Id, dst.Id, null));
            }
        }

        // A type the table has no row for, and a table name that is no plain name, find nothing.
        [Fact]
        public void UnknownTypeOrTableFindsNoRelation()
        {
            using (var frame = new FrameAbstraction())
            {
                uint resultType = 0;
                string comparerKey = null, creatorKey = null;
                // StructureFolder has no row in the table, so the lookup returns false.
                Assert.False(frame.FindResultRelation(ProjectTypes.StructureFolder, "comparison", ref resultType, ref comparerKey, ref creatorKey));
                // The same type is found with the plain name on the next line, so this false comes
                // from the table name alone.
                Assert.False(frame.FindResultRelation(ProjectTypes.PrgPou, "comparison; DROP TABLE comparison", ref resultType, ref comparerKey, ref creatorKey));
                Assert.True(frame.FindResultRelation(ProjectTypes.PrgPou, "comparison", ref resultType, ref comparerKey, ref creatorKey));
            }
        }
    }
}
