// Stand-in for the native MSF profile database (the profiles the engine loads by path): each profile
// is kept in this process under its path, with its file version, its sections, their parts, the
// parts' elements and the labels, comments and texts of these records. A profile opened under a
// path nobody filled is empty. The records are ProfileAnalyzerNative's.
using System;
using System.Collections.Generic;
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.ProfileAnalyzer
{
    public static unsafe class ProfileDatabase
    {
        private static readonly Dictionary<string, IntPtr> s_Profiles = new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<IntPtr, List<IntPtr>> s_Children = new Dictionary<IntPtr, List<IntPtr>>();
        private static readonly Dictionary<IntPtr, string> s_Labels = new Dictionary<IntPtr, string>();
        private static readonly Dictionary<IntPtr, string> s_Comments = new Dictionary<IntPtr, string>();
        private static readonly Dictionary<IntPtr, string> s_Texts = new Dictionary<IntPtr, string>();

        /// <summary>The profile kept under the path; a new empty one when there is none yet.</summary>
        public static CMSF_Profile_ProfileData* Open(string path)
        {
            lock (s_Profiles)
            {
                if (!s_Profiles.TryGetValue(path, out IntPtr profile))
                {
                    profile = (IntPtr)CppHeap.New(1);
                    s_Profiles.Add(path, profile);
                }
                return (CMSF_Profile_ProfileData*)profile;
            }
        }

        public static void SetFileVersion(CMSF_Profile_ProfileData* profile, string version) => SetText(profile, version);

        public static string GetFileVersion(CMSF_Profile_ProfileData* profile) => GetText(profile);

        public static CMSF_Profile_SectionInfo* AddSection(CMSF_Profile_ProfileData* profile, uint type, string label, string comment)
        {
            CMSF_Profile_SectionInfo* section = ProfileAnalyzerNative.NewSection(type);
            Add(profile, section, label, comment);
            return section;
        }

        public static CMSF_Profile_PartInfo* AddPart(CMSF_Profile_SectionInfo* section, uint type, string label, string comment)
        {
            CMSF_Profile_PartInfo* part = ProfileAnalyzerNative.NewPart(section, type);
            Add(section, part, label, comment);
            return part;
        }

        public static CMSF_Profile_PartInfo_Condition* AddCondition(CMSF_Profile_SectionInfo* section, uint type, string label, uint conditionNumber, uint resultNumber)
        {
            CMSF_Profile_PartInfo_Condition* part = ProfileAnalyzerNative.NewCondition(section, type, conditionNumber, resultNumber);
            Add(section, part, label, null);
            return part;
        }

        public static CMSF_Profile_ElemInfo* AddElem(CMSF_Profile_PartInfo* part, int size, string label)
        {
            CMSF_Profile_ElemInfo* elem = ProfileAnalyzerNative.NewElem(part, size);
            Add(part, elem, label, null);
            return elem;
        }

        /// <summary>A condition record of its own, copied from the part, with the part's label and elements.</summary>
        public static CMSF_Profile_PartInfo_Condition* CopyCondition(CMSF_Profile_PartInfo* part)
        {
            CMSF_Profile_PartInfo_Condition* copy = (CMSF_Profile_PartInfo_Condition*)CppHeap.New((uint)sizeof(CMSF_Profile_PartInfo_Condition));
            *copy = *(CMSF_Profile_PartInfo_Condition*)part;
            lock (s_Profiles)
            {
                foreach (IntPtr elem in GetChildren(part))
                {
                    Add(copy, (void*)elem, null, null);
                }
                s_Labels[(IntPtr)copy] = GetLabel(part);
            }
            return copy;
        }

        /// <summary>An item record of its own, copied from the item with its text and values; ReleaseItem frees it.</summary>
        public static CMSF_Profile_ItemInfo* CopyItem(CMSF_Profile_ItemInfo* item)
        {
            CMSF_Profile_ItemInfo* copy = (CMSF_Profile_ItemInfo*)CppHeap.New((uint)sizeof(CMSF_Profile_ItemInfo));
            *copy = *item;
            lock (s_Profiles)
            {
                foreach (IntPtr value in GetChildren(item))
                {
                    Add(copy, (void*)value, null, null);
                }
                if (s_Texts.TryGetValue((IntPtr)item, out string text))
                {
                    s_Texts[(IntPtr)copy] = text;
                }
            }
            return copy;
        }

        /// <summary>Frees an item made by CopyItem (the data list stays with the item it was copied from).</summary>
        public static void ReleaseItem(CMSF_Profile_ItemInfo* copy)
        {
            Forget(copy);
            CppHeap.Free(copy);
        }

        /// <summary>Forgets a record's label, comment, text and children, as the record is destroyed.</summary>
        public static void Forget(void* record)
        {
            lock (s_Profiles)
            {
                s_Children.Remove((IntPtr)record);
                s_Labels.Remove((IntPtr)record);
                s_Comments.Remove((IntPtr)record);
                s_Texts.Remove((IntPtr)record);
            }
        }

        /// <summary>Adds one of the values of a multiple-value item.</summary>
        public static void AddMultipleValue(CMSF_Profile_ItemInfo* item, CMSF_Profile_ItemInfo* value) => Add(item, value, null, null);

        /// <summary>Sets a record's text (an item's data as the profile writes it).</summary>
        public static void SetText(void* record, string text)
        {
            lock (s_Profiles)
            {
                s_Texts[(IntPtr)record] = text;
            }
        }

        public static string GetText(void* record) => Find(s_Texts, record) ?? string.Empty;

        public static string GetLabel(void* record) => Find(s_Labels, record) ?? string.Empty;

        public static string GetComment(void* record) => Find(s_Comments, record) ?? string.Empty;

        /// <summary>The records added under the record (sections of a profile, parts of a section, ...), in order.</summary>
        public static List<IntPtr> GetChildren(void* record)
        {
            lock (s_Profiles)
            {
                return s_Children.TryGetValue((IntPtr)record, out List<IntPtr> children) ? new List<IntPtr>(children) : new List<IntPtr>();
            }
        }

        private static void Add(void* parent, void* child, string label, string comment)
        {
            lock (s_Profiles)
            {
                if (!s_Children.TryGetValue((IntPtr)parent, out List<IntPtr> children))
                {
                    children = new List<IntPtr>();
                    s_Children.Add((IntPtr)parent, children);
                }
                children.Add((IntPtr)child);
                if (label != null)
                {
                    s_Labels[(IntPtr)child] = label;
                }
                if (comment != null)
                {
                    s_Comments[(IntPtr)child] = comment;
                }
            }
        }

        private static string Find(Dictionary<IntPtr, string> table, void* record)
        {
            lock (s_Profiles)
            {
                return table.TryGetValue((IntPtr)record, out string text) ? text : null;
            }
        }
    }
}
