using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>Called after the ladder storage of a body changed: the body, the block changed
    /// (null for a batch of blocks) and how it changed.</summary>
    public delegate void LadderStorageChangeCallBack(ulong elementId, Id blockId, ModificationType modificationType);

    /// <summary>Called when the ladder storage of a body commits its changes.</summary>
    public delegate void LadderStorageCommitCallBack();

    /// <summary>The kind of master-control range a ladder storage keeps (MC, MCR and their inner MC).</summary>
    public enum McMcrMngKind
    {
        Mc,
        Mcr,
        Mci,
        // The ladder editor's MC/MCR range lists (089): none chosen yet, the merged and both lists.
        Undefined,
        Merge,
        BOTH,
    }

    /// <summary>The direction blocks are read from a ladder body.</summary>
    public enum SearchDirection
    {
        Forward,
        Backward,
        // The ladder editor's reads (089): both ways, and from the index given on.
        BOTH,
        AfterIndex,
        // The resident ladder editor's (212) search, appended.
        SearchByMIU,
    }

    /// <summary>The variable group of a label row.</summary>
    public enum VARTYPE_GROUP
    {
        V_SIMPLE,
        V_STRUCT,
        V_FB,
        V_ALIAS,
        /// <summary>The names the data type selection dialog gives the groups.</summary>
        Basic = V_SIMPLE,
        Structure = V_STRUCT,
        FunType = V_FB,
    }

    /// <summary>The state of a label row.</summary>
    public enum ROW_STATE
    {
        NORMAL,
        ADDED,
        UPDATED,
        DELETED,
    }

    /// <summary>The language of a program unit.</summary>
    public enum POU_LANG_TYPE
    {
        LD,
        ST,
        SFC,
        FBD,
        /// <summary>No one language: a page that shows POUs of every language.</summary>
        ALL,
        /// <summary>A program kept whole, not split by step (the unit diagnostics' jump looks its body up by id).</summary>
        SCL,
    }

    /// <summary>The edit mode of a ladder body.</summary>
    public enum LD_MODE_TYPE
    {
        READ,
        WRITE,
        MONITOR,
        LD_READONLYMODE,
        LD_READONLYMODE_FOR_SYSTEM,
        // The modes of another version the ladder editor (089) sets and tests: input modes (simple,
        // ST, PI, ladder kinds), read modes, online/monitor edit modes, the print/comparison views'
        // modes, and the row states its renderers draw; numbered on from the last one above.
        SIMPLE,
        LMT_ST,
        OFFLN_MON,
        O_S_MON,
        MODE_TYPE_BACK_READ,
        MODE_TYPE_SCREEN_READ,
        MODE_TYPE_DIRECT_READ,
        MONITOR_RECOVERY,
        EDIT,
        Offline,
        OnlineEdit,
        OnlineEdit_Monitor,
        LD_MODE_ONLINE_READ,
        LD_MODE_ONLINE_WRITE,
        MONITOR_READ_MODE,
        MONITOR_WRITE_MODE,
        ST,
        PI,
        MELSEC,
        MELSEC_ST,
        UNKNOWN,
        MONITOR_READONLY,
        LD,
        ROUND_LD,
        LD_MODE_TYPE_LADDER_SIMULATOR,
        FUNCTION,
        CIRCUIT_TYPE,
        WATCH,
        COMMENT_EDIT,
        RESULT,
        PROCEDURE_MONITOR,
        RISS,
        MIX,
        RISM,
        DISP_DATA_EDIT,
        DISP_DATA_EDIT_MONITOR,
        READ_ONLY_EDIT_MONITOR,
        DELETE,
        RETRIEVAL_EDIT,
        RETRIEVAL_VIEW_EDIT,
    }

    /// <summary>How label names are shown in a ladder body.</summary>
    public enum LABEL_NAME_DISP_TYPE
    {
        LABEL,
        DEVICE,
    }

    /// <summary>The key of one setting of an intelligent unit's data table.</summary>
    public struct IntelliUnitDataKey
    {
        public int iCategoryID;
        public string strPartLabel;
        public string strLabel;
        public int nDataArrayIndexX;
        public int nDataArrayIndexY;
        public int iRangeArrayIndexX;

        public IntelliUnitDataKey(string strPartLabel, string strLabel, int nDataArrayIndexX, int nDataArrayIndexY, int iRangeArrayIndexX, int iCategoryID)
        {
            this.strPartLabel = strPartLabel;
            this.strLabel = strLabel;
            this.nDataArrayIndexX = nDataArrayIndexX;
            this.nDataArrayIndexY = nDataArrayIndexY;
            this.iRangeArrayIndexX = iRangeArrayIndexX;
            this.iCategoryID = iCategoryID;
        }
    }

    /// <summary>One setting of an intelligent unit.</summary>
    public struct IntelliUnitData
    {
        public IntelliUnitDataKey stDataKey;
        public string strData;
        public string strDataDefault;
        public string strAssign;
        public int nDataSize;
        public int nParamGroup;
        public int nUnsignedFlg;
        public int nDataType;
        public int nby_Access;

        public IntelliUnitData(string strData, string strDataDefault, string strAssign, string strPartLabel, string strLabel,
            int nDataArrayIndexX, int nDataArrayIndexY, int nDataSize, int nParamGroup, int nDataType, int nby_Access, int iCategoryID)
        {
            this.stDataKey = new IntelliUnitDataKey(strPartLabel, strLabel, nDataArrayIndexX, nDataArrayIndexY, 0, iCategoryID);
            this.strData = strData;
            this.strDataDefault = strDataDefault;
            this.strAssign = strAssign;
            this.nDataSize = nDataSize;
            this.nParamGroup = nParamGroup;
            this.nUnsignedFlg = 0;
            this.nDataType = nDataType;
            this.nby_Access = nby_Access;
        }

        /// <summary>A copy of another setting.</summary>
        public IntelliUnitData(IntelliUnitData other)
        {
            this = other;
        }
    }

    /// <summary>The range allowed for one setting of an intelligent unit.</summary>
    public struct IntelliRangeData
    {
        public IntelliUnitDataKey stDataKey;
        public ulong ullMin;
        public ulong ullMax;
        public string strDataDefault;
    }

    /// <summary>A setting handed between an intelligent unit's database and its profile.</summary>
    public struct STINTELLIUNITCOMMIFDATA
    {
        public string strPartLabel;
        public string strLabel;
        public string strData;
        /// <summary>The same setting as the profile image names it (part label, label, array index, data size).</summary>
        public string czPartLabel;
        public string czLabel;
        public int nDataArrayIndexX;
        public int iDataSize;
    }

    /// <summary>The auto-refresh dialog's settings of a unit.</summary>
    public struct AUTO_REFRESH_DIALOG_DATA
    {
        public bool bEnblBuffPerDev;
        public string strUserDevice;
    }

    public interface IParameterFolder : IProjectData
    {
    }

    public interface IReferenceLabelParameter : IProjectData
    {
        /// <summary>Gives the label this parameter refers to the comment given.</summary>
        void UpdateLabelComment(string comment);
        /// <summary>The type (definition) name of the label this parameter refers to.</summary>
        string GetLabelTypeName();
        /// <summary>Confirms the compile status of the referred label before its edits are applied.</summary>
        void ConfirmLabelCompileStatus();
        /// <summary>Drops the label update data kept since ConfirmLabelCompileStatus (the edits were not saved).</summary>
        void ReleaseLabelUpdateData();
    }

    public interface IPVDParameterBase : IProjectData
    {
    }

    /// <summary>Keeps shared objects alive while it is not disposed.</summary>
    public interface IRefCountObjectRetainScope : IDisposable
    {
    }

    /// <summary>The storage of a function block diagram body.</summary>
    public interface IFbdStorage : IDisposable
    {
    }

    /// <summary>Handler for the events of an ST program's storage (changed, syntax errors, CRC update).</summary>
    public delegate void StStorageEventHandler(object sender, Dictionary<string, string> args);

    /// <summary>The storage of a structured-text body's program.</summary>
    public interface IStStorage : IDisposable
    {
        /// <summary>Symbols by text position (row &lt;&lt; 32 | column): name, kind, used type, access type, length.</summary>
        object IndexingData { get; set; }
        ulong ElementId { get; set; }
        object RelationData { get; }
        object DataflowRelationData { get; }
        void Open();
        void Close();
        void Commit();
        [return: MarshalAs(UnmanagedType.U1)]
        bool Save();
        string GetProgramSource();
        void SetProgramSource(string stProgram);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ExistsDatabase();
        /// <summary>The document the storage holds the program in.</summary>
        object DataSource { get; }
        /// <summary>Whether names follow label changes (label auto-sync).</summary>
        bool AutoSyncWithLabel { set; }
        event EventHandler IndexingDataChanged;
        event QueryDeviceOrLabelEventHandler QueryDeviceOrLabel;
        event QueryArgumentListEventHandler QueryArgumentList;
        void RemoveLineIndicators(HashSet<string> names);
        /// <summary>Clears the marks of the lines changed since the text was loaded (after a save).</summary>
        void ClearLineModificationMarking();
    }

    /// <summary>A structured-text program body.</summary>
    public interface IStBody : IBody
    {
        IStStorage GetStStorage();
        /// <summary>The ST parser's symbol table of the body's text (null until parsed).</summary>
        object IndexingData { get; }
        /// <summary>The project's work folder, where the body's ST file lies.</summary>
        string GetWorkAreaPath();
        /// <summary>The body's program text (the ladder editor, 089, writes an IST block's text back).</summary>
        string ProgramSource { get; set; }
        void ChangeSecurityInfo();
        string GetStFileName();
        string GetPasswordForCrypt();
        string GetPasswordSaltForCrypt();
        int GetTopRow();
        void SetTopRow(int topRow);
        List<int> GetCollapses();
        void SetCollapses(List<int> collapses);
        List<int> GetBookmarks();
        void SetBookmarks(List<int> bookmarks);
        /// <summary>The service key of the converter between the body's symbol positions and text positions.</summary>
        string PositionConverterKey { get; }
        /// <summary>Whether the ST window monitors bits (BOOL values shown as highlights).</summary>
        bool GetBitMonitorMode();
        void SetBitMonitorMode(bool bBitMonitorMode);
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    /// <summary>An item of the navigation tree that opens a work window.</summary>
    public interface ITreeViewItem : IElement
    {
        string DispDataName { get; }
        string GetPluginName();
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDockingFlag();
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.WorkWindow
{
    /// <summary>The work-window settings of a diagram editor.</summary>
    public interface IDiagram : IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>A result of a comparison: an element of the result tree.</summary>
    public interface IBaseResult : IElement
    {
        /// <summary>The name the result is shown and exported under.</summary>
        string Title { get; set; }

        /// <summary>The labels of the two sides: the compared item, its project and its data.</summary>
        string SrcLabel { get; set; }
        string SrcPrjLabel { get; set; }
        string SrcDataLabel { get; set; }
        string DestLabel { get; set; }
        string DestPrjLabel { get; set; }
        string DestDataLabel { get; set; }

        /// <summary>The detail setting element of the comparison (its id as hex text).</summary>
        string DetailSettingId { get; set; }

        /// <summary>The service keys of the comparer and of the control creator that shows the result.</summary>
        string ComparerKey { get; set; }
        string ControlCreatorKey { get; set; }

        /// <summary>The text of the status bar while the result is shown.</summary>
        string StatusLabel { get; set; }

        /// <summary>The comparison's result code.</summary>
        int CompareResult { get; set; }

        /// <summary>Whether the result has a page of its own in the report.</summary>
        bool Visible { get; set; }

        /// <summary>The file of the external report of the result.</summary>
        string ReportFolderPath { get; set; }

        /// <summary>The element id of the compared source (left) data.</summary>
        ulong SrcId { get; set; }

        /// <summary>The element id of the compared destination (right) data.</summary>
        ulong DestId { get; set; }

        /// <summary>What was compared: a VerifyType value (project, sequencer, no source info).</summary>
        uint VerifyType { get; set; }

        /// <summary>The hierarchy of the result and the column headers its CSV export writes.</summary>
        string HierarchyLabel { get; set; }
        string SrcHeader { get; set; }
        string SrcPrjHeader { get; set; }
        string SrcDataHeader { get; set; }
        string DestHeader { get; set; }
        string DestPrjHeader { get; set; }
        string DestDataHeader { get; set; }
        string StatusHeader { get; set; }
        string HierarchyHeader { get; set; }
    }

    /// <summary>A comparison result that sums up a list of results.</summary>
    public interface ISummaryResult : IBaseResult
    {
        IListType ResultList { get; }
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>The kind of plug-in a command belongs to.</summary>
    public enum PluginType
    {
        WorkWindow,
        DockingWindow,
        Dialog,
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User
{
    /// <summary>The colours and font of one function's display.</summary>
    public class ColorFontData
    {
        public uint dwFunctionID;
        public LOGFONT font;
        public bool useSystemFont;
        public List<ColorItem> colorItemList = new List<ColorItem>();
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool
{
    /// <summary>The command tool dialog's settings of one unit.</summary>
    public struct CommandToolDlgUnitData
    {
        public Dictionary<AutoRefMapKey, AutoRefDeviceInfo> inputMap;
        public Dictionary<AutoRefMapKey, AutoRefDeviceInfo> outputMap;
        /// <summary>-1 when the unit has no device to refresh.</summary>
        public short sEnblDevice;
        public string strUserDevice;
    }

    /// <summary>One auto-refresh buffer of a unit: its kind, key name and display name.</summary>
    public class AutoRefMapKey
    {
        public AUTO_REFRESH_BUFFER_KIND_ADJUST refKind;
        public string strBufferName;
        public string strDispName;
    }

    /// <summary>The devices a buffer is refreshed to: first and last device and the point count.</summary>
    public class AutoRefDeviceInfo
    {
        public string strStartDevName;
        public string strEndDevName;
        public ulong ulDevicePoint;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>The device ranges read from or written to the controller.</summary>
    public partial class PcReadWriteItemDataList : List<object>
    {
    }

    /// <summary>The label values kept for the online operation dialog.</summary>
    public class LabelValueInfoList
    {
        public List<LabelValueInfo> lisLabelValueInfo;
    }

    /// <summary>The values of one label memory range: its kind, program, first device, length
    /// in words, the CRCs it was read under and the words read.</summary>
    public class LabelValueInfo
    {
        public uint uiProgNo;
        public LabelValueKind LabelValueType;
        public uint uiCpuCRC;
        public uint uiSystemCRC;
        public uint uiSafetyCpuCRC;
        public string strDeviceTopAddress;
        public uint uiLabelLength;
        public List<uint> vecLabelValue;
    }

    /// <summary>The diagnostics monitor settings.</summary>
    public class DiagnosticMonitorInfoList : List<object>
    {
        /// <summary>The open diagnostic monitors, as the event history dialog records them.</summary>
        public List<DiagnosticMonitorInfo> MonitorInfo = new List<DiagnosticMonitorInfo>();
        /// <summary>How many event history dialogs have recorded into this list.</summary>
        public int iCountDiagDlg;
    }

    /// <summary>The binary watch entries.</summary>
    public class BinaryWatchInfoList
    {
        public List<BinaryWatchInfo> stBinaryWatchInfoList;
    }

    /// <summary>The label files the online operation dialog writes.</summary>
    public class LabelXmlInfo
    {
        public string strGlobelXmlPath;
        public string strLocalXmlPath;
        public string strSdtFbXmlPath;
        public string strCreateCsvPath;
        public ushort wLabelNum;
        public ushort wErrCode;
    }

    /// <summary>The calculation profile files of one drive.</summary>
    public class CalcProfileMgmtData
    {
        public int driveNo;
        public bool forCpuFlag;
        public List<CalcProfileData> fileDataList = new List<CalcProfileData>();
    }

    /// <summary>One calculation profile: its CSV file, its element and its auto-expansion setting.</summary>
    public class CalcProfileData
    {
        public string fileName;
        public ulong elementID;
        public int iAutoExpansion;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    public class ProgramItemDataList : List<object>
    {
    }

    public class DeviceMemoryItemDataList : List<object>
    {
    }

    public class FileRegistorItemData
    {
    }

    /// <summary>The device comment file setting of the user's dialog: the project's setting class.</summary>
    public class DeviceCommentSetting : Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceCommentSetting
    {
    }

    public class OpcUaUnitSetting
    {
        /// <summary>1 when the write shows its progress and messages.</summary>
        public int iProgress;
        public string szUnitTypeName;
    }

    public class ProfibusUnitSetting
    {
        /// <summary>1 when the write shows its progress and messages.</summary>
        public int iProgress;
        public string szUnitTypeName;
    }

    public class ProfinetUnitSetting
    {
        /// <summary>1 when the write shows its progress and messages.</summary>
        public int iProgress;
        public string szUnitTypeName;
    }

    public class SimpleMotionUnitSetting
    {
    }

    public class MotionUnitSetting
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    /// <summary>The navigation tree's item of a PC unit's module parameter.</summary>
    public interface IPcUnitModuleParameter : ITreeViewItem
    {
    }

    /// <summary>The navigation tree's folder of a PC unit's module parameters.</summary>
    public interface IPcUnitModuleFolder : ITreeViewItem
    {
    }
}
