using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>
    /// The members the intelligent parameter window (084) calls to hand the profile's settings to the
    /// project database: every section's parts and their settings, and the size of a data type.
    /// </summary>
    public partial class ClrMSF_Profile_SectionInfo
    {
        /// <summary>Adds all of the section's parts to the list, in profile order.</summary>
        public unsafe void Get(List<ClrMSF_Profile_PartInfo> vecPartInfo)
        {
            foreach (IntPtr part in ProfileDatabase.GetChildren(m_Native))
            {
                ClrMSF_Profile_PartInfo partInfo = new ClrMSF_Profile_PartInfo();
                partInfo.SetNative((CMSF_Profile_PartInfo*)part);
                vecPartInfo.Add(partInfo);
            }
        }
    }

    public partial class ClrMSF_Profile_ItemInfo
    {
        private static readonly Dictionary<string, uint> s_DataSizes = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase)
        {
            { "BYTE", 1 }, { "WORD", 2 }, { "INT", 2 }, { "UINT", 2 },
            { "DWORD", 4 }, { "DINT", 4 }, { "UDINT", 4 }, { "REAL", 4 }, { "FLOAT", 4 },
            { "LWORD", 8 }, { "LINT", 8 }, { "ULINT", 8 }, { "LREAL", 8 }, { "DOUBLE", 8 },
        };

        /// <summary>Size in bytes of one value of the data type; 0 for a bit or an unknown type.</summary>
        public uint GetDataSize(string szDataType)
        {
            uint size;
            return s_DataSizes.TryGetValue((szDataType ?? string.Empty).Trim(), out size) ? size : 0;
        }
    }

    public partial class ClrMSF_Profile_ProfileData
    {
        /// <summary>
        /// One entry per setting (element) of every part: part label, label, first array index and the
        /// size of the data type among its items; the map gives each part label its section label.
        /// </summary>
        public void GetProfileData(ref List<STINTELLIUNITCOMMIFDATA> vecCommIFData, ref Dictionary<string, string> mapPartLabel)
        {
            foreach (uint sectionType in SectionTypes())
            {
                List<ClrMSF_Profile_SectionInfo> sections = new List<ClrMSF_Profile_SectionInfo>();
                Get(sectionType, sections);
                foreach (ClrMSF_Profile_SectionInfo section in sections)
                {
                    List<ClrMSF_Profile_PartInfo> parts = new List<ClrMSF_Profile_PartInfo>();
                    section.Get(parts);
                    foreach (ClrMSF_Profile_PartInfo part in parts)
                    {
                        string partLabel = part.GetPartLabel();
                        mapPartLabel[partLabel] = section.GetSectionLabel();
                        List<ClrMSF_Profile_ElemInfo> elems = new List<ClrMSF_Profile_ElemInfo>();
                        part.Get(elems);
                        foreach (ClrMSF_Profile_ElemInfo elem in elems)
                        {
                            STINTELLIUNITCOMMIFDATA data = new STINTELLIUNITCOMMIFDATA();
                            data.czPartLabel = partLabel;
                            data.czLabel = elem.GetLabel();
                            data.nDataArrayIndexX = 1;
                            List<ClrMSF_Profile_ItemInfo> items = new List<ClrMSF_Profile_ItemInfo>();
                            elem.Get(items);
                            foreach (ClrMSF_Profile_ItemInfo item in items)
                            {
                                uint size = item.GetDataSize(item.GetRawData());
                                if (size != 0)
                                {
                                    data.iDataSize = (int)size;
                                    break;
                                }
                            }
                            vecCommIFData.Add(data);
                        }
                    }
                }
            }
        }

        /// <summary>The distinct section types of the profile, in profile order.</summary>
        private unsafe List<uint> SectionTypes()
        {
            List<uint> types = new List<uint>();
            foreach (IntPtr section in ProfileDatabase.GetChildren(GetNative()))
            {
                uint type = ((CMSF_Profile_SectionInfo*)section)->m_ItemType;
                if (!types.Contains(type))
                {
                    types.Add(type);
                }
            }
            return types;
        }
    }
}
