// This dialog's controller handed to the PLC data operation dialog's sub-dialogs (part 274's
// favourite setting, memory capacity calculation, comment setting, drive choice and RUN-write
// attention dialogs), which take IPcReadWriteCtrl: the members this controller holds with another
// accessibility or with this part's own drive enum are passed through here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using PcReadWriteCtrl = Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl : PcReadWriteCtrl.IPcReadWriteCtrl
    {
        int PcReadWriteCtrl.IPcReadWriteCtrl.GetSupportInfo(ulong ulDocId, ulong ulFuncId) => GetSupportInfo(ulDocId, ulFuncId);

        bool PcReadWriteCtrl.IPcReadWriteCtrl.DispBitmap(Label Ctrl, int sizeX, int sizeY, Color ColorStart, Color ColorEnd)
            => DispBitmap(Ctrl, sizeX, sizeY, ColorStart, ColorEnd);

        bool PcReadWriteCtrl.IPcReadWriteCtrl.GetCPUSerialNo(out string szCPUSerialNo) => GetCPUSerialNo(out szCPUSerialNo);

        /// <summary>The capacities come from the project (offline); the controller's file list
        /// the online dialog passes is not read.</summary>
        bool PcReadWriteCtrl.IPcReadWriteCtrl.GetDriveCapacityInformation(bool bDispMode, int iDriveNo, ulong ulSDMemorySize, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulUseSize, out ulong ulAfterWriteSize, out long lFreeSize)
            => GetDriveCapacityInformation(bDispMode, iDriveNo, ulSDMemorySize, out ulUseSize, out ulAfterWriteSize, out lFreeSize);

        bool PcReadWriteCtrl.IPcReadWriteCtrl.GetMemoryCapacityCalcResultEntity(out int iDispUnit, out ulong ulSdMemorySize)
            => GetMemoryCapacityCalcResultEntity(out iDispUnit, out ulSdMemorySize);

        void PcReadWriteCtrl.IPcReadWriteCtrl.SetMemoryCapacityCalcResultEntity(int iDispUnit, ulong ulSdMemorySize)
            => SetMemoryCapacityCalcResultEntity(iDispUnit, ulSdMemorySize);

        /// <summary>The drives of both enums share their numbers (program memory 0, SD card 2,
        /// device memory 3, data memory 4).</summary>
        bool PcReadWriteCtrl.IPcReadWriteCtrl.GetMemoryCapacityGridData(bool bIsOnline, ref List<PcReadWriteItemData> list, ref List<Tuple<PcReadWriteCtrl.MemoryIndex, ulong>> systemFileSizeList)
        {
            List<Tuple<MemoryIndex, ulong>> sizes = new List<Tuple<MemoryIndex, ulong>>();
            bool bResult = GetMemoryCapacityGridData(bIsOnline, ref list, ref sizes);
            systemFileSizeList.Clear();
            foreach (Tuple<MemoryIndex, ulong> size in sizes)
            {
                systemFileSizeList.Add(new Tuple<PcReadWriteCtrl.MemoryIndex, ulong>((PcReadWriteCtrl.MemoryIndex)(int)size.Item1, size.Item2));
            }
            return bResult;
        }
    }
}
