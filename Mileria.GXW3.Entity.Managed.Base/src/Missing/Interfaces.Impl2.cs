// Interfaces the implementation classes (258) name with their namespace and no part declared.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Like the other Folder and Info pairs in this namespace, it sits under IParameterFolder or
    /// IParameterInfo, so code that walks those bases finds it without naming it.
    /// </summary>
    public interface IParameterBaseFolder : IParameterFolder
    {
    }

    public interface IParameterBaseInfo : IParameterInfo
    {
    }

    public interface IParameterCpuFolder : IParameterFolder
    {
    }

    public interface IParameterCpuInfo : IParameterInfo
    {
    }

    public interface IParameterEthernetPort : IParameterMELSECNETUnitInfo
    {
    }

    public interface IParameterGenericAdpFolder : IParameterFolder
    {
    }

    public interface IParameterGenericAdpInfo : IParameterInfo
    {
    }

    /// <summary>
    /// Unlike the other parameter folders here, it derives from IProjectData, not IParameterFolder,
    /// so a search for IParameterFolder does not return it.
    /// </summary>
    public interface IParameterGenericCpuFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData
    {
    }

    public interface IParameterGenericCpuInfo : IParameterInfo
    {
    }

    /// <summary>
    /// Derives from IParameterGenericCpuFolder, so an is-check for the CPU folder also matches this
    /// intelli folder. When the two need different handling, test for this type first.
    /// </summary>
    public interface IParameterGenericIntelliFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuFolder
    {
    }

    /// <summary>
    /// The same holds for the info pair: every IParameterGenericIntelliInfo is also an
    /// IParameterGenericCpuInfo and, through it, an IParameterInfo.
    /// </summary>
    public interface IParameterGenericIntelliInfo : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuInfo
    {
    }

    public interface IParameterGenericIoFXVFolder : IParameterFolder
    {
    }

    public interface IParameterGenericIoFXVInfo : IParameterInfo
    {
    }

    /// <summary>
    /// Its base is IIntelliUnitModuleFolder, while the FXV I/O folder above uses IParameterFolder,
    /// so the two are not interchangeable.
    /// </summary>
    public interface IParameterGenericIoFolder : IIntelliUnitModuleFolder
    {
    }

    public interface IParameterOtherUnitFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    public interface INetworkUnitModuleParameter : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface INoExecutionType : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IPrgPou : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    /// <summary>
    /// IPrgUserFolder and ISafetyPrgUserFolder both derive from the Project namespace's
    /// IUserFolder, not from each other.
    /// </summary>
    public interface IPrgUserFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IUserFolder
    {
    }

    public interface IProgramFile : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
        /// <summary>
        /// UseProcessEx, UnsavedStateFlag and CompiledFlag can be set by any holder of the
        /// interface, while Title and FunctionMode are read-only here.
        /// </summary>
        bool UseProcessEx { get; set; }
        /// <summary>True when a program of the file has an SFC body.</summary>
        bool HasSfcBlock();
        bool UnsavedStateFlag { get; set; }
        bool CompiledFlag { get; set; }
        /// <summary>The file's title (the auto-complete list's comment column).</summary>
        string Title { get; }
        /// <summary>The file's function mode (Normal or Safety bits).</summary>
        uint FunctionMode { get; }
    }

    public interface IProgramFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    /// <summary>
    /// ISafetyGlobalLabel and ISafetyCommonGlobalLabel share IGlobalLabel as their only base, so
    /// code that takes IGlobalLabel accepts both.
    /// </summary>
    public interface ISafetyGlobalLabel : IGlobalLabel
    {
    }

    /// <summary>The safety global labels shared by the safety programs.</summary>
    public interface ISafetyCommonGlobalLabel : IGlobalLabel
    {
    }

    /// <summary>
    /// Every ISafetyPrgPou is also an IPrgPou, so a check for IPrgPou matches safety POUs; test the
    /// safety type first.
    /// </summary>
    public interface ISafetyPrgPou : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgPou
    {
    }

    public interface ISafetyPrgUserFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IUserFolder
    {
    }

    /// <summary>
    /// Inherits HasSfcBlock, the flags, Title and FunctionMode from IProgramFile and adds nothing,
    /// so the safety distinction is carried by the type alone; a check for IProgramFile also
    /// matches it.
    /// </summary>
    public interface ISafetyProgramFile : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile
    {
    }

    public interface IScanProgram : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface ISfcBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
        /// <summary>The body's function mode (FunctionMode bits: SfcAction, SfcTransition, ...).</summary>
        uint FunctionMode { get; }
    }

    public interface IStBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStandbyProgram : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    /// <summary>
    /// IStatementBody and IStatementEnd both derive from IStatement, so walking a body's statements
    /// as IStatement returns both kinds.
    /// </summary>
    public interface IStatement : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStatementBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatement
    {
        /// <summary>The ladder block the statement stands on, as an id string; and where it sorts among the body's statements.</summary>
        string BlockId { get; set; }
        /// <summary>
        /// Being a double, SortIndex can place a statement between two others without changing
        /// theirs: 1.5 sorts between 1 and 2.
        /// </summary>
        double SortIndex { get; set; }
    }

    public interface IStatementEnd : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatement
    {
    }

    public interface IStructuredDataType : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStructuredDataTypesFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface ISystemParameterFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
        /// <summary>Whether the system parameter dialog is open, and the size it was last closed at.</summary>
        bool Opened { get; set; }
        /// <summary>
        /// DialogSize is a System.Drawing.Rectangle, so it holds the position as well as the width
        /// and height.
        /// </summary>
        System.Drawing.Rectangle DialogSize { get; set; }
    }

    public interface IUnregisteredProgram : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl
{
    public interface IComparisonPass : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass
    {
    }

    /// <summary>The device/buffer memory monitor window's (031) pass: its pane settings and the
    /// values last read from the controller.</summary>
    public interface IDevBuffMonitor : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass,
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDeviceMemoryEditor
    {
        int GetWinNo();
        string GetIntialDispDeviceName();
        /// <summary>
        /// History lists are kept per pane: paneNo picks which pane's unit I/O or address history
        /// is set or read.
        /// </summary>
        void SetUnitIOHistory(int paneNo, System.Collections.Generic.List<string> unitIOHistory);
        System.Collections.Generic.List<string> GetUnitIOHistory(int paneNo);
        void SetAddressHistory(int paneNo, System.Collections.Generic.List<string> addressHistory);
        System.Collections.Generic.List<string> GetAddressHistory(int paneNo);
        /// <summary>
        /// MarshalAs U1 makes the bool cross the native boundary as one byte instead of the default
        /// four-byte Win32 BOOL. The other U1-marked members work the same way.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SetZoomScale(ushort usZoomScale);
        ushort GetZoomScale();
        /// <summary>
        /// Takes three uint lists beside topDevice, and isTCDevice crosses as one byte like the U1
        /// return values.
        /// </summary>
        void RegistrationValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet topDevice, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isTCDevice,
            System.Collections.Generic.List<uint> values, System.Collections.Generic.List<uint> valuesTCC, System.Collections.Generic.List<uint> valuesTCN);
        /// <summary>
        /// Returns nothing, so any values it gives must come back through the memoryData object the
        /// caller passes.
        /// </summary>
        void GetValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData memoryData);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetValue_TCDevice(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData memoryData, int iTCDeviceKind);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetValue_TCSetting(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData memoryData, ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet settingDevice);
        int GetTCSettingDevKind(byte devCode);
        void RegistrationTVSetting(System.Collections.Generic.Dictionary<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> setting);
        /// <summary>
        /// Both map methods take a caller-owned Dictionary keyed by DeviceSet. GetDeviceValueMap
        /// has no return value, so its results can only reach the caller through the dictionary
        /// passed in.
        /// </summary>
        void SetDeviceValueMap(System.Collections.Generic.Dictionary<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet, uint> deviceValueMap);
        void GetDeviceValueMap(System.Collections.Generic.Dictionary<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet, uint> deviceValueMap);
    }

    /// <summary>
    /// The three SFC interfaces are work window passes with no members of their own.
    /// </summary>
    public interface ISfcActiveBlockMonitor : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass
    {
    }

    public interface ISfcActiveStepMonitor : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass
    {
    }

    public interface ISfcBlockList : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
    public interface IFunctionsFolder : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.DataOperationDlg
{
    public interface IDataOperationDlg : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }

    public interface IDataOperationDlgFolder : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ImportExportDialog
{
    public interface IDeviceCommentCsvDialog : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }

    public interface IImportExportDialogFolder : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// Distinct from the ProjectInfo.Functions.OnlineOperationDlg interface of the same name; code
    /// that imports both namespaces must qualify it.
    /// </summary>
    public interface IOnlineOperationDlgFolder : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }

    public interface IOnlineOperationRemote : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }

    public interface IOnlineOperationSetTime : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
    }
}
