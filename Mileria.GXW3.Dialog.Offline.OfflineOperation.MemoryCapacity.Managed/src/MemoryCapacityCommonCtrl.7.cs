/*
 * Helper services for the memory-capacity dialog. Most methods create a new ServiceProvider,
 * obtain a PLC data read or write controller or a hardware-info provider from it, and forward the
 * call. The rest query the entity model through the "Project" and "User" roots of EntityProvider.
 * Some methods read instance fields, such as m_lpiPlcDataOperationWriteController,
 * m_PcReadWriteDlg, WorkDeviceNo99 and stProfileUnitInfoArray, and these must hold valid values
 * before those methods run. Small nested types carry results together with their codes. Tree
 * helpers append FileTreeItemData entries to a list the caller supplies, and the SFC and
 * slave-unit checks chain several predicates to decide whether a write may proceed or whether an
 * item appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed;

using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using PLCDataOperationTreeItemKind = Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed.TreeItemKind;


namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// PLC/PC Read Write Controller
    /// </summary>
    public partial class MemoryCapacityCommonCtrl:
                         Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed.IMemoryCapacity,
                         IDialog,
                         IDisposable
    {
        /// <summary>
        /// PCReadWriteを呼ぶ為のWrapperクラス
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Keeps a raw window handle so it can be passed wherever an IWin32Window owner is
            /// expected, as ShowAppMessage does with the dialog's handle. The wrapper does not own
            /// the handle and never closes it.
            /// </summary>
            public MainframeWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }
            /// <summary>
            /// Starts as the zero handle; the only constructor overwrites it.
            /// </summary>
            private IntPtr _hwnd = new System.IntPtr();

            public IntPtr Handle
            {
                get { return _hwnd; }
            }

            /// <summary>
            /// Overriding Dispose Methods
            /// </summary>
            public void Dispose()
            {
                // Standard dispose pattern: both this path (true) and the finalizer (false) reach
                // Dispose(bool), which a derived class can override to release resources.
                // SuppressFinalize stops the finalizer from running again after an explicit
                // Dispose.
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Finalizer
            /// </summary>
            ~MainframeWrapper()
            {
                // Runs only when Dispose was never called. It passes false, so an override must
                // not touch other managed objects from here.
                this.Dispose(false);
            }
            /// <summary>
            /// protected Dispose overriding
            /// </summary>
            /// <param name="disposing"></param>
            protected virtual void Dispose(bool disposing)
            {
            }
        }

        /// <summary>
        /// MemoryDataContainer
        /// </summary>
        public class MemoryDataContainer
        {
            /// <summary>
            /// readonly fixes only the reference; the list and its arrays can still be changed
            /// through it.
            /// </summary>
            public readonly List<ulong[]> listCapacity;
            public readonly uint iReturnCode;

            /// <summary>
            /// Stores the caller's list reference as is, so later changes the caller makes to that
            /// list show through this container.
            /// </summary>
            public MemoryDataContainer(List<ulong[]> listCapacity, uint returnCode)
            {
                this.listCapacity = listCapacity;
                this.iReturnCode = returnCode;
            }
        }



        /// <summary>
        /// Constant
        /// </summary>
        private enum ErrorCode
        {
            /// <summary>
            /// Application error code meaning that no message should be shown; ShowAppMessage stays
            /// silent when the code equals 1.
            /// </summary>
            PLCERR_NO_MESSAGE = 1
        }

        /// <summary>
        /// Matches the shape of the NeoWhoAreYou call in IsSafetyTree: the CPU name string and
        /// extended code come back by reference, and a return of 0 is read as success.
        /// </summary>
        public delegate uint NeoWhoAreYouDelegate(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode);

        /// <summary>
        /// NeoWhoAreYouReturn
        /// </summary>
        public class NeoWhoAreYouReturn
        {
            /// <summary>
            /// Holds the result of an identification call together with the two by-reference
            /// outputs, so a single object can be passed around.
            /// </summary>
            public readonly PLCOpeResult ReturnValue;
            public readonly string szCpuStr;
            public readonly uint uiExtCpuCode;

            public NeoWhoAreYouReturn(PLCOpeResult _ReturnValue, string _szCpuStr, uint _uiExtCpuCode)
            {
                ReturnValue = _ReturnValue;
                szCpuStr = _szCpuStr;
                uiExtCpuCode = _uiExtCpuCode;
            }

            /// <summary>
            /// Joins the three fields with commas in declaration order; for example, a result
            /// printing as X, CPU string "ABC" and code 5 give "X,ABC,5".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0},{1},{2}", ReturnValue, szCpuStr, uiExtCpuCode);
            }
        }

        /// <summary>
        /// Program Size Container
        /// </summary>
        internal class ProgramSizeContainer
        {
            internal readonly ulong ulFileSize;
            internal readonly ulong ulFileOtherSize;
            internal readonly ulong ulSrcInfoSize;
            internal readonly uint uiErrorCode;

            /// <summary>
            /// The error code comes first in the parameter list, ahead of the three sizes, which is
            /// the reverse of the field order.
            /// </summary>
            internal ProgramSizeContainer(uint uiErrorCode, ulong ulFileSize, ulong ulFileOtherSize, ulong ulSrcInfoSize)
            {
                this.uiErrorCode = uiErrorCode;
                this.ulFileSize = ulFileSize;
                this.ulFileOtherSize = ulFileOtherSize;
                this.ulSrcInfoSize = ulSrcInfoSize;
            }
        }

        /// <summary>
        /// Each call gets a fresh provider and forwards to the read controller. The int kind is
        /// narrowed to ushort in an unchecked cast, so 65536 becomes 0. CallTreeList is passed by
        /// ref, so the controller may replace the list object.
        /// </summary>
        public bool GetCallCallerTreeRead(string szFileName, int kind, ref List<string> CallTreeList, bool bVerify)
        {
            IPLCDataOperationReadController PLCDataOperationReadController;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out PLCDataOperationReadController);
            return PLCDataOperationReadController.GetCallCallerTree(szFileName, (ushort)kind, ref CallTreeList, bVerify);
        }
                
        /// <summary>
        /// CreateCallerCalltreeFile SpecUp Flag Supply Method
        /// </summary>
        public bool CreateCallerCalltreeFileSpecUpFlg(bool bSpecUpOn)
        {
            // Fresh provider per call; the write controller's result is returned unchanged.
            IPLCDataOperationWriteController PLCDataOperationWriteController;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out PLCDataOperationWriteController);
            return PLCDataOperationWriteController.CreateCallerCalltreeFileSpecUpFlg(bSpecUpOn);
        }

        /// <summary>
        /// File Inter-dependence Relation Initialization
        /// </summary>
        public void InitializeFileDependInfo()
        {
            // Uses the cached write controller field instead of a new ServiceProvider, so that
            // field must be set before this is called.
            m_lpiPlcDataOperationWriteController.InitializeFileDependInfo();
        }

        /// <summary>
        /// Get and Set Function ON or OFF For Saving Select Data Automatically When Execute Download and Upload Function 
        /// </summary>
        /// <returns>true...Save Selected File information on Upload and Download
        //          false..Don't Save Selected File information on Upload and Download</returns>
        public bool isSaveSelectionFileAtUploadAndDownLoad()
        {
            // Returns false when the project, its option folder or the Common option node is
            // missing, because GetOptionDataBoolValue falls back to false.
            return GetOptionDataBoolValue("SaveSelectionFileAtUploadAndDownLoad");
        }

        /// <summary>
        /// Walks Project root, then the first OptionFolder descendant, then its child named Common,
        /// and indexes that node by key. A missing level at any step leaves the default false. It
        /// is static, so it needs no instance state.
        /// </summary>
        internal static bool GetOptionDataBoolValue(string szKey)
        {
            bool bRet = false;
            IRoot root = new EntityProvider().FindRoot("Project");
            if (root != null)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOptionFolder option =
                    (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOptionFolder)root.FindFirstDescendant(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                if (option != null)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption iEConverterOption =
                        (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption)option.FindChild("Common");
                    if (iEConverterOption != null)
                    {
                        // The option indexer's value is assigned to a bool, so the key must name a
                        // boolean-valued option.
                        bRet = iEConverterOption[szKey];
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// MemoryCard
        /// </summary>
        public bool SetLastMemCardPath(string szPath)
        {
            // The path is stored against the current project's Id, so each project keeps its own
            // last memory card path.
            bool bRet = false;

            try
            {
                // The result reads the first matching settings element only; any further elements
                // are ignored.
                IElement[] elements = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (elements != null)
                {
                    ulong u64Id;
                    u64Id = GetProjectID();

                    IOnlineOperationPLCDataOperation iOnlineOperationPLCDataOperation;
                    iOnlineOperationPLCDataOperation = elements[0] as IOnlineOperationPLCDataOperation;

                    if (iOnlineOperationPLCDataOperation != null)
                    {
                        // bRet becomes true only when the element has the expected interface and
                        // the store call returns without throwing.
                        iOnlineOperationPLCDataOperation.SetMemCardPath(u64Id, szPath);
                        bRet = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception, such as a missing User root, is shown to the user through the
                // message singleton and reported as false instead of propagating.
                MemoryCapacityMessage.Instance.ShowMessage(e);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Mirror of SetLastMemCardPath and keyed by the same project Id, so it reads back what was
        /// last stored for this project.
        /// </summary>
        public bool GetLastMemCardPath(ref string szPath)
        {
            bool bRet = false;

            try
            {
                IElement[] elements = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (elements != null)
                {
                    ulong u64Id;
                    u64Id = GetProjectID();

                    IOnlineOperationPLCDataOperation iOnlineOperationPLCDataOperation;
                    iOnlineOperationPLCDataOperation = elements[0] as IOnlineOperationPLCDataOperation;

                    if (iOnlineOperationPLCDataOperation != null)
                    {
                        // szPath is overwritten only on this path; when the element is missing or
                        // the cast fails, the caller's value is left as it was.
                        iOnlineOperationPLCDataOperation.GetMemCardPath(u64Id, out szPath);
                        bRet = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                // As in the setter, the exception is displayed and swallowed, and the caller sees
                // only false.
                MemoryCapacityMessage.Instance.ShowMessage(e);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Casts the Project root to IRoot and reads its Id. This value is the key under which
        /// memory card paths are kept per project.
        /// </summary>
        private ulong GetProjectID()
        {
            ulong u64Id;

            u64Id = ((IRoot)new EntityProvider().FindRoot("Project")).Id;

            return u64Id;
        }

        /// <summary>
        /// Tests the first Project-typed descendant of the Project root. ProjectMode is a flag set,
        /// so the masked comparison is true whenever the Safety bit is set, even when other mode
        /// bits are set with it.
        /// </summary>
        public bool IsSafetyProject()
        {
            IElement[] ProjectFolder = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

            if (ProjectFolder[0] != null)
            {
                if (ProjectFolder[0].Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject iProject
                        = ProjectFolder[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;

                    // Example: a mode of Safety combined with another flag, masked with Safety,
                    // gives Safety, which matches and returns true.
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety == (iProject.ProjectMode & Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety))
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Add Safety CPU Information
        /// </summary>
        /// <param name="ElementList">Safety CPU Information</param>
        /// <param name="list">Lower Hierarchy Structure</param>
        private bool AddSafetyCPUParameter(IElement[] ElementList, List<FileTreeItemData> list)
        {
            // Adds at most one tree item: the first element named ParameterCpuFolder is added with
            // kind SafetyCpuParameter, and the loop stops there. It returns false only for a null
            // array and true even when nothing matched.
            IHWInfoProvider iHWInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);

            iHWInfoProvider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Managed.DocId.GXW3_DOCID_MEMORY_CARD, (ulong)Mileria.GXW3.HardwareInfo.Managed.FunctionId.GXW3_OFLLINE_MEMCAP_PARAMETER_SAFETY_DISP);

            if (ElementList == null)
            {
                return false;
            }

            foreach (var element in ElementList)
            {
                TreeItemKind type = TreeItemKind.ProjectFolder;

                var elementName = element.Name;
                if ("ParameterCpuFolder" == element.Name)
                {
                    type = TreeItemKind.SafetyCpuParameter;

                    // AddFileTreeItem appends to the same list the caller passed in, so the new
                    // entry lands after any entries already there.
                    AddFileTreeItem(element, type, list);

                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Safety Prjoect判定メソッド
        /// Safety, Standard tree
        /// </summary>
        /// <returns>Mode.ExecTempFile：ツリーの作成方法を返（状態管理テーブルの値）
        /// Mode.NeoWhoAreYou：Neo Moは状態管理テーブルを使わないので、直接Project.pjtを見て判定する</returns>
        internal bool IsSafetyTree(Mode mode)
        {
            // In ExecTempFile mode the project's Safety flag decides. In other modes the connected
            // CPU is asked for its name with the remote-password flag set to 1.
            bool bSafety = false;
            if (Mode.ExecTempFile == mode)
            {
                bSafety = IsSafetyProject();
            }
            else
            {
                string szCpuStr = "";
                uint uiExtCpuCode = 0;
                IsSafetyProject();

                // A nonzero return falls back to the project flag. A return of 0 decides from the
                // CPU name alone: true only for the eight listed strings, using exact,
                // case-sensitive matching. For example, a success with any other name gives false
                // even for a safety project.
                uint uiRet = NeoWhoAreYou(ref szCpuStr, 1, ref uiExtCpuCode);

                if (uiRet != 0)
                {
                    bSafety = IsSafetyProject();
                }
                else if ("R08SF" == szCpuStr ||
                            "R16SF" == szCpuStr ||
                            "R32SF" == szCpuStr ||
                            "R120SF" == szCpuStr||
                            "R08PSF" == szCpuStr ||
                            "R16PSF" == szCpuStr ||
                            "R32PSF" == szCpuStr ||
                            "R120PSF" == szCpuStr)
                {
                    bSafety = true;
                }
                else
                {
                    bSafety = false;
                }
            }
            return bSafety;
        }

        /// <summary>
        /// Global Label Judgment
        /// </summary>
        /// <param name="Element">Global Label</param>
        /// <param name="Kind">Type of Global Label</param>
        internal bool CheckGlobalLabelElement(IElement Element, TreeItemKind Kind)
        {
            // True only when the requested kind and the element's type form one of three matching
            // pairs. Any other kind, or a kind whose paired type differs, gives false. The kind is
            // tested first, so Element is read only for those three kinds.
            bool bRet = false;
            if (Kind == TreeItemKind.GlobalLabel && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)
            {
                bRet = true;
            }
            if (Kind == TreeItemKind.SafetyGlobalLabel && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyGlobalLabel)
            {
                bRet = true;
            }
            if (Kind == TreeItemKind.SafetyCommonGlobalLabel && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyCommonGlobalLabel)
            {
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// Check SFC Support Setting For PLC Write
        /// </summary>
        /// <param name="pcWriteInfoList">Read Write Information List</param>
        /// <returns>0：OK、1：At Least 1 Failure</returns>
        private uint CheckWorkDevice99ForPLCWrite(ref PcReadWriteItemDataList pcWriteInfoList)
        {
            // Copies WorkDeviceNo99 into an 8-element buffer with no bound on the loop, so
            // WorkDeviceNo99 must yield at most 8 values or the index goes out of range.
            ushort[] workDevice99 = new ushort[8];
            uint i = 0;

            foreach(ushort usValue in WorkDeviceNo99)
            {
                workDevice99[i] = usValue;
                i++;
            }

            // Any nonzero result from the SFC check becomes 1, the only failure value callers see.
            uint returnValue = CheckSfcSupportForSfcBlockWrite(ref workDevice99, ref pcWriteInfoList);
            if (returnValue != 0)
            {
                return 1;
            }

            return 0;
        }

        private uint CheckSfcSupportForSfcBlockWrite(ref ushort[] workDevice99, ref PcReadWriteItemDataList pcWriteInfoList)
        {	// Check whether SFC is supported for SFC block writing
            // At least five entries are needed because index 4 holds the SFC setting. A null or
            // shorter array returns 1 without showing any message.
            if (workDevice99 == null || 4 + 1 > workDevice99.Length)
            {
                return 1; // unexpected
            }

            uint sfcSetting = workDevice99[4]; // SFC Support

            // The not-supported message is shown here, before returning 1, so callers must not
            // show it again.
            if (!CheckSFCPrgList(sfcSetting, pcWriteInfoList))
            {
                ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_ONLINEOPERATIONDLG_DOWNLOADSFCNOTSUPPORT, null);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Judge whether SFC program is included in Download/Restore target.
        /// </summary>
        /// <param name="sfcSetting">sfc setting value</param>
        /// <param name="pcWriteInfoList">Read Write Information List</param>
        /// <returns>flag for whether include SFC program.</returns>
        private bool CheckSFCPrgList(uint sfcSetting, PcReadWriteItemDataList pcWriteInfoList)
        {	// SFC program does not exist in download/restore target
            // Bit 0 set means SFC is supported, so any selection passes without touching the
            // entity model. For example, a setting of 3 returns true at once, while 2 goes on to
            // scan the selected items.
            if ((sfcSetting & 0x1) != 0)
            {
                return true;
            }

            using (EntityProvider entityProvider = new EntityProvider())
            {
                foreach (PcReadWriteItemData stPrgList in pcWriteInfoList.ItemDataList)
                {
                    // Only checked items of kind 5 are examined. The program POUs under each
                    // item's element are searched, and the first item containing an SFC POU makes
                    // the check fail. Items whose element is not found are skipped.
                    if (stPrgList.Cheked && 5 == stPrgList.Kind)
                    {
                        // SFC program list

                        IElement ele = entityProvider.FindElement(stPrgList.ElementID);
                        if (ele != null)
                        {
                            IElement[] pous = ele.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou);

                            if (ContainsSfcElement(pous))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Counts the elements that are IPou with language SFC. Elements that are not POUs count as
        /// non-SFC. A null array or a count of zero gives false.
        /// </summary>
        private bool ContainsSfcElement(IElement[] eles)
        {
            if (eles == null)
            {
                return false;
            }

            var sfcs = eles.Count((e) =>
            {
                IPou pou = e as IPou;
                if (pou != null && POU_LANG_TYPE.SFC == pou.LangType)
                {
                    // SFC program
                    return true;
                }
                return false;
            });

            if (0 >= sfcs)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Acquisition Method of Executing Flag of Resetting CPU By User-defined Bit
        /// </summary>
        /// <param name="usResetStatus">Executing Flag Acquisition (0：Non Execution 1：In Execution)</param>
        /// <returns>0：Normal End 1：Abnormal End</returns>
        public uint GetResetStatus(out ushort usResetStatus)
        {
            // Forwards to the cached write controller field, which must already be set.
            // usResetStatus is filled by that controller.
            return m_lpiPlcDataOperationWriteController.GetResetStatus(out usResetStatus);
        }

        /// <summary>
        /// DocId/FuncId
        /// </summary>
        internal int GetSupportInfo(ulong ulDocId,
                                 ulong ulFuncId)
        {
            // Fresh provider per call; returns the hardware-info support value for the given
            // document and function pair as is.
            IHWInfoProvider iHWInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);
            return iHWInfoProvider.GetSupportInfo(ulDocId, ulFuncId);
        }

        /// <summary>
        /// Get CC-Link IE TSN Setting information
        /// 
        /// </summary>
        internal bool GetFileTreeItemCCIENexusSetting(List<FileTreeItemData> list)
        {
            DateTime dummyDate = new DateTime();

            // Keyed by the safety flag. The false entry, the standard slave parameter item, is
            // always present. The true entry is added only for safety projects, so there are at
            // most two entries and no duplicate key.
            var keyValueList = new Dictionary<bool, PcReadWriteItemDataKey>();
            keyValueList.Add(false, new PcReadWriteItemDataKey(GetString(GXW3StringID.STRID_TREEID_FILE_FOLDER_NN_PARAMETER_ITEM), (PLCDataOperationTreeItemKind)TreeItemKind.SlaveUnitParameter));

            // Safety
            if (IsSafetyProject())
            {
                keyValueList.Add(true, new PcReadWriteItemDataKey(GetString(GXW3StringID.STRID_TREEID_FILE_CATEGORY_SFTY_CCLINK_SLAVEPARAM), (PLCDataOperationTreeItemKind)TreeItemKind.SafetySlaveUnitParameter));
            }

            foreach (var keyValue in keyValueList)
            {
                // An entry is added only when some mounted master module in the project delivers
                // slave parameters of the matching safety kind. For example, a safety project
                // whose only delivering station is non-safety gets only the standard item.
                if (IsExistSlaveUnitSetting(keyValue.Key))
                {
                    // The item's kind and display name come from the key object. Its element Id
                    // and sizes are 0, and its date is DateTime's default value converted to local
                    // time.
                    list.Add(
                        new FileTreeItemData(
                            false,
                            (TreeItemKind)keyValue.Value.kind,
                            keyValue.Value.fileName,
                            0,
                            0,
                            (uint)FillType.Zero,
                            "",
                            0,
                            dummyDate.ToLocalTime(),
                            true,
                            false
                            ));
                }
            }

            return true;
        }

        /// <summary>
        /// Get the list of CC-Link IE TSN Setting (slave setting) written by PLC write.
        /// </summary>
        public uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety)
        {
            // Returns 1 when the write controller cannot be provided; otherwise returns the
            // controller's own code.
            uint returnValue = 0;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController plcWriteController = null;

            serviceProvider.ProvideService(out plcWriteController);

            if (plcWriteController != null)
            {
                returnValue = plcWriteController.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo, bSafety);
            }
            else
            {
                returnValue = 0x1;
            }

            return returnValue;
        }

        /// <summary>
        /// Changes ON OFF status of the execution flag of each slave item inside SlaveUnitItemDataList.
        /// </summary>
        public void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> iNumList, bool bSafety)
        {
            // Does nothing and reports nothing when the write controller cannot be provided.
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController plcWriteController = null;

            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out plcWriteController);

            if (plcWriteController != null)
            {
                plcWriteController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
            }
        }

        /// <summary>
        /// Sets the data to accompany CC-Link IE Setting wirte command.
        /// </summary>
        public void SetSlaveUnitSettingData(ushort usDriveNo, bool bSafety)
        {
            // As with the state change, a missing controller makes this call return quietly.
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController plcWriteController = null;
            
            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out plcWriteController);

            if (plcWriteController != null)
            {
                plcWriteController.SetSlaveUnitSettingData(usDriveNo, bSafety);
            }
        }

        /// <summary>
        /// Get the last application error code.
        /// </summary>
        public ulong GetLastAppErrorCode()
        {
            // Forwards to a freshly provided write controller and returns its last application
            // error code.
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController plcWriteController = null;

            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out plcWriteController);
            
            return plcWriteController.GetLastAppErrorCode();
        }

        /// <summary>
        /// Display application Error message to the user
        /// </summary>
        public void ShowAppMessage(ulong ulLastAppErrorCode, GXW3StringID FailMessageId, IWin32Window owner = null)
        {
            // Code 1 means that no message should be shown. Any other code shows the failure text,
            // a blank line, the communication-code label and the code as 16 upper-case hex digits;
            // for example, 0x2A becomes 000000000000002A.
            if ((ulong)ErrorCode.PLCERR_NO_MESSAGE != ulLastAppErrorCode)
            {
                string message = GetString(FailMessageId) + "\n\n" +
                                   GetString(GXW3StringID.STRID_ONLINEOPERATIONDLG_FAILED_COMMUNICATION_CODE) +
                                   String.Format("{0:X16}", ulLastAppErrorCode);

                // Wraps the dialog's handle so the message box is owned by that dialog window, so
                // m_PcReadWriteDlg must exist at this point.
                var mainFormWrapper = new MainframeWrapper(m_PcReadWriteDlg.Handle);

                MemoryCapacityMessage.Instance.ShowMessage(message,
                                               mainFormWrapper);
            }
        }

        /// <summary>
        /// Determine if slave setting information exists 
        /// </summary>
        public bool IsExistSlaveUnitSetting(bool bSafety = false)
        {
	        // Scans every network unit info element in the project. The first element whose module
	        // is mounted, whose function kind is in the master list, which passes the setting-mode
	        // and submaster checks, and which delivers slave parameters of the requested safety
	        // kind makes the result true. Because && short-circuits, later checks run only after
	        // earlier ones pass.
	        IElement[] elementParameterMelsecNetUnitinfoList = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (elementParameterMelsecNetUnitinfoList == null)
            {
                return false;
            }

            bool bRtn = false;
            foreach (var element in elementParameterMelsecNetUnitinfoList)
            {
                IParameterInfo paramInfo = element as IParameterInfo;
                if (paramInfo != null)
                {
                    if (paramInfo.GetSystemMounting()
                        && CheckModuleFuncKind(paramInfo)
                        && CheckParameterSettingMode(paramInfo)
                        && CheckSubMasterSetting(paramInfo)
                        && CheckSlaveParamDelivery(paramInfo, bSafety))
                    {
                        bRtn = true;
                        break;
                    }
                }
            }

            return bRtn;
        }

        /// <summary>
        /// Exact, case-sensitive match against a fixed list of master and submaster function names.
        /// Any other string, including an empty one, gives false.
        /// </summary>
        private bool CheckModuleFuncKind(IParameterInfo paramInfo)
        {
            bool bRtn = false;

            string funcName = "";
            funcName = paramInfo.GetModuleFuncKindStr();

        if ("RJ71GN11Master" == funcName
            || "RJ71GN11SubMaster" == funcName
            || "RD78GMaster" == funcName
            || "RD78GHMaster" == funcName
            || "FX5SSCGMaster" == funcName
            || "RD78G(S)Master" == funcName
            || "TSNPlusTSNMaster" == funcName
            || "LD78G(S)Master" == funcName
            || "RM2CPUNGNMaster" == funcName
            || "RM2CPUNGNSubMaster" == funcName
            || "RJ71GN11OpticalMaster" == funcName)


            {
                bRtn = true;
            }

            return bRtn;
        }

        /// <summary>
        /// Reads the network composition parameter; a missing parameter returns false.
        /// </summary>
        private bool CheckSlaveParamDelivery(IParameterInfo paramInfo, bool bSafety = false)
        {
            IGCParam_IntermediateParam param = null;
            paramInfo.GetParameterData(
                Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_Composition_Setting, out param);

            if (param == null)
            {
                return false;
            }

            // The parameter is then used as the composition type without a further check, so the
            // composition setting must supply that type.
            var paramComp = param as IGCParam_IntermediateParam_NetCComposition;
            uint listCnt = 0;
            paramComp.GetNetCCompositionListSize(ref listCnt);

            bool bSlaveParamDelivery = false;

            // Stops at the first station with delivery flag 1 whose safety type equals bSafety.
            // For example, with bSafety false, a delivering safety station is skipped and the scan
            // continues.
            for (uint i = 0; i < listCnt; i++)
            {
                ST_PARAM_NETCCOMPOSITION st_Param_NetCComposition =

                    new ST_PARAM_NETCCOMPOSITION();
                paramComp.GetNetCCompositionAt(ref st_Param_NetCComposition, i);

                if (1 == st_Param_NetCComposition.dwSlaveParamDelivery)
                {
                    if (bSafety == st_Param_NetCComposition.IsTSNSafety())
                    {
                        bSlaveParamDelivery = true;
                        break;
                    }
                }
            }

            return bSlaveParamDelivery;
        }

        /// <summary>
        /// Determine Whether the Motion Module Exists or not
        /// </summary>
        /// <param name="usDataUnitCode">Datacode(Unit)</param>
        /// <returns>true : Motion Module of Info Exists, false : Motion Module of Info doesn't exist</returns>
        public bool CheckMotionUnit(ushort usDataUnitCode)
        {
            // A unit counts as motion only when both the unit code and the motion device category
            // id match. Both comparisons use the decimal ToString form, so unit code 512 matches
            // "512" but not "0200" or " 512".
            bool bExist = false;

            // Acquire Device Category ID of Motion Module
            UInt16 usMotionUnitDeviceCategoryID   = Convert.ToUInt16(DEF_DEVICE_CATEGORYID_MOTION_UNIT);

            // Determine If It Is A Motion Module[Acquisition]
            for (int indexUnitInfo = 0; indexUnitInfo < stProfileUnitInfoArray.Count; indexUnitInfo++)
            {
                if ((stProfileUnitInfoArray[indexUnitInfo].szUnitCode == usDataUnitCode.ToString()) &&
                    (stProfileUnitInfoArray[indexUnitInfo].szDeviceCategoryId == usMotionUnitDeviceCategoryID.ToString()))
                {
                    bExist = true;
                    break;
                }
            }
            return bExist;
        }

        /// <summary>
        /// CPUシリーズの取得
        /// </summary>
        /// <returns>CPUシリーズ</returns>
        public int GetCpuSeries()
        {
            // Reads PCSeries from the first Project descendant. The using block disposes the
            // provider even though the value is returned from inside it.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement[] projectFolder = entityProvider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject iProject
                    = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)projectFolder[0];

                return iProject.PCSeries;
            }
        }

        /// <summary>
        /// Recording setting get
        /// </summary>
        /// <returns>false Nothong file data</returns>
        internal bool GetFileTreeItemRecordingSetting(List<FileTreeItemData> list, TreeItemKind Kind)
        {
            // Collects recording setting elements named 1 to 4 into fixed slots, so output follows
            // the number and not the order found. Other names are ignored, and a later element
            // with the same name replaces an earlier one.
            IElement[] RecordingSettingFolder;


            RecordingSettingFolder = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.RecordingSettingInfo);
            if (RecordingSettingFolder == null)
            {
                return false;
            }

            IElement[] elements = new IElement[4];
            for (int i = 0; i < RecordingSettingFolder.Count(); i++)
            {
                if ("1" == RecordingSettingFolder[i].Name)
                {
                    elements[0] = RecordingSettingFolder[i];
                }
                if ("2" == RecordingSettingFolder[i].Name)
                {
                    elements[1] = RecordingSettingFolder[i];
                }
                if ("3" == RecordingSettingFolder[i].Name)
                {
                    elements[2] = RecordingSettingFolder[i];
                }
                if ("4" == RecordingSettingFolder[i].Name)
                {
                    elements[3] = RecordingSettingFolder[i];
                }
            }
            
            for (int i = 0; i < elements.Count(); i++)
            {
                if (null != elements[i])
                {

                    // The display name is the localized recording-set prefix followed by the
                    // element name; for example, element "3" shows as the prefix plus "3".
                    string szRecodingSetNo = GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_TREEID_FILE_RECODINGSET_NO) + elements[i].Name;

                    // Each item carries the element's Id and its modified date in local time. The
                    // method returns true even when no slot was filled.
                    list.Add(new FileTreeItemData(false, Kind, szRecodingSetNo, elements[i].Id, 0, (uint)FillType.Zero, "", 0, elements[i].ModifiedDate.ToLocalTime(), true, false));
                }
            }

            return true;
        }

        /// <summary>
        /// DriveNo for M2G
        /// </summary>
        public int GetDriveNoForM2G(int iFileType)
        {
            int iDriveNo = 0;

            // Returns drive number 4 for the listed file type codes and 0 for every other type,
            // including negative or unknown values.
            if (10 == iFileType ||
                37 == iFileType ||
                53 == iFileType ||
                55 == iFileType ||
                59 == iFileType ||
                38 == iFileType ||
                70 == iFileType ||
                69 == iFileType ||
                62 == iFileType ||
                61 == iFileType ||
                21 == iFileType ||
                23 == iFileType ||
                18 == iFileType ||
                34 == iFileType ||
                54 == iFileType ||
                11 == iFileType ||
                67 == iFileType ||
                72 == iFileType || 
                32 == iFileType)
            {
                iDriveNo = 4;
            }

            return iDriveNo;
        }

    }
}
