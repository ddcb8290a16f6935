// Interfaces the implementation classes (258) name with their namespace and no part declared.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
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

    public interface IParameterGenericCpuFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData
    {
    }

    public interface IParameterGenericCpuInfo : IParameterInfo
    {
    }

    public interface IParameterGenericIntelliFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuFolder
    {
    }

    public interface IParameterGenericIntelliInfo : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuInfo
    {
    }

    public interface IParameterGenericIoFXVFolder : IParameterFolder
    {
    }

    public interface IParameterGenericIoFXVInfo : IParameterInfo
    {
    }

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

    public interface IPrgUserFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IUserFolder
    {
    }

    public interface IProgramFile : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
        bool UseProcessEx { get; set; }
        /// <summary>True when a program of the file has an SFC body.</summary>
        bool HasSfcBlock();
        bool UnsavedStateFlag { get; set; }
        bool CompiledFlag { get; set; }
    }

    public interface IProgramFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface ISafetyGlobalLabel : IGlobalLabel
    {
    }

    /// <summary>The safety global labels shared by the safety programs.</summary>
    public interface ISafetyCommonGlobalLabel : IGlobalLabel
    {
    }

    public interface ISafetyPrgPou : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgPou
    {
    }

    public interface ISafetyPrgUserFolder : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IUserFolder
    {
    }

    public interface ISafetyProgramFile : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile
    {
    }

    public interface IScanProgram : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface ISfcBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStandbyProgram : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStatement : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem
    {
    }

    public interface IStatementBody : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatement
    {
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

    public interface IDevBuffMonitor : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass
    {
    }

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
