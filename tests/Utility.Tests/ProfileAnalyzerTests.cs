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
            ProfileAnalyzerNative.AddItem(elem, 1, 9, 0);
            ProfileAnalyzerNative.AddItem(elem, 2, 7, 4);

            var elemInfo = new ClrMSF_Profile_ElemInfo();
            elemInfo.SetNative(elem);
            ClrMSF_Profile_ItemInfo item = elemInfo.Get(2);
            Assert.Equal(2u, item.GetItemType());
            Assert.Equal(4u, item.GetIndex());
            Assert.Equal(7u, item.CheckDataType());
            Assert.Null(elemInfo.Get(8));

            var data = new ProfileInnerConst._ST_MSF_PROFILE_DATAINFO { m_Value = 11 };
            item.Add(&data);
            data.m_Value = 12;
            item.Add(&data);
            Assert.Equal(2, ProfileAnalyzerNative.GetDataCount(item.GetNative()));
            Assert.Equal(12UL, ProfileAnalyzerNative.GetData(item.GetNative(), 1).m_Value);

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
            ProfileAnalyzerNative.SetRef(first, part, elem, middle);
            ProfileAnalyzerNative.SetRef(middle, part, elem, last);
            ProfileAnalyzerNative.SetValueInfo(last, value);

            var item = new ClrMSF_Profile_ItemInfo();
            item.SetNative(first);
            var elemInfo = new ClrMSF_Profile_ElemInfo();
            elemInfo.SetNative(elem);
            Assert.Equal(2u, item.GetRefItem().GetItemType());
            Assert.Equal(3u, item.GetTargetRefItem(elemInfo).GetItemType());
            Assert.Equal(8, item.GetTargetValueInfo(elemInfo).GetSize());
            Assert.Null(item.GetValueInfo());

            var lastItem = new ClrMSF_Profile_ItemInfo();
            lastItem.SetNative(last);
            Assert.Null(lastItem.GetTargetRefItem(elemInfo));
            Assert.Null(lastItem.GetRefPart());
        }
    }
}
