/*
 * Implements the memory operation control's clear, format, safety mode, monitor, file list and
 * label operations. Each one fetches the controller or entity it needs from ServiceProvider or
 * EntityProvider at the time of the call. The exception is the memory operation and redundant
 * controllers, which the constructor fetches once and the clear and format paths share. Most
 * operations report 0 or true on success and return an error value when their service is absent.
 * StopAllMonitor fills the set that ReStartMonitor later uses. The label value export and import
 * write and read one LabelValue.xml, round-tripped through ToXml and FromXml, and report their
 * outcome through the entity's status setters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Labels.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using ShareDialog = Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using ICompilableData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// The operations the memory operation control calls that the first commit does not hold:
    /// written from their callers, each over the controller, entity or service it names.
    /// </summary>
    public partial class MemoryOperationControl
    {
        /// <summary>Takes the memory operation and redundant controllers from the service bus and makes the dialog.</summary>
        public MemoryOperationControl()
        {
            // Both controllers are fetched once here. The dialog receives the control last, after
            // the model exists.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IMemoryOperationController>(out this.m_MemoryOperationCtrl);
            serviceProvider.ProvideService<IRedundantController>(out this.m_RedundantCtrl);
            this.m_MemoryOperationModel = new MemoryOperationModel();
            this.m_MemoryOperationDlg = new MemoryOperationDlg();
            this.m_MemoryOperationDlg.InitializeSetControll(this);
        }

        /// <summary>The suite's install folder, without a closing separator (callers append "\Recipe\...").</summary>
        public string GetInstallPath()
        {
            // Trailing separators are trimmed, so a base directory ending in "\" comes back
            // without it.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>Tells the system monitor the dialog is open (true: the monitor stops) or closed.</summary>
        private void MakeEnvSysMonStatus(bool bIsWillStop)
        {
            // If the system monitor entity is not found, nothing is changed.
            IOnlineOperationSystemMonitor systemMonitor = new EntityProvider().FindFirstElement(Types.OnlineOperationSystemMonitor, "User") as IOnlineOperationSystemMonitor;
            if (systemMonitor != null)
            {
                systemMonitor.MakeSysMonStatus(bIsWillStop);
            }
        }

        /// <summary>Clears devices and latches of data memory; bResult false when the redundant system reported the reset done.</summary>
        private bool DeviceClear(ClearSetting clearSetting, out bool bResult)
        {
            bResult = true;
            // Clearing always targets the data memory drive, converted from the dialog's memory
            // index.
            int drvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory);
            int iReturn;
            if (this.m_Duplex)
            {
                // In the duplex path, any result other than 0 makes the method return false. A
                // result of 2 also sets bResult to false.
                iReturn = this.m_RedundantCtrl.MemoryClearExcute(drvNo, clearSetting.bDeviceClearFlg, false, clearSetting.bLatchFlg,
                                                                 0, "", clearSetting.bNotLatch2Flg, clearSetting.bAllLatchFlg);
                // 2=リセットが完了しました
                if (iReturn == 2)
                {
                    bResult = false;
                }
            }
            else
            {
                // Otherwise the connected CPU is replaced for the clear. A non-zero result shows
                // its error and returns false before anything is cleared or needs restoring.
                uint ret = this.m_RedundantCtrl.ReplaceConnectCpu(true);
                if (ret != 0)
                {
                    this.m_RedundantCtrl.ShowNaviErrorMessage(ret);
                    return false;
                }
                iReturn = this.m_MemoryOperationCtrl.MemoryClearExcute(drvNo, clearSetting.bDeviceClearFlg, false, clearSetting.bLatchFlg,
                                                                       0, "", clearSetting.bNotLatch2Flg, clearSetting.bAllLatchFlg);
                // On an authentication error the logon dialog is shown. The clear is tried once
                // more only when the dialog returns 0, and that second result replaces the first.
                if ((iReturn != 0) && this.m_MemoryOperationCtrl.IsUserAuthenticationError()
                    && 0 == this.m_MemoryOperationCtrl.ShowUserAuthLogonDlgToPLC())
                {
                    iReturn = this.m_MemoryOperationCtrl.MemoryClearExcute(drvNo, clearSetting.bDeviceClearFlg, false, clearSetting.bLatchFlg,
                                                                           0, "", clearSetting.bNotLatch2Flg, clearSetting.bAllLatchFlg);
                }
                // The connection is restored whether or not the clear succeeded.
                this.m_RedundantCtrl.RestoreConnectCpu();
            }
            return iReturn == 0;
        }

        /// <summary>Formats the memory of the index (after MemoryFormatInitialize); false on failure.</summary>
        private bool ExecuteMemoryFormat(int iMemoryIndex)
        {
            int drvNo = this.ConvertDriveNo(iMemoryIndex);
            int iReturn = this.m_MemoryOperationCtrl.MemoryFormatExcute(drvNo);
            // Same single retry as in DeviceClear. For example, a failure, then a logon returning
            // 0, then a second format whose result decides.
            if ((iReturn != 0) && this.m_MemoryOperationCtrl.IsUserAuthenticationError()
                && 0 == this.m_MemoryOperationCtrl.ShowUserAuthLogonDlgToPLC())
            {
                iReturn = this.m_MemoryOperationCtrl.MemoryFormatExcute(drvNo);
            }
            return iReturn == 0;
        }

        /// <summary>
        /// Asks the safety mode controller whether the safety CPU may go to test mode; true when it
        /// may (or already is in execute mode). bResult stays true.
        /// </summary>
        private bool TryToTestMode(uint dispDialog, out bool bResult)
        {
            // bResult is set true on every path, so only the return value reports the outcome.
            bResult = true;
            ISafetyModeChangeController safetyModeCtrl;
            new ServiceProvider().ProvideService<ISafetyModeChangeController>(out safetyModeCtrl);
            // Without the safety mode service the answer is false and no message is shown.
            if (safetyModeCtrl == null)
            {
                return false;
            }
            bool bDuplex, bCorser, bJumpToBr;
            uint retCode = safetyModeCtrl.TryToTestModeDuplexEither(dispDialog, out bDuplex, out bCorser, out bJumpToBr);
            // For a duplex system the duplex call decides alone: success with bJumpToBr or bCorser
            // set gives true. The single-CPU TryToTestMode is not called.
            if (bDuplex)
            {
                return retCode == (uint)SafetyModeChangeResult.SUCCESS && (bJumpToBr || bCorser);
            }
            retCode = safetyModeCtrl.TryToTestMode(dispDialog, out bCorser);
            if (retCode != (uint)SafetyModeChangeResult.SUCCESS)
            {
                // A not-safety result returns false silently. Every other failure shows the
                // controller's message first.
                if ((uint)SafetyModeChangeResult.CTRL_ERROR_ID_NOT_SAF != retCode)
                {
                    string strErrorMessage;
                    safetyModeCtrl.GetErrorMessage(retCode, out strErrorMessage);
                    this.ShowMessage(strErrorMessage);
                }
                return false;
            }
            return true;
        }

        /// <summary>True when every program of the project is compiled (label backup/restore needs the compiled labels).</summary>
        private bool CheckCompileFlg_ForBackupRestore()
        {
            IRoot root = new EntityProvider().FindRoot("Project");
            if (root == null)
            {
                // With no open project, the check counts as not compiled.
                return false;
            }
            // A null descendant list is treated as empty. All over an empty sequence is true, so a
            // project without program files passes.
            IElement[] programs = ((IElement)root).FindDescendants(ProjectTypes.ProgramFile) ?? new IElement[0];
            // Elements that are not ICompilableData are skipped by OfType.
            return programs.OfType<ICompilableData>().All(program => program.CompiledFlag);
        }

        /// <summary>The CRCs of the project's CPU, system and, in a safety project, safety CPU
        /// parameters, made in the PLC's format by the PLC format controller; 0 on success.</summary>
        private uint GetCpuSystemParameterCRC_FromProject(ref ulong ulCpuCRC, ref ulong ulSystemCRC, ref ulong ulSafetyCpuCRC)
        {
            IPLCFormatController formatCtrl;
            new ServiceProvider().ProvideService<IPLCFormatController>(out formatCtrl);
            int iPCType = 0;
            int iExecMode = 0;
            // A missing format service, or a CPU type and execution mode that cannot be read,
            // gives error 1 before any CRC is touched.
            if (formatCtrl == null || !this.GetPCTypeAndExecModeFromProject(ref iPCType, ref iExecMode))
            {
                return 1;
            }
            ST_PARAM_CPU_INFO stCpuInfo = new ST_PARAM_CPU_INFO(iPCType, iExecMode);
            // CRCs are made in the order CPU, system, safety. The first non-zero error stops the
            // chain and is returned, leaving the later refs as the caller passed them.
            uint uiErrorCode = this.GetCpuSystemParameterCRC_FromProject_Sub(formatCtrl.GetPLCData_CPU, formatCtrl, stCpuInfo, ref ulCpuCRC);
            if (uiErrorCode == 0)
            {
                uiErrorCode = this.GetCpuSystemParameterCRC_FromProject_Sub(formatCtrl.GetPLCData_System, formatCtrl, stCpuInfo, ref ulSystemCRC);
            }
            if (uiErrorCode == 0 && this.IsSafetyProject())
            {
                // The safety CPU CRC is made only for a safety project. Otherwise ulSafetyCpuCRC
                // keeps the caller's value.
                uiErrorCode = this.GetCpuSystemParameterCRC_FromProject_Sub(formatCtrl.GetPLCData_SafetyCPU, formatCtrl, stCpuInfo, ref ulSafetyCpuCRC);
            }
            return uiErrorCode;
        }

        /// <summary>Stops every monitor; hashMonitor gets the monitored windows so ReStartMonitor can start them again.</summary>
        private bool StopAllMonitor(ref HashSet<ulong> hashMonitor, ref List<string> listMonitor)
        {
            IMonitorController monitorCtrl;
            new ServiceProvider().ProvideService<IMonitorController>(out monitorCtrl);
            // Without a monitor service there is nothing to stop, so this counts as success.
            // listMonitor is never filled here.
            if (monitorCtrl == null)
            {
                return true;
            }
            // Because && short-circuits, StopAll is not called when the monitored windows cannot
            // be read.
            return monitorCtrl.GetMonitorWindow(ref hashMonitor) && monitorCtrl.StopAll();
        }

        /// <summary>Starts again the monitors StopAllMonitor stopped.</summary>
        private bool ReStartMonitor(HashSet<ulong> hashMonitor, List<string> listMonitor)
        {
            IMonitorController monitorCtrl;
            new ServiceProvider().ProvideService<IMonitorController>(out monitorCtrl);
            // An empty hashMonitor skips restarting altogether, including the listMonitor types.
            if (monitorCtrl == null || hashMonitor.Count == 0)
            {
                return true;
            }
            // Because &= keeps going, every start is attempted even after one fails, and the
            // combined result is returned.
            bool bRet = monitorCtrl.StartAll(hashMonitor);
            foreach (string szMonitorType in listMonitor)
            {
                bRet &= monitorCtrl.Start(szMonitorType);
            }
            return bRet;
        }

        /// <summary>The user data files of a drive folder (bTargetFolder: the user-data root only).</summary>
        private uint GetUserDataFileList(int iDriveNo, string szUserDataFolderPass, ref ReadUserDataFileTreeViewData cTreeViewData, bool bTargetFolder)
        {
            IPLCDataOperationUserDataReadController readCtrl;
            new ServiceProvider().ProvideService<IPLCDataOperationUserDataReadController>(out readCtrl);
            // A missing read service gives 1. Otherwise the controller's own code is returned.
            return readCtrl == null ? 1u : readCtrl.GetUserDataFileList(iDriveNo, szUserDataFolderPass, ref cTreeViewData, bTargetFolder);
        }

        /// <summary>The memory dump files on the SD card.</summary>
        private uint GetMemoryDumpFileList(ref ReadPLCFileTreeViewData cTreeViewData)
        {
            IPLCDataOperationReadController readCtrl;
            new ServiceProvider().ProvideService<IPLCDataOperationReadController>(out readCtrl);
            // Same rule as above: a missing read service gives 1.
            return readCtrl == null ? 1u : readCtrl.GetMemoryDumpFileList(ref cTreeViewData);
        }

        /// <summary>Writes the project's label XML into the folders the entity's label XML info names; the count goes back into it.</summary>
        private uint ExportLabelXml_Sub(ShareDialog.ShareStandardProgressAdapter progressDialog)
        {
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            LabelXmlInfo info;
            // The XML paths come from the entity, and the count and error code go back to it
            // through SetLabelXmlInfoData.
            memoryOperation.GetLabelXmlInfoData(out info);
            if (info == null)
            {
                return 1;
            }
            try
            {
                // In the default unchecked context the count wraps at ushort. For example, 70000
                // labels are stored as 4464.
                info.wLabelNum = (ushort)LabelXmlEngine.Export(info.strGlobelXmlPath, info.strLocalXmlPath);
                info.wErrCode = 0;
            }
            catch (IOException)
            {
                // An IOException is recorded only as error code 8 in the info. The method still
                // returns 0, so callers read the outcome from the entity.
                info.wErrCode = 8;
            }
            memoryOperation.SetLabelXmlInfoData(ref info);
            return 0;
        }

        /// <summary>Reads the exported label XML into the label CSV the entity's label XML info names; the count goes back into it.</summary>
        private uint AnalyzeLabelXml_Sub(ShareDialog.ShareStandardProgressAdapter progressDialog)
        {
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            LabelXmlInfo info;
            memoryOperation.GetLabelXmlInfoData(out info);
            if (info == null)
            {
                return 1;
            }
            try
            {
                // Same paths, count and error handling as the export, with the CSV path taken from
                // the same info.
                info.wLabelNum = (ushort)LabelXmlEngine.Analyze(info.strGlobelXmlPath, info.strLocalXmlPath, info.strCreateCsvPath);
                info.wErrCode = 0;
            }
            catch (IOException)
            {
                info.wErrCode = 8;
            }
            memoryOperation.SetLabelXmlInfoData(ref info);
            return 0;
        }

        /// <summary>
        /// The single file name shared by the value export and the value import.
        /// </summary>
        private const string LabelValueXmlName = "LabelValue.xml";

        /// <summary>Writes the label values read from the controller (the CPU side's tables) into the CPU side's label value XML folder; the status goes into the entity.</summary>
        private uint ExportLabelValueXml_Sub()
        {
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            string strFolder;
            LabelValueInfoList globalList, localList;
            // The value true selects the CPU side for the folder and for both label tables.
            memoryOperation.GetLabelValueInfoXmlPath(true, out strFolder);
            memoryOperation.GetGlobelLabelValueInfo(true, out globalList);
            memoryOperation.GetLocalLabelValueInfo(true, out localList);
            uint uiStatus = 0;
            try
            {
                // The file has a LabelValues root with Global and Local children, each holding one
                // Range per label value info. Each export overwrites it.
                new XDocument(new XElement("LabelValues",
                    new XElement("Global", ToXml(globalList)),
                    new XElement("Local", ToXml(localList)))).Save(Path.Combine(strFolder, LabelValueXmlName));
            }
            catch (IOException)
            {
                // As with the label XML, an IOException becomes status 8 while the return value
                // stays 0.
                uiStatus = 8;
            }
            memoryOperation.SetLabelValueInfoStatus(true, uiStatus);
            return 0;
        }

        /// <summary>Reads the backed-up label values from the backup side's label value XML folder into the backup side's tables; the status goes into the entity.</summary>
        private uint ImportLabelValueXml_Sub()
        {
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            string strFolder;
            memoryOperation.GetLabelValueInfoXmlPath(false, out strFolder);
            // A null folder becomes empty, so Path.Combine yields the bare file name.
            string strPath = Path.Combine(strFolder ?? "", LabelValueXmlName);
            if (!File.Exists(strPath))
            {
                // A missing file sets status 7 on the backup side and leaves its tables unchanged.
                // The return value is still 0.
                memoryOperation.SetLabelValueInfoStatus(false, 7);
                return 0;
            }
            // If the Global or Local child is absent, FromXml turns it into an empty list.
            XElement root = XDocument.Load(strPath).Root;
            memoryOperation.SetGlobelLabelValueInfo(false, FromXml(root.Element("Global")));
            memoryOperation.SetLocalLabelValueInfo(false, FromXml(root.Element("Local")));
            memoryOperation.SetLabelValueInfoStatus(false, 0);
            return 0;
        }

        private static IEnumerable<XElement> ToXml(LabelValueInfoList list)
        {
            // A null list or null inner list writes no Range elements, leaving Global or Local
            // empty.
            if (list == null || list.lisLabelValueInfo == null)
            {
                return new XElement[0];
            }
            // Each Range holds the program number, kind, three CRCs, trimmed top address and
            // length as attributes. The values are space-separated 8-digit hex, so 255 and 4096
            // become 000000FF 00001000. Trailing NULs come off the address; FromXml adds one back.
            return list.lisLabelValueInfo.Select(info => new XElement("Range",
                new XAttribute("ProgNo", info.uiProgNo), new XAttribute("Kind", (uint)info.LabelValueType),
                new XAttribute("CpuCRC", info.uiCpuCRC), new XAttribute("SystemCRC", info.uiSystemCRC), new XAttribute("SafetyCpuCRC", info.uiSafetyCpuCRC),
                new XAttribute("Top", (info.strDeviceTopAddress ?? "").TrimEnd('\0')), new XAttribute("Length", info.uiLabelLength),
                string.Join(" ", (info.vecLabelValue ?? new List<uint>()).Select(v => v.ToString("X8", CultureInfo.InvariantCulture)))));
        }

        private static LabelValueInfoList FromXml(XElement element)
        {
            LabelValueInfoList list = new LabelValueInfoList();
            list.lisLabelValueInfo = new List<LabelValueInfo>();
            // A missing element gives an empty, non-null list.
            foreach (XElement range in element == null ? new XElement[0] : element.Elements("Range"))
            {
                LabelValueInfo info = new LabelValueInfo();
                // Each attribute is required: if one is missing, its uint cast throws.
                info.uiProgNo = (uint)range.Attribute("ProgNo");
                info.LabelValueType = (LabelValueKind)(uint)range.Attribute("Kind");
                info.uiCpuCRC = (uint)range.Attribute("CpuCRC");
                info.uiSystemCRC = (uint)range.Attribute("SystemCRC");
                info.uiSafetyCpuCRC = (uint)range.Attribute("SafetyCpuCRC");
                // One NUL terminator is appended, restoring the form ToXml trimmed.
                info.strDeviceTopAddress = (string)range.Attribute("Top") + "\0";
                info.uiLabelLength = (uint)range.Attribute("Length");
                // The text is split on spaces, skipping empty entries, and parsed as hex, so
                // 000000FF reads back as 255. Empty text gives an empty list.
                info.vecLabelValue = range.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => uint.Parse(v, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToList();
                list.lisLabelValueInfo.Add(info);
            }
            return list;
        }
    }
}
