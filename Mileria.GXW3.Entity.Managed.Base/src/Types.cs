using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineProgramChangeDlg;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.WorkWindow;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
		
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Base
{
  /// <summary>
  /// Classification IDs are static uint fields, not const. They are read at run time, cannot serve
  /// as switch case labels, and an assignment anywhere changes them for every reader.
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// フォルダーのルールIdに対する分類ID
    /// </summary>
    public static uint GXW3Folder = 0x800001;

    /// <summary>
    /// Type filter of a slot that reacts to the element it is connected to (and that element's
    /// own children) whatever their type: no filter.
    /// </summary>
    public static uint NoBubbling = 0;

    /// <summary>
    /// Type filter of a slot on any element (every element type is an element): no filter, as
    /// NoBubbling.
    /// </summary>
    public static uint Element = 0;
  };
};


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
  /// <summary>
  /// Productのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// PCSeriesのルールIdに対する分類ID
    /// </summary>
    public static uint PCSeries;

    /// <summary>
    /// SystemEnvironmentのルールIdに対する分類ID
    /// </summary>
    public static uint SystemEnvironment = 0x0400a001;

    /// <summary>
    /// UnitConfigのルールIdに対する分類ID
    /// </summary>
    public static uint UnitConfig;

    /// <summary>
    /// CreateDataDlgRecipeのルールIdに対する分類ID
    /// </summary>
    public static uint CreateDataDlgRecipe;

    /// <summary>
    /// CreateProjectElementRecipeのルールIdに対する分類ID
    /// </summary>
    public static uint CreateProjectElementRecipe;

    /// <summary>
    /// SlaveObjectDataのルールIdに対する分類ID
    /// </summary>
    public static uint SlaveObjectData;

    /// <summary>
    /// PVDHelperのルールIdに対する分類ID
    /// </summary>
    public static uint PVDHelper;
  };
}


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow
{
  /// <summary>
  /// DockingWindowのルールIdに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// アドレスファイルのルールIdに対する分類ID
    /// </summary>
    public static uint Navigation = 0x00e000b3;
    /// <summary>
    /// PartsSelectionのルールIdに対する分類ID
    /// </summary>
    public static uint PartsSelection = 0x00e000af;
    /// <summary>
    /// CodeEditorのルールIdに対する分類ID
    /// </summary>
    public static uint Output = 0x00e000a9;
  };
}


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
  /// <summary>
  /// PrintDataのルールIdに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// PrintDataFolderのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataFolder = 0x0700a002;

    /// <summary>
    /// PrintDataのルールIdに対する分類ID
    /// </summary>
    public static uint PrintData = 0x0700a004;

    /// <summary>
    /// PrintPageSettingのルールIdに対する分類ID
    /// </summary>
    public static uint PrintPageSetting = 0x0700a006;

    /// <summary>
    /// PrintDataLadderのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataLadder = 0x0700a008;

    /// <summary>
    /// PrintDataSTのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataST = 0x0700a00a;

    /// <summary>
    /// PrintDataSystemParameterのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataSystemParameter = 0x0700a00c;

    /// <summary>
    /// PrintDataUnitInfoのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataUnitInfo = 0x0700a00e;

    /// <summary>
    /// PrintDataManageCPUのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataManageCPU = 0x0700a010;

    /// <summary>
    /// PrintDataProjectのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataProject = 0x0700a012;

    /// <summary>
    /// PrintDataProductInfoListのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataProductInfoList = 0x0700a014;

    /// <summary>
    /// PrintDataFbdのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataFbd = 0x0700a016;

    /// <summary>
    /// PrintDataSfcのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataSfc = 0x0700a018;

    /// <summary>
    /// PrintDataFbFunのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataFbFun = 0x0700a01a;

    /// <summary>
    /// PrintDataDeviceCommentのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataDeviceComment = 0x0700a01e;

    /// <summary>
    /// PrintDataDeviceInitialValueのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataDeviceInitialValue = 0x0700a020;

    /// <summary>
    /// PrintDataDeviceUsedListのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataDeviceUsedList = 0x0700a022;

    /// <summary>
    /// PrintDataCrossreferenceのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataCrossreference = 0x0700a024;

    /// <summary>
    /// PrintDataDeviceMemoryのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataDeviceMemory = 0x0700a026;

    /// <summary>
    /// PrintDataComparisonのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataComparison = 0x0700a028;

    /// <summary>
    /// PrintDataStatementNoteのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataStatementNote = 0x0700a02a;

    /// <summary>
    /// PrintDataProfileDataのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataProfileData = 0x0700a02c;

    /// <summary>
    /// PrintDataCommonのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataCommon = 0x0700a030;

    /// <summary>
    /// PrintDataAxisのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataAxis = 0x0700a032;

    /// <summary>
    /// PrintDataAxisGroupのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataAxisGroup = 0x0700a034;

    /// <summary>
    /// PrintDataMotionSystemParameterのルールIdに対する分類ID
    /// </summary>
    public static uint PrintDataMotionSystemParameter = 0x0700a036;
  };
}


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  /// <summary>
  /// Projectのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// DeviceCommentFolderのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceCommentFolder = 0x02102005;

    /// <summary>
    /// MultiCommentSettingのルールIdに対する分類ID
    /// </summary>
    public static uint MultiCommentSetting = 0x02102007;

    /// <summary>
    /// DeviceCommentDataFolderのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceCommentDataFolder = 0x02102009;

    /// <summary>
    /// DeviceCommentのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceComment = 0x0210200b;

    /// <summary>
    /// LocalDeviceCommentのルールIdに対する分類ID
    /// </summary>
    public static uint LocalDeviceComment = 0x0210200d;

    /// <summary>
    /// GlobalDeviceCommentのルールIdに対する分類ID
    /// </summary>
    public static uint GlobalDeviceComment = 0x0210200f;

    /// <summary>
    /// BodyのルールIdに対する分類ID
    /// </summary>
    public static uint Body = 0x02102011;

    /// <summary>
    /// BuildinLibBodyのルールIdに対する分類ID
    /// </summary>
    public static uint BuildinLibBody = 0x02102013;

    /// <summary>
    /// CompilableDataのルールIdに対する分類ID
    /// </summary>
    public static uint CompilableData = 0x02102015;

    /// <summary>
    /// FbPouのルールIdに対する分類ID
    /// </summary>
    public static uint FbPou = 0x02102017;

    /// <summary>
    /// FunPouのルールIdに対する分類ID
    /// </summary>
    public static uint FunPou = 0x02102019;

    /// <summary>
    /// LdBodyのルールIdに対する分類ID
    /// </summary>
    public static uint LdBody = 0x0210201b;

    /// <summary>
    /// Pouのルールに対する分類ID
    /// </summary>
    public static uint Pou = 0x0210201d;

    /// <summary>
    /// PrgPouのルールIdに対する分類ID
    /// </summary>
    public static uint PrgPou = 0x0210201f;

    /// <summary>
    /// ProjectDataのルールIdに対する分類ID
    /// </summary>
    public static uint ProjectData = 0x02102021;

    /// <summary>
    /// ProgramFileのルールIdに対する分類ID
    /// </summary>
    public static uint ProgramFile = 0x02102023;

    /// <summary>
    /// FbFileのルールIdに対する分類ID
    /// </summary>
    public static uint FbFile = 0x02102025;

    /// <summary>
    /// FunFileのルールIdに対する分類ID
    /// </summary>
    public static uint FunFile = 0x02102027;

    /// <summary>
    /// DeviceInitialValueFolderのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceInitialValueFolder = 0x02102029;

    /// <summary>
    /// DeviceInitialValueのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceInitialValue = 0x0210202b;

    /// <summary>
    /// DeviceMemoryFolderのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceMemoryFolder = 0x0210202d;

    /// <summary>
    /// DeviceMemoryのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceMemory = 0x0210202f;

    /// <summary>
    /// FbFunFolderのルールIdに対する分類ID
    /// </summary>
    public static uint FbFunFolder = 0x02102031;

    /// <summary>
    /// BuildinLibFbFunFolderのルールIdに対する分類ID
    /// </summary>
    public static uint BuildinLibFbFunFolder = 0x02102033;

    /// <summary>
    /// GlobalLabelFolderのルールIdに対する分類ID
    /// </summary>
    public static uint GlobalLabelFolder = 0x02102035;

    /// <summary>
    /// IstBlockのルールIdに対する分類ID
    /// </summary>
    public static uint IstBlock = 0x02102037;

    /// <summary>
    /// LocalDeviceCommentFolderのルールIdに対する分類ID
    /// </summary>
    public static uint LocalDeviceCommentFolder = 0x02102039;

    /// <summary>
    /// ProgramFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ProgramFolder = 0x0210203b;

    /// <summary>
    /// ProjectFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ProjectFolder = 0x0210203d;

    /// <summary>
    /// StBodyのルールIdに対する分類ID
    /// </summary>
    public static uint StBody = 0x0210203f;

    /// <summary>
    /// DiagramDataのルールIdに対する分類ID
    /// </summary>
    public static uint DiagramData = 0x02102041;

    /// <summary>
    /// FbdBodyのルールIdに対する分類ID
    /// </summary>
    public static uint FbdBody = 0x02102043;

    /// <summary>
    /// SfcBodyのルールIdに対する分類ID
    /// </summary>
    public static uint SfcBody = 0x02102045;

    /// <summary>
    /// ExecuteOrderBodyのルールIdに対する分類ID
    /// </summary>
    public static uint ExecuteOrderBody = 0x02102047;

    /// <summary>
    /// StructureFolderのルールIdに対する分類ID
    /// </summary>
    public static uint StructureFolder = 0x02102049;

    /// <summary>
    /// UserFolderのルールIdに対する分類ID
    /// </summary>
    public static uint UserFolder = 0x0210204b;

    /// <summary>
    /// PrgUserFolderのルールIdに対する分類ID
    /// </summary>
    public static uint PrgUserFolder = 0x0210204d;

    /// <summary>
    /// 登録なしプログラム
    /// </summary>
    public static uint UnregisteredProgram = 0x0210204f;

    /// <summary>
    /// LabelBaseのルールIdに対する分類ID
    /// </summary>
    public static uint LabelBase = 0x02102061;

    /// <summary>
    /// LocalLabelのルールIdに対する分類ID
    /// </summary>
    public static uint LocalLabel = 0x02102063;

    /// <summary>
    /// GlobalLabelのルールIdに対する分類ID
    /// </summary>
    public static uint GlobalLabel = 0x02102065;

    /// <summary>
    /// StructureDataのルールIdに対する分類ID
    /// </summary>
    public static uint StructureData = 0x02102067;

    /// <summary>
    /// Projectのルールに対する分類ID
    /// </summary>
    public static uint Project = 0x0210206a;

    /// <summary>
    /// ConvertDataのルールIdに対する分類ID
    /// </summary>
    public static uint ConvertData = 0x0210206e;

    /// <summary>
    /// ParameterInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterInfo = 0x0210208f;

    /// <summary>
    /// ParameterFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterFolder = 0x02102091;

    /// <summary>
    /// ParameterSystemFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterSystemFolder = 0x02102093;

    /// <summary>
    /// ParameterSynchroInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterSynchroInfo = 0x02102095;

    /// <summary>
    /// ParameterCpuProgramSettingのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterCpuProgramSetting = 0x02102097;

    /// <summary>
    /// ParameterMemoryCardのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterMemoryCard = 0x02102099;

    /// <summary>
    /// ParameterNetCompositionのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterNetComposition = 0x0210209b;

    /// <summary>
    /// NetworkParameterFolderのルールIdに対する分類ID
    /// </summary>
    public static uint NetworkParameterFolder = 0x0210209d;

    /// <summary>
    /// ParameterOtherCpuFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterOtherCpuFolder = 0x0210209f;

    /// <summary>
    /// ParameterGenericCpuFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericCpuFolder = 0x021020a1;

    /// <summary>
    /// ParameterGenericIoFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericIoFolder = 0x021020a3;

    /// <summary>
    /// ParameterNoParamUnitFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterNoParamUnitFolder = 0x021020a5;

    /// <summary>
    /// ParameterOwnCpuInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterOwnCpuInfo = 0x021020a7;

    /// <summary>
    /// ParameterOtherCpuInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterOtherCpuInfo = 0x021020a9;

    /// <summary>
    /// ParameterUnitFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterUnitFolder = 0x021020ab;

    /// <summary>
    /// ParameterOtherUnitInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterOtherUnitInfo = 0x021020ad;

    /// <summary>
    /// ParameterGenericCpuInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericCpuInfo = 0x021020af;

    /// <summary>
    /// ParameterGenericIoInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericIoInfo = 0x021020b1;

    /// <summary>
    /// ParameterNoParamUnitInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterNoParamUnitInfo = 0x021020b3;

    /// <summary>
    /// ParameterMELSECNETUnitInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterMELSECNETUnitInfo = 0x021020b5;

    /// <summary>
    /// ParameterMELSECNETUnitInfoFXVのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterMELSECNETUnitInfoFXV = 0x021020b7;

    /// <summary>
    /// ParameterEthernetPortのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterEthernetPort = 0x021020b9;

    /// <summary>
    /// ParameterLinkTransferのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterLinkTransfer = 0x021020bb;

    /// <summary>
    /// IntelligentFunctionModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint IntelligentFunctionModuleFolder = 0x021020bd;

    /// <summary>
    /// IntelliUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint IntelliUnitModuleFolder = 0x021020a3;

    /// <summary>
    /// IntelliUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint IntelliUnitModule = 0x021020bf;

    /// <summary>
    /// SimpleMotionUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint SimpleMotionUnitModuleFolder = 0x021020c1;

    /// <summary>
    /// SimpleMotionUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint SimpleMotionUnitModule = 0x021020c3;

    /// <summary>
    /// DriveSlaveのルールIdに対する分類ID
    /// </summary>
    public static uint DriveSlave = 0x021020c5;

    /// <summary>
    /// ProfinetUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ProfinetUnitModuleFolder = 0x021020c7;

    /// <summary>
    /// ProfibusUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ProfibusUnitModuleFolder = 0x021020c9;

    /// <summary>
    /// ProfibusUnitModuleFolderFXVのルールIdに対する分類ID
    /// </summary>
    public static uint ProfibusUnitModuleFolderFXV = 0x021020cb;

    /// <summary>
    /// ProfibusUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint ProfibusUnitModule = 0x021020cd;

    /// <summary>
    /// OPCUAUnitModuleFolderFXVのルールIdに対する分類ID
    /// </summary>
    public static uint OPCUAUnitModuleFolderFXV = 0x4DD3E352;

    /// <summary>
    /// CommunicationAdpFolderのルールIdに対する分類ID
    /// </summary>
    public static uint CommunicationAdpFolder = 0x021020cf;

    /// <summary>
    /// CommunicationAdpInfoのルールIdに対する分類ID
    /// </summary>
    public static uint CommunicationAdpInfo = 0x021020d1;

    /// <summary>
    /// IntelliUnitModuleFolderFXVのルールIdに対する分類ID
    /// </summary>
    public static uint IntelliUnitModuleFolderFXV = 0x021020d3;

    /// <summary>
    /// IntelliUnitModuleFXVのルールIdに対する分類ID
    /// </summary>
    public static uint IntelliUnitModuleFXV = 0x021020d5;

    /// <summary>
    /// SimpleMotionUnitModuleFolderFXVのルールIdに対する分類ID
    /// </summary>
    public static uint SimpleMotionUnitModuleFolderFXV = 0x021020d7;

    /// <summary>
    /// SimpleMotionUnitModuleFXVのルールIdに対する分類ID
    /// </summary>
    public static uint SimpleMotionUnitModuleFXV = 0x021020d9;

    /// <summary>
    /// IntelliDBUnitFolderのルールIdに対する分類ID
    /// </summary>
    public static uint IntelliDBUnitFolder = 0x021020db;

    /// <summary>
    /// HighSpeedIOAdditionのルールIdに対する分類ID
    /// </summary>
    public static uint HighSpeedIOAddition = 0x021020dd;

    /// <summary>
    /// RemotePasswordのルールIdに対する分類ID
    /// </summary>
    public static uint RemotePassword = 0x021020df;

    /// <summary>
    /// RemotePasswordInfoのルールIdに対する分類ID
    /// </summary>
    public static uint RemotePasswordInfo = 0x021020e1;

    /// <summary>
    /// Connectionのルールに対する分類ID
    /// </summary>
    public static uint Connection = 0x021020e3;
    
    /// <summary>
    /// HighSpeedIOのルールに対する分類ID
    /// </summary>
    public static uint HighSpeedIO = 0x021020e5;

    /// <summary>
    /// ParameterCpuInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterCpuInfo = 0x0210208d;

    /// <summary>
    /// ParameterNetworkFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterNetworkFolder = 0x021020ad;

    /// <summary>
    /// PcUnitParameterNetworkFolderのルールIdに対する分類ID
    /// </summary>
    public static uint PcUnitParameterNetworkFolder = 0x021020b3;

    /// <summary>
    /// ParameterNetworkFolderFXVのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterNetworkFolderFXV = 0x021020af;

		/// <summary>
		/// SystemLabelのルールIdに対する分類ID
		/// </summary>
		public static uint SystemLabel = 0x021020b1;

    /// <summary>
    /// DeviceBufferMonitorのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceBufferMonitor = 0x021020b9;
    
    /// <summary>
    /// アナログ入力ユニットの特殊ユニット機能設定のrouleIdに対する分類ID
    /// </summary>
    public static uint AnalogInputParameter = 0x021020a9;

    /// <summary>
    /// アナログ出力ユニットの特殊ユニット機能設定のrouleIdに対する分類ID
    /// </summary>
    public static uint AnalogOutputParameter = 0x021020ab;

    /// <summary>
    /// シリアル通信ユニットの特殊ユニット機能設定のrouleIdに対する分類ID
    /// </summary>
    public static uint ContainSerialPortSet = 0x021020ad;

    /// <summary>
    /// アナログ入力ユニットの特殊ユニット機能設定のrouleIdに対する分類ID
    /// </summary>
    public static uint AnalogInputAdpInfo = 0x021020b9;
    /// <summary>
    /// アナログ出力ユニットの特殊ユニット機能設定のrouleIdに対する分類ID
    /// </summary>
    public static uint AnalogOutputAdpInfo = 0x021020bb;
		
		/// <summary>
    /// SafetyGlobalLabelのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyGlobalLabel = 0x021020bd;

		/// <summary>
		/// SafetyCommonGlobalLabelのルールIdに対する分類ID
		/// </summary>
		public static uint SafetyCommonGlobalLabel = 0x021020bf;

    /// <summary>
    /// SafetyFbFileのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyFbFile = 0x021020c1;

    /// <summary>
    /// SafetyFunFileのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyFunFile = 0x021020c3;

    /// <summary>
    /// SafetyProgramFileのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyProgramFile = 0x021020c5;

    /// <summary>
    /// SafetyFbPouのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyFbPou = 0x021020c7;

    /// <summary>
    /// SafetyFunPouのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyFunPou = 0x021020c9;

    /// <summary>
    /// SafetyPrgPouのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyPrgPou = 0x021020cb;

    /// <summary>
    /// SafetyPrgUserFolderのルールIdに対する分類ID
    /// </summary>
    public static uint SafetyPrgUserFolder = 0x021020cd;

		/// <summary>
		/// SFCブロックリストのルールIDに対する分類ID
		/// </summary>
		public static uint SfcBlockList = 0x021020cf;

    /// <summary>
    /// SfcActiveBlockMonitorのルールIdに対する分類ID
    /// </summary>
    public static uint SfcActiveBlockMonitor = 0x021020d1;

    /// <summary>
    /// SfcActiveStepMonitorのルールIdに対する分類ID
    /// </summary>
    public static uint SfcActiveStepMonitor = 0x021020d3;

    /// <summary>
    /// ParameterGenericIoFXVInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericIoFXVInfo = 0x021020c3;

    /// <summary>
    /// ParameterGenericIoFXVFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericIoFXVFolder = 0x021020c5;

    /// <summary>
    /// ParameterGenericAdpInfoのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericAdpInfo = 0x021020cb;

    /// <summary>
    /// ParameterGenericAdpFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterGenericAdpFolder = 0x021020cd;

    /// <summary>
    /// バイナリ設定ユニットのルールIdに対する分類ID
    /// </summary>
    public static uint BinaryConfigUnitModule = 0x021020c7;

    /// <summary>
    /// MotionUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint MotionUnitModuleFolder = 0x021020c9;

    /// <summary>
    /// MotionUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint MotionUnitModule = 0x021020cb;

    /// <summary>
    /// RecordingSettingFolderのルールIdに対する分類ID
    /// </summary>
    public static uint RecordingSettingFolder = 0x021020c3;

    /// <summary>
    /// RecordingSettingInfoのルールIdに対する分類ID
    /// </summary>
    public static uint RecordingSettingInfo = 0x021020c5;

    /// <summary>
    /// UnitConfigのルールIdに対する分類ID
    /// </summary>
    public static uint UnitConfig = 0x021020c3;

    /// <summary>
    /// CameraRecorderUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint CameraRecorderUnitModule = 0x021020c1;

    /// <summary>
    /// TSNPlusUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint TSNPlusUnitModule = 0x021020bf;

    /// <summary>
    /// ReferenceLabelParameterのルールIdに対する分類ID
    /// </summary>
    public static uint ReferenceLabelParameter = 0x021020bd;

    /// <summary>
    /// AxisDataのルールIdに対する分類ID
    /// </summary>
    public static uint AxisData = 0x021020bb;

    /// <summary>
    /// AxisFolderのルールIdに対する分類ID
    /// </summary>
    public static uint AxisFolder = 0x021020b9;

    /// <summary>
    /// AxisGroupDataのルールIdに対する分類ID
    /// </summary>
    public static uint AxisGroupData = 0x021020b7;

    /// <summary>
    /// AxisGroupFolderのルールIdに対する分類ID
    /// </summary>
    public static uint AxisGroupFolder = 0x021020b5;

    /// <summary>
    /// AxisUserFolderのルールIdに対する分類ID
    /// </summary>
    public static uint AxisUserFolder = 0x021020b3;

    /// <summary>
    /// AxisGroupUserFolderのルールIdに対する分類ID
    /// </summary>
    public static uint AxisGroupUserFolder = 0x021020b1;

    /// <summary>
    /// MotionSettingFolderのルールIdに対する分類ID
    /// </summary>
    public static uint MotionSettingFolder = 0x021020af;

    /// <summary>
    /// MotionSettingConfigDataのルールIdに対する分類ID
    /// </summary>
    public static uint MotionSettingConfigData = 0x021020ad;

    /// <summary>
    /// ParameterOtherUnitFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ParameterOtherUnitFolder = 0x021020c1;

    /// <summary>
    /// PcUnitInformationFolderのルールIdに対する分類ID
    /// </summary>
    public static uint PcUnitInformationFolder = 0x021020bf;

    /// <summary>
    /// CipSafetyUnitModuleFolderのルールIdに対する分類ID
    /// </summary>
    public static uint CipSafetyUnitModuleFolder = 0x021020b7;

    /// <summary>
    /// CipSafetyUnitModuleのルールIdに対する分類ID
    /// </summary>
    public static uint CipSafetyUnitModule = 0x021020b5;

    /// <summary>
    /// CamDataのルールIdに対する分類ID
    /// </summary>
    public static uint CamData = 0x021020af;

    /// <summary>
    /// OperateProfileDataのルールIdに対する分類ID
    /// </summary>
    public static uint OperateProfileData = 0x021020b1;

    /// <summary>
    /// ProfileDataListのルールIdに対する分類ID
    /// </summary>
    public static uint ProfileDataList = 0x021020ad;

    /// <summary>
    /// RotaryCutterのルールIdに対する分類ID
    /// </summary>
    public static uint RotaryCutter = 0x021020ab;

    /// <summary>
    /// MotionSystemParameterのルールIdに対する分類ID
    /// </summary>
    public static uint MotionSystemParameter = 0x021020a9;

    /// <summary>
    /// MCPartsLibFolderのルールIdに対する分類ID
    /// </summary>
    public static uint MCPartsLibFolder = 0x021020a7;

    /// <summary>
    /// MCPartsLibBodyのルールIdに対する分類ID
    /// </summary>
    public static uint MCPartsLibBody = 0x021020a5;

    /// <summary>
    /// MCPartsLibraryのルールIdに対する分類ID
    /// </summary>
    public static uint MCPartsLibrary = 0x021020a0;

    /// <summary>
    /// AddonParameterのルールIdに対する分類ID
    /// </summary>
    public static uint AddonParameter = 0x021020a1;

    /// <summary>No rule: the type the ladder editor (089) meets for a name that is no element.</summary>
    public static uint Undefined = 0;

    /// <summary>A sequence (SFC) POU: the function modes of its bodies as the ladder editor (089)
    /// compares them with the body's (all actions, all transitions, neither).</summary>
    public struct SeqPou
    {
      public enum FunctionMode
      {
        NoAction = 0x80,
        ActionQualifierAddressMode = 0x180,
        TransitionAddressMode = 0x280,
      }
    }
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl
{
  /// <summary>
  /// WindowControlのルールIdに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// WindowControlのルールIdに対する分類ID
    /// </summary>
    public static uint WindowControl = 0x0d00a000;

    /// <summary>
    /// WorkWindowPassDataのルールIdに対する分類ID
    /// </summary>
    public static uint WorkWindowPass = 0x0d00a002;

    /// <summary>
    /// ComparisonPassDataのルールIdに対する分類ID
    /// </summary>
    public static uint ComparisonPass = 0x0d00a004;

    /// <summary>
    /// DevBuffMonitorDataのルールIdに対する分類ID
    /// </summary>
    public static uint DevBuffMonitor = 0x0d00a006;

    /// <summary>
    /// SfcActiveBlockMonitorDataのルールIdに対する分類ID
    /// </summary>
    public static uint SfcActiveBlockMonitor = 0x0d00a008;

    /// <summary>
    /// SfcActiveStepMonitorDataのルールIdに対する分類ID
    /// </summary>
    public static uint SfcActiveStepMonitor = 0x0d00a00a;

    /// <summary>
    /// SfcBlockListのルールIDに対する分類ID
    /// </summary>
    public static uint SfcBlockList = 0x0d00a00c;

  };
};


namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
  /// <summary>
  /// SystemInfoのルールIdに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// MonitorStatusのルールIdに対する分類ID
    /// </summary>
    public static uint MonitorStatus = 0x00f0002c;

    /// <summary>
    /// MonitorStatusQueueのルールIdに対する分類ID
    /// </summary>
    public static uint MonitorStatusQueue = 0x00f0002a;

    /// <summary>
    /// StatusBarInfoのルールIdに対する分類ID
    /// </summary>
    public static uint StatusBarInfo = 0x00f00028;
    
    /// <summary>
    /// SystemStatusのルールIdに対する分類ID
    /// </summary>
    public static uint SystemStatus = 0x00f00026;

    /// <summary>
    /// ZoomInfoのルールIdに対する分類ID
    /// </summary>
		public static uint ZoomInfo = 0x00f00024;

		/// <summary>
		/// WindowControlのルールIDに対する分類ID
		/// </summary>
		public static uint WindowControl = 0x00f00016;

    /// <summary>
    /// ChannelManagerのルールIdに対する分類ID
    /// </summary>
    public static uint Channel = 0x00f00012;
  }
}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
  /// <summary>
  /// Function IDs use the 0x0510c prefix. As uint fields they must be compared as values, never as
  /// enum members.
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// Applicationのルールに対する分類ID
    /// </summary>
    public static uint Application = 0x0510c004;

    /// <summary>
    /// FunctionsFolderのルールIdに対する分類ID
    /// </summary>
    public static uint FunctionsFolder = 0x0510c000;

    /// <summary>
    /// Mainframeのルールに対する分類ID
    /// </summary>
    public static uint Mainframe = 0x0510c014;

    /// <summary>
    /// UnDefineLabelSetDlgのルールに対する分類ID
    /// </summary>
    public static uint UnDefineLabelSetDlg = 0x0510c012;
	
   }
}

  
namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.DataOperationDlg
{
  /// <summary>
  /// DataOperationDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// DataOperationDlg
    /// </summary>
    public static uint DataOperationDlg = 0x0510c08C;

    /// <summary>
    /// DataOperationDlgFolder
    /// </summary>
    public static uint DataOperationDlgFolder = 0x0510c08E;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ImportExportDialog
{
  /// <summary>
  /// ImportExportDialogのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// DeviceCommentCsvDialog
    /// </summary>
    public static uint DeviceCommentCsvDialog = 0x0510c09F;

    /// <summary>
    /// ImportExportDialogFolder
    /// </summary>
    public static uint ImportExportDialogFolder = 0x0510c0A1;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
  /// <summary>
  /// PLCDataOperationのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// DeviceCommentSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint DeviceCommentSettingData = 0x0510c0A6;

    /// <summary>
    /// DeviceMemorySettingDataIdに対する分類ID
    /// </summary>
    public static uint DeviceMemorySettingData = 0x0510c0A8;

    /// <summary>
    /// FileRegistorSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint FileRegistorSettingData = 0x0510c0AA;

    /// <summary>
    /// ProgramSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint ProgramSettingData = 0x0510c0AC;

    /// <summary>
    /// SimpleMotionUnitSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint SimpleMotionUnitSettingData = 0x0510c0B2;

    /// <summary>
    /// ProfinetUnitSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint ProfinetUnitSettingData = 0x0510c0B4;

    /// <summary>
    /// ProfibusUnitSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint ProfibusUnitSettingData = 0x0510c0B6;

    /// <summary>
    /// MotionUnitSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint MotionUnitSettingData = 0x0510c0B8;

    /// <summary>
    /// OpcUaUnitSettingDataのルールIdに対する分類ID
    /// </summary>
    public static uint OpcUaUnitSettingData = 0x0310c2F7;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
  /// <summary>
  /// OnlineOperationDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// OnlineOperationSetTimeのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationSetTime = 0x0510c0B0;

    /// <summary>
    /// OnlineOperationDlgFolderのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationDlgFolder = 0x0510c0B4;

    /// <summary>
    /// OnlineOperationSystemMonitorのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationSystemMonitor = 0x0510c0B6;

    /// <summary>
    /// OnlineOperationPLCDataOperationのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationPLCDataOperation = 0x0510c0B8;

    /// <summary>
    /// OnlineOperationDevMemRangeRWのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationDevMemRangeRW = 0x0510c0BC;

    /// <summary>
    /// OnlineOperationDuplexOperationのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationDuplexOperation = 0x0510c0BE;

    /// <summary>
    /// OnlineOperationModValForcedONOFFのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationModValForcedONOFF = 0x0510c0BA;

    /// <summary>
    /// OnlineOperationMemoryOperationのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationMemoryOperation = 0x0510c0C0;

    /// <summary>
    /// OnlineOperationRemoteのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineOperationRemote = 0x0510c0C2;
    
    /// <summary>
    /// BinaryWatch表示
    /// </summary>
    public static uint BinaryWatch = 0x0510c005;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User
{
  /// <summary>
  /// Userのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// ColorFontInfoのルールに対する分類ID
    /// </summary>
    public static uint ColorFontInfo = 0x0510c020;

    /// <summary>
    /// CultureInfoのルールに対する分類ID
    /// </summary>
    public static uint CultureInfo = 0x0510c01e;
  };
}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool
{
  /// <summary>
  /// CommandToolのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// CommandToolのルールに対する分類ID
    /// </summary>
    public static uint CommandTool = 0x0510c007;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineProgramChangeDlg
{
  /// <summary>
  /// OnlineProgramChangeDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// OnlineProgramChangeDlgFolderのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineProgramChangeDlgFolder = 0x0510c00f;

    /// <summary>
    /// OnlineProgramChangeのルールIdに対する分類ID
    /// </summary>
    public static uint OnlineProgramChange = 0x0510c011;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.Print
{
  /// <summary>
  /// Printのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// PrintFolderのルールIdに対する分類ID
    /// </summary>
    public static uint PrintFolder = 0x0510c0BD;

    /// <summary>
    /// PrinterSettingのルールIdに対する分類ID
    /// </summary>
    public static uint PrinterSetting = 0x0510c0C5;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg
{
  /// <summary>
  /// ProgramExecuteOrderDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// ProgramExecuteOrderDlgのルールIdに対する分類ID
    /// </summary>
    public static uint ProgramExecuteOrderDlg = 0x0510c009;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg
{
  /// <summary>
  /// ProjectOperationDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// ProjectOperationDlgFolderのルールIdに対する分類ID
    /// </summary>
    public static uint ProjectOperationDlgFolder = 0x0510c065;

    /// <summary>
    /// ProjectのルールIdに対する分類ID
    /// </summary>
    public static uint Project = 0x0510c067;

    /// <summary>
    /// OpenSaveProjectのルールIdに対する分類ID
    /// </summary>
    public static uint OpenSaveProject = 0x0510c069;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg
{
  /// <summary>
  /// SecurityDlgのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// SecurityUserAuthenticationDlgのルールIdに対する分類ID
    /// </summary>
    public static uint SecurityUserAuthenticationDlg = 0x0510c0C1;
  };

}


namespace Mileria.GXW3.Entity.Managed.Base.User.WorkWindow
{
  /// <summary>
  /// Ladderのルールに対する分類ID
  /// </summary>
  public struct Types
  {
    /// <summary>
    /// Ladderのルールに対する分類ID
    /// </summary>
    public static uint Ladder = 0x05108003;

    /// <summary>
    /// WorkWindowFolderのルールIdに対する分類ID
    /// </summary>
    public static uint WorkWindowFolder = 0x05108004;

    /// <summary>
    /// DiagramのルールIdに対する分類ID
    /// </summary>
    public static uint Diagram = 0x05108000;

    /// <summary>
    /// FbdのルールIdに対する分類ID
    /// </summary>
    public static uint Fbd = 0x05108002;
  }

}
