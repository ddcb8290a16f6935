// The controller the PLC data operation's sub-dialogs (favourite setting, memory capacity
// calculation, comment setting, drive choice, RUN-write attention) are handed: the members they
// call. The PLC data operation dialog's controller and the offline memory capacity dialog's
// controller (243's MemoryCapacityCommonCtrl) both hand themselves to these same dialogs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Sub-dialogs hold only this interface, so either controller can be passed in; a member added
    /// here must be implemented by every class that implements the interface.
    /// </summary>
    public interface IPcReadWriteCtrl
    {
        string GetString(GXW3StringID id);
        void ChangeFontInControl(Control topcontrol);
        /// <summary>
        /// The check box array is passed by ref, so the callee may replace the caller's array as
        /// well as change the boxes in it; the bool reports success.
        /// </summary>
        bool GetFavoriteItem(ref CheckBox[] CheckBox);
        bool SetFavoriteItem(CheckBox[] CheckBox);
        bool GetDispItem(ref CheckBox[] CheckBox);
        bool SetDispItem(CheckBox[] CheckBox);
        void UpdateFavoriteBtnName();
        int GetSupportInfo(ulong ulDocId, ulong ulFuncId);
        bool CheckBootRun();
        bool IsSafetyProject();
        /// <summary>
        /// szCpuStr and uiExtCpuCode are ref, so values set by the callee come back to the caller
        /// alongside the uint result.
        /// </summary>
        uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode);
        bool DispBitmap(Label Ctrl, int sizeX, int sizeY, Color ColorStart, Color ColorEnd);
        bool GetCPUSerialNo(out string szCPUSerialNo);
        /// <summary>
        /// Returns three sizes for one drive; the free size is the only signed one, so it can hold
        /// a value below zero where the used and after-write sizes cannot.
        /// </summary>
        bool GetDriveCapacityInformation(bool bDispMode, int iDriveNo, ulong ulSDMemorySize, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulUseSize, out ulong ulAfterWriteSize, out long lFreeSize);
        bool GetMemoryCapacityCalcResultEntity(out int iDispUnit, out ulong ulSdMemorySize);
        void SetMemoryCapacityCalcResultEntity(int iDispUnit, ulong ulSdMemorySize);
        /// <summary>
        /// Both lists are ref, so the callee may fill the caller's lists or replace them outright.
        /// </summary>
        bool GetMemoryCapacityGridData(bool bIsOnline, ref List<PcReadWriteItemData> list, ref List<Tuple<MemoryIndex, ulong>> systemFileSizeList);
    }

    public partial class PLCDataOperationCommonCtrl : IPcReadWriteCtrl
    {
        /// <summary>
        /// These members are implemented explicitly, so they are reachable only through an
        /// IPcReadWriteCtrl reference; each forwards its arguments unchanged to the class's own
        /// method of the same name and signature.
        /// </summary>
        bool IPcReadWriteCtrl.DispBitmap(Label Ctrl, int sizeX, int sizeY, Color ColorStart, Color ColorEnd)
            => DispBitmap(Ctrl, sizeX, sizeY, ColorStart, ColorEnd);
        bool IPcReadWriteCtrl.GetCPUSerialNo(out string szCPUSerialNo) => GetCPUSerialNo(out szCPUSerialNo);
        bool IPcReadWriteCtrl.GetDriveCapacityInformation(bool bDispMode, int iDriveNo, ulong ulSDMemorySize, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulUseSize, out ulong ulAfterWriteSize, out long lFreeSize)
            => GetDriveCapacityInformation(bDispMode, iDriveNo, ulSDMemorySize, plcFileList, out ulUseSize, out ulAfterWriteSize, out lFreeSize);
        bool IPcReadWriteCtrl.GetMemoryCapacityCalcResultEntity(out int iDispUnit, out ulong ulSdMemorySize)
            => GetMemoryCapacityCalcResultEntity(out iDispUnit, out ulSdMemorySize);
        void IPcReadWriteCtrl.SetMemoryCapacityCalcResultEntity(int iDispUnit, ulong ulSdMemorySize)
            => SetMemoryCapacityCalcResultEntity(iDispUnit, ulSdMemorySize);
        bool IPcReadWriteCtrl.GetMemoryCapacityGridData(bool bIsOnline, ref List<PcReadWriteItemData> list, ref List<Tuple<MemoryIndex, ulong>> systemFileSizeList)
            => GetMemoryCapacityGridData(bIsOnline, ref list, ref systemFileSizeList);
    }
}
