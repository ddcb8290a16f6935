// Missing from this assembly's files: the contracts between the parameter window (EditorControl,
// the link items ParameterItemInfoLink*) and the editors it hosts, written from their calls and
// from the editors that implement them (PartsEditorModalDialogControl here, SimpleParameterControl
// in 267, the channel/parts editors in 269).
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>The editor that fills the parameter window's edit area (one per setting page).</summary>
    public interface IBaseEditorControl
    {
        bool InitializeControl(ulong llElementID);
        void TerminateControl();
        bool IsModified();
        void Copy();
        void Cut();
        void Paste();
        void RestoreDefaultValue(ushort wGroupID);
        bool CheckEditValue(ushort wGroupID);
        bool ApplyEditValue();
        void RestoreEditOperation(OperationData operationData);
        void ActiveParameter(ParamEventArgs args);
        void JumpCursor(uint dwItemID);
        ushort CheckCategoryStatus(ushort wCategoryID);
        void UpdateWindow(ParamEventArgs args);
        bool GetParameterInfo(out List<ParameterItemInfo> ItemInfoList);
        bool GetItemInfo_NodeID(uint dwNodeID, out ParameterItemInfo itemInfo);
        void SwitchingShowGroup(ushort wGroupID, bool bShowBaseEditor = true);
        bool SwitchingCheckParameter(ushort wGroupID);
        int OnUpdateMenu(MenuType type);
        void ItemChanged(ItemChangeEventArgs ItemChangeArgs);
        PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo);
        bool CheckCanOpenNetCompositionDlg();
        bool OpenNetCompositionDlg();
    }

    /// <summary>An editor opened from a link item of the parameter grid.</summary>
    public interface IPartsEditorControl
    {
        bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID);
        bool RestoreDefaultValue(ref OperationData OperationData);
        bool ApplyEditValue();
        bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker);
        bool RegistEditValue(CheckerAccessor Checker);
        bool IsModified();
        bool IsDefaultValue(bool bSubWnd = false);
        void ActiveParameter(ParamEventArgs args);
        ushort CheckDataStatus(bool bSubWnd = false);
        PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl);
        PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl);
        void ShowSubWindow(Control ParentControl);
        bool IsIncludeNodeID(uint dwNodeID);
        void RestoreEditOperation(OperationData OperationData);
        void SetBinaryData(ref byte[] binary, uint dwBinarySize);
        void UpdateWindow(ParamEventArgs args);
        void Copy();
        void Cut();
        void Paste();
    }

    /// <summary>A link editor shown in a sub window that is ended explicitly.</summary>
    public interface IPartsEditorLinkTransferControl : IPartsEditorControl
    {
        void TerminateControl();
    }

    /// <summary>A link editor holding several items, restored one item at a time.</summary>
    public interface IPartsEditorMultiLinkControl : IPartsEditorControl
    {
        bool RestoreDefaultValue(ref OperationData OperationData, uint dwItemID);
    }

    /// <summary>A link editor initialized for one item of a device link.</summary>
    public interface IInitializeControlDeviceLink
    {
        bool InitializeControlDevice(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID, uint dwItemID);
    }

    /// <summary>A dialog-type link editor initialized for one item.</summary>
    public interface IPartsEditorDialogControlFXV
    {
        bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID, uint dwItemID);
    }

    /// <summary>A link editor that may be unavailable (its link then does nothing).</summary>
    public interface IAvailabilityConfirmation
    {
        bool IsAvailable();
    }

    /// <summary>One device range edited in the device/label memory area editor.</summary>
    public interface IDevRangeItemInfoRange
    {
        uint DevCode { get; }
        string DevName { get; }
        uint DevPoint { get; }
        double InputUnit { get; }
        ushort LotPoint { get; }
        ushort Radix { get; }
    }

    /// <summary>One latch range of a device.</summary>
    public interface ILatchRangeData
    {
        uint DeviceCode { get; set; }
        uint DevBeginNo { get; set; }
        uint DevPoint { get; set; }
        bool LatchAttr { get; set; }
    }

    /// <summary>The device/label memory area editor reached from a simple-setting link.</summary>
    public interface ISimpleSettingRangeControlDeviceLink
    {
        List<IDevRangeItemInfoRange> CollectEdittingDeviceRangeValue();
        List<ILatchRangeData> CollectEdittingLatchDeviceRange(uint dwDeviceCode);
        void SetValueDevicePoint(uint dwDeviceCode, uint dwDevicePoint);
        void SetValueLatchDeviceRange(List<ILatchRangeData> LatchRangeDataList);
        int GetDefaultDevicePoint(uint dwDeviceCode);
        List<ILatchRangeData> GetDefaultLatchDeviceRange(uint dwDeviceCode);
    }

    /// <summary>A parameter item as the editors hand it out.</summary>
    public interface IParameterItemInfo
    {
    }
}
