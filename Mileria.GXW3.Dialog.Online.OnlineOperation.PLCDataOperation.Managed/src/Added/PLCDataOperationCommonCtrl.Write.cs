// The PLC data operation control's members its pages and its own files call and no file holds:
// the dialog's creation, the write to the controller, the redundant-system messages and target
// choice, the compare lists for the redundant controller, the motion tools' checks and the unit
// codes and memory areas the checks name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
using DlgInfoTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrl
    {
        /// <summary>The comment area bit of the memory area mask (the _MEM bits are the _SD bits shifted by 8).</summary>
        public const int DZDEF_SECT_COMMENT_MEM = 2048;
        /// <summary>The number of memory areas the area check reports.</summary>
        public const int DZDEF_AREA_DATA_COUNT = 24;
        /// <summary>The motion unit's device category (as the memory capacity dialog, 243, names it).</summary>
        private const ushort DEF_DEVICE_CATEGORYID_MOTION_UNIT = 26192;

        // The unit codes of the simulator's unit table (081's GXSysSimSupport.UnitType).
        private const ushort DEF_UNIT_CODE_RD78G4S = 0x6948;
        private const ushort DEF_UNIT_CODE_RD78G8S = 0x6949;
        private const ushort DEF_UNIT_CODE_RD78G16S = 0x694A;
        private const ushort DEF_UNIT_CODE_FX5SSCG_40 = 0x6959;
        private const ushort DEF_UNIT_CODE_FX5SSCG_80 = 0x695A;

        // No file holds these units' codes: they are the codes the project's unit profiles give
        // the models.
        private ushort DEF_UNIT_CODE_LD78G4S { get { return ProfileUnitCode("LD78G4S"); } }
        private ushort DEF_UNIT_CODE_LD78G16S { get { return ProfileUnitCode("LD78G16S"); } }
        private ushort DEF_UNIT_CODE_FX5_20PG_P { get { return ProfileUnitCode("FX5-20PG-P"); } }
        private ushort DEF_UNIT_CODE_FX5_20PG_D { get { return ProfileUnitCode("FX5-20PG-D"); } }

        /// <summary>The unit code the profile gives the model; ushort.MaxValue (no unit) when no profile names it.</summary>
        private ushort ProfileUnitCode(string szTypeName)
        {
            ushort usCode;
            List<ST_PROFILE_UNIT_INFO> units = stProfileUnitInfoArray ?? new List<ST_PROFILE_UNIT_INFO>();
            int index = units.FindIndex(i => i.szTypeName == szTypeName);
            return (index >= 0 && ushort.TryParse(units[index].szUnitCode, out usCode)) ? usCode : ushort.MaxValue;
        }

        /// <summary>
        /// Reads the project's settings and makes the read/write dialog on the tab iMode (0 write,
        /// 1 read, 2 verify, 3 delete); false when the dialog must not open (its file tree's read
        /// ended in a logon or document-not-open error). A memory card or CAB file read that
        /// fails does not stop it: the tree shows what could be read.
        /// </summary>
        public override bool SetParameter(int iMode)
        {
            base.SetParameter(iMode);
            bool bOpenErr = false;
            m_PcReadWriteDlg = new PLCDataOperationDlg();
            m_PcReadWriteDlg.Initialize(this, iMode, ref bOpenErr);
            return !bOpenErr;
        }

        /// <summary>
        /// PLC書込み: stores the write selection, runs the pre-write checks and writes to the
        /// controller (through the redundant controller on a redundant project), then offers the
        /// remote RUN the checks asked for. 0 normal, 1 error, 2 cancelled.
        /// </summary>
        internal uint PLCWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            if (CheckWorkDevice99ForPLCWrite(ref stPcReadWriteItemDataList) != 0)
            {
                return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            }

            uint uiRet = (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            try
            {
                EntityProvider ep = new EntityProvider();
                IElement[] elems = ep.FindRoot("User").FindDescendants(UserTypes.OnlineOperationPLCDataOperation);
                if (elems == null)
                {
                    return uiRet;
                }
                ((IOnlineOperationPLCDataOperation)elems[0]).SetPlcWriteInformation(stPcReadWriteItemDataList);

                IPLCDataOperationWriteController writeController = null;
                new ServiceProvider().ProvideService(out writeController);
                if (writeController == null)
                {
                    return uiRet;
                }
                writeController.SetHWND(Handle);

                IOnlineOperationDlgInfo dlgInfo = ep.FindRoot("Project").FindFirstDescendant(DlgInfoTypes.OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;
                bool bAllConvertFlag = dlgInfo != null && dlgInfo.GetPLCWriteConvertAllFlag();
                bool bAllConvertHoldFlag = dlgInfo != null && dlgInfo.GetPLCWriteConvertAllHoldFlag();
                bool duplexFlg = IsProjectModeRedundant();

                bool bRemoteStopOn = false, bCancel = false, bWriteProgramFile = false, bBootOn = false;
                bool bWriteAllTypeProgramFile = false, bInitLabel = false, bRequestLabelInit = false, noMessage = false;
                bool bChecked = PrepareCheckPLCWrite(ref writeController, ref stPcReadWriteItemDataList, ref bRemoteStopOn, ref bCancel,
                    ref bWriteProgramFile, bAllConvertFlag, ref bBootOn, bAllConvertHoldFlag, ref bWriteAllTypeProgramFile,
                    ref bInitLabel, ref bRequestLabelInit, ref noMessage, duplexFlg);
                if (bCancel)
                {
                    return (uint)PLCDataOperationErrorCode.USER_CANCELED_ERROR;
                }
                if (!bChecked)
                {
                    return uiRet;
                }

                writeController.SetBoot(bBootOn);
                bool bWriteSourceInfo;
                IRedundantController redundantCtrl = null;
                if (duplexFlg && 0 == CreateRedundantCtrl(ref redundantCtrl) && redundantCtrl != null)
                {
                    _stPLCWriteResult duplexResult = new _stPLCWriteResult();
                    uiRet = redundantCtrl.PLCWrite(duplexResult);
                    bWriteSourceInfo = duplexResult.bWriteSourceInfo;
                }
                else
                {
                    PLCWriteResult result = new PLCWriteResult();
                    uiRet = writeController.PLCWrite(ref result);
                    bWriteSourceInfo = result.bWriteSourceInfo;
                }
                m_PcReadWriteDlg.Activate();

                if (uiRet == (uint)PLCDataOperationErrorCode.SUCCESS)
                {
                    foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
                    {
                        if (item.Cheked && item.DriveNo < (uint)m_bSourceDataSame.Length)
                        {
                            UpdateSourceDataSameFlag(bWriteSourceInfo, (uint)item.DriveNo);
                        }
                    }
                    if (bRequestLabelInit)
                    {
                        uint uiErrorCode;
                        if (!RequestLabelInitialization(out uiErrorCode))
                        {
                            uiRet = (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
                        }
                    }
                }
                if (uiRet == (uint)PLCDataOperationErrorCode.SUCCESS && IsStratRemoteRun(bRemoteStopOn))
                {
                    if (DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.STRID_MSG_QUESTION_OP_STATE_CHANGE,
                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        uiRet = writeController.SetStatus((int)eRemoteOperation.RemoteRun);
                    }
                }
                // The convert-all request is done once the write has gone through.
                if (uiRet == (uint)PLCDataOperationErrorCode.SUCCESS && dlgInfo != null)
                {
                    dlgInfo.SetPLCWriteConvertAllFlag(false);
                }
            }
            catch (System.Exception exp)
            {
                PLCDataOperationMessage.Instance.ShowMessage(exp);
                return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            }
            return uiRet;
        }

        /// <summary>The file tree items as the redundant controller compares them.</summary>
        private static void ConvertCompareList(List<FileTreeItemData> fileTreeItems, ref List<_FileTreeItems> compareList)
        {
            if (fileTreeItems == null)
            {
                return;
            }
            foreach (FileTreeItemData item in fileTreeItems)
            {
                compareList.Add(new _FileTreeItems { DriveNo = (uint)item.DriveNo, Kind = (uint)item.Kind, FileName = item.FileName });
            }
        }

        /// <summary>The file tree items of one drive as the redundant controller compares them.</summary>
        private static void ConvertCompareListOfDriveNo(List<FileTreeItemData> fileTreeItems, uint uiDriveNo, ref List<_FileTreeItems> compareList)
        {
            ConvertCompareList(fileTreeItems?.FindAll(item => item.DriveNo == uiDriveNo), ref compareList);
        }

        /// <summary>
        /// A redundant-system message as the redundant controller words it: none, a notice
        /// (OkOnly) or a question whose No cancels the operation.
        /// </summary>
        private uint ShowDuplexMessage(eMsgOutMode mode, string szMsg1, string szMsg2)
        {
            string szMsg = string.Join(Environment.NewLine, new[] { szMsg1, szMsg2 }.Where(s => !string.IsNullOrEmpty(s)));
            if (szMsg.Length == 0)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            if (eMsgOutMode.OkOnly == mode)
            {
                PLCDataOperationMessage.Instance.ShowSelectDialog(szMsg, MessageBoxButtons.OK);
                return (uint)eRetcode.NORMAL_END;
            }
            return DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog(szMsg, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2)
                ? (uint)eRetcode.NORMAL_END : (uint)eRetcode.ERR_SPPLUGIN_CANCEL;
        }

        /// <summary>
        /// The redundant controller of the user data write and, on a redundant project, the
        /// controller's duplex mode and message; bDuplex tells whether the pair is written.
        /// </summary>
        private uint DispDuplexMsgUserWrite(ref eDuplexMode mode, ref bool bDuplex, ref IRedundantController redundantCtrl)
        {
            if (0 != CreateRedundantCtrl(ref redundantCtrl) || redundantCtrl == null)
            {
                return (uint)eRetcode.ERR_UNKNOWN;
            }
            bDuplex = redundantCtrl.IsDuplexProject();
            if (!bDuplex)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            _stDuplexModePrmPcUserWrite prm = new _stDuplexModePrmPcUserWrite { DuplexMode = mode };
            uint uiRet = redundantCtrl.GetDuplexModeMsgUserWrite(ref prm);
            if (uiRet != (uint)eRetcode.NORMAL_END)
            {
                return uiRet;
            }
            mode = prm.DuplexMode;
            return ShowDuplexMessage(prm.MsgMode, prm.Msg1, prm.Msg2);
        }

        /// <summary>As DispDuplexMsgUserWrite, for the user data delete of the selected items.</summary>
        private uint DispDuplexMsgUserDelete(ref eDuplexMode mode, ref bool bDuplex, ref IRedundantController redundantCtrl, PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            if (0 != CreateRedundantCtrl(ref redundantCtrl) || redundantCtrl == null)
            {
                return (uint)eRetcode.ERR_UNKNOWN;
            }
            bDuplex = redundantCtrl.IsDuplexProject();
            if (!bDuplex)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            _stDuplexModePrmPcUserDelete prm = new _stDuplexModePrmPcUserDelete { DuplexMode = mode };
            uint uiRet = redundantCtrl.GetDuplexModeMsgUserDelete(ref prm);
            if (uiRet != (uint)eRetcode.NORMAL_END)
            {
                return uiRet;
            }
            mode = prm.DuplexMode;
            uiRet = CompareSelection(stPcReadWriteItemDataList, (own, other, selected) =>
            {
                string msg = "";
                bool same = true;
                uint ret = CompareFileListUserDelete(own, other, selected, ref msg, ref same);
                return Tuple.Create(ret, same, msg);
            });
            return uiRet != (uint)eRetcode.NORMAL_END ? uiRet : ShowDuplexMessage(prm.MsgMode, prm.Msg, prm.Msg2);
        }

        /// <summary>As DispDuplexMsgUserDelete, for the delete of the selected PLC files.</summary>
        private uint DispDuplexMsgPcDelete(ref eDuplexMode mode, ref bool bDuplex, ref IRedundantController redundantCtrl, PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            if (0 != CreateRedundantCtrl(ref redundantCtrl) || redundantCtrl == null)
            {
                return (uint)eRetcode.ERR_UNKNOWN;
            }
            bDuplex = redundantCtrl.IsDuplexProject();
            if (!bDuplex)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            _stDuplexModePrmPcUserDelete prm = new _stDuplexModePrmPcUserDelete { DuplexMode = mode };
            uint uiRet = redundantCtrl.GetDuplexModeMsgPcDelete(ref prm);
            if (uiRet != (uint)eRetcode.NORMAL_END)
            {
                return uiRet;
            }
            mode = prm.DuplexMode;
            uiRet = CompareSelection(stPcReadWriteItemDataList, (own, other, selected) =>
            {
                string msg = "";
                bool same = true;
                uint ret = CompareFileListPcDelete(own, other, selected, ref msg, ref same);
                return Tuple.Create(ret, same, msg);
            });
            return uiRet != (uint)eRetcode.NORMAL_END ? uiRet : ShowDuplexMessage(prm.MsgMode, prm.Msg, prm.Msg2);
        }

        /// <summary>
        /// On a redundant project the verify asks which system to verify against (bExtSetting),
        /// after comparing both systems' file lists of the verified drive.
        /// </summary>
        private uint DispDuplexMsgPcVerify(ref bool bExtSetting, ref int iDuplexType, PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            bExtSetting = false;
            iDuplexType = (int)eDuplexType.NoDuplex;
            if (!IsProjectModeRedundant())
            {
                return (uint)eRetcode.NORMAL_END;
            }
            if (m_fileListOwn != null && m_fileListOther != null && stPcReadWriteItemDataList.ItemDataList.Count > 0)
            {
                string msg = "";
                bool same = true;
                uint uiRet = CompareFileListPcVerify(m_fileListOwn, m_fileListOther, (uint)stPcReadWriteItemDataList.ItemDataList[0].DriveNo, ref msg, ref same);
                if (uiRet == (uint)eRetcode.NORMAL_END && !same)
                {
                    uiRet = ShowDuplexMessage(eMsgOutMode.Confirm, msg, null);
                    if (uiRet != (uint)eRetcode.NORMAL_END)
                    {
                        return uiRet;
                    }
                }
            }
            bExtSetting = true;
            return (uint)eRetcode.NORMAL_END;
        }

        /// <summary>
        /// The redundant controller's comparison of both systems' file lists with the selection;
        /// a difference is put to the user, whose No cancels.
        /// </summary>
        private uint CompareSelection(PcReadWriteItemDataList stPcReadWriteItemDataList, Func<List<FileTreeItemData>, List<FileTreeItemData>, List<_FileTreeItems>, Tuple<uint, bool, string>> compare)
        {
            if (m_fileListOwn == null || m_fileListOther == null)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            List<_FileTreeItems> selected = new List<_FileTreeItems>();
            foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
            {
                if (item.Cheked)
                {
                    selected.Add(new _FileTreeItems { DriveNo = (uint)item.DriveNo, Kind = (uint)item.Kind, FileName = item.FileName });
                }
            }
            Tuple<uint, bool, string> result = compare(m_fileListOwn, m_fileListOther, selected);
            if (result.Item1 != (uint)eRetcode.NORMAL_END || result.Item2)
            {
                return (uint)eRetcode.NORMAL_END;
            }
            return ShowDuplexMessage(eMsgOutMode.Confirm, result.Item3, null);
        }

        /// <summary>
        /// The verify target of a redundant pair: the connected system, or the other one (the
        /// connection is switched to it, and bCheckExtDevAccOnCPU set); cancelled when the user
        /// picks neither.
        /// </summary>
        private uint ShowSelectTargetDialg(int iDuplexType, ref bool bCheckExtDevAccOnCPU)
        {
            using (VerifyTargetDlg dlg = new VerifyTargetDlg())
            {
                if (!dlg.Initialize(this))
                {
                    return (uint)eRetcode.ERR_UNKNOWN;
                }
                dlg.ShowDialog(m_PcReadWriteDlg);
                if (eMaster.Master == dlg.TargetCpu)
                {
                    bCheckExtDevAccOnCPU = false;
                    return (uint)eRetcode.NORMAL_END;
                }
                if (eMaster.SubMaster != dlg.TargetCpu)
                {
                    return (uint)eRetcode.ERR_SPPLUGIN_CANCEL;
                }
            }
            IRedundantController redundantCtrl = null;
            if (0 != CreateRedundantCtrl(ref redundantCtrl) || redundantCtrl == null || !redundantCtrl.ConnectOtherCPU())
            {
                return (uint)eRetcode.ERR_UNKNOWN;
            }
            bCheckExtDevAccOnCPU = true;
            return (uint)eRetcode.NORMAL_END;
        }

        /// <summary>
        /// The simple motion module's data is written by way of the simple motion setting tool,
        /// whose version the tool itself answers; no such tool is installed beside this suite, so
        /// a project with a simple motion module does not pass (one without one has nothing to check).
        /// </summary>
        public bool CheckSimpleMotionVersion(bool bShowMessage)
        {
            return !HasModule(ProjectTypes.SimpleMotionUnitModule) && !HasModule(ProjectTypes.SimpleMotionUnitModuleFXV);
        }

        /// <summary>As CheckSimpleMotionVersion, for the motion unit and its tool.</summary>
        public bool CheckMotionUnitVersion(bool bShowMessage)
        {
            return !HasModule(ProjectTypes.MotionUnitModule);
        }

        internal static bool HasModule(uint type)
        {
            IElement project = new EntityProvider().FindRoot("Project");
            return project != null && project.FindFirstDescendant(type) != null;
        }
    }
}
