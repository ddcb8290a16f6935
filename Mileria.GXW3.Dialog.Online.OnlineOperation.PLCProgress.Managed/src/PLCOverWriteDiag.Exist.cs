using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    // IPLCOverWrite declares IsExsitFileForRead and CreateShowForRead calls it; the first commit
    // holds no body. It asks the online operation service for the PLC's files of that type.
    public partial class PLCOverWriteDiag
    {
        /// <summary>Highest drive number of the PLC's file list (program memory 0 to data memory 4).</summary>
        private const int LastDriveNo = 4;

        public bool IsExsitFileForRead(string DataName, ushort usFileType)
        {
            ICommonOperationController controller;
            if (!new ServiceProvider().ProvideService(out controller) || controller == null)
            {
                return false;
            }
            int returnCode;
            controller.SetPlcFileListType(0, 0, usFileType, out returnCode);
            for (int drive = 0; drive <= LastDriveNo; drive++)
            {
                var files = new List<DZFileListDum>();
                int count;
                controller.GetAllPlcFileList(0, 0, drive, files, out count, out returnCode);
                if (files.Exists(f => f.wFileType == usFileType && string.Equals(f.wcFileName, DataName, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
