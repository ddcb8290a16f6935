/*
 * Answers yes/no questions about the open project's parameter settings, each predicate creating
 * its own EntityProvider and searching the tree under the "Project" root. Most checks walk the
 * same way: take the parameter folder with a given name, find its parameter infos with a given
 * name, read one value by NID into a CGCParam intermediate object, then pull the bool or uint out
 * of it. Any ParamErr code other than Success ends a check with false, so a failed read looks the
 * same as an absent setting. The SIL2 check instead gets hardware info, parameter data and data
 * operation services through ServiceProvider. The methods share no state, so they can be called
 * alone and in any order.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Plc基本情報操作ダイアログ.
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {

        #region ## IQ Sensor Solutionの設定が含まれているか判定

        /// <summary>
        /// このプロジェクトにIQ Sensor Solutionの設定が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeIQSensorSolutionSetting()
        {
            // ports starts as null so the null check below covers a search that yields nothing;
            // the provider is disposed when the using block ends, and the found elements are used
            // after that.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                // Collects every parameter folder under the "Project" root; only the one named
                // "ParameterUnitFolder" is examined below.
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }

            // Without any parameter folder there are no unit parameters, so the setting counts as
            // absent.
            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                // The as-cast gives null for elements that are not folders, and the null test then
                // skips them.
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterUnitFolder" == parameterFolder.Name)
                {
                    // Searches the whole subtree of the unit folder, so parameter infos of all
                    // units under it are visited.
                    IElement[] ethernetPorts = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    // A null result returns false at once, without going on to any later folder in
                    // ports.
                    if (null == ethernetPorts)
                    {
                        return false;
                    }
                    foreach (IElement ethernetPort in ethernetPorts)
                    {
                        IParameterInfo ethernetPortInfo = ethernetPort as IParameterInfo;
                        // Only infos whose Name is exactly "ParameterEthernetPort" are read; C#
                        // string == compares ordinally and is case-sensitive.
                        if (null != ethernetPortInfo
                            && "ParameterEthernetPort" == ethernetPortInfo.Name)
                        {
                            CGCParam_IntermediateParam_Bool condParam = new CGCParam_IntermediateParam_Bool();
                            // GetParameterData fills condParam with this port's value for the
                            // given NID and reports success or failure as a ParamErr code.
                            uint nRet = ethernetPortInfo.GetParameterData(
                                NID.NID_ENET_iQ_Sensor_Solution_Availability,
                                condParam);
                            // A failed read ends the whole search with false, even if a later port
                            // would have the flag set.
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            bool boolVal = false;
                            // The flag is pulled from the holder in a second step with its own
                            // status code; both steps must succeed.
                            if (ParamErr.Success != condParam.GetCondition(ref boolVal))
                            {
                                return false;
                            }
                            // The first port with the flag on answers true; ports with it off are
                            // passed over. Example: ports A off and B on gives true at B.
                            if (true == boolVal)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached when there is no unit folder or Ethernet port, or every port had the flag
            // off.
            return false;
        }
        #endregion

        #region ## SLMPコマンドの使用の設定が含まれているか判定
        /// <summary>
        /// このプロジェクトにIQ SLMP 通信ファンクションブロックの使用の設定が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeSLMPSNDSetting()
        {
            // Same folder and port walk as the IQ Sensor Solution check; only the NID that is read
            // differs.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }

            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterUnitFolder" == parameterFolder.Name)
                {
                    IElement[] ethernetPorts = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (null == ethernetPorts)
                    {
                        return false;
                    }
                    foreach (IElement ethernetPort in ethernetPorts)
                    {
                        IParameterInfo ethernetPortInfo = ethernetPort as IParameterInfo;
                        if (null != ethernetPortInfo
                            && "ParameterEthernetPort" == ethernetPortInfo.Name)
                        {
                            CGCParam_IntermediateParam_Bool condParam = new CGCParam_IntermediateParam_Bool();
                            // Reads this port's SLMPSND command availability flag.
                            uint nRet = ethernetPortInfo.GetParameterData(
                                NID.NID_ENET_SLMPSND_Command_Availability,
                                condParam);
                            // Any read failure makes the whole check false, not just this port.
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            bool boolVal = false;
                            if (ParamErr.Success != condParam.GetCondition(ref boolVal))
                            {
                                return false;
                            }
                            // First port with the flag on answers true; otherwise the search goes
                            // on.
                            if (true == boolVal)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // False when no Ethernet port has the SLMPSND flag on.
            return false;
        }
        #endregion

        #region ## デバイス書込み禁止設定の設定が含まれているか判定
        /// <summary>
        /// このプロジェクトに「デバイス書込み禁止設定」が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeDeviceWriteProhibitedSetting()
        {
            IParameterInfo parameterInfo = null;
            bool boolVal = false;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                // The chain assumes the project has an own-CPU info element with a child named
                // "DeviceSettings" that is an IParameterInfo; if either is missing, a member is
                // called on null and a NullReferenceException is thrown.
                parameterInfo = provider.FindRoot("Project")
                    .FindFirstDescendant(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo)
                    .FindChild("DeviceSettings") as IParameterInfo;
                // Holds the device write prohibition list read from DeviceSettings.
                CGCParam_IntermediateParam_DevWriteProhibitionList list = new CGCParam_IntermediateParam_DevWriteProhibitionList();
                uint nRet = parameterInfo.GetParameterData(NID.DevWriteProhibitionList, list);
                // listSize starts at 0, so if GetListSize leaves it unchanged the loop runs no
                // times and the result stays false.
                uint listSize = 0;

                list.GetListSize(ref listSize);
                // Scans entries in index order and stops at the first one whose range point count
                // is above zero. Example: entries with 0, 0 and 16 points give true at index 2.
                for (uint index = 0; index < listSize; index++)
                {
                    // A new struct for each entry, filled by GetAtData through ref.
                    ST_PARAM_DEVWRITEPROHIBITION operation = new ST_PARAM_DEVWRITEPROHIBITION();

                    list.GetAtData(ref operation, index);
                    if (operation.dwDevRangePoint > 0)
                    {
                        boolVal = true;
                        break;
                    }
                }
            }

            // False when the list is empty or every entry has zero range points.
            return boolVal;
        }
        #endregion

        #region ## IQR系の安全PLCが含まれるかを判定

        /// <summary>
        /// プロジェクト情報よりIQR系の安全PLCが含まれるかを判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeSIL2Unit()
        {
            //iQR開通している場合
            IHWInfoProvider iInfoProvider;
            // A fresh ServiceProvider is used to get the hardware info service.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out iInfoProvider);

            // Asks how many support entries match the own-symbol picture mark kind together with
            // the CPU_KEIJYO_SAFETY CPU kind.
            int resCount = iInfoProvider.GetSupportInfo(
                (uint)Mileria.GXW3.HardwareInfo.Managed.PictureMarkIndexKind.OwnSymbol,
                (uint)Mileria.GXW3.HardwareInfo.Managed.CpuKind.CPU_KEIJYO_SAFETY);

            // Only a count of exactly 1 goes on; 0 or any other count returns false.
            if (1 != resCount)
            {
                return false;
            }

            // Lists every intelligent unit module anywhere in the project.
            IElement[] intelliUnitModuleList = new EntityProvider().FindRoot("Project")
                .FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModule);

            // No modules means no safety unit to find.
            if (null == intelliUnitModuleList)
            {
                return false;
            }

            // The parameter data service is fetched once and reused for every module.
            IParameterData iParameterData;
            ServiceProvider dataProvider = new ServiceProvider();
            dataProvider.ProvideService<IParameterData>(out iParameterData);

            foreach (IElement unit in intelliUnitModuleList)
            {
                // Each element is cast to IParameterInfo and then to IIntelliUnitModule; an
                // element that is not an IParameterInfo gives null here, and calling
                // GetSystemMounting through it throws.
                IParameterInfo param = unit as IParameterInfo;
                // Modules not mounted in the system are skipped.
                if (((IIntelliUnitModule)param).GetSystemMounting())
                {
                    // The unit name is the key used to look up the profile unit code.
                    string unitName = ((IIntelliUnitModule)param).GetUnitName();
                    IDataOperation iDataOperation = null;

                    // The data operation service is requested again for each mounted module.
                    dataProvider.ProvideService<IDataOperation>(out iDataOperation);

                    // A missing data operation service ends the check with false.
                    if (null == iDataOperation)
                    {
                        return false;
                    }
                    // The profile unit code comes back as a string and is parsed below.
                    string strCode = iDataOperation.GetProfileUnitCode(unitName);

                    // An empty code makes the whole check false, not just this module.
                    if (strCode == "")
                    {
                        return false;
                    }
                    uint code = 0;

                    // The code must parse as a uint; e.g. "123" gives 123, while "-1" or "12a"
                    // fails and returns false for the whole check.
                    if (!uint.TryParse(strCode, out code))
                    {
                        return false;
                    }

                    //SIL2マークのObjIDの取得
                    if (-1 != iParameterData.GetSIL2UnitIdentifyInfo(code))
                    {
                        // Any result other than -1 for this code counts as a SIL2 unit, so the
                        // first mounted module that gives one answers true.
                        return true;
                    }
                }
            }
            // False when every mounted module's code gives -1.
            return false;
        }
        #endregion

        #region ## Webサーバ設定の設定が含まれているか判定
        /// <summary>
        /// このプロジェクトにWebサーバ設定が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeWebServerSetting()
        {
            // Same folder and port walk as the other Ethernet checks, reading the web server
            // setting flag.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }

            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterUnitFolder" == parameterFolder.Name)
                {
                    IElement[] ethernetPorts = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (null == ethernetPorts)
                    {
                        return false;
                    }
                    foreach (IElement ethernetPort in ethernetPorts)
                    {
                        IParameterInfo ethernetPortInfo = ethernetPort as IParameterInfo;
                        if (null != ethernetPortInfo
                            && "ParameterEthernetPort" == ethernetPortInfo.Name)
                        {
                            CGCParam_IntermediateParam_Bool condParam = new CGCParam_IntermediateParam_Bool();
                            // Reads whether the web server setting is enabled on this port.
                            uint nRet = ethernetPortInfo.GetParameterData(
                                NID.ENET_WEBSERVER_SettingAvailability,
                                condParam);
                            // A read failure on any port ends the check with false.
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            bool boolVal = false;
                            if (ParamErr.Success != condParam.GetCondition(ref boolVal))
                            {
                                return false;
                            }
                            // The first port with web server settings on answers true.
                            if (true == boolVal)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // False when no Ethernet port has the web server flag on.
            return false;
        }
        #endregion 　

        #region ## 簡易CPU間通信ファンクションブロックの使用の設定が含まれているか判定
        /// <summary>
        /// このプロジェクトにIQ IQ 簡易CPU間通信ファンクションブロックの使用の設定が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeSimCPUCommSettingParam()
        {
            // Same walk as the other Ethernet checks, reading the simple CPU communication
            // availability flag.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }

            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterUnitFolder" == parameterFolder.Name)
                {
                    IElement[] ethernetPorts = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (null == ethernetPorts)
                    {
                        return false;
                    }
                    foreach (IElement ethernetPort in ethernetPorts)
                    {
                        IParameterInfo ethernetPortInfo = ethernetPort as IParameterInfo;
                        if (null != ethernetPortInfo
                            && "ParameterEthernetPort" == ethernetPortInfo.Name)
                        {
                            CGCParam_IntermediateParam_Bool condParam = new CGCParam_IntermediateParam_Bool();
                            // Reads whether simple CPU communication is enabled on this port.
                            uint nRet = ethernetPortInfo.GetParameterData(
                                NID.ENET_SimpleCPUCommAvailability,
                                condParam);
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            bool boolVal = false;
                            if (ParamErr.Success != condParam.GetCondition(ref boolVal))
                            {
                                return false;
                            }
                            // The first port with the flag on answers true.
                            if (true == boolVal)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // False when no port enables simple CPU communication.
            return false;
        }

        /// <summary>
        /// 簡易CPU間通信ファンクションブロックのオプション設定値を判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsSetOptionInSimCPUCommSetting()
        {
            // Unlike the folder walk, looks up Ethernet port elements directly anywhere under the
            // project.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterEthernetPort);
            }

            //モジュールの属性情報がありません。
            if (null == ports)
            {
                // No Ethernet port elements means no option can be set.
                return false;
            }

            foreach (IElement element in ports)
            {
                // Elements that are not IParameterInfo or are named otherwise are skipped with
                // continue, not treated as failure.
                IParameterInfo ethernetPortInfo = element as IParameterInfo;
                //モジュールの属性情報がありません。
                //モジュールは、Ethernet/CC IE/MELSECNET（統合インテリユニットを除く）ではありません。
                if (null == ethernetPortInfo || "ParameterEthernetPort" != ethernetPortInfo.Name)
                {
                    continue;
                }
                // Holds this port's list of simple CPU communication settings.
                CGCParam_IntermediateParam_SimpleCPUCommunication owendata =
                    new CGCParam_IntermediateParam_SimpleCPUCommunication();

                // Reads the setting list linked to this port.
                uint ret = ethernetPortInfo.GetParameterData(
                    NID.ENET_SimpleCPUCommSettingLink, owendata);

                // A failed read on any port ends the check with false, even if a later port has a
                // matching option.
                if (ParamErr.Success != ret)
                {
                    return false;
                }

                uint listSize = 0;
                // listSize starts at 0, so if the call leaves it unchanged this port adds nothing.
                owendata.GetSimpleCPUCommListSize(ref listSize);
                for (uint index = 0; index < listSize; index++)
                {
                    ST_PARAM_SIM_CPU_COMM_SETTING param = new ST_PARAM_SIM_CPU_COMM_SETTING();
                    // Fills param with the entry at index through ref; a new struct is made for
                    // each entry.
                    owendata.GetSimpleCPUCommListAt(ref param, index);
                    // The destination side is looked at only when the source side's transfer
                    // setting is off. Example: source on with kind 39 and option 0 passes the
                    // entry without checking the destination.
                    if (true == param.stSrcTransTarget.bCommTransSetting)
                    {
                        // Only transfer unit kind 39 counts; there a nonzero option answers true.
                        if (39 == param.stSrcTransTarget.dwTransUnitKind)
                        {
                            if (0 != param.stSrcTransTarget.dwOption)
                            {
                                return true;
                            }
                        }
                    }
                    else if (true == param.stDstTransTarget.bCommTransSetting)
                    {
                        // Same test on the destination side: kind 39 with a nonzero option answers
                        // true.
                        if (39 == param.stDstTransTarget.dwTransUnitKind)
                        {
                            if (0 != param.stDstTransTarget.dwOption)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // False when no entry on any port has kind 39 with a nonzero option on the side that
            // is checked.
            return false;
        }
        #endregion

        #region ## バッテリーレスカセットの使用の設定が含まれているか判定する
        /// <summary>
        /// バッテリーレスカセットの使用の設定が含まれているか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeBatteryLessSetting()
        {
            // Same folder walk, but over the folder named "ParameterCpuFolder" and its parameter
            // info named "DeviceSettings".
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }

            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterCpuFolder" == parameterFolder.Name)
                {
                    IElement[] devSettings = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (null == devSettings)
                    {
                        return false;
                    }
                    foreach (IElement devSetting in devSettings)
                    {
                        IParameterInfo devSettingInfo = devSetting as IParameterInfo;
                        if (null != devSettingInfo
                            && "DeviceSettings" == devSettingInfo.Name)
                        {
                            // The batteryless cassette setting is stored as an unsigned integer,
                            // not a bool.
                            CGCParam_IntermediateParam_UInteger condParam = new CGCParam_IntermediateParam_UInteger();
                            uint nRet = devSettingInfo.GetParameterData(
                                NID.PCDev_Batteryless_Cassette_Setting,
                                condParam);
                            // A failed read gives false.
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            uint uiVal = 0;
                            if (ParamErr.Success != condParam.GetUInteger(ref uiVal))
                            {
                                return false;
                            }
                            // The first DeviceSettings found decides the result: value 1 gives
                            // true, any other value gives false without looking at later elements.
                            if (1 == uiVal)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Reached only when no CPU folder holds a DeviceSettings info.
            return false;
        }
        #endregion
        #region ## プログラム容量拡張の設定を判定する(FX5V用)

        /// <summary>
        /// プログラム容量拡張の設定を判定する
        /// </summary>
        /// <returns>判定結果</returns>
        protected bool IsProgramCapacityExtend_FXV()
        {
            // Looks up CPU program setting elements directly; the result is looped over without a
            // null check, so the search must return an array here.
            IElement[] devSettings = new EntityProvider().FindRoot("Project").FindDescendants(
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting);

            foreach (IElement devSetting in devSettings)
            {
                IParameterCpuProgramSetting devSettingCpu = devSetting as IParameterCpuProgramSetting;
                // Only elements named "ProgramSettings" are read.
                if (null != devSettingCpu
                    && "ProgramSettings" == devSettingCpu.Name)
                {
                    CGCParam_IntermediateParam_UInteger condParam = new CGCParam_IntermediateParam_UInteger();
                    uint nRet = ((IParameterCpuProgramSetting)devSettingCpu).GetParameterData(
                        NID.ProgramSetting_ProgramCapacity,
                        condParam);
                    // A failed read returns false even if a later element would match.
                    if (ParamErr.Success != nRet)
                    {
                        return false;
                    }
                    uint uiVal = 0;
                    if (ParamErr.Success != condParam.GetUInteger(ref uiVal))
                    {
                        return false;
                    }
                    // Value 1 gives true; any other value lets the loop go on to the next
                    // ProgramSettings element. Example: values 0 then 1 give true at the second.
                    if (1 == uiVal)
                    {
                        return true;
                    }
                }
            }
            // False when no ProgramSettings element holds 1.
            return false;
        }
        #endregion
        #region ## CC-Link対応判定する(FX5V用)
        /// <summary>
        /// CC-Link対応判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsProgramSettingForCCLink_FXV()
        {
            // Lists network unit info elements of the FXV type anywhere in the project.
            IElement[] ports = new EntityProvider().FindRoot("Project").FindDescendants(
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfoFXV);

            //モジュールの属性情報がありません。
            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                // Elements that are not IParameterInfo are skipped.
                IParameterInfo mnetPortInfo = port as IParameterInfo;
                //モジュールの属性情報がありません。
                //モジュールは、Ethernet/CC IE/MELSECNET（統合インテリユニットを除く）ではありません。
                if (null == mnetPortInfo)
                {
                    continue;
                }
                // The module kind string decides whether this module is read.
                string moduleKind = mnetPortInfo.GetModuleFuncKindStr();

                // Only "RJ61BT11Master" and "RJ61BT11Local" modules are read; other kinds are
                // skipped.
                if ("RJ61BT11Master" != moduleKind && "RJ61BT11Local" != moduleKind)
                {
                    continue;
                }

                CGCParam_IntermediateParam_UInteger cnetMode = new CGCParam_IntermediateParam_UInteger();

                // Reads the module's setting mode as an unsigned integer.
                uint nRet = mnetPortInfo.GetParameterData(
                    NID.NID_CNET_SettingMode,
                    cnetMode
                );

                // A failed read ends the check with false, even if a later module would match.
                if (ParamErr.Success != nRet)
                {
                    return false;
                }

                uint cnetModeInt = 0;
                if (ParamErr.Success != cnetMode.GetUInteger(ref cnetModeInt))
                {
                    return false;
                }

                // Mode 1 gives true; any other mode goes on to the next module.
                if (1 == cnetModeInt)
                {
                    return true;
                }
            }
            // False when no matching module is in mode 1.
            return false;
        }
        #endregion

        #region ## ラベル容量拡張の設定を判定する(FX5V用)
        /// <summary>
        /// ラベル容量拡張の設定を判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsProgramSettingForLabelCapa_FXV()
        {
            // Lists CPU info elements; only those named "DeviceSettings" are read.
            IElement[] devSettings = new EntityProvider().FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuInfo);

            if (null == devSettings)
            {
                return false;
            }

            foreach (IElement devSetting in devSettings)
            {
                IParameterCpuInfo devSettingCpu = devSetting as IParameterCpuInfo;
                if (null != devSettingCpu
                    && "DeviceSettings" == devSettingCpu.Name)
                {
                    // Reads the label capacity; this and the next two reads must all succeed or
                    // the check returns false.
                    CGCParam_IntermediateParam_UInteger condParam = new CGCParam_IntermediateParam_UInteger();
                    uint nRet = devSettingCpu.GetParameterData(
                        NID.NID_PCDev_Label_Capa,
                        condParam);
                    if (ParamErr.Success != nRet)
                    {
                        return false;
                    }
                    uint lableCapa = 0;
                    if (ParamErr.Success != condParam.GetUInteger(ref lableCapa))
                    {
                        return false;
                    }

                    // ラッチラベルを取得する。
                    CGCParam_IntermediateParam_UInteger condParamla = new CGCParam_IntermediateParam_UInteger();
                    nRet = devSettingCpu.GetParameterData(
                        NID.NID_PCDev_LatchLabel_Capa,
                        condParamla);
                    if (ParamErr.Success != nRet)
                    {
                        return false;
                    }
                    uint latchLableCapa = 0;
                    if (ParamErr.Success != condParamla.GetUInteger(ref latchLableCapa))
                    {
                        return false;
                    }

                    // ラッチデバイスを取得する。
                    CGCParam_IntermediateParam_UInteger condParamDev = new CGCParam_IntermediateParam_UInteger();
                    nRet = devSettingCpu.GetParameterData(
                        NID.NID_DevArea_LO,
                        condParamDev);
                    if (ParamErr.Success != nRet)
                    {
                        return false;
                    }
                    uint latchDevCapa = 0;
                    if (ParamErr.Success != condParamDev.GetUInteger(ref latchDevCapa))
                    {
                        return false;
                    }

                    // The three values are added as uint.
                    uint CapacitySum = lableCapa + latchLableCapa + latchDevCapa;

                    // ラベルの合計が49152KB(48MB)を超える場合、trueを返す
                    if (49152 < CapacitySum)
                    {
                       // Each DeviceSettings element is judged alone; the first whose sum passes
                       // the limit answers true. Example: 40000 + 8000 + 2000 = 50000 > 49152
                       // gives true, while a sum of exactly 49152 does not.
                       return true;
                    }
                }
            }
            // False when no DeviceSettings element's sum is above 49152.
            return false;
        }
        #endregion

        #region ## Ethenet動作設定にネットワーク番号・局番有効にチェックが入っているか判定する。
        /// <summary>
        /// Ethenet動作設定にネットワーク番号・局番有効にチェックが入っているか判定する。
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIncludeEthernetPortNetWorkNoAndStationNo()
        {
            // Same folder and port walk as the other Ethernet checks; each port is tested on two
            // values.
            IElement[] ports = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new EntityProvider())
            {
                ports = provider.FindRoot("Project").FindDescendants(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterFolder);
            }
            if (null == ports)
            {
                return false;
            }

            foreach (IElement port in ports)
            {
                IParameterFolder parameterFolder = port as IParameterFolder;
                if (null != parameterFolder && "ParameterUnitFolder" == parameterFolder.Name)
                {
                    IElement[] ethernetPorts = parameterFolder.FindDescendants(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                    if (null == ethernetPorts)
                    {
                        return false;
                    }
                    foreach (IElement ethernetPort in ethernetPorts)
                    {
                        IParameterInfo ethernetPortInfo = ethernetPort as IParameterInfo;
                        if (null != ethernetPortInfo
                            && "ParameterEthernetPort" == ethernetPortInfo.Name)
                        {
                            CGCParam_IntermediateParam_Bool OwnNodeCommValidityCondParam = new CGCParam_IntermediateParam_Bool();
                             // First reads the own node communication validity flag; when it is
                             // on, the port answers true without reading the IP relation type.
                             uint nRet = ethernetPortInfo.GetParameterData(
                                NID.ENET_OwnNode_CommValidity,
                                OwnNodeCommValidityCondParam);

                            // Any read failure ends the whole check with false.
                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            bool OwnNodeCommValidityBoolVal = false;
                            if (ParamErr.Success != OwnNodeCommValidityCondParam.GetCondition(ref OwnNodeCommValidityBoolVal))
                            {
                                return false;
                            }
                            if (true == OwnNodeCommValidityBoolVal)
                            {
                                return true;
                            }

                            // Read only when the validity flag is off: the IP relation info type
                            // as an unsigned integer.
                            CGCParam_IntermediateParam_UInteger IPRelationInfoTypeCondParam = new CGCParam_IntermediateParam_UInteger();
                            nRet = ethernetPortInfo.GetParameterData(
                                NID.ENET_IPRelationInfo_Type,
                                IPRelationInfoTypeCondParam);

                            if (ParamErr.Success != nRet)
                            {
                                return false;
                            }
                            uint IPRelationInfoTypeUIntVal = 0;
                            if (ParamErr.Success != IPRelationInfoTypeCondParam.GetUInteger(ref IPRelationInfoTypeUIntVal))
                            {
                                return false;
                            }
                            // Any nonzero type gives true. Example: flag off and type 0 moves on
                            // to the next port.
                            if ( 0 != IPRelationInfoTypeUIntVal )
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // False when no Ethernet port has the flag on or a nonzero IP relation type.
            return false;
        }
        #endregion 　
    }
}
