using System;
using System.Collections.Generic;
using System.IO;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Controller.Project.Native.DataOperation;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed;
using Db = Mileria.GXW3.Entity.Native.Database;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.Mainframe
{
    /// <summary>
    /// The project the suite works on, opened and made as the native host's project open and new
    /// project commands (not in the first commit) did: one Project root for every window.
    /// </summary>
    static class ProjectStart
    {
        /// <summary>The project file of a start with no argument, beside the saved component lists.</summary>
        public static string DefaultFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVIRIX", "SWnDN-GPPW3", "Project.gx3"); }
        }

        /// <summary>The work folder of a project file: the bodies' databases lie there.</summary>
        static string WorkFolder(string file)
        {
            return Path.ChangeExtension(file, ".work");
        }

        /// <summary>
        /// Opens the project file as the Project root, a file written by SaveElement through the
        /// entity layer's load; a file that does not exist yet gets a new project.
        /// </summary>
        public static IRoot Open(string file)
        {
            PutParameterTables();
            string work = WorkFolder(file);
            Directory.CreateDirectory(work);
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot project = File.Exists(file) ? provider.CreateRoot(file, work, "Project") : CreateNew(provider, work);
                // What the engine sets on the memory card parameter when the project opens: the
                // open CPU (a saved file does not hold it) and, in a project with none, the
                // parameter's data.
                var card = (IParameterInfo)project.FindFirstDescendant(Types.ParameterMemoryCard);
                Db.SetValue(Db.Get(((IElement)card).Id), "OpenCpuInfo", new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO(1));
                Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam held;
                if (card.GetParameterData(MemoryCardBootNode, out held) != 0)
                {
                    var boot = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();
                    boot.SetUInteger(0);
                    card.SetParameterData(MemoryCardBootNode, boot);
                }
                return project;
            }
        }

        /// <summary>
        /// A new project: the elements the Window menu's windows and dialogs read from an open
        /// project, for the first CPU of the hardware catalogue (207's HardwareInfo.xml).
        /// </summary>
        static IRoot CreateNew(EntityProvider provider, string work)
        {
            IRoot project = provider.CreateRoot("", work, "Project");
            IElement prj = provider.CreateElement(Types.Project, "Project", project);
            Db.SetValue(Db.Get(prj.Id), "PCType", 0x4802);
            Db.SetValue(Db.Get(prj.Id), "PCSeries", 1);
            Db.SetValue(Db.Get(prj.Id), "PCTypeString", "R08SFCPU");
            // The CPU parameter folder with the own CPU info. (No unit folder: its type number is
            // also the rotary cutter profile's, which the profile data list reads every element of
            // that number as. No system parameter folder either: the system parameter dialog finds
            // the CPU under the unit folder and the engine's pages for it, and with no folder it
            // shows nothing.)
            IElement cpus = provider.CreateElement(Types.ParameterInfo, "ParameterCpuFolder", project);
            Db.SetValue(Db.Get(provider.CreateElement(Types.ParameterOwnCpuInfo, "ParameterOwnCpuInfo", cpus).Id), "UnitName", "R08SFCPU");
            // The CPU's device settings (the PLC format controller makes the CPU parameter blocks of them).
            provider.CreateElement(Types.ParameterInfo, "DeviceSettings", cpus);
            // The CPU's memory card parameter, which the memory card dialog (244) edits.
            Db.SetValue(Db.Get(provider.CreateElement(Types.ParameterMemoryCard, "ParameterMemoryCard", cpus).Id), "UnitName", "R08SFCPU");
            IElement options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
            provider.CreateElement(OptionTypes.CommonOption, "Common", options);
            ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption)provider.CreateElement(OptionTypes.LadderOption, "Ladder", options))["ActiveCircuitEditMode"] = true;
            provider.CreateElement(OptionTypes.LabelOption, "Label", options);
            // The device comment option with the longest comment the editor keeps (the comment columns' 1024 characters).
            Db.SetValue(Db.Get(provider.CreateElement(OptionTypes.DeviceCommentOption, "DeviceComment", options).Id), "MaxDevCmntLength", 1024);
            provider.CreateElement(OptionTypes.StOption, "St", options);
            provider.CreateElement(OptionTypes.Option, "Sfc", options);
            provider.CreateElement(Types.ConvertData, "ConvertData", project);
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection, "PartsSelection", project);
            provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
            var bridge = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)provider.CreateElement(TreeTypes.ProjectAndTreeViewBridge, "Bridge", project);
            // The global label list, and its item in the navigation tree's global label folder.
            IElement global = provider.CreateElement(Types.GlobalLabel, "Global", provider.CreateElement(Types.GlobalLabelFolder, "Global Label", project));
            var globals = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView.GlobalLabelFolder)provider.CreateElement(TreeTypes.GlobalLabelFolder, "Global Label", project);
            IElement globalItem = provider.CreateElement(TreeTypes.UserFolder, "Global", globals);
            bridge.AddElements(global.Id, globalItem.Id);
            globals.SetSortIdList(new System.Collections.Generic.List<ulong> { globalItem.Id });
            provider.CreateElement(Types.DeviceComment, "COMMENT", provider.CreateElement(Types.DeviceCommentDataFolder, "Device Comment", project));
            var memory = (IDeviceMemoryEditor)provider.CreateElement(Types.DeviceMemory, "MAIN", provider.CreateElement(Types.DeviceMemoryFolder, "Device Memory", project));
            for (int pane = 0; pane < 2; pane++)
            {
                memory.SetDisplayType(pane, new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType16Bit, HexType = DisplayTypeData.HexType10 });
            }
            // The program file MAIN: the program MAIN in ladder (its storage holds the END row)
            // and the program ST in ST, each with its local labels (the ladder body with its tree item).
            IElement file = provider.CreateElement(Types.ProgramFile, "MAIN", provider.CreateElement(Types.ProgramFolder, "Program", project));
            foreach (POU_LANG_TYPE lang in new[] { POU_LANG_TYPE.LD, POU_LANG_TYPE.ST })
            {
                var pou = (IPou)provider.CreateElement(Types.PrgPou, lang == POU_LANG_TYPE.LD ? "MAIN" : "ST", file);
                pou.LangType = lang;
                ((ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", (IElement)pou)).LabelType = (int)Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE.LOCAL;
                IElement body = provider.CreateElement(lang == POU_LANG_TYPE.LD ? Types.LdBody : Types.StBody, "Body", (IElement)pou);
                if (body is ILdBody ld)
                {
                    bridge.AddElements(body.Id, provider.CreateElement(TreeTypes.LdBody, "Body", project).Id);
                    ld.InitializeLadderStorage();
                    // The display scale (100 %) the editor sizes its symbols by.
                    ld.DispScale = 100;
                }
            }
            provider.CreateElement(Types.FbFunFolder, "FB/FUN", project);
            // The functions folder, where the online operation dialogs keep their settings.
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder, "Functions", project);
            // The unit FB library, which the ST editor's auto-complete listens to.
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Library.Types.UnitFB, "UnitFB", project);
            provider.CreateElement(Types.StructureFolder, "Structured Data Types", project);
            return project;
        }

        /// <summary>The memory card parameter's one item (its boot operation) and node.</summary>
        const uint MemoryCardBootNode = 1;

        /// <summary>
        /// The screen tables of the memory card parameter in the parameter data engine, as the
        /// installed engine holds them: its group, shown by the simple parameter editor (267).
        /// </summary>
        static void PutParameterTables()
        {
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Boot setting", dwJumpItemID = MemoryCardBootNode },
            }, "R08SFCPU", "MemoryCard");
            var row = new ST_PARAM_WNDINFO_SIMPLE_ITEM();
            row.Clear();
            row.wGroupID = 1;
            row.dwItemID = row.dwNodeID = MemoryCardBootNode;
            row.szItemName = "Boot operation";
            row.wItemType = 0x0003;
            DataOperationEngine.Put("GetParameterDataSimpleItemInfoByOption", new List<ST_PARAM_WNDINFO_SIMPLE_ITEM> { row }, "R08SFCPU", "");
            ParameterDataEngine.Put(null, "GetWndInfo_PartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
            {
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 1, szDllName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll", szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl" },
            });
        }

        /// <summary>Starts the residents (212, 213, 214) over the open project, as the project open command does.</summary>
        public static void StartResidents()
        {
            foreach (string key in new[] { "Mileria.GXW3.Resident.Managed.LadderEditor.ILadderEditor", "Mileria.GXW3.Resident.Managed.ProgramStructure.IProgramStructure", "Mileria.GXW3.Resident.Managed.StEditor.IStEditor" })
            {
                IResident resident;
                if (new ServiceProvider().ProvideService(out resident, key))
                {
                    resident.InitializeResident();
                }
            }
        }

        /// <summary>Saves the Project root back to its file.</summary>
        public static bool Save(string file)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                return provider.SaveElement(file, provider.FindRoot("Project"));
            }
        }
    }
}
