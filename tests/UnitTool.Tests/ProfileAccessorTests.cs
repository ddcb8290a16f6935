/*
 * Checks how the profile accessor picks a profile path from a list of unit entries. When several
 * entries share a type name, the first one listed wins. When no entry matches, the call returns
 * false and leaves the output path as an empty string, not null.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The unit tool screens' profile accessor (283) finds a unit's profile through the
    /// program's profile reader (053).</summary>
    public class ProfileAccessorTests
    {
        [Fact]
        public void ProfileOfTheUnitTypeIsTheFirstListedForIt()
        {
            // Two entries share the type name L60TC4, so the expected path also shows which of the
            // duplicates is chosen.
            var units = new List<ST_PROFILE_UNIT_INFO>
            {
                new ST_PROFILE_UNIT_INFO { szTypeName = "L60AD4", szProfileXml = "/p/ad4.xml" },
                new ST_PROFILE_UNIT_INFO { szTypeName = "L60TC4", szProfileXml = "/p/tc4.xml" },
                new ST_PROFILE_UNIT_INFO { szTypeName = "L60TC4", szProfileXml = "/p/tc4_old.xml" },
            };
            using (IProfileAccessor accessor = new ProfileAccessor())
            {
                Assert.True(accessor.GetProfilePath(units, "L60TC4", out string path));
                Assert.Equal("/p/tc4.xml", path);
                // The same out variable is reused, so the empty string proves that a failed lookup
                // overwrites the earlier path.
                Assert.False(accessor.GetProfilePath(units, "L60DA4", out path));
                Assert.Equal("", path);
            }
        }
    }
}
