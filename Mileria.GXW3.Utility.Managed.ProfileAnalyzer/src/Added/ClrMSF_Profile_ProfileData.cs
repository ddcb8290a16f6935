using System;
using System.Collections.Generic;
using CppRuntime;
using Mileria.GXW3.Utility.Native.Common;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>The members the profile readers call: open a profile by path, find its sections and items.</summary>
    public partial class ClrMSF_Profile_ProfileData
    {
        /// <summary>Opens the profile at the path in an analysis record of its own.</summary>
        public unsafe ClrMSF_Profile_ProfileData(string szProfilePath)
        {
            m_Native = (IntelliUnitProfileAnalysis*)CppHeap.New((uint)sizeof(IntelliUnitProfileAnalysis));
            SetNative(ProfileDatabase.Open(szProfilePath));
        }

        /// <summary>Releases the analysis record; the wrapper reads nothing afterwards.</summary>
        public unsafe void Delete()
        {
            CppHeap.Delete(m_Native, (uint)sizeof(IntelliUnitProfileAnalysis));
            m_Native = null;
        }

        public unsafe string GetFileVersion()
        {
            return ProfileDatabase.GetFileVersion(GetNative());
        }

        /// <summary>The section with the label, or null.</summary>
        public unsafe ClrMSF_Profile_SectionInfo Get(string szSectionLabel)
        {
            foreach (IntPtr section in ProfileDatabase.GetChildren(GetNative()))
            {
                if (ProfileDatabase.GetLabel((void*)section) == szSectionLabel)
                {
                    ClrMSF_Profile_SectionInfo sectionInfo = new ClrMSF_Profile_SectionInfo();
                    sectionInfo.SetNative((CMSF_Profile_SectionInfo*)section);
                    return sectionInfo;
                }
            }
            return null;
        }

        /// <summary>Adds the sections of the type to the list, in profile order.</summary>
        public unsafe void Get(uint dwSectionType, List<ClrMSF_Profile_SectionInfo> vecSectionInfo)
        {
            foreach (IntPtr section in ProfileDatabase.GetChildren(GetNative()))
            {
                if (((CMSF_Profile_SectionInfo*)section)->m_ItemType == dwSectionType)
                {
                    ClrMSF_Profile_SectionInfo sectionInfo = new ClrMSF_Profile_SectionInfo();
                    sectionInfo.SetNative((CMSF_Profile_SectionInfo*)section);
                    vecSectionInfo.Add(sectionInfo);
                }
            }
        }

        /// <summary>
        /// The item of the type in the first element labelled szElemLabel among the parts of the part
        /// type in the sections of the section type; null when there is none.
        /// </summary>
        public unsafe ClrMSF_Profile_ItemInfo GetUniItemInfo(uint dwSectionType, uint dwPartType, string szElemLabel, uint dwItemType)
        {
            List<ClrMSF_Profile_SectionInfo> sections = new List<ClrMSF_Profile_SectionInfo>();
            Get(dwSectionType, sections);
            foreach (ClrMSF_Profile_SectionInfo section in sections)
            {
                List<ClrMSF_Profile_PartInfo> parts = new List<ClrMSF_Profile_PartInfo>();
                section.Get(dwPartType, parts);
                foreach (ClrMSF_Profile_PartInfo part in parts)
                {
                    List<ClrMSF_Profile_ElemInfo> elems = new List<ClrMSF_Profile_ElemInfo>();
                    part.Get(elems);
                    ClrMSF_Profile_ElemInfo elem = elems.Find(e => e.GetLabel() == szElemLabel);
                    if (elem != null)
                    {
                        return elem.Get(dwItemType);
                    }
                }
            }
            return null;
        }
    }
}
