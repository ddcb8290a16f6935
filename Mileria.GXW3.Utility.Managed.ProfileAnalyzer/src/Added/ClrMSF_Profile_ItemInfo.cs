using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>The members the profile readers call on an item: its data as text, range and values.</summary>
    public partial class ClrMSF_Profile_ItemInfo
    {
        /// <summary>The item's data as the profile writes it.</summary>
        public unsafe string GetRawData() => ProfileDatabase.GetText(m_Native);

        /// <summary>The item's string: that of the item its references end at, else its own data.</summary>
        public unsafe string GetStringData()
        {
            CMSF_Profile_ItemInfo* target = Module1.ddo(m_Native, null);
            return (target != null) ? ProfileDatabase.GetText(target) : GetRawData();
        }

        /// <summary>The bounds of a range written "[min,max]" or "(min,max)".</summary>
        public ClrMsfProfileRangeData GetRangeData()
        {
            string[] bounds = GetRawData().Trim().TrimStart('[', '(').TrimEnd(']', ')').Split(',');
            return new ClrMsfProfileRangeData(bounds[0].Trim(), (bounds.Length > 1) ? bounds[1].Trim() : string.Empty);
        }

        /// <summary>
        /// The condition part the item refers to, as a record the returned wrapper owns, with its result
        /// number; null when the item refers to no part.
        /// </summary>
        public unsafe ClrMSF_Profile_PartInfo_Condition GetConditionRefInfo(ref int iResultNo)
        {
            CMSF_Profile_PartInfo* part = Module1.ddj(m_Native);
            if (part == null)
            {
                return null;
            }
            CMSF_Profile_PartInfo_Condition* condition = ProfileDatabase.CopyCondition(part);
            iResultNo = (int)condition->m_SpecifiedResultNumber;
            ClrMSF_Profile_PartInfo_Condition conditionInfo = new ClrMSF_Profile_PartInfo_Condition();
            conditionInfo.SetNative(condition);
            return conditionInfo;
        }

        /// <summary>
        /// Adds the values of a multiple-value item to the list as items of their own, which the caller
        /// hands back through ClrMSF_Profile_ElemInfo.ReleaseItemArray.
        /// </summary>
        public unsafe void GetMultipleData(List<ClrMSF_Profile_ItemInfo> vecItemInfo)
        {
            foreach (IntPtr value in ProfileDatabase.GetChildren(m_Native))
            {
                ClrMSF_Profile_ItemInfo itemInfo = new ClrMSF_Profile_ItemInfo();
                itemInfo.SetNative(ProfileDatabase.CopyItem((CMSF_Profile_ItemInfo*)value));
                vecItemInfo.Add(itemInfo);
            }
        }

        /// <summary>The values of a bracketed item, as GetMultipleData gives those of a multiple-value item.</summary>
        public void GetBracketsData(List<ClrMSF_Profile_ItemInfo> vecItemInfo)
        {
            GetMultipleData(vecItemInfo);
        }
    }
}
