// Interfaces the implementation classes (258) implement and no part declared: each stands for
// its implementing class as the parts reach it through the entity provider.
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump
{
    /// <summary>
    /// Declares no members: it adds only a type that code can test or cast to, carrying the members
    /// of IElement. The other empty interfaces here work the same way, each on its own base.
    /// </summary>
    public interface IMemoryDumpFolder : IElement
    {
    }

    public interface ITreeViewMemoryDump : ITreeViewItem
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg
{
    /// <summary>
    /// A second IOnlineOperationDlgFolder exists under User.Functions.OnlineOperationDlg. They are
    /// different types, so a using of both namespaces makes the short name ambiguous.
    /// </summary>
    public interface IOnlineOperationDlgFolder : IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    public interface ITagFbSettingFolder : IElement
    {
    }

    /// <summary>
    /// As an IWorkWindowPass, it goes wherever a work window pass is accepted.
    /// </summary>
    public interface IWorkWindowTagFbSetting : IWorkWindowPass
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TransitionTypeChanging
{
    public interface ITransitionTypeChangingFolder : IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    public interface IFbdOption : IOption
    {
    }

    public interface IOptionFolder : IElement
    {
    }

    public interface IParameterOption : IOption
    {
    }

    public interface ISfcOption : IOption
    {
    }

    public interface IStOption : IOption
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public interface IPrintDataComparison : IPrintData
    {
    }

    public interface IPrintDataManageCPU : IPrintData
    {
    }

    public interface IPrintDataSystemParameter : IPrintData
    {
    }

    public interface IPrintDataUnitInfo : IPrintData
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Through IBinaryConfigUnitModule it is also an IProjectData.
    /// </summary>
    public interface IASLINKConfigUnitModule : IBinaryConfigUnitModule
    {
    }

    public interface IAnalogInputAdpInfo : IParameterInfo
    {
    }

    public interface IAnalogInputParameter : IParameterInfo
    {
    }

    public interface IAnalogOutputAdpInfo : IParameterInfo
    {
    }

    public interface IAnalogOutputParameter : IParameterInfo
    {
    }

    public interface IAxis : IReferenceLabelParameter
    {
    }

    /// <summary>
    /// IAxisData and IAxisGroupData both derive from IAxis, so a test for IAxis matches both; test
    /// the derived type first to tell them apart.
    /// </summary>
    public interface IAxisData : IAxis
    {
    }

    public interface IAxisFolder : IProjectData
    {
    }

    public interface IAxisGroupData : IAxis
    {
    }

    public interface IAxisGroupFolder : IProjectData
    {
    }

    public interface IAxisGroupUserFolder : IUserFolder
    {
    }

    public interface IAxisGroupWndMng : IMultiElementWndMng
    {
    }

    public interface IAxisUserFolder : IUserFolder
    {
    }

    public interface IAxisWndMng : IMultiElementWndMng
    {
    }

    public interface IBinaryConfigUnitModule : IProjectData
    {
    }

    public interface IBuildinLibBody : IBody
    {
    }

    /// <summary>
    /// Through IFbFunFolder it is also an IProjectData.
    /// </summary>
    public interface IBuildinLibFbFunFolder : IFbFunFolder
    {
    }

    public interface ICamData : IOperateProfileData
    {
        /// <summary>
        /// Set and Get pairs for two int flags on the cam data; the contract puts no range on them.
        /// </summary>
        void SetInOutFlag(int iInOutFlag);
        int GetInOutFlag();
        void SetCurveFlag(int iCurveFlag);
        int GetCurveFlag();
    }

    public interface ICameraRecorderUnitModule : IIntelliUnitModule
    {
    }

    public interface ICipSafetyUnitModuleFolder : IIntelliUnitModuleFolder
    {
    }

    public interface ICommunicationAdpFolder : IParameterFolder
    {
    }

    public interface ICommunicationAdpInfo : IParameterInfo
    {
    }

    public interface IConnection : IElement
    {
    }

    public interface IContainSerialPortSet : IParameterInfo
    {
    }

    public interface IFbFunFolder : IProjectData
    {
    }

    public interface ILocalDeviceComment : IDeviceComment
    {
    }

    public interface ILocalDeviceCommentFolder : IProjectData
    {
    }

    public interface ILocalLabel : ILabelBase
    {
    }

    public interface INetworkParameterFolder : IProjectData
    {
    }

    public interface IOPCUAAddressSpaceParameterFXV : IProjectData
    {
    }

    /// <summary>
    /// The chain runs IOPCUAUnitModuleFolderFXV, IParameterNetworkFolderFXV,
    /// IParameterNetworkFolder, IParameterFolder, so a check for any of these bases also matches
    /// the more derived folders.
    /// </summary>
    public interface IOPCUAUnitModuleFolderFXV : IParameterNetworkFolderFXV
    {
    }

    public interface IOperateProfileFolder : IProjectData
    {
    }

    public interface IParameterCCLinkUnitInfo : IParameterInfo
    {
    }

    public interface IParameterNetworkFolder : IParameterFolder
    {
    }

    public interface IParameterNetworkFolderFXV : IParameterNetworkFolder
    {
    }

    public interface IParameterRedundantCpuInfo : IProjectData
    {
    }

    /// <summary>
    /// IAxisUserFolder and IAxisGroupUserFolder derive from it, so a test for IUserFolder matches
    /// them too.
    /// </summary>
    public interface IUserFolder : IProjectData
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg
{
    public interface IProjectOperationDlgFolder : IElement
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.RecordingSetting
{
    public interface IRecordingSetting : IElement
    {
    }

    public interface IRecordingSettingFolder : IElement
    {
    }
}
