/*
 * Private yes/no checks that look at the open project's entity tree, and sometimes at hardware
 * support data or user options, to report whether a project uses particular units or settings.
 * Each check starts from the "Project" root returned by an EntityProvider. It finds descendants of
 * one parameter type and keeps only the entries whose name or module kind matches. It then reads
 * one value through GetParameterData or a typed getter and returns true at the first match. A null
 * search result, a failed read or no match gives false, so callers cannot tell "absent" from
 * "unreadable". The methods share no mutable state. Only m_objServiceProvider is read, by the SFC
 * and SRAM checks.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCアクセスコントロールダイアログで扱うcontrolの基底クラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        #region low privileges control
        /// <summary>
        /// Returns true as soon as one ParameterMELSECNETUnitInfo descendant is an IParameterInfo,
        /// is mounted in the system, and has either of the two unit-parameter names. For example,
        /// an entry named "UnitParameter_Ctrl" that is not mounted is skipped, and the loop moves
        /// on to the next entry.
        /// </summary>
        private bool IsIncludeCCIECtrlMetalUnit()
        {
            EntityProvider objProvider = new EntityProvider();
            IElement objProjectRoot = objProvider.FindRoot("Project");
            // FindDescendants can return null when nothing of this type exists. The guard below
            // turns that case into false before the foreach would dereference it.
            IElement[] objCCIELowRev2LowInfo = objProjectRoot.FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);
            if (objCCIELowRev2LowInfo == null)
            {
                return false;
            }
            foreach (IElement objChild in objCCIELowRev2LowInfo)
            {
                // Elements that do not implement IParameterInfo are skipped without error, so
                // mixed element kinds in the result array are tolerated.
                IParameterInfo objParameterInfo = objChild as IParameterInfo;
                if (objParameterInfo != null)
                {
                    //CC-Link IE制御ユニットで、かつ、システム搭載がTRUEのものが存在する場合、TRUEを返す
                    if (objParameterInfo.GetSystemMounting())
                    {
                        // The name is compared only after the mount flag is true, and both
                        // conditions must hold. The comparison uses string ==, so it is exact and
                        // case-sensitive.
                        if ("UnitParameter_Port2_Ctrl" == objParameterInfo.Name
                          || "UnitParameter_Ctrl" == objParameterInfo.Name)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Scans the same ParameterMELSECNETUnitInfo set as the check above, but matches on the
        /// module kind string instead of Name. Any mounted entry whose kind is exactly one of the
        /// two listed strings returns true.
        /// </summary>
        private bool IsIncludeMelsecNseHUnit()
        {
            EntityProvider objProvider = new EntityProvider();
            IElement objProjectRoot = objProvider.FindRoot("Project");
            IElement[] objMelsecNseHUnitInfos = objProjectRoot.FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);
            if (objMelsecNseHUnitInfos == null)
            {
                return false;
            }
            foreach (IElement objChild in objMelsecNseHUnitInfos)
            {
                IParameterInfo objParameterInfo = objChild as IParameterInfo;
                if (objParameterInfo != null)
                {
                    //Hネットユニットで、かつ、システム搭載がTRUEのものが存在する場合、TRUEを返す
                    if (objParameterInfo.GetSystemMounting())
                    {
                        // The module kind is read only for mounted entries. Unmounted units never
                        // reach this call.
                        string strModuleKind = objParameterInfo.GetModuleKindStr();
                        if ("QJ71LP21" == strModuleKind
                            || "QJ71NT11" == strModuleKind)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        #region Peerless control
        /// <summary>
        /// Returns true when the DeviceSettings CPU parameter has a non-zero point count for the
        /// DevRangeS range. A hardware support gate runs first, and the project is not scanned at
        /// all when that gate gives 1.
        /// </summary>
        private bool IsIncludeSFCSettingParam()
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider objIHWInfo = null;
            // The service comes from the m_objServiceProvider field through an out parameter. The
            // result is used on the next line without a null check, so the service must be
            // available.
            m_objServiceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out objIHWInfo);
            // Only the exact result 1 from GetSupportInfo(1, 26300) ends the check early with
            // false. Any other returned value, for example 0, lets the parameter scan go ahead.
            int iSupport = objIHWInfo.GetSupportInfo(1, 26300);
            if (1 == iSupport)
            {
                return false;
            }

            // CPU設定(14008)ディレクトリからサーチして
            // ParameterCpuInfoを見つける
            EntityProvider objProvider = new EntityProvider();
            IElement objProjectRoot = objProvider.FindRoot("Project");
            // The result is null-checked below. A project without ParameterCpuInfo nodes yields
            // false.
            IElement[] objParameterCpuInfos = objProjectRoot.FindDescendants(Project.Types.ParameterCpuInfo);
            if (objParameterCpuInfos == null)
            {
                return false; // CPU設定なし
            }

            foreach (IElement objChild in objParameterCpuInfos)
            {
                IParameterCpuInfo objParameterCpu = objChild as IParameterCpuInfo;
                if (objParameterCpu != null)
                {
                    // 名前が一致
                    if ("DeviceSettings" == objParameterCpu.Name)
                    {
                        // デバイス設定（共通パラメータ）データクラス
                        CGCParam_IntermediateParam_DevRange objDevRange = new CGCParam_IntermediateParam_DevRange();
                        // GetParameterData fills objDevRange in place. A failure returns false at
                        // once, even if a later DeviceSettings entry could have been read.
                        uint Error = objParameterCpu.GetParameterData(NID.DevRangeS, objDevRange);
                        if (ParamErr.Success != Error)
                        {
                            // デバイス設定情報(14008)の取得に失敗しました。
                            return false;
                        }

                        ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();
                        // GetDevRange copies the range into the struct through ref. The struct is
                        // only trusted when the call reports Success.
                        if (ParamErr.Success != objDevRange.GetDevRange(ref stDevRange))
                        {
                            return false;
                        }
                        // Any non-zero count means the range is configured. With 0, the loop goes
                        // on to the next ParameterCpuInfo; with 1 or more, the method returns
                        // true.
                        if (0 != stDevRange.dwDevRangePoint)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when byte 8 of the CPU data block fetched with id 13316 equals 16. It uses
        /// the same support gate as the SFC check, then builds an ST_PARAM_CPU_INFO from the
        /// project's PCType and ExecMode. That object is passed to the PLC format controller, which
        /// fills a byte list.
        /// </summary>
        private bool IsIncludeSRAM16SettingParam()
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider objIHWInfo = null;
            m_objServiceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out objIHWInfo);
            int iSupport = objIHWInfo.GetSupportInfo(1, 26300);
            if (1 == iSupport)
            {
                return false;
            }

            ST_PARAM_CPU_INFO objCPUInfo = null;
            {
                // The provider is only needed to read PCType and ExecMode. The using block
                // disposes it once objCPUInfo has been built from those two values.
                using (EntityProvider objProvider = new EntityProvider())
                {
                    IElement objProjectRoot = objProvider.FindRoot("Project");
                    // This is a direct cast with no null check. The first Project descendant must
                    // exist and implement IProject, or this line throws.
                    IProject objProjectInfo = (IProject)objProjectRoot.FindFirstDescendant(Project.Types.Project);
                    objCPUInfo = new ST_PARAM_CPU_INFO(objProjectInfo.PCType, objProjectInfo.ExecMode);
                }
            }

            // A new ServiceProvider is created here instead of reusing m_objServiceProvider, which
            // supplied the hardware info above.
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCFormatController objPLCFormatCtrl = null;
            objServiceProvider.ProvideService<IPLCFormatController>(out objPLCFormatCtrl);
            // The list starts empty and GetPLCData_CPU appends the returned bytes to it. Its Count
            // therefore tells how much data came back.
            List<byte> lstData = new List<byte>();//CPUデータ取得
            objPLCFormatCtrl.GetPLCData_CPU(objCPUInfo, (ushort)13316, lstData);
            // The Count check keeps the index-8 read in range. With 8 bytes the method returns
            // false without indexing. With 12 bytes and lstData[8] == 16, it returns true.
            if (8 < lstData.Count)
            {
                if (16 == lstData[8])
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Applies only when IsSafetyProject() is true. It reads the safety X range and then the
        /// safety Y range from the first DeviceSettings CPU parameter, and returns true if either
        /// point count is exactly 12.
        /// </summary>
        private bool IsIncludeSafetyX_SafetyY_12K_Setting()
        {
            if (!IsSafetyProject())
            {
                return false;
            }
            //12K点の有無チェック
            //プロジェクトのデバイス設定データから判定
            IElement[] objElements;
            EntityProvider objProvider = new EntityProvider();
            IElement objProject = objProvider.FindRoot("Project");

            // デバイス設定データノードを取得する
            objElements = objProject.FindDescendants(Project.Types.ParameterCpuInfo);
            // When the project has no ParameterCpuInfo nodes, the check is false even for a safety
            // project.
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterCpuInfo objParameterCpu = objParam as IParameterCpuInfo;
                // The cast and the name test are combined, so non-CPU-info elements and other CPU
                // settings are both skipped here.
                if (objParameterCpu != null && "DeviceSettings" == objParameterCpu.Name)
                {
                    // 必要な情報
                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                    // デバイス設定（共通パラメータ）データクラス
                    CGCParam_IntermediateParam_DevRange objDevRange = new CGCParam_IntermediateParam_DevRange();
                    //安全コントローラのX
                    dwErr = objParameterCpu.GetParameterData(NID.DevRangeSafetyX, objDevRange);
                    // A failed X read returns false without trying the Y range.
                    if (ParamErr.Success != dwErr)
                    {
                        return false;
                    }

                    ST_PARAM_DEVRANGE stRange = new ST_PARAM_DEVRANGE();
                    if (ParamErr.Success != objDevRange.GetDevRange(ref stRange))
                    {
                        return false;
                    }
                    // Only an exact 12 counts. With an X value of 8 or 16, the method goes on to
                    // check Y.
                    if (12 == stRange.dwDevRangePoint)
                    {
                        return true;
                    }
                    //安全系CPU
                    //安全系CPUのY
                    CGCParam_IntermediateParam_DevRange objDevRange2 = new CGCParam_IntermediateParam_DevRange();
                    // A fresh intermediate object is created for the Y read, so no X data can leak
                    // into the Y result.
                    dwErr = objParameterCpu.GetParameterData(NID.DevRangeSafetyY, objDevRange2);
                    if (ParamErr.Success != dwErr)
                    {
                        return false;
                    }

                    ST_PARAM_DEVRANGE stRange2 = new ST_PARAM_DEVRANGE();
                    if (ParamErr.Success != objDevRange2.GetDevRange(ref stRange2))
                    {
                        return false;
                    }
                    if (12 == stRange2.dwDevRangePoint)
                    {
                        return true;
                    }
                    // This return sits inside the loop. The method settles on the first
                    // DeviceSettings entry and never examines later ones.
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when the PcSystemSettings CPU parameter holds a non-zero summer time flag.
        /// It walks every ParameterCpuInfo and stops at the first entry with that name that has the
        /// flag set.
        /// </summary>
        private bool IsIncludeSummerTimeSettingParam()
        {
            //サーマータイム
            //プロジェクトのPC設定データから判定
            IElement[] objElements;
            EntityProvider objProvider = new EntityProvider();
            IElement objProject = objProvider.FindRoot("Project");

            // デバイス設定データノードを取得する
            objElements = objProject.FindDescendants(Project.Types.ParameterCpuInfo);
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterCpuInfo objParameterCpu = objParam as IParameterCpuInfo;
                if (objParameterCpu != null)
                {
                    if ("PcSystemSettings" == objParameterCpu.Name)
                    {
                        //必要な情報
                        uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                        // The flag is read as an unsigned integer through an intermediate object,
                        // which GetParameterData fills.
                        CGCParam_IntermediateParam_UInteger objSummerTimeVal = new CGCParam_IntermediateParam_UInteger();
                        //サーマータイム
                        dwErr = objParameterCpu.GetParameterData(NID.PCSys_SummerTimeFlag, objSummerTimeVal);
                        if (ParamErr.Success != dwErr)
                        {
                            return false;
                        }
                        uint iSummerTimeFlag = 0;
                        if (ParamErr.Success != objSummerTimeVal.GetUInteger(ref iSummerTimeFlag))
                        {
                            return false;
                        }
                        // Any non-zero value counts as enabled. A flag of 1 returns true; a flag
                        // of 0 goes on to the next CPU info entry.
                        if (0 != iSummerTimeFlag)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when any ParameterEthernetPort entry under a folder named
        /// ParameterUnitFolder has the ENET_FTPClient_Use flag set. The DNS, CC-Link IEF Basic,
        /// unit inner DB and communication port checks below walk the same folder and port
        /// structure.
        /// </summary>
        private bool IsIncludeFtpClientSettingParam()
        {
            IElement[] objElements;
            // The provider is disposed when the using block ends. Only the element array it
            // returned is used afterwards.
            using (EntityProvider objProvider = new EntityProvider())
            {
                IElement objProject = objProvider.FindRoot("Project");

                //ユニットパラメータフォルダを取得する
                objElements = objProject.FindDescendants(Project.Types.ParameterFolder);
            }
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterFolder objParameterFolder = objParam as IParameterFolder;
                if (objParameterFolder != null)
                {
                    if ("ParameterUnitFolder" == objParameterFolder.Name)
                    {
                        IElement[] objChildreses = objParameterFolder.FindDescendants(Project.Types.ParameterInfo);
                        // A unit folder whose ParameterInfo search gives null ends the whole
                        // method with false. Any later folders with the same name are not
                        // searched.
                        if (null == objChildreses)
                        {
                            return false;
                        }

                        foreach (IElement objChild in objChildreses)
                        {
                            IParameterInfo objParameterInfo = objChild as IParameterInfo;
                            if (objParameterInfo != null)
                            {
                                if ("ParameterEthernetPort" == objParameterInfo.Name)
                                {
                                    //必要な情報
                                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                                    CGCParam_IntermediateParam_Bool objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    // The boolean is read into objWork, and a failed read returns
                                    // false for the whole check.
                                    dwErr = objParameterInfo.GetParameterData(NID.ENET_FTPClient_Use, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    // The variable useBusyResponseTime receives the value read for
                                    // ENET_FTPClient_Use. Its name does not affect the result.
                                    bool useBusyResponseTime = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useBusyResponseTime))
                                    {
                                        return false;
                                    }

                                    // A false flag does not stop the scan. The remaining ports and
                                    // folders are still checked.
                                    if (useBusyResponseTime)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same traversal as the FTP check, reading the ENET_DNS_Use flag. True is returned at the
        /// first Ethernet port where that flag is set.
        /// </summary>
        private bool IsIncludeDnsSettingParam()
        {
            IElement[] objElements;
            using (EntityProvider objProvider = new EntityProvider())
            {
                IElement objProject = objProvider.FindRoot("Project");

                //ユニットパラメータフォルダを取得する
                objElements = objProject.FindDescendants(Project.Types.ParameterFolder);
            }
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterFolder objParameterFolder = objParam as IParameterFolder;
                if (objParameterFolder != null)
                {
                    if ("ParameterUnitFolder" == objParameterFolder.Name)
                    {
                        IElement[] objChildreses = objParameterFolder.FindDescendants(Project.Types.ParameterInfo);
                        if (null == objChildreses)
                        {
                            return false;
                        }

                        foreach (IElement objChild in objChildreses)
                        {
                            IParameterInfo objParameterInfo = objChild as IParameterInfo;
                            if (objParameterInfo != null)
                            {
                                if ("ParameterEthernetPort" == objParameterInfo.Name)
                                {
                                    //必要な情報
                                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                                    CGCParam_IntermediateParam_Bool objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    // A failed read on any matching port makes the result false,
                                    // even if a later port has DNS enabled.
                                    dwErr = objParameterInfo.GetParameterData(NID.ENET_DNS_Use, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useDnsSetting = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useDnsSetting))
                                    {
                                        return false;
                                    }

                                    if (useDnsSetting)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same folder-to-port traversal, reading BNET_CCIEFieldBasicAvailability as a boolean. Any
        /// port with it set returns true.
        /// </summary>
        private bool IsIncludeCCLinkIEFBasicSetting()
        {
            IElement[] objElements;
            using (EntityProvider objProvider = new EntityProvider())
            {
                IElement objProject = objProvider.FindRoot("Project");

                //ユニットパラメータフォルダを取得する
                objElements = objProject.FindDescendants(Project.Types.ParameterFolder);
            }
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterFolder objParameterFolder = objParam as IParameterFolder;
                if (objParameterFolder != null)
                {
                    if ("ParameterUnitFolder" == objParameterFolder.Name)
                    {
                        IElement[] objChildreses = objParameterFolder.FindDescendants(Project.Types.ParameterInfo);
                        if (null == objChildreses)
                        {
                            return false;
                        }

                        foreach (IElement objChild in objChildreses)
                        {
                            IParameterInfo objParameterInfo = objChild as IParameterInfo;
                            if (objParameterInfo != null)
                            {
                                if ("ParameterEthernetPort" == objParameterInfo.Name)
                                {
                                    //必要な情報
                                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                                    CGCParam_IntermediateParam_Bool objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    // The availability flag is read from the ParameterEthernetPort
                                    // entry, not from a separate network unit.
                                    dwErr = objParameterInfo.GetParameterData(NID.BNET_CCIEFieldBasicAvailability, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useBasicSetting = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useBasicSetting))
                                    {
                                        return false;
                                    }

                                    if (useBasicSetting)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same traversal again, reading ENET_UnitInnerDB_Use from each ParameterEthernetPort entry
        /// under ParameterUnitFolder.
        /// </summary>
        private bool IsIncludeUnitInnerDBSettingParam()
        {
            IElement[] objElements;
            using (EntityProvider objProvider = new EntityProvider())
            {
                IElement objProject = objProvider.FindRoot("Project");

                //ユニットパラメータフォルダを取得する
                objElements = objProject.FindDescendants(Project.Types.ParameterFolder);
            }
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterFolder objParameterFolder = objParam as IParameterFolder;
                if (objParameterFolder != null)
                {
                    if ("ParameterUnitFolder" == objParameterFolder.Name)
                    {
                        IElement[] objChildreses = objParameterFolder.FindDescendants(Project.Types.ParameterInfo);
                        if (null == objChildreses)
                        {
                            return false;
                        }

                        foreach (IElement objChild in objChildreses)
                        {
                            IParameterInfo objParameterInfo = objChild as IParameterInfo;
                            if (objParameterInfo != null)
                            {
                                if ("ParameterEthernetPort" == objParameterInfo.Name)
                                {
                                    //必要な情報
                                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                                    CGCParam_IntermediateParam_Bool objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    dwErr = objParameterInfo.GetParameterData(NID.ENET_UnitInnerDB_Use, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useUnitInnerDBSetting = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useUnitInnerDBSetting))
                                    {
                                        return false;
                                    }

                                    if (useUnitInnerDBSetting)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when a CC-Link IEF Basic capable CPU has any station or link-scan entry
        /// whose group is not 1, meaning more than one group is in use. Non-capable CPU types
        /// return false before any Ethernet parameter is read.
        /// </summary>
        private bool IsIncludeCCLinkIEFBasicMultiGroups()
        {
            //プロジェクトの情報を取得
            int iPcType = 0;
            IRoot objProjectRoot = null;
            using (EntityProvider objProvider = new EntityProvider())
            {
                objProjectRoot = objProvider.FindRoot("Project");
                // The root reference is kept in objProjectRoot because it is searched again after
                // the provider is disposed. PCType is read here through a direct cast to IProject.
                iPcType = ((IProject)((IElement)objProjectRoot).FindFirstDescendant(Project.Types.Project)).PCType;
            }

            // HWインフォからCCIEFBasicCPU判断
            IParameterData objIParamData;
            new ServiceProvider().ProvideService<IParameterData>(out objIParamData);
            // PCType is converted from int to uint for the group test. The HW parameter data
            // service decides whether the CPU type belongs to the CCIEF Basic group.
            if (!objIParamData.IsCCIEFBasicCPUGroup((uint)iPcType))
            {
                // 非CCIEFBasicCPUの場合、対象外とする
                return false;
            }

            // Here the ParameterEthernetPort nodes are searched directly from the root, not
            // through ParameterUnitFolder as in the checks above.
            IElement[] objEthernets = ((IElement)objProjectRoot).FindDescendants(Project.Types.ParameterEthernetPort);
            if (objEthernets == null)
            {
                return false;
            }

            // One composition object and two structs are reused for every port and every row. Each
            // Get call overwrites them, so a row's data is valid only until the next call.
            CGCParam_IntermediateParam_NetBasicComposition objNetBasicComposition = new CGCParam_IntermediateParam_NetBasicComposition();
            ST_PARAM_NET_BASIC_COMPOSITION objCompositionData = new ST_PARAM_NET_BASIC_COMPOSITION();
            ST_PARAM_NET_BASIC_LINK_SCAN objBasicLinkScan = new ST_PARAM_NET_BASIC_LINK_SCAN();
            //マルチグループチェック
            foreach (IElement objEthernet in objEthernets)
            {
                IParameterInfo objParameterInfo = objEthernet as IParameterInfo;
                if (objParameterInfo != null)
                {
                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                    // A read failure on any port ends the whole check with false, including ports
                    // not yet visited.
                    dwErr = objParameterInfo.GetParameterData(NID.BNET_CCIEFieldBasic_Setting, objNetBasicComposition);
                    if (ParamErr.Success != dwErr)
                    {
                        return false;
                    }

                    //全局情報数取得
                    uint dwNetBasicCompositionListSize = 0;
                    if (ParamErr.Success != objNetBasicComposition.GetNetBasicCompositionListSize(ref dwNetBasicCompositionListSize))
                    {
                        return false;
                    }

                    //基本設定:ネットワーク構成
                    for (uint line = 0; line < dwNetBasicCompositionListSize; line++)
                    {
                        // The rows are walked in index order. If the list size is 0, the loop is
                        // skipped. With three rows whose dwGroup values are 1, 1, 2, the method
                        // returns true at line = 2.
                        if (ParamErr.Success != objNetBasicComposition.GetNetBasicCompositionAt(ref objCompositionData, line))
                        {
                            return false;
                        }
                        //グループ
                        if (1 != objCompositionData.dwGroup)
                        {
                            return true;
                        }
                    }

                    //リンクスキャン時間
                    uint dwBasicLinkScanListSize = 0;
                    // The link-scan list is checked only after every station row has group 1. The
                    // same rule applies: any wGroup other than 1 returns true.
                    if (ParamErr.Success != objNetBasicComposition.GetLinkScanListSize(ref dwBasicLinkScanListSize))
                    {
                        return false;
                    }

                    for (uint line = 0; line < dwBasicLinkScanListSize; line++)
                    {
                        if (ParamErr.Success != objNetBasicComposition.GetLinkScanListAt(ref objBasicLinkScan, line))
                        {
                            return false;
                        }
                        //グループ
                        if (1 != objBasicLinkScan.wGroup)
                        {
                            return true;
                        }
                    }
                }
            }

            // This point is reached only when every station and link-scan row of every Ethernet
            // port belongs to group 1, or when there are no such rows.
            return false;
        }

        #endregion

        #region Emperor control
        /// <summary>
        /// There is no hardware gate here. The result is just the boolean user option stored under
        /// this key.
        /// </summary>
        private bool IsSubRoutineFbDropConstraint()
        {
            // サブルーチンFBのドロップ制限をユーザ設定から取得する
            return GetOptionDataBoolValue("UseMCMCRSubroutineFB");
        }
        /// <summary>
        /// Uses the same GetSupportInfo(1, 26300) gate as the SFC and SRAM checks. A result of 1
        /// forces false, whatever the user option says.
        /// </summary>
        private bool IsUsePhaseInstruction()
        {
            // CPUチェック
            IHWInfoProvider objHwProvider = null;
            // A new ServiceProvider supplies the hardware info here instead of
            // m_objServiceProvider.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out objHwProvider);
            int iSupport = objHwProvider.GetSupportInfo(1, 26300);

            if (1 == iSupport)
            {
                return false;
            }

            // 位相命令の使用設定
            return GetOptionDataBoolValue("UsePhaseInstruction");
        }
        /// <summary>
        /// For each ParameterEthernetPort under ParameterUnitFolder, reads three flags in order:
        /// UDP, TCP, then UDP auto-open. The first flag that is set returns true. Any failed read
        /// returns false, even if a later flag or port would have matched.
        /// </summary>
        private bool IsIncludeCommunicationPortSetting()
        {
            IElement[] objElements;
            using (EntityProvider objProvider = new EntityProvider())
            {
                IElement objProject = objProvider.FindRoot("Project");

                //ユニットパラメータフォルダを取得する
                objElements = objProject.FindDescendants(Project.Types.ParameterFolder);
            }
            if (null == objElements)
            {
                return false;
            }

            foreach (IElement objParam in objElements)
            {
                IParameterFolder objParameterFolder = objParam as IParameterFolder;
                if (objParameterFolder != null)
                {
                    if ("ParameterUnitFolder" == objParameterFolder.Name)
                    {
                        IElement[] objChildreses = objParameterFolder.FindDescendants(Project.Types.ParameterInfo);
                        if (null == objChildreses)
                        {
                            return false;
                        }

                        foreach (IElement objChild in objChildreses)
                        {
                            IParameterInfo objParameterInfo = objChild as IParameterInfo;
                            if (objParameterInfo != null)
                            {
                                if ("ParameterEthernetPort" == objParameterInfo.Name)
                                {
                                    //通信先機器設定
                                    //必要な情報
                                    uint dwErr = Mileria.GXW3.Utility.Managed.Parameter.ParamErr.SysError;
                                    // Each of the three reads gets its own fresh
                                    // CGCParam_IntermediateParam_Bool, so a value left from the
                                    // previous read cannot be mistaken for the current one.
                                    CGCParam_IntermediateParam_Bool objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    dwErr = objParameterInfo.GetParameterData(NID.NID_ENET_CommunicationPortSetting_UDP, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useUDP = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useUDP))
                                    {
                                        return false;
                                    }
                                    if (useUDP)
                                    {
                                        return true;
                                    }
                                    //通信先機器設定
                                    //必要な情報
                                    objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    // The TCP flag is read only when the UDP flag was false. If
                                    // UDP is true, the method has already returned.
                                    dwErr = objParameterInfo.GetParameterData(NID.NID_ENET_CommunicationPortSetting_TCP, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useTCP = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useTCP))
                                    {
                                        return false;
                                    }
                                    if (useTCP)
                                    {
                                        return true;
                                    }
                                    //UDP自動OPEN交信
                                    //必要な情報
                                    objWork = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool();
                                    // The auto-open UDP flag is the last of the three. When it is
                                    // false too, the scan moves on to the next port.
                                    dwErr = objParameterInfo.GetParameterData(NID.NID_ENET_CommunicationPortSetting_AutoOpenUDP, objWork);
                                    if (ParamErr.Success != dwErr)
                                    {
                                        return false;
                                    }
                                    bool useUDPAutoOpen = false;
                                    if (ParamErr.Success != objWork.GetCondition(ref useUDPAutoOpen))
                                    {
                                        return false;
                                    }
                                    if (useUDPAutoOpen)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no Ethernet port under ParameterUnitFolder has any of the three flags
            // set, or when there are no such ports.
            return false;
        }
        #endregion
    }
}
