/*
 * Tests two things: the profile path lookup over a list of units, and the FXV reader's range
 * lookup on a profile built through ProfileDatabase. The second test builds a CH1 section that
 * holds an enum part of two elements and a block parameter part. The block part's Mode element has
 * a range item linked to the enum part. The test then writes the profile and the channel into the
 * reader's private fields by reflection in place of Initialize and reads the ranges back keyed by
 * enum value.
 */
using System.Collections.Generic;
using System.Reflection;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
using Xunit;
using FXV = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;

namespace UnitTool.Tests
{
    /// <summary>The unit tool screens' profile accessor (283) finds a unit's profile through the
    /// program's profile reader (053).</summary>
    public class ProfileAccessorTests
    {
        [Fact]
        public void ProfileOfTheUnitTypeIsTheFirstListedForIt()
        {
            // Two entries share L60TC4, so the test shows that the earlier entry in the list is
            // the one returned.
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
                Assert.False(accessor.GetProfilePath(units, "L60DA4", out path));
                // A type that is not listed gives false and an empty path, not null.
                Assert.Equal("", path);
            }
        }

        [Fact]
        public unsafe void RangeOfAnEnumItemHoldsEachSelectableValueUnderThatValue()
        {
            // The same path names the profile both to ProfileDatabase and to
            // ClrMSF_Profile_ProfileData, so the two must match.
            const string path = "/profiles/unittool_enum_range.xml";
            const uint NAME = (uint)FXV.EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_NAME;
            CMSF_Profile_SectionInfo* ch1 = ProfileDatabase.AddSection(ProfileDatabase.Open(path), 2, "CH1", null);
            CMSF_Profile_PartInfo* modes = ProfileDatabase.AddPart(ch1, (uint)FXV.EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_ENUM, "Modes", null);
            // Each enum element gets a name item and a value item, with the values "0" and "1".
            foreach (string value in new[] { "0", "1" })
            {
                CMSF_Profile_ElemInfo* mode = ProfileDatabase.AddElem(modes, 4, "Mode" + value);
                ProfileDatabase.SetText(ProfileAnalyzerNative.AddItem(mode, NAME, 0, 0), "Mode " + value);
                ProfileDatabase.SetText(ProfileAnalyzerNative.AddItem(mode, (uint)FXV.EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_VAL, 0, 1), value);
            }
            CMSF_Profile_ElemInfo* elem = ProfileDatabase.AddElem(ProfileDatabase.AddPart(ch1, (uint)FXV.EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_BLOCK_PARAMETER, "Basic", null), 4, "Mode");
            ProfileDatabase.SetText(ProfileAnalyzerNative.AddItem(elem, NAME, 0, 0), "Mode");
            // SetEnumData links the range item to the Modes part, so the values of that part
            // become the selectable range of Mode.
            ProfileAnalyzerNative.SetEnumData(ProfileAnalyzerNative.AddItem(elem, (uint)FXV.EMSFDEF_PROFILE_ITEMTYPE.EMSFDEF_PROFILE_ITEMTYPE_RANGE, (uint)FXV.EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM, 1), modes);

            // The reader as Initialize leaves it on a one-channel unit's profile.
            var reader = new FXV.ProfileAccessorTypeFXV();
            // The field names must match the reader's private fields: GetField returns null for an
            // unknown name, and SetValue then throws.
            typeof(FXV.ProfileAccessorTypeFXV).GetField("m_ProfileData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reader, new ClrMSF_Profile_ProfileData(path));
            typeof(FXV.ProfileAccessorTypeFXV).GetField("m_iCH", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reader, 1);
            var ranges = new List<Dictionary<int, Dictionary<int, List<FXV.ST_RANGE_INFO>>>>();
            Assert.True(reader.GetRangeInfo("Basic", "Mode", ref ranges));
            // The outer list has one entry per channel; on this one-channel profile its keys are
            // the enum values in order.
            Assert.Equal(new[] { 0, 1 }, ranges[0].Keys);
            // Under value 1, the first entry at both inner levels carries rangeValue 1.
            Assert.Equal(1, ranges[0][1][0][0].rangeValue);
        }
    }
}
