using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Database = Mileria.GXW3.Entity.Native.Database;

// The controller members of the proxy, which the decompiler left out. They answer from the
// process-parts master (ProcessParts.xml beside this dll, read at each call; a master that can't
// be read gives ReadProcessPartsFileError), and add parts to the open project's tree. Names match
// without regard to case, as the project's FB names do.
namespace Mileria.GXW3.Controller.PartsSelection.Managed
{
    public partial class PartsSelectionControllerProxy
    {
        /// <summary>The master file's name, beside this dll.</summary>
        public const string MasterFileName = "ProcessParts.xml";

        public PartsSelectionControllerProxy()
        {
            m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.NativePartsSelectionService();
        }

        /// <summary>The parts of the master in file order; null when it can't be read.</summary>
        private static List<ProcessPartsInfoData> ReadMaster()
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(PartsSelectionControllerProxy).Assembly.Location), MasterFileName);
            var parts = new List<ProcessPartsInfoData>();
            try
            {
                var doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlElement e in doc.SelectNodes("/ProcessParts/Parts"))
                {
                    parts.Add(new ProcessPartsInfoData
                    {
                        szDataName = e.GetAttribute("DataName"),
                        lPouKind = ToInt(e.GetAttribute("PouKind")),
                        lReturnValueTypeId = ToInt(e.GetAttribute("ReturnValueType")),
                        szTagType = e.GetAttribute("TagType"),
                        szSupportTagType = e.GetAttribute("SupportTagType"),
                        szTagDataStructureType = e.GetAttribute("TagDataStructureType"),
                        szTitle = e.GetAttribute("Title"),
                        szDescription = e.GetAttribute("Description"),
                    });
                }
            }
            catch (System.Exception ex) when (ex is IOException || ex is XmlException || ex is UnauthorizedAccessException || ex is FormatException || ex is OverflowException)
            {
                return null;
            }
            return parts;
        }

        private static int ToInt(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text);
        }

        private static bool IsTagFb(ProcessPartsInfoData part)
        {
            return part.lPouKind == ProcessControlType.ProcessControlTypeTagFB;
        }

        private static ProcessPartsInfoData Find(List<ProcessPartsInfoData> parts, string name)
        {
            return parts.FirstOrDefault(p => string.Equals(p.szDataName, name, StringComparison.OrdinalIgnoreCase));
        }

        public virtual int GetAllProcessPartsInfo(out List<ProcessPartsInfoData> lstProcessPartsInfo)
        {
            lstProcessPartsInfo = ReadMaster();
            return lstProcessPartsInfo == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        /// <summary>The control modules: the master's tag FBs.</summary>
        public virtual int GetAllTagFBInfo(out List<ProcessPartsInfoData> lstProcessTagFBInfo)
        {
            List<ProcessPartsInfoData> parts = ReadMaster();
            lstProcessTagFBInfo = parts?.Where(IsTagFb).ToList();
            return parts == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        /// <summary>The part of that name; a record with an empty name when the master has none.</summary>
        public virtual int GetProcessPartsInfoByName(string szDataName, out ProcessPartsInfoData processPartsInfo)
        {
            List<ProcessPartsInfoData> parts = ReadMaster();
            processPartsInfo = (parts == null ? null : Find(parts, szDataName))
                ?? new ProcessPartsInfoData { szDataName = string.Empty, szTagType = string.Empty, szSupportTagType = string.Empty, szTagDataStructureType = string.Empty, szTitle = string.Empty, szDescription = string.Empty };
            return parts == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        public virtual int GetProcessPartsInfoForIntellisense(out List<ProcessPartsInfoForIntellisenseData> lstProcessPartsInfo)
        {
            List<ProcessPartsInfoData> parts = ReadMaster();
            lstProcessPartsInfo = parts?.Select(p => new ProcessPartsInfoForIntellisenseData
            {
                szDataName = p.szDataName,
                lPouKind = p.lPouKind,
                lReturnValueType = p.lReturnValueTypeId,
                szTitle = p.szTitle,
            }).ToList();
            return parts == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        /// <summary>The structure type of the tag data of a tag type; empty when no tag FB has that tag type.</summary>
        public virtual void GetProcessPartsStructureType(string szTagType, out string szStructureType)
        {
            ProcessPartsInfoData part = ReadMaster()?.Where(IsTagFb)
                .FirstOrDefault(p => string.Equals(p.szTagType, szTagType, StringComparison.OrdinalIgnoreCase));
            szStructureType = part == null ? string.Empty : part.szTagDataStructureType;
        }

        /// <summary>The tag types of the tag FBs, each once, in the master's order.</summary>
        public virtual int GetAllTagType(out List<string> lstTagTypeList)
        {
            List<ProcessPartsInfoData> parts = ReadMaster();
            lstTagTypeList = parts?.Where(p => IsTagFb(p) && !string.IsNullOrEmpty(p.szTagType))
                .Select(p => p.szTagType).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return parts == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        /// <summary>Whether the part of that name is a control module (a tag FB of the master).</summary>
        public virtual int IsProcessControlFB(string strDataName, out bool bResult)
        {
            List<ProcessPartsInfoData> parts = ReadMaster();
            ProcessPartsInfoData part = parts == null ? null : Find(parts, strDataName);
            bResult = part != null && IsTagFb(part);
            return parts == null ? ResultCode.ReadProcessPartsFileError : ResultCode.Success;
        }

        /// <summary>
        /// Adds the master's part of that name to the open project's FB folder, as an FB with its
        /// process control kind and tag type; true when the project holds it afterwards.
        /// </summary>
        public virtual bool AddProcessParts(string strPartsName)
        {
            ProcessPartsInfoData part = ReadMaster() is List<ProcessPartsInfoData> parts ? Find(parts, strPartsName) : null;
            if (part == null)
            {
                return false;
            }
            return AddToProject(Types.FbFunFolder, Types.FbPou, part.szDataName, node =>
            {
                Database.SetValue(node, "ProcessControlType", part.lPouKind);
                Database.SetValue(node, "UseTagFB", IsTagFb(part));
                Database.SetValue(node, "TagType", part.szTagType);
            });
        }

        /// <summary>
        /// Adds the structure of that name, the tag data structure type of a tag FB of the master,
        /// to the open project's structure folder; true when the project holds it afterwards.
        /// </summary>
        public virtual bool AddProcessPartsStructure(string strStructureName)
        {
            ProcessPartsInfoData part = ReadMaster()?.Where(IsTagFb)
                .FirstOrDefault(p => string.Equals(p.szTagDataStructureType, strStructureName, StringComparison.OrdinalIgnoreCase));
            if (part == null)
            {
                return false;
            }
            return AddToProject(Types.StructureFolder, Types.StructureData, part.szTagDataStructureType, node => { });
        }

        private static bool AddToProject(uint folderType, uint type, string name, Action<Mileria.GXW3.Entity.Native.Node> setValues)
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.FindRoot(RootNames.Project);
                IElement folder = project?.FindFirstDescendant(folderType);
                if (folder == null)
                {
                    return false;
                }
                if (folder.FindChildren(type, false).Any(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
                IElement added = provider.CreateElement(type, name, folder);
                if (added == null)
                {
                    return false;
                }
                setValues(Database.Get(added.Id));
                return true;
            }
        }
    }
}
