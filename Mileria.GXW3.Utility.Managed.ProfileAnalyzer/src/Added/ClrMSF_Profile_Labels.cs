using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>The members the profile readers call on a section: its parts, label and comment.</summary>
    public partial class ClrMSF_Profile_SectionInfo
    {
        /// <summary>Adds the section's parts of the type to the list, in profile order.</summary>
        public unsafe void Get(uint dwPartType, List<ClrMSF_Profile_PartInfo> vecPartInfo)
        {
            foreach (IntPtr part in ProfileDatabase.GetChildren(m_Native))
            {
                if (((CMSF_Profile_PartInfo*)part)->m_ItemType == dwPartType)
                {
                    ClrMSF_Profile_PartInfo partInfo = new ClrMSF_Profile_PartInfo();
                    partInfo.SetNative((CMSF_Profile_PartInfo*)part);
                    vecPartInfo.Add(partInfo);
                }
            }
        }

        public unsafe string GetSectionLabel() => ProfileDatabase.GetLabel(m_Native);

        public unsafe string GetSectionComment() => ProfileDatabase.GetComment(m_Native);
    }

    /// <summary>The members the profile readers call on a part: its elements, label and comment.</summary>
    public partial class ClrMSF_Profile_PartInfo
    {
        /// <summary>Adds the part's elements to the list, in profile order.</summary>
        public unsafe void Get(List<ClrMSF_Profile_ElemInfo> vecElemInfo) => ClrMSF_Profile_ElemInfo.AddElems(m_Native, vecElemInfo);

        /// <summary>Adds each element's item of the type to the list, in element order.</summary>
        public void GetItemList(uint dwItemType, List<ClrMSF_Profile_ItemInfo> vecItemInfo)
        {
            List<ClrMSF_Profile_ElemInfo> elems = new List<ClrMSF_Profile_ElemInfo>();
            Get(elems);
            foreach (ClrMSF_Profile_ElemInfo elem in elems)
            {
                ClrMSF_Profile_ItemInfo item = elem.Get(dwItemType);
                if (item != null)
                {
                    vecItemInfo.Add(item);
                }
            }
        }

        public unsafe string GetPartLabel() => ProfileDatabase.GetLabel(m_Native);

        public unsafe string GetPartComment() => ProfileDatabase.GetComment(m_Native);
    }

    /// <summary>The members the profile readers call on a condition part: its elements and label.</summary>
    public partial class ClrMSF_Profile_PartInfo_Condition
    {
        public unsafe void Get(List<ClrMSF_Profile_ElemInfo> vecElemInfo) => ClrMSF_Profile_ElemInfo.AddElems(m_Native, vecElemInfo);

        public unsafe string GetPartLabel() => ProfileDatabase.GetLabel(m_Native);
    }

    /// <summary>The element's label, which the readers look elements up by.</summary>
    public partial class ClrMSF_Profile_ElemInfo
    {
        public unsafe string GetLabel() => ProfileDatabase.GetLabel(m_Native);

        /// <summary>Frees the items GetMultipleData or GetBracketsData made; the wrappers read nothing afterwards.</summary>
        public static unsafe void ReleaseItemArray(List<ClrMSF_Profile_ItemInfo> vecItemInfo)
        {
            foreach (ClrMSF_Profile_ItemInfo itemInfo in vecItemInfo)
            {
                ProfileDatabase.ReleaseItem(itemInfo.GetNative());
                itemInfo.SetNative(null);
            }
        }

        internal static unsafe void AddElems(void* part, List<ClrMSF_Profile_ElemInfo> vecElemInfo)
        {
            foreach (IntPtr elem in ProfileDatabase.GetChildren(part))
            {
                ClrMSF_Profile_ElemInfo elemInfo = new ClrMSF_Profile_ElemInfo();
                elemInfo.SetNative((CMSF_Profile_ElemInfo*)elem);
                vecElemInfo.Add(elemInfo);
            }
        }
    }
}
