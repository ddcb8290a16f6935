using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>The memory dump file loading the dump filter calls (not in the first commit).</summary>
    public partial class MemoryDumpDataAdapter
    {
        /// <summary>
        /// Opens the memory dump file <paramref name="path"/> in the project's memory dump element
        /// and selects the program (local view) and file register the filter names; the element's
        /// program and file register names are handed back for the filter's lists. A newly chosen
        /// file clears the results of the previous one. False when the file or the element is
        /// missing.
        /// </summary>
        public bool LoadMemoryDumpResultData(string path, bool isLocal, bool isMemoryDumpFileChange, bool isChangeHeadLabel,
                                             string programName, string fileRegisterName,
                                             ref List<string> programList, ref List<string> fileRegisterList)
        {
            IMemoryDump memoryDump = GetMemoryDumpElement();
            if (memoryDump == null || string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }

            if (isMemoryDumpFileChange)
            {
                ClearMemoryDumpResultData(true);
                memoryDump.SetOpeningMemoryDumpFile(path);
            }

            memoryDump.SetSelectedProgramFileName(isLocal ? (programName ?? string.Empty) : string.Empty);
            memoryDump.SetSelectedFileRegisterName(fileRegisterName ?? string.Empty);

            programList = programList ?? new List<string>();
            fileRegisterList = fileRegisterList ?? new List<string>();
            memoryDump.GetProgramFileNames(programList);
            memoryDump.GetFileRegisterNames(fileRegisterList);
            return true;
        }
    }
}
