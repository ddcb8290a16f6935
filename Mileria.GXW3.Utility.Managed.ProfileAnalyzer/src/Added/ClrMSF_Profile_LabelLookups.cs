using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>A section's part found by its label (the unit tool profile readers ask by name).</summary>
    public partial class ClrMSF_Profile_SectionInfo
    {
        /// <summary>The section's first part with the label, or null.</summary>
        public unsafe ClrMSF_Profile_PartInfo Get(string szPartLabel)
        {
            foreach (IntPtr part in ProfileDatabase.GetChildren(m_Native))
            {
                if (ProfileDatabase.GetLabel((void*)part) == szPartLabel)
                {
                    ClrMSF_Profile_PartInfo partInfo = new ClrMSF_Profile_PartInfo();
                    partInfo.SetNative((CMSF_Profile_PartInfo*)part);
                    return partInfo;
                }
            }
            return null;
        }
    }

    /// <summary>A part's element found by its label.</summary>
    public partial class ClrMSF_Profile_PartInfo
    {
        /// <summary>The part's first element with the label, or null.</summary>
        public ClrMSF_Profile_ElemInfo Get(string szElemLabel)
        {
            List<ClrMSF_Profile_ElemInfo> elems = new List<ClrMSF_Profile_ElemInfo>();
            Get(elems);
            return elems.Find(elem => elem.GetLabel() == szElemLabel);
        }
    }

    /// <summary>All the items of an element, and its label.</summary>
    public partial class ClrMSF_Profile_ElemInfo
    {
        /// <summary>Adds the element's items to the list, in profile order.</summary>
        public unsafe void Get(List<ClrMSF_Profile_ItemInfo> vecItemInfo)
        {
            for (int i = 0; i < m_Native->m_nItems; i++)
            {
                ClrMSF_Profile_ItemInfo item = new ClrMSF_Profile_ItemInfo();
                item.SetNative(m_Native->m_ppItems[i]);
                vecItemInfo.Add(item);
            }
        }
    }
}
