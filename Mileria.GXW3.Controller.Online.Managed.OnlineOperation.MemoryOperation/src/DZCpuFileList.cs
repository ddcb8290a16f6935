/*
 * Plain data holders for a CPU drive's file listing: series and type codes, a count, and per-file
 * records of names, tree type, size and title.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation
{
    public class DZCpuFileInfo
    {
        public string bstrFileName;

        public string bstrDataName;

        public ushort wFileTypeForTree;

        public int lFileSize;

        public string bstrTitle;
    }

    public class DZCpuFileList
    {
        public int lCpuSeries;

        public int lCpuType;

        /// <summary>
        /// Kept apart from the list; nothing here derives it from the list length.
        /// </summary>
        public int lFileInfoCount;

        public List<DZCpuFileInfo> listCpuFileInfo;

        public DZCpuFileList()
        {
            lCpuSeries = 0;
            lCpuType = 0;
            lFileInfoCount = 0;
            listCpuFileInfo = new List<DZCpuFileInfo>();
        }
    }
}
