/*
 * Builds native profile trees of section, part, element and item through ProfileAnalyzerNative and
 * ProfileDatabase, then reads them through the managed wrappers. A wrapper is either attached to a
 * raw pointer with SetNative or reached by opening the profile by its path. The tests walk items
 * up to their element, part and section, follow reference chains to their final item, and look up
 * sections, parts and items by type and label, including ranges, multiple values and condition
 * parts.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
using Xunit;

namespace Utility.Tests
{
    public unsafe class ProfileAnalyzerTests
    {
        [Fact]
        public void ElementItemsLeadBackToTheirPartAndSection()
        {
            CMSF_Profile_SectionInfo* section = ProfileAnalyzerNative.NewSection(3);
            CMSF_Profile_PartInfo* part = ProfileAnalyzerNative.NewPart(section, 5);
            CMSF_Profile_ElemInfo* elem = ProfileAnalyzerNative.NewElem(part, 16);
            // AddItem takes the item type, the data type and the index, as the assertions below
            // show: the item added with 2, 7, 4 reports type 2, data type 7 and index 4.
            ProfileAnalyzerNative.AddItem(elem, 1, 9, 0);
            ProfileAnalyzerNative.AddItem(elem, 2, 7, 4);

            var elemInfo = new ClrMSF_Profile_ElemInfo();
            elemInfo.SetNative(elem);
            // Get looks up an item of the element by its item type, so 2 finds the second item,
            // and 8, which no item has, gives null.
            ClrMSF_Profile_ItemInfo item = elemInfo.Get(2);
            Assert.Equal(2u, item.GetItemType());
            Assert.Equal(4u, item.GetIndex());
            Assert.Equal(7u, item.CheckDataType());
            Assert.Null(elemInfo.Get(8));

            var data = new ProfileInnerConst._ST_MSF_PROFILE_DATAINFO { m_Value = 11 };
            // Each Add appends one data entry; after the second call with m_Value set to 12, the
            // item holds two entries and the one at index 1 is 12.
            item.Add(&data);
            data.m_Value = 12;
            item.Add(&data);
            Assert.Equal(2, ProfileAnalyzerNative.GetDataCount(item.GetNative()));
            Assert.Equal(12UL, ProfileAnalyzerNative.GetData(item.GetNative(), 1).m_Value);

            // GetParent climbs one level each time: the element reports the size 16 it was made
            // with, its part the type 5, and the section the type 3.
            ClrMSF_Profile_ElemInfo parent = item.GetParent();
            Assert.Equal(16, parent.GetSize());
            Assert.Equal(5u, parent.GetParent().GetPartType());
            Assert.Equal(3u, parent.GetParent().GetParent().GetItemType());

            elemInfo.Delete();
            Assert.True(elemInfo.IsNull());
        }

        [Fact]
        public void TargetOfAReferenceIsTheLastItemOfTheChain()
        {
            CMSF_Profile_PartInfo* part = ProfileAnalyzerNative.NewPart(ProfileAnalyzerNative.NewSection(1), 2);
            CMSF_Profile_ElemInfo* elem = ProfileAnalyzerNative.NewElem(part, 4);
            CMSF_Profile_ElemInfo* value = ProfileAnalyzerNative.NewElem(part, 8);
            CMSF_Profile_ItemInfo* first = ProfileAnalyzerNative.AddItem(elem, 1, 0, 0);
            CMSF_Profile_ItemInfo* middle = ProfileAnalyzerNative.AddItem(elem, 2, 0, 1);
            CMSF_Profile_ItemInfo* last = ProfileAnalyzerNative.AddItem(elem, 3, 0, 2);
            // first refers to middle and middle refers to last, and only last has value info, set
            // to the element of size 8.
            ProfileAnalyzerNative.SetRef(first, part, elem, middle);
            ProfileAnalyzerNative.SetRef(middle, part, elem, last);
            ProfileAnalyzerNative.SetValueInfo(last, value);

            var item = new ClrMSF_Profile_ItemInfo();
            item.SetNative(first);
            var elemInfo = new ClrMSF_Profile_ElemInfo();
            elemInfo.SetNative(elem);
            // GetRefItem follows one link and gives type 2. The target methods follow the chain to
            // its end, giving last (type 3) and its value element of size 8, while first itself
            // has no value info.
            Assert.Equal(2u, item.GetRefItem().GetItemType());
            Assert.Equal(3u, item.GetTargetRefItem(elemInfo).GetItemType());
            Assert.Equal(8, item.GetTargetValueInfo(elemInfo).GetSize());
            Assert.Null(item.GetValueInfo());

            var lastItem = new ClrMSF_Profile_ItemInfo();
            lastItem.SetNative(last);
            // An item that refers to nothing has no target and no referenced part.
            Assert.Null(lastItem.GetTargetRefItem(elemInfo));
            Assert.Null(lastItem.GetRefPart());
        }

        [Fact]
        public void ProfileOpenedByPathGivesItsSectionsPartsAndItems()
        {
            CMSF_Profile_ProfileData* profile = ProfileDatabase.Open("/profiles/unit_a.xml");
            ProfileDatabase.SetFileVersion(profile, "1.02");
            ProfileDatabase.AddSection(profile, 2, "Common_Sec", null);
            CMSF_Profile_SectionInfo* device = ProfileDatabase.AddSection(profile, 2, "DeviceSec", "device");
            CMSF_Profile_PartInfo* info = ProfileDatabase.AddPart(device, 2, "DeviceInfo", "info part");
            ProfileDatabase.AddPart(device, 4, "Other", null);
            CMSF_Profile_ElemInfo* range = ProfileDatabase.AddElem(info, 4, "Range");
            CMSF_Profile_ElemInfo* name = ProfileDatabase.AddElem(info, 4, "Name");
            // The range item is stored as text; GetRangeData below reads it as the bounds "-10"
            // and "200" without brackets or spaces.
            ProfileDatabase.SetText(ProfileAnalyzerNative.AddItem(range, 6, 8, 0), "[ -10, 200 ]");
            CMSF_Profile_ItemInfo* nameItem = ProfileAnalyzerNative.AddItem(name, 6, 10, 0);
            CMSF_Profile_ItemInfo* nameTarget = ProfileAnalyzerNative.AddItem(name, 7, 1, 1);
            ProfileDatabase.SetText(nameItem, "REF(Title)");
            ProfileDatabase.SetText(nameTarget, "Unit A");
            // nameItem keeps the raw text "REF(Title)" but refers to nameTarget, and nameTarget's
            // text "Unit A" is what GetStringData returns.
            ProfileAnalyzerNative.SetRef(nameItem, info, name, nameTarget);

            var data = new ClrMSF_Profile_ProfileData("/profiles/unit_a.xml");
            Assert.Equal("1.02", data.GetFileVersion());
            var sections = new List<ClrMSF_Profile_SectionInfo>();
            // Get with a type lists both type-2 sections in the order they were added, while Get
            // with a label finds one section or gives null.
            data.Get(2, sections);
            Assert.Equal(new[] { "Common_Sec", "DeviceSec" }, sections.ConvertAll(x => x.GetSectionLabel()));
            ClrMSF_Profile_SectionInfo section = data.Get("DeviceSec");
            Assert.Equal("device", section.GetSectionComment());
            Assert.Null(data.Get("NoSec"));
            var parts = new List<ClrMSF_Profile_PartInfo>();
            // Only the part of type 2 is listed, because "Other" has type 4.
            section.Get(2, parts);
            Assert.Equal("info part", Assert.Single(parts).GetPartComment());

            // GetUniItemInfo takes the section type, part type, element label and item type; the
            // part of type 4 has no Name element, so the last lookup gives null.
            ClrMsfProfileRangeData bounds = data.GetUniItemInfo(2, 2, "Range", 6).GetRangeData();
            Assert.Equal("-10", bounds.GetMinData());
            Assert.Equal("200", bounds.GetMaxData());
            ClrMSF_Profile_ItemInfo nameInfo = data.GetUniItemInfo(2, 2, "Name", 6);
            Assert.Equal("Unit A", nameInfo.GetStringData());
            Assert.Equal("REF(Title)", nameInfo.GetRawData());
            Assert.Null(data.GetUniItemInfo(2, 4, "Name", 6));

            CMSF_Profile_ItemInfo* modes = ProfileAnalyzerNative.AddItem(name, 8, 3, 2);
            foreach (string text in new[] { "Auto", "Manual" })
            {
                CMSF_Profile_ItemInfo* value = ProfileAnalyzerNative.AddItem(range, 9, 1, 0);
                ProfileDatabase.SetText(value, text);
                // The mode item gathers the two value items in the order they were added, and
                // GetMultipleData lists them in that order.
                ProfileDatabase.AddMultipleValue(modes, value);
            }
            var values = new List<ClrMSF_Profile_ItemInfo>();
            data.GetUniItemInfo(2, 2, "Name", 8).GetMultipleData(values);
            Assert.Equal(new[] { "Auto", "Manual" }, values.ConvertAll(v => v.GetStringData()));
            // ReleaseItemArray makes the wrappers in the list null without removing them, so the
            // list is cleared and filled again before it is read.
            ClrMSF_Profile_ElemInfo.ReleaseItemArray(values);
            Assert.True(values[0].IsNull());
            values.Clear();
            data.GetUniItemInfo(2, 2, "Name", 8).GetMultipleData(values);
            Assert.Equal("Auto", values[0].GetRawData());

            CMSF_Profile_PartInfo_Condition* mode = ProfileDatabase.AddCondition(device, 9, "ModeCond", 1, 3);
            ProfileDatabase.AddElem((CMSF_Profile_PartInfo*)mode, 4, "Mode");
            // nameTarget now refers to the condition part. GetConditionRefInfo on it returns that
            // part as a disposable wrapper and sets result to 3, the last value given to
            // AddCondition.
            ProfileAnalyzerNative.SetRef(nameTarget, (CMSF_Profile_PartInfo*)mode, null, null);
            int result = 0;
            using (ClrMSF_Profile_PartInfo_Condition condition = nameInfo.GetRefItem().GetConditionRefInfo(ref result))
            {
                Assert.Equal(3, result);
                Assert.Equal("ModeCond", condition.GetPartLabel());
                var elems = new List<ClrMSF_Profile_ElemInfo>();
                condition.Get(elems);
                Assert.Equal("Mode", Assert.Single(elems).GetLabel());
            }
            // The range item refers to nothing, so no condition is returned.
            Assert.Null(data.GetUniItemInfo(2, 2, "Range", 6).GetConditionRefInfo(ref result));
            data.Delete();
        }
    }
}
